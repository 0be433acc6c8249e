/*
 * Records the game hour at which its entity was added. From its PlacementConfig it answers whether
 * the entity is still being built and whether it may be removed. Only fresh placements, not loaded
 * ones, may get build effects.
 */
using Game.Session.Board;
using Game.Session.Entities.Config;

namespace Game.Session.Entities.Components {

public class PlacementComponent : BaseComponent {

  private float _placedGameHours;

  public PlacementConfig config {
    get { return _baseConfig as PlacementConfig; }
  }

  public override void OnAfterEntityAdded(bool loaded) {
    base.OnAfterEntityAdded(loaded);
    _placedGameHours = Game.ctx.clock.gameHours;
    if (!loaded) {
      VfxUtil.MaybeSpawnBuildFx(entity.config, entity.pos);
    }
  }

  // True until config.buildhours game hours have passed since placement.
  public bool NeedsToBeBuilt() {
    // With 0.1 game hours per clock second, a buildhours of 2 lasts 20 seconds of clock time.
    return Game.ctx.clock.gameHours - _placedGameHours < config.buildhours;
  }

  public bool ValidateRemoval() {
    return config.onremove != RemoveType.Block;
  }

} // class PlacementComponent

} // namespace Game.Session.Entities.Components
