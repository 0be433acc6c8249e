using System.Collections.Generic;

using UnityEngine.UI;

namespace Game.UI.Session.InfoDialogs {

// The info dialog the board shows for the selected entity.
public class DefaultEntityInfoDialog : EntityInfoDialog {

  public DefaultEntityInfoDialog() : base(updateEverySecond: true) {
  }

  // No lines once the entity is gone.
  protected override void RefreshContents() {
    var lines = new List<string>();
    var e = GetEntity();
    if (e != null) {
      lines.Add(e.GetUniqueName());
      if (e.config.workplace != null) {
        lines.Add("Workers: " + e.data.workplace.workers.Count + "/" + e.config.workplace.workers);
      }
    }
    _go.GetComponent<Text>().text = MakeMultilineString(lines);
  }

} // class DefaultEntityInfoDialog

} // namespace Game.UI.Session.InfoDialogs
