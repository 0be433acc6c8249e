using System;

namespace Game.Session.Entities.Config {

public class OfficeConfig : BaseConfig {

  // 0: Indy.  1: Micro. 2: Standard. 3: Premium.
  public byte unitclass;

  public override Type GetComponentType() {
    return typeof(Components.OfficeComponent);
  }

} // class OfficeConfig

} // namespace Game.Session.Entities.Config
