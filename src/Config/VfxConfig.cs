/*
 * Config that makes EntityManager.Create add a VfxComponent, whose hooks all do nothing.
 */
using System;

namespace Game.Session.Entities.Config {

public class VfxConfig : BaseConfig {

  public override Type GetComponentType() {
    return typeof(Components.VfxComponent);
  }

} // class VfxConfig

} // namespace Game.Session.Entities.Config
