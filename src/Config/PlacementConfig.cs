using System;

using MideTra.Serializer;

using Game.Systems.Requirements;
using Game.Session.Board;
using Game.Session.Entities.Components;
using Game.Util;

namespace Game.Session.Entities.Config {
// Qualifiers on set when we call procedures iterating over every position
// of an object's footprint on the grid.
public class PlacementConfig : BaseConfig {

  public bool insertinmap;
  public bool insertvfx;
  public bool multiplace;
  public bool paint; // Allows click + drag to make additional copies
  public bool usepeepmap;
  public bool buildsite;
  public float buildhours = 0f;
  public RemoveType onremove;
  // When onremove = Block, set this cursor type when placing
  public string blockremoveloc;

  /// <summary>
  /// Width and height in grid cells. The footprint starts at the placement position.
  /// </summary>
  public GridPos size = new GridPos(1, 1);
  // Some items can be placed with fractional grid units, like the
  // sofa.  (Piece widths regrettably don't all evenly divide
  // into grid space.)
  //
  // For these items, the renderer will align the leftmost pixel with the grid
  // x position.  Everything else will snap to the closest grid position using
  // integers.  So if the right side is 14.5px, it [visually]
  // extends past the right grid line.  It's semantically considered to
  // occupy 15 grid spaces, either 15x1 or 14x1 and 1x1.
  //
  // True for all placeables; used only for UI dec cloning.
  public bool snap = true;
  public BlockRemoveTest blockremove = BlockRemoveTest.Never;
  public bool reqfloor = true;
  public bool reqfinishedfloor = true;
  public PlacementRequirements reqs;
  // required by billboard at Game.Data.Generated.entity
  public bool reqoriginonground;
  public bool allowswallpaperunder;

  // Component overrides.
  public override Type GetComponentType() {
    return typeof(PlacementComponent);
  }

  // Helpers.

  // Iterate over every position in the entity's footprint, from lower left
  // going right first, then increment Y.  Calls proc with a gridpos.
  public void ForEachFootprintPosition(
      Grid grid, GridPos gridpos, Grid.GridPosFn proc, bool insideGridOnly) {
    GridPos gridpos2 = gridpos;
    // Rows run from gridpos.y upward, and each row runs left to right. A zero or negative size
    // visits nothing.
    for (int y = gridpos.y, yend = gridpos.y + size.y; y < yend; y++) {
      gridpos2.y = y;
      for (int x = gridpos.x, xend = gridpos.x + size.x; x < xend; x++) {
        gridpos2.x = x;
        // When insideGridOnly is set, off-grid cells are skipped silently instead of being passed
        // to proc.
        bool ok = !insideGridOnly || grid.IsGridPosValid(gridpos2);
        if (ok) { proc(gridpos2); }
      }
    }
  }

  /// <summary>
  /// Stops at the first cell where proc returns false. Skipped off-grid cells and an empty
  /// footprint both count as true.
  /// </summary>
  public bool EveryFootprintPosition(
      Grid grid, GridPos gridpos, Predicate<GridPos> proc, bool insideGridOnly) {
    GridPos gridpos2 = gridpos;
    for (int y = gridpos.y, yend = gridpos.y + size.y; y < yend; y++) {
      gridpos2.y = y;
      for (int x = gridpos.x, xend = gridpos.x + size.x; x < xend; x++) {
        gridpos2.x = x;
        bool ok = !insideGridOnly || grid.IsGridPosValid(gridpos2);
        if (ok && !proc(gridpos2)) { return false; }
      }
    }
    return true;
  }

} // class PlacementConfig

} // namespace Game.Session.Entities.Config
