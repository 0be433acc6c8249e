// Components whose configs name them and that have no behaviour yet.
using Game.Session.Entities.Components;

namespace Game.Session.Entities.Components {

/// <summary>
/// Each component here keeps BaseComponent's empty hooks, so an entity holding one only has it
/// attached with its config. It never reacts to being added, removed or updated.
/// </summary>
public class ClosetComponent : BaseComponent { }
public class CollectorComponent : BaseComponent { }
public class DockComponent : BaseComponent { }
public class EmptySpaceComponent : BaseComponent { }
public class FloorComponent : BaseComponent { }
public class HeatmapComponent : BaseComponent { }
public class IdentityComponent : BaseComponent { }
public class NavigationComponent : BaseComponent { }
public class NotifComponent : BaseComponent { }
public class OfficeComponent : BaseComponent { }
public class PathComponent : BaseComponent { }
public class PeepComponent : BaseComponent { }
public class PrestigeComponent : BaseComponent { }
public class ReservationsComponent : BaseComponent { }
public class ResidenceComponent : BaseComponent { }
public class ScriptComponent : BaseComponent { }
public class SelectionComponent : BaseComponent { }
public class ServiceComponent : BaseComponent { }
public class SfxComponent : BaseComponent { }
public class SpawnerComponent : BaseComponent { }
public class TokenGrantComponent : BaseComponent { }
public class TrashComponent : BaseComponent { }
public class VfxComponent : BaseComponent { }

/// <summary>
/// This class does not derive from BaseComponent, so EntityManager.Create could not cast it to a
/// component.
/// </summary>
public class SingleTokenGrant { }

} // namespace Game.Session.Entities.Components

namespace Game.Components {

/// <summary>
/// This class sits in Game.Components rather than the entities namespace, yet still extends
/// BaseComponent through the file's using directive.
/// </summary>
public class SpriteComponent : BaseComponent { }

} // namespace Game.Components
