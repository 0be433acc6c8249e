/*
 * Residence settings: a list of kid layout names, with ResidenceComponent as the component type.
 */
using System;
using System.Collections.Generic;

namespace Game.Session.Entities.Config {

public class ResidenceConfig : BaseConfig {
  public List<string> kidlayouts = new List<string>();

  public override Type GetComponentType() {
    return typeof(Components.ResidenceComponent);
  }

} // class ResidenceConfig
}
