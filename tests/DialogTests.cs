/*
 * Drives the entity info dialog the way the player would: selecting an entity shows the dialog,
 * and Click invokes its private button handlers by reflection. Shown text is read back from the
 * last UI Text object carrying the dialog's name. Frames advances time by a quarter second per
 * frame, and the tests count frames to line up with the dialog's whole-second refresh and its
 * hide, which happens one frame after cancelling.
 */
using System.Linq;
using System.Reflection;

using UnityEngine;
using UnityEngine.UI;
using Xunit;

using Game.Session.Board;
using Game.Session.Entities;
using static Tests.TestGame;

namespace Tests {

public class DialogTests {

  private static string ShownText(string dialog) {
    return Object.FindObjectsOfType<Text>().Last(t => t.name == dialog).text;
  }

  // The engine's UI calls a dialog's button handlers when the player clicks them.
  private static void Click(string handler) {
    var dialog = Game.Game.ctx.board.dialog;
    // Only non-public instance methods are searched, so a public handler would not be found and
    // Invoke would fail on null.
    dialog.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, null);
  }

  private static Entity Place(string template) {
    return Game.Game.ctx.entityman.Create(Template(template), new GridPos(2, 1));
  }

  [Fact]
  public void SelectingShowsTheDialogAndItsButtonsWork() {
    var game = Start();
    var board = Game.Game.ctx.board;
    var office = Place("office");
    // Eight quarter-second frames give the office two seconds to hire both of its workers before
    // it is selected.
    Frames(game, 8);
    board.Select(office);
    Assert.True(board.dialog.showing);
    Assert.Equal(office.id, board.dialog.GetEid());
    Assert.Equal(office.GetUniqueName() + "\nWorkers: 2/2\n", ShownText("DefaultEntityInfoDialog"));

    var workers = office.data.workplace.workers.ToList();
    // Eviction removes the office at once, but its workers are gone only after the next frame.
    Click("OnEvictButton");
    Assert.Null(Game.Game.ctx.entityman.Find(office.id));
    Frames(game, 1);
    Assert.All(workers, w => Assert.Null(Game.Game.ctx.entityman.Find(w.workerid)));

    Assert.True(board.dialog.CanCancel());
    // Cancelling clears the selection immediately, while the dialog stays visible until the
    // following frame.
    board.dialog.OnCancel();
    Assert.Null(board.selected);
    Assert.True(board.dialog.showing);
    Frames(game, 1);
    Assert.False(board.dialog.showing);
  }

  [Fact]
  public void ClockTicksRefreshOnlyOnWholeSecondsWhileShowing() {
    var game = Start();
    var office = Place("office");
    Game.Game.ctx.board.Select(office);
    // The office is removed while still selected, so the dialog's next refresh has nothing to
    // show.
    Game.Game.ctx.entityman.Remove(office, shutdown: true);
    // After three frames the old name is still shown; the fourth completes a second, and the
    // refresh blanks the text.
    Frames(game, 3);
    Assert.StartsWith(office.GetUniqueName(), ShownText("DefaultEntityInfoDialog"));
    Frames(game, 1);
    Assert.Equal("", ShownText("DefaultEntityInfoDialog"));

    // Hidden, it takes no ticks: refreshing would need the gone text object.
    Game.Game.ctx.board.dialog.Hide();
    Frames(game, 8);
  }

  [Fact]
  public void EvictStopsQuietlyWhenRemovalIsBlockedAndAdaOpensThePage() {
    Start();
    var closet = Place("closet");
    Game.Game.ctx.board.Select(closet);
    // The closet's removal is refused, so eviction returns without logging anything and the entity
    // stays.
    Assert.Equal("", Log(() => Click("OnEvictButton")));
    Assert.Same(closet, Game.Game.ctx.entityman.Find(closet.id));

    // The report page follows the selected kind: Utilities for the closet, BudgetOverview for the
    // office.
    Click("OnAdaButton");
    Assert.Equal("Report: Utilities", ShownText("AdaReport"));
    Game.Game.ctx.board.Select(Place("office"));
    Click("OnAdaButton");
    Assert.Equal("Report: BudgetOverview", ShownText("AdaReport"));

    Game.Game.ctx.entityman.RemoveAll(shutdown: true);
    // Once every entity is gone, eviction logs a missing entity, and the Ada button still runs
    // without throwing.
    Assert.Contains("Missing entity", Log(() => Click("OnEvictButton")));
    Click("OnAdaButton");
  }

} // class DialogTests

} // namespace Tests
