using System;

namespace Game.Session.Entities.Config {

public class CollectorConfig : BaseConfig {

  public class Production {
    public TrashType item;
    public int amount;
    /// <summary>
    /// A value of 1 means the item is always produced.
    /// </summary>
    public float probability = 1f;
  }

  public enum UnitType {
    Bin,
    Destroyer,
  }

  public UnitType type;

  // Derived properites.
  public bool isBin { get { return type == UnitType.Bin; } }
  public bool isDestroyer { get { return type == UnitType.Destroyer; } }

  // Bin properties. 
  public TrashType item; // Type of thing to consume.
  /// <summary>
  /// Only used when type is Bin; for a Destroyer, destroytime applies instead.
  /// </summary>
  public int capacity = 0;

  // Destroyer Properties.
  public float destroytime; // Time to destroy the target.

  // Peep properties.
  public float npcworkhours = 0.1f; // Defaults to super-fast work.

  public override Type GetComponentType() {
    return typeof(Components.CollectorComponent);
  }

} // class CollectorConfig

} // namespace Game.Session.Entities.Config
