/*
 * Movement settings for navigating entities: their speed and the largest allowed path cost.
 */
using System;

namespace Game.Session.Entities.Config {
  public class NavigationConfig : BaseConfig {
    public float speed = 10f;//Some numbers.
    public float maxpathcost = 100f;

    public override Type GetComponentType() {
      return typeof(Components.NavigationComponent);
    }
  }
}
