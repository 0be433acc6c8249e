using UnityEngine;
using UnityEngine.UI;

namespace Game.UI {

public class BaseDialog {

  protected GameObject _go;

  public bool showing { get; private set; }

  // Silent dialogs open without a sound; this build plays none.
  public BaseDialog(bool silent = false) {
  }

  public void Show() {
    if (showing) { return; }
    _go = new GameObject(GetType().Name);
    _go.AddComponent<Text>();
    showing = true;
    OnShow();
  }

  public void Hide() {
    if (!showing) { return; }
    OnHide();
    Object.Destroy(_go);
    _go = null;
    showing = false;
  }

  public virtual void OnShow() {
  }

  public virtual void OnHide() {
  }

} // class BaseDialog

public interface ICancelableHudDialog {
  bool CanCancel();
  void OnCancel();
} // interface ICancelableHudDialog

} // namespace Game.UI
