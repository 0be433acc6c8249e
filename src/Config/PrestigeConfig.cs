/*
 * Prestige settings: start and end values, a span in days, and penalties for move-out and
 * eviction.
 */
using System;

namespace Game.Session.Entities.Config {

public class PrestigeConfig : BaseConfig {
  
  public float start;
  public float end;
  public float days;
  public float penaltymoveout;
  public float penaltyeviction;

  public override Type GetComponentType() {
    return typeof(Components.PrestigeComponent);
  }
}
} // namespace Game.Session.Entities.Config
