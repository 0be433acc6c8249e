/*
 * Checks the config helpers on entity templates that Start loads from the shipped data, and on
 * configs that Load builds straight from JSON without a running game. Each test takes one config
 * kind and pins down a few things: lookups by type or name, which entry wins when the same key
 * appears twice, and what comes back and gets logged on a miss. Tests that call Start share the
 * static game context, so they only see state through Game.Game.ctx.
 */
using System.Collections.Generic;

using Xunit;

using MideTra.Math;

using Game.Entities.Config;
using Game.Session.Assets;
using Game.Session.Board;
using Game.Session.Entities.Config;
using static Tests.TestGame;

namespace Tests {

public class ConfigTests {

  [Fact]
  public void ClosetProvidesItsUtilities() {
    Start();
    var closet = Template("closet").closet;
    Assert.Equal(new[] { RangeType.Power }, closet.providedUtilities);
    Assert.True(closet.ProvidesUtilityOfType(RangeType.Power));
    Assert.False(closet.ProvidesUtilityOfType(RangeType.Water));
    Assert.Equal(10f, closet.UtilityAmountProvided(RangeType.Power));
    Assert.True(closet.IsMeter());
  }

  [Fact]
  public void ClosetFirstMatchMissingUtilityAndNullList() {
    // Two Water entries have values 1 and 2, and the lookup returns the first match, 1.
    var closet = Load<ClosetConfig>(
      "{'type':'Riser','provides':[{'type':'Water','provides':{'value':1}},{'type':'Water','provides':{'value':2}}]}");
    Assert.Equal(1f, closet.UtilityAmountProvided(RangeType.Water));
    Assert.False(closet.IsMeter());
    // It starts at -1, so the check below proves the miss really wrote 0 rather than leaving the
    // value alone.
    float amount = -1f;
    // Asking for a type the closet does not provide logs an error and yields 0 instead of
    // throwing.
    Assert.Contains("Error", Log(() => amount = closet.UtilityAmountProvided(RangeType.Power)));
    Assert.Equal(0f, amount);
    // With no 'provides' key at all, the check still answers false rather than throwing.
    Assert.False(Load<ClosetConfig>("{}").ProvidesUtilityOfType(RangeType.Water));
  }

  [Fact]
  public void EmptySpaceNamesComeFromTheStringsTable() {
    Start();
    Assert.Equal("Lobby", EmptySpaceConfig.GetSpaceTypeLocalized(EmptySpaceType.Lobby));
    Assert.Equal("Unused space", EmptySpaceConfig.GetSpaceTypeLocalized(EmptySpaceType.Unused));
    // The lobby is 4 wide and 2 high: the area counts the width alone.
    Assert.Equal("4 units", EmptySpaceConfig.GetAreaLocalized(Template("lobby")));
  }

  [Fact]
  public void FootprintRunsRowByRowAndSkipsOffGridCellsOnlyWhenAsked() {
    Start();
    var grid = Game.Game.ctx.board.grid;
    var lobby = Template("lobby").placement;
    var cells = new List<GridPos>();
    // The 4-wide, 2-high lobby placed at (61,30) with off-grid cells kept gives 8 cells, with x
    // running 61 to 64 on row 30 before moving on to row 31.
    lobby.ForEachFootprintPosition(grid, new GridPos(61, 30), p => cells.Add(p), insideGridOnly: false);
    Assert.Equal(8, cells.Count);
    Assert.Equal(new GridPos(61, 30), cells[0]);
    Assert.Equal(new GridPos(64, 30), cells[3]);
    Assert.Equal(new GridPos(61, 31), cells[4]);
    cells.Clear();
    // Keeping only in-grid cells drops 2 of the 8, so column x=64 lies off the grid and each row
    // loses one cell.
    lobby.ForEachFootprintPosition(grid, new GridPos(61, 30), p => cells.Add(p), insideGridOnly: true);
    Assert.Equal(6, cells.Count);

    int calls = 0;
    // The predicate is true only on its first call, and the walk stops at the first false, so it
    // runs exactly twice.
    Assert.False(lobby.EveryFootprintPosition(grid, new GridPos(0, 0), p => ++calls < 2, false));
    Assert.Equal(2, calls);
    // With off-grid cells skipped, the predicate never sees x=64 and passes every time; with them
    // kept it meets x=64 and fails.
    Assert.True(lobby.EveryFootprintPosition(grid, new GridPos(61, 30), p => p.x < 64, true));
    Assert.False(lobby.EveryFootprintPosition(grid, new GridPos(61, 30), p => p.x < 64, false));
  }

  [Fact]
  public void SelectionDepthByMode() {
    Start();
    Assert.Equal(1f, Template("worker").selection.FindSelectionDepth());
    Assert.Equal(100f, Template("lobby").selection.FindSelectionDepth());
    Assert.Equal(10f, Template("office").selection.FindSelectionDepth());
    float depth = 0f;
    // The 'None' mode falls through to a warning and a fallback depth of 1000.
    Assert.Contains("Warning", Log(() => depth = Load<SelectionConfig>("{'mode':'None'}").FindSelectionDepth()));
    Assert.Equal(1000f, depth);
  }

  [Fact]
  public void ServiceRevenueDrawsThenAppliesModsThenMakesMoney() {
    var revs = Load<ServiceRevs>("{'min':10.5,'max':10.5,'mods':[{'value':2}]}");
    // Mods before the cast: 10.5 * 2 = 21, not 10 * 2.
    Assert.Equal(21L, revs.Generate(new SeededRandom(1), null).amount);
    // Without mods, the 10.5 draw comes out as 10.
    revs.mods = null;
    Assert.Equal(10L, revs.Generate(new SeededRandom(1), null).amount);
  }

  [Fact]
  public void SpriteAnimationsByName() {
    Start();
    var sprite = Template("office").sprite;
    var busy = sprite.FindAllAnimationEntries("busy");
    Assert.Equal(2, busy.Count);
    var idle = sprite.FindRandomAnimationEntry("idle");
    Assert.Equal("office-idle", idle.img);
    // The picker delegate chooses among the matching entries, and picking index 1 returns that
    // same entry object.
    Assert.Same(busy[1], sprite.FindRandomAnimationEntry("busy", list => list[1]));
    Assert.Contains(sprite.FindRandomAnimationEntry("busy"), busy);

    // An unknown animation name makes both lookups return null and log a message naming it.
    Assert.Contains("walk", Log(() => Assert.Null(sprite.FindRandomAnimationEntry("walk"))));
    Assert.Contains("walk", Log(() => Assert.Null(sprite.FindAllAnimationEntries("walk"))));
    var empty = Load<SpriteConfig>("{}");
    // A sprite loaded with no animations warns and returns null instead of throwing.
    Assert.Contains("Warning", Log(() => Assert.Null(empty.FindRandomAnimationEntry("idle"))));

    // The depth is read once and cached.
    Assert.Equal(30f, idle.layerdepth);
    idle.layer = AnimationLayer.Cursor;
    Assert.Equal(30f, idle.layerdepth);
    // FindDepth maps Cursor to -100, which proves the 30 above is the value read before the layer
    // changed.
    Assert.Equal(-100f, AnimationEntry.FindDepth(AnimationLayer.Cursor));

    Assert.Equal(MaterialName.Objects, busy[0].FindAtlasName(sprite));
    // With its own atlas set, the entry reports that atlas even against a sprite that has none.
    Assert.Equal(MaterialName.Objects, new AnimationEntry { atlas = MaterialName.Objects }.FindAtlasName(empty));
    Assert.True(idle.IsPlayingForever);
    Assert.False(busy[1].IsPlayingForever);
  }

  [Fact]
  public void HeatmapLookupsByType() {
    Start();
    var heatmap = Template("office").heatmap;
    Assert.Equal(2f, heatmap.FindProductionByType(HeatmapType.Noise).value);
    Assert.Null(heatmap.FindProductionByType(HeatmapType.Beauty));
    Assert.Equal(1f, heatmap.FindDesireByType(HeatmapType.Beauty).value);
    Assert.Null(heatmap.FindDesireByType(HeatmapType.Noise));
    // When the same type is listed twice, the production lookup returns the later entry, 3, unlike
    // the first-match closet and floor lookups.
    var twice = Load<HeatmapConfig>("{'produces':[{'type':'Noise','value':1},{'type':'Noise','value':3}]}");
    Assert.Equal(3f, twice.FindProductionByType(HeatmapType.Noise).value);
  }

  [Fact]
  public void FloorWallpaperFirstMatchOrNull() {
    Start();
    var floor = Template("floor").floor;
    // The name WALLSIMPLE resolves to the no-wallpaper entry.
    Assert.Equal(WallpaperConfig.NO_WALLPAPER_ID, floor.FindWallpaper("WALLSIMPLE").id);
    Assert.Equal("brick", floor.FindWallpaper("brick").id);
    Assert.Null(floor.FindWallpaper("marble"));
    // With a duplicate id, the first entry (cost 1) wins.
    var twice = Load<FloorConfig>("{'wallpapers':[{'id':'a','cost':1},{'id':'a','cost':2}]}");
    Assert.Equal(1, twice.FindWallpaper("a").cost);
  }

  [Fact]
  public void DockHelpersReadTheEntity() {
    Start();
    var entityman = Game.Game.ctx.entityman;
    // The dock helpers take a live entity created from the closet template, not the template
    // itself.
    var closet = entityman.Create(entityman.templates["closet"], new GridPos(1, 1));
    Assert.Equal(2, DockConfig.GetAmount(closet));
    Assert.True(DockConfig.IsProvider(closet));
    Assert.False(DockConfig.IsConsumer(closet));
  }

} // class ConfigTests

} // namespace Tests
