using System;
using System.Collections.Generic;

using Game.Session.Board;
using Game.Session.Entities.Components;
using Game.Util;

namespace Game.Session.Entities.Config {

// Each deco item has a heatmaptype and value
public class HeatmapConfigEntry {
  public HeatmapType type;
  // The value is the amount the deco item changes the heatmap.
  public float value;
}
    
public class HeatmapConfig : BaseConfig {

  // Initialized lazily
  private List<HeatmapConfigEntry> _prodcache;

  // Initialized lazily
  private List<HeatmapConfigEntry> _desirecache;

  public List<HeatmapConfigEntry> produces = new List<HeatmapConfigEntry>();

  public List<HeatmapConfigEntry> desires = new List<HeatmapConfigEntry>();

  // Special heatmap properto pass to heatmap component
  public List<HeatmapType> special = new List<HeatmapType>();

  // Configures this type of entities' interaction with the given heatmap type.
  // Initialized lazily.
  public HeatmapConfigEntry FindProductionByType(HeatmapType type) {
    if (_prodcache == null) {
      _prodcache = MakeCache(produces);
    }
    // Returns null for any type this entity does not configure. The cache is built once, so edits
    // to produces after the first lookup are not seen.
    return _prodcache[(int)type];
  }

  // Configures how much this entityconfig uses the given heatmap type.
  // Initialized lazily.
  public HeatmapConfigEntry FindDesireByType(HeatmapType type) {
    if (_desirecache == null) {
      _desirecache = MakeCache(desires);
    }
    // Same as FindProductionByType: null when the type is not configured, and built on first use.
    return _desirecache[(int)type];
  }

  // Reformat array for fast access.
  private List<HeatmapConfigEntry> MakeCache(List<HeatmapConfigEntry> source) {
    // Make some room based on total length.
    var dest = ListUtil.MakeFilled<HeatmapConfigEntry>(13, null);
    foreach (var cached in source) {
      // Cached is dest[type] -> help for one heatmaptype config (produces or consumes).
      int type = (int)(cached.type);
      // When two entries share a type, the later one overwrites the earlier one.
      dest[type] = cached;
    }
    return dest;
  }

  // Component overrides.

  public override Type GetComponentType() {
    return typeof(HeatmapComponent);
  }
}
} // namespace Game.Session.Entities.Config
