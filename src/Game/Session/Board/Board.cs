/*
 * Holds the board: a 64 by 32 grid of one-unit cells, the selected entity and the info dialog
 * shown for it. It also has integer and fractional grid positions and their conversion to world
 * space.
 */
using UnityEngine;

using Game.Session.Entities;
using Game.UI.Session.InfoDialogs;

namespace Game.Session.Board {

public class BoardManager {
  public Grid grid = new Grid(64, 32, 1f);
  public Entity selected;
  public DefaultEntityInfoDialog dialog = new DefaultEntityInfoDialog();

  /// <summary>
  /// The same dialog object is shown for every selection. DoDeselectAll clears only this field and
  /// does not hide the dialog.
  /// </summary>
  public void Select(Entity e) {
    selected = e;
    dialog.Show(e);
  }

  public void DoDeselectAll() {
    selected = null;
  }
} // class BoardManager

public class Grid {
  public delegate void GridPosFn(GridPos pos);

  public int width;
  public int height;
  // World units per cell.
  public float cellsize;

  public Grid(int width, int height, float cellsize) {
    this.width = width;
    this.height = height;
    this.cellsize = cellsize;
  }

  public bool IsGridPosValid(GridPos pos) {
    // Lower bounds are inclusive and upper bounds exclusive, so on the 64 by 32 grid (63, 31) is
    // valid and (64, 0) is not.
    return pos.x >= 0 && pos.y >= 0 && pos.x < width && pos.y < height;
  }

  public Vector3 GridPosFToWorldPos(GridPosF pos) {
    // With cellsize 1, (2.5, 1) gives (2.5, 1, 0); z is always zero.
    return new Vector3(pos.x * cellsize, pos.y * cellsize, 0);
  }
} // class Grid

public struct GridPos {
  public int x;
  public int y;

  public GridPos(int x, int y) {
    this.x = x;
    this.y = y;
  }
} // struct GridPos

public struct GridPosF {
  public float x;
  public float y;

  public GridPosF(float x, float y) {
    this.x = x;
    this.y = y;
  }

  public GridPosF Add(float dx, float dy) {
    return new GridPosF(x + dx, y + dy);
  }

  public static explicit operator GridPosF(GridPos pos) {
    return new GridPosF(pos.x, pos.y);
  }
} // struct GridPosF

public enum HeatmapType { Noise, Beauty }
public enum RangeType { Power, Water }
public enum PathModType { Stairs }
public enum RemoveType { Allow, Block }
public enum BlockRemoveTest { Never }

} // namespace Game.Session.Board
