/*
 * Holds floor settings: piece name lists above and below, a location-based build cost, and the
 * wallpapers on offer. Each wallpaper carries an id, front and side animations, a localization
 * key, a cost and a solidity flag.
 */
using System;
using System.Collections.Generic;

using MideTra.Serializer;

using Game.Session.Assets;
using Game.Session.Entities.Components;
using Game.Systems.Values;
using Game.Util;

namespace Game.Session.Entities.Config {

public class WallpaperConfig {
  /// <summary>
  /// The id is the name of the StructType.WALLSIMPLE member, the string WALLSIMPLE.
  /// </summary>
  public static readonly string NO_WALLPAPER_ID = nameof(StructType.WALLSIMPLE);

  public string id;
  public string animfront;
  public string animside;
  public string lockey;
  public int cost;
  // Default to true. Most wallpapers are just solid walls.
  public bool solid = true;
}

public class FloorConfig : BaseConfig {
  public List<string> piecesabove = new List<string>();
  public List<string> ucabove = new List<string>();
  public List<string> piecesbelow = new List<string>();
  public List<string> ucbelow = new List<string>();
  public SmartValueLocationBasedConfig floorbuildcost = new SmartValueLocationBasedConfig();
  public List<WallpaperConfig> wallpapers = new List<WallpaperConfig>();

  public override Type GetComponentType() {
    return typeof(FloorComponent);
  }

  /// <summary>
  /// Returns the first wallpaper whose id matches exactly, or null if none matches.
  /// </summary>
  public WallpaperConfig FindWallpaper(string id) {
    for (int i = 0, l = wallpapers.Count; i < l; i++) {
      if (wallpapers[i].id == id) {
        return wallpapers[i];
      }
    }
    return null;
  }

} // class FloorConfig

} // namespace Game.Session.Entities.Config
