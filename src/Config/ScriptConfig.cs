/*
 * Config with no settings; it only names ScriptComponent as its component type.
 */
using System;

namespace Game.Session.Entities.Config {

public class ScriptConfig : BaseConfig {

  public override Type GetComponentType() {
    return typeof(Components.ScriptComponent);
  }

} // class ScriptConfig

} // namespace Game.Session.Entities.Config
