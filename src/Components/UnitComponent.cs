namespace Game.Session.Entities.Components {

public class UnitComponent : BaseComponent {

  // The tenant leaves: the entity is removed, and its workers with it.
  public void StartEviction() {
    Game.ctx.entityman.Remove(entity, shutdown: false);
  }

} // class UnitComponent

} // namespace Game.Session.Entities.Components
