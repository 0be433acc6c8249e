using System;

namespace Game.Session.Entities.Config {

public class DockConfig : BaseConfig {

  public enum Type {
    Provides,
    Consumes,
  }

  public Type type;

  /// Number of hook up slots.  Commonly 1 or 2.
  public int amount;

  public override System.Type GetComponentType() {
    return typeof(Components.DockComponent);
  }

  // Helpers.

  /// Pretty icky to have these here but we don't have a C# API essentially.
  public static int GetAmount(Entity e) {
    // These helpers read e.config.dock, which is null for entities that have no dock config.
    return e.config.dock.amount;
  }

  public static bool IsProvider(Entity e) {
    return e.config.dock.type == Type.Provides;
  }

  public static bool IsConsumer(Entity e) {
    return e.config.dock.type == Type.Consumes;
  }

} // class DockConfig

} // namespace Game.Session.Entities.Config
