using System;

using Game.Systems.Values;

namespace Game.Session.Entities.Config {

[Serializable]
public class SpawnerConfig : BaseConfig {

  // Spawns any time it hits spawnratefreeitem.
  public bool freebie;

  // Distance in meters for each spawn to be offset by.
  public float offsetx;

  // Probability of spawning any given time.
  public GameStateModifierConfig spawnprob = new GameStateModifierConfig();

  // Delta to spawn probability for each inch of rain.
  public GameStateModifierConfig raindelta = new GameStateModifierConfig();

  // Period in game time between attempts to spawn.
  public float period = 1f;

  // Number of spawnables to potentially spawn - after which time the
  // spawner will self-destruct.
  public GameStateModifierConfig capacity = new GameStateModifierConfig();

  public override Type GetComponentType() {
    return typeof(Components.SpawnerComponent);
  }

} // class SpawnerConfig

} // namespace Game.Session.Entities.Config
