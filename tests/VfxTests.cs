/*
 * Checks the smoke puffs spawned when an entity is placed, and the emitter factory. PuffsOnPlacing
 * finds new puffs as particle systems that are playing after a Create call but were not playing
 * before it. Positions reduces them to local x,y pairs for comparison.
 */
using System;
using System.Linq;

using UnityEngine;
using Xunit;

using Game.Session.Board;
using Game.Session.Entities.Components;
using Game.Session.Entities.Config;
using static Tests.TestGame;

namespace Tests {

public class VfxTests {

  private static ParticleSystem[] Playing() {
    return UnityEngine.Object.FindObjectsOfType<ParticleSystem>().Where(p => p.isPlaying).ToArray();
  }

  private static ParticleSystem[] PuffsOnPlacing(string template) {
    var before = Playing();
    Game.Game.ctx.entityman.Create(Template(template), new GridPos(2, 1));
    return Playing().Except(before).ToArray();
  }

  private static float[][] Positions(ParticleSystem[] puffs) {
    return puffs.Select(p => p.gameObject.transform.localPosition).Select(v => new[] { v.x, v.y }).ToArray();
  }

  [Fact]
  public void PlacingPuffsBuildSmokeEveryTwoUnitsForTwoSeconds() {
    var game = Start();
    var puffs = PuffsOnPlacing("office");
    // The office's puffs sit at x 2.5 and 4.5, two units apart at one height; the lobby's sit at 3
    // and 5.
    Assert.Equal(new[] { new[] { 2.5f, 1.05f }, new[] { 4.5f, 1.05f } }, Positions(puffs));
    Assert.Equal(new[] { new[] { 3f, 1.05f }, new[] { 5f, 1.05f } }, Positions(PuffsOnPlacing("lobby")));
    // Placing a closet spawns no puffs.
    Assert.Empty(PuffsOnPlacing("closet"));
    // Seven frames (1.75 s) leave every puff playing; the eighth reaches two seconds and all of
    // them stop.
    Frames(game, 7);
    Assert.Equal(puffs, Playing().Intersect(puffs));
    Frames(game, 1);
    Assert.Empty(Playing().Intersect(puffs));
  }

  [Fact]
  public void EmittersByTypeAndDisabling() {
    Assert.Equal("Broken FX(Clone)", VfxUtil.MakeVfxEmitter(VfxType.BrokenSmoke).name);
    Assert.Equal("Build FX(Clone)", VfxUtil.MakeVfxEmitter(VfxType.BuildSmoke).name);
    var sparks = VfxUtil.MakeVfxEmitter(VfxType.ConstructionSparks).GetComponent<ParticleSystem>();
    Assert.Equal("Construction FX(Clone)", sparks.gameObject.name);
    Assert.Contains("Unknown vfx type", Log(() =>
      Assert.Throws<ArgumentNullException>(() => VfxUtil.MakeVfxEmitter((VfxType) 99))));

    sparks.Play();
    // Disabling turns emission off but leaves the system in the playing state.
    VfxUtil.DisableEmitter(sparks);
    Assert.False(sparks.emission.enabled);
    Assert.Contains(sparks, Playing());
  }

} // class VfxTests

} // namespace Tests
