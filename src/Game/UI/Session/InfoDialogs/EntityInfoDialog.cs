/*
 * Base class for HUD dialogs that show details of one game entity. It keeps only the entity's id
 * and looks the entity up through the entity manager each time it is needed. While the dialog is
 * showing, a clock-tick listener redraws it once per whole game second. Subclasses supply
 * RefreshContents, and their buttons can call the eviction and Ada report helpers.
 */
using System;
using System.Collections.Generic;
using System.Text;

using UnityEngine;
using UnityEngine.UI;

using MideTra.Utils;

using Game.Session.Entities;
using Game.Session.Entities.Components;
using Game.UI.Session.Ada;

namespace Game.UI.Session.InfoDialogs {

  public abstract class EntityInfoDialog : BaseDialog, ICancelableHudDialog {
    /// <summary>
    /// Zero means no entity: SetEntity stores 0 for null, and GetEntity returns null for 0 without
    /// a lookup.
    /// </summary>
    protected int _eid;
    protected bool _updateEverySecond = true;

    protected abstract void RefreshContents();

    public EntityInfoDialog(bool updateEverySecond, bool silent = false) : base(silent) {
      _updateEverySecond = updateEverySecond;
    }

    public void Show(Entity e) {
      SetEntity(e);
      Show();
      if (_go != null) {
        RefreshContents();
      }
    }

    public override void OnShow() {
      base.OnShow();
      Game.ctx.clock.onClockTick.Add(OnClockTick);
      RefreshContents();
    }

    public override void OnHide() {
      // The listener must be removed here, or ticks would keep arriving after the dialog is
      // hidden.
      Game.ctx.clock.onClockTick.Remove(OnClockTick);
      base.OnHide();
    }

    protected virtual void OnClockTick(float before, float after) {
      // The casts truncate to whole seconds, so a tick from 3.9 to 4.1 refreshes, but one from 4.1
      // to 4.6 does not.
      if (_updateEverySecond && showing && (int)before != (int)after) {
        RefreshContents();
      }
    }

    protected void SetEntity(Entity e) {
      _eid = (e == null) ? 0 : e.id;
    }

    protected Entity GetEntity() {
      return _eid == 0 ? null : Game.ctx.entityman.Find(_eid);
    }

    public int GetEid() {
      return _eid;
    }

    protected string MakeMultilineString(IEnumerable<string> lines) {
      StringBuilder sb = StringBuilderPool.Instance.Allocate();
      foreach (string line in lines) {
        sb.Append(line == null ? String.Empty : line); // Avoid Append(null).
        sb.Append("\n");
      }
      return StringBuilderPool.Instance.ProduceValueAndFree(sb);
    }

    protected void OnEvictButton() {
      var e = GetEntity();
      if (e == null || e.components.placement == null) {
        Logger.Warning("Missing entity or placement component during eviction: " + e?.GetUniqueName());
        return;
      }
      // When ValidateRemoval returns false, eviction stops quietly, and the unit component is
      // never checked.
      if (!e.components.placement.ValidateRemoval())
        return;

      if (e.components.unit == null) {
        Logger.Warning("Invalid unit component for eviction: " + e.GetUniqueName());
        return;
      }
      e.components.unit.StartEviction();
    }

    protected void OnAdaButton() {
      var e = GetEntity();
      if (e == null)
        return;
      // Entities whose config has a closet open the Utilities report, and all others open the
      // budget overview.
      if (e.config.closet != null) {
        AdaReport.Show(AdaReport.Type.Utilities);
      } else {
        AdaReport.Show(AdaReport.Type.BudgetOverview);
      }
    }

    public bool CanCancel() {
      return true;
    }

    public virtual void OnCancel() {
      Game.ctx.board.DoDeselectAll();
      if (showing) {
        Game.serv.sequencer.CallNextFrame(() => { Hide(); });
      }
    }
  }
}
