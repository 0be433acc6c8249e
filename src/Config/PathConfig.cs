using System;

using Game.Session.Board;
using Game.Systems.Values;

namespace Game.Session.Entities.Config {

public class PathConfig : BaseConfig {

  public PathModType type = PathModType.Stairs;
  public bool homeonly;

  // Only matters when type == SHAFT.  Used to control pathfinding.
  public Stacking stacking;
  // Only matters when type == SHAFT.  Used to *place* objects, which
  // want to be guaranteed to be on top of an elevator. e.x. roofspace.
  public GridPos origin = new GridPos(0, 0);
  // Value of edge.
  public float vcost = 1f;
  public float vspeed = 1f;

  // Converts a direct cost (e.g. 5f) into something based on game state.
  public SmartValueConfig breakage = new SmartValueConfig();

  // Derived properties.

  public bool usePathFiltering {
    // Filtering is turned on only by homeonly.
    get { return this.homeonly; }
  }

  // Enums.

  public enum Stacking {
    None,
    // Entry point for this elevator is at root height.
    ElevatorFromGroundFloor,
    // Entry point for this elevator is at any floor.
    ElevatorFromAnyFloor
  }

  // Component overrides.

  public override Type GetComponentType() {
    return typeof(Components.PathComponent);
  }

} // class PathConfig

} // namespace Game.Session.Entities.Config
