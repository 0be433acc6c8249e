/*
 * Spawns short-lived particle effects on the board. MakeVfxEmitter maps a VfxType to a prefab
 * name, loads that prefab from Resources and instantiates it. MaybeSpawnBuildFx runs only when the
 * template's placement.insertvfx flag is set. It spaces build-smoke puffs two cells apart across
 * the footprint width. Each puff is placed in world space, played, and destroyed two seconds
 * later.
 */
using System;

using UnityEngine;

using Game.Entities.Config;
using Game.Session.Board;
using Game.Session.Entities.Config;
using Game.Util;

namespace Game.Session.Entities.Components {
public static class VfxUtil {

  /// <summary>
  /// Maps each effect type to its prefab resource name; an unmapped type logs a warning and yields
  /// null.
  /// </summary>
  private static string GetPrefabName(VfxType type) {
    switch (type) {
      case VfxType.BrokenSmoke: return "Broken FX";
      case VfxType.BuildSmoke: return "Build FX";
      case VfxType.ConstructionSparks: return "Construction FX";
      default:
        Logger.Warning("Unknown vfx type: " + type);
        return null;
    }
  }

  public static GameObject MakeVfxEmitter(VfxType type) {
    var prefab = Resources.Load(GetPrefabName(type));
    // The as-cast gives null if the loaded asset is not a GameObject.
    return UnityEngine.Object.Instantiate(prefab) as GameObject;
  }

  public static void DisableEmitter(ParticleSystem emitter) {
    var emission = emitter.emission;
    emission.enabled = false;
  }

  private static void SpawnBuildFx(GridPosF pos) {
    var worldpos = Game.ctx.board.grid.GridPosFToWorldPos(pos);
    var emitter = MakeVfxEmitter(VfxType.BuildSmoke);
    emitter.transform.localPosition = new Vector3(worldpos.x, worldpos.y, 0);
    var ps = emitter.GetComponent<ParticleSystem>();
    ps.Play();
    // The delayed destroy removes the emitter after two seconds, once the burst has played.
    UnityEngine.Object.Destroy(emitter, 2f);
  }

  public static void MaybeSpawnBuildFx(EntityTemplate template, GridPos pos) {
    if (!template.placement.insertvfx) { return; }
    var len = template.placement.size.x;
    // Figure out phase offset based on parity of island length.
    var start = (!MathUtil.IsEven(len)) ? 0.5f : 1.0f;
    // With an odd width of 5, start is 0.5 and puffs land at x 0.5, 2.5 and 4.5. With an even
    // width of 4, start is 1.0 and puffs land at 1.0 and 3.0.
    for (var x = start; x < len; x += 2f) {
      SpawnBuildFx(((GridPosF) pos).Add(x, 0.05f));
    }
  }

} // class VfxUtil

} // namespace Game.Session.Entities.Components
