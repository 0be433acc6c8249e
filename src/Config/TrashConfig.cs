using System;
using System.Collections.Generic;

namespace Game.Session.Entities.Config {

public class TrashConfig : BaseConfig {

  // Only useful if you know the sprite entries have effects embedded.
  public List<string> animations;

  // Used via Loc.ChatBalloon to find a string in strings.tsv.
  //  * Template name in Var.Templates.
  //  * Must have variants 1,2,3 for pluralization.
  public string locname;

  public override Type GetComponentType() {
    return typeof(Components.TrashComponent);
  }

} // class TrashConfig

} // namespace Game.Session.Entities.Config
