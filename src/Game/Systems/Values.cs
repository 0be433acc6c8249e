using System.Collections.Generic;

using Game.Session.Entities;

namespace Game.Systems.Values {

public class GameStateModifierConfig {
  public float value;

  public float Evaluate() {
    return value;
  }
} // class GameStateModifierConfig

public class SmartValueList : List<GameStateModifierConfig> {
  // Multiplies value by each modifier in turn.
  public float Apply(float value, Entity e) {
    foreach (var modifier in this) {
      value *= modifier.Evaluate();
    }
    return value;
  }
} // class SmartValueList

public class SmartValueConfig { }
public class SmartValueLocationBasedConfig { }

} // namespace Game.Systems.Values

namespace Game.Systems.Requirements {

public class PlacementRequirements { }

} // namespace Game.Systems.Requirements
