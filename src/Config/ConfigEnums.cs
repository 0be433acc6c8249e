/*
 * Enum kinds that entity configs name, covering effects, closets, empty space and selection modes.
 */
namespace Game.Session.Entities.Config {

public enum VfxType { BrokenSmoke, BuildSmoke, ConstructionSparks }
public enum ClosetType { Meter, Riser }
public enum TrashType { }
public enum EmptySpaceType { Lobby, Unused }
public enum SelectionMode { None, NPC, Floor, Unit }

} // namespace Game.Session.Entities.Config
