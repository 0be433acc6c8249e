/*
 * Config with no settings; it only names ReservationsComponent as its component.
 */
using System;

namespace Game.Session.Entities.Config {
  public class ReservationsConfig : BaseConfig {
    public override Type GetComponentType() {
      return typeof(Components.ReservationsComponent);
    }
  }
}
