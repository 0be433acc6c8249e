using System;

using UnityEngine;

using Game.Entities.Config;

using MideTra.Serializer;

namespace Game.Session.Entities.Config {
public class EntityTemplate {

  // General traits.
  public IdentityConfig ident;

  // Behavior.
  public UnitConfig unit;
  public OfficeConfig office;

  // Storage.
  public PlacementConfig placement;
  public SelectionConfig selection;

  // Display & animation.
  public SpriteConfig sprite;
  public PathConfig path;
  public NavigationConfig navigation;
  public HeatmapConfig heatmap;
  public ScriptConfig script;

  // For bots.
  public PeepConfig peep;

  // For employers.
  public WorkplaceConfig workplace;
  public ServiceConfig service;

  // FLOOR contains a floor config. 
  public FloorConfig floor;

  // For particle effects.
  public VfxConfig vfx;

  // For floor trash ball.
  public TrashConfig trash;

  // For residence buildings
  public ResidenceConfig residence;

  // For notification.
  public NotifConfig notif;

  // For closets providing utility.
  public ClosetConfig closet;

  // For empty space placeholders (unused islands).
  public EmptySpaceConfig emptyspace;

  // For Spawner entities.
  public SpawnerConfig spawner;

  // For prestige.
  public PrestigeConfig prestige;

  // For SFX.
  public SfxConfig sfx;

  // For collecting trash or just short-term consumption..
  public CollectorConfig collector;

  // For entities that deliver an adjacency based service
  // To tenants.
  public DockConfig dock;

  // Token grant config, for entities which provide tokens
  // to get ingested & consumed.
  public TokenGrantConfig tokens;

  // For entities that reserve grid squares.
  public ReservationsConfig reservations;

  // Key name for looking up from templates.
  public string template {
    get { return ident.template; }
  }

  /// <summary>
  /// True when at least one member of this template has type T.
  /// </summary>
  public bool HasConfig<T>() where T : BaseConfig {
    var list = TypeUtils.GetMemberInstances<T>(this);
    return list != null && list.Count > 0;
  }

  // Lifecycle.

  public static void RegisterFactories(Serializer serializer) {
    // Discover members by type.
    var members = TypeUtils.GetMembersByType<BaseConfig>(typeof(EntityTemplate));
    foreach (var member in members) {
      // Create closure via local.
      var type = TypeUtils.GetMemberType(member);
      // Serializer calls CreateInstanceOf in order to de-serialize.
      // It's ok to use any Func of appropriate type.
      serializer.RegisterFactory(type, () => {
        return ScriptableObject.CreateInstance(type);
      });
    }
  }

  public static void RegisterImplicitNamespaces(Serializer serializer) {
    // This hack enables templates to use short-hand names for config types.
    string[] namespaces = {
      "Game.Systems.Requirements",
      "Game.Systems.Values",
      "Game.Systems.Grants",
      "Game.Session.Quests",
      "Game.AI.Actions",
      "Game.Services.Settings"
    };
    foreach (var ns in namespaces) {
      // Short type names in templates resolve against these namespaces, so renaming one breaks
      // existing templates.
      serializer.AddImplicitNamespace(ns, updateInParent: true);
    }
  }

  public override string ToString() {
    // This throws if ident is null.
    return "[Template " + this.ident.template + "]";
  }

} // class EntityTemplate

} // namespace Game.Session.Entities.Config
