/*
 * Checks how an office hires and fires workers as frames pass. PlaceOffice starts a fresh game and
 * keeps it in _game for Frames. Workers maps the office's worker records to live entities, so a
 * fired worker reads as null once it has been removed. The tests cover hiring pace, what blocks
 * hiring, overstaffing, removal, and business hours against the game clock.
 */
using System.Linq;

using Xunit;

using Game.Session.Board;
using Game.Session.Entities;
using Game.Session.Entities.Components;
using Game.Session.Entities.Config;
using static Tests.TestGame;

namespace Tests {

public class WorkplaceTests {

  /// <summary>
  /// Set by PlaceOffice, so each test must call it before using Frames.
  /// </summary>
  private static Game.Game _game;

  private static Entity PlaceOffice() {
    _game = Start();
    return Game.Game.ctx.entityman.Create(Template("office"), new GridPos(2, 1));
  }

  private static Entity[] Workers(Entity office) {
    return office.data.workplace.workers.Select(w => Game.Game.ctx.entityman.Find(w.workerid)).ToArray();
  }

  [Fact]
  public void OfficeHiresOneWorkerPerSecondUpToItsWorkers() {
    var office = PlaceOffice();
    // At four frames per second, the first hire lands on the fourth frame and the second one a
    // second later.
    Frames(_game, 3);
    Assert.Empty(Workers(office));
    Frames(_game, 1);
    Assert.Single(Workers(office));
    Frames(_game, 12);
    var workers = Workers(office);
    Assert.Equal(2, workers.Length);
    // Indices 0 and 1 stand side by side from the office.
    Assert.Equal(new[] { 2, 3 }, workers.Select(w => w.pos.x));
    Assert.All(workers, w => Assert.Equal("worker", w.config.template));
  }

  [Fact]
  public void NoHiringWhileDisabledOrStillToBeBuilt() {
    var office = PlaceOffice();
    // A disabled office hires nobody, even after two seconds.
    office.enabled = false;
    Frames(_game, 8);
    Assert.Empty(Workers(office));

    // One game hour is ten seconds.
    Template("office").placement.buildhours = 1f;
    var building = Game.Game.ctx.entityman.Create(Template("office"), new GridPos(10, 1));
    // One build hour takes 40 frames: nothing is hired at frame 39, and one worker appears at
    // frame 40.
    Frames(_game, 39);
    Assert.Empty(Workers(building));
    Frames(_game, 1);
    Assert.Single(Workers(building));
  }

  [Fact]
  public void OverstaffedFiresTheLastHiredOnlyWithAutodespawn() {
    var office = PlaceOffice();
    Frames(_game, 8);
    var last = Workers(office)[1];
    // Lowering the limit to 1 with autodespawn off leaves both workers hired.
    office.config.workplace.workers = 1;
    office.config.workplace.autodespawn = false;
    Frames(_game, 8);
    Assert.Equal(2, Workers(office).Length);

    office.config.workplace.autodespawn = true;
    // With autodespawn on, the last one hired leaves the record within a second, while its entity
    // lingers for one more frame.
    Frames(_game, 4);
    Assert.Single(office.data.workplace.workers);
    // It fades out: gone at the next frame.
    Assert.Same(last, Game.Game.ctx.entityman.Find(last.id));
    Frames(_game, 1);
    Assert.Null(Game.Game.ctx.entityman.Find(last.id));
  }

  [Fact]
  public void RemovalFiresAllWorkersWithFadeOutAndShutdownAtOnce() {
    var office = PlaceOffice();
    Frames(_game, 8);
    var workers = Workers(office);
    // Removal without shutdown empties the worker list at once, but the worker entities survive
    // until the next frame.
    Game.Game.ctx.entityman.Remove(office, shutdown: false);
    Assert.Empty(office.data.workplace.workers);
    Assert.All(workers, w => Assert.NotNull(Game.Game.ctx.entityman.Find(w.id)));
    Frames(_game, 1);
    Assert.All(workers, w => Assert.Null(Game.Game.ctx.entityman.Find(w.id)));

    office = Game.Game.ctx.entityman.Create(Template("office"), new GridPos(2, 1));
    Frames(_game, 8);
    workers = Workers(office);
    // Destroying the game removes the workers with no frame in between.
    _game.OnDestroy();
    Assert.All(workers, w => Assert.Null(Game.Game.ctx.entityman.Find(w.id)));
  }

  [Fact]
  public void BusinessHoursFollowWorkhoursAlsoPastMidnight() {
    var office = PlaceOffice();
    var workplace = office.components.OfType<WorkplaceComponent>().Single();
    var clock = Game.Game.ctx.clock;
    // The game starts at 8:00; workhours are 9 to 17.
    Assert.False(workplace.IsDuringBusinessHoursNow());
    // Ten clock seconds move 8:00 to 9:00, inside 9 to 17; 90 seconds reach 17:00, which already
    // counts as closed.
    clock.seconds = 10f;
    Assert.True(workplace.IsDuringBusinessHoursNow());
    clock.seconds = 90f;
    Assert.False(workplace.IsDuringBusinessHoursNow());

    // For a range past midnight, 22 to 6 covers 150 s (23:00) and 210 s (5:00) but not 220 s
    // (6:00) or the earlier 90 s (17:00).
    office.config.workplace.workhours = new WorkHours { from = 22f, to = 6f };
    Assert.False(workplace.IsDuringBusinessHoursNow());
    clock.seconds = 150f;
    Assert.True(workplace.IsDuringBusinessHoursNow());
    clock.seconds = 210f;
    Assert.True(workplace.IsDuringBusinessHoursNow());
    clock.seconds = 220f;
    Assert.False(workplace.IsDuringBusinessHoursNow());
  }

} // class WorkplaceTests

} // namespace Tests
