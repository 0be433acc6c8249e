using UnityEngine.UI;

namespace Game.UI.Session.Ada {

public class AdaReport : BaseDialog {

  public enum Type { BudgetOverview, Utilities }

  private static AdaReport _report;

  // Opens the one report on the given page.
  public static void Show(Type page) {
    if (_report == null) { _report = new AdaReport(); }
    _report.Show();
    _report._go.GetComponent<Text>().text = "Report: " + page;
  }

} // class AdaReport

} // namespace Game.UI.Session.Ada
