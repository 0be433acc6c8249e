/*
 * Config with no settings; it only names NotifComponent as its component type.
 */
using System;

namespace Game.Session.Entities.Config {

public class NotifConfig : BaseConfig {

  public override Type GetComponentType() {
    return typeof(Components.NotifComponent);
  }

} // class NotifConfig

} // namespace Game.Session.Entities.Config
