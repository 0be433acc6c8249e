/*
 * Config that makes EntityManager.Create add a UnitComponent to the entity that holds it.
 */
using System;

namespace Game.Session.Entities.Config {

public class UnitConfig : BaseConfig {

  public override Type GetComponentType() {
    return typeof(Components.UnitComponent);
  }

} // class UnitConfig

} // namespace Game.Session.Entities.Config
