/*
 * Configures token grants: a list of single grants plus the chances of a happy or upset buzz, with
 * TokenGrantComponent as the component.
 */
using System;
using System.Collections.Generic;

using MideTra.Serializer;

using Game.Session.Entities.Components;

namespace Game.Session.Entities.Config {

public class TokenGrantConfig : BaseConfig {
  public List<SingleTokenGrant> tokengrants;
  public float happybuzzprob;
  public float upsetbuzzprob;

  public override Type GetComponentType() {
    return typeof(TokenGrantComponent);
  }
}
} // namespace Game.Session.Entities.Config
