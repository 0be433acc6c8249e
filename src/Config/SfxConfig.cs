using System;

namespace Game.Session.Entities.Config {

public class SfxConfig : BaseConfig {

  // SFX manager needs something to anchor the 3d position.  Maybe not a great
  // object a transform on an object...
  public string emitter;

  public override Type GetComponentType() {
    return typeof(Components.SfxComponent);
  }

} // class SfxConfig

} // namespace Game.Session.Entities.Config
