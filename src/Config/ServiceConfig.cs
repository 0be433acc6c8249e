using System;

using MideTra.Math;

using Game.Session.Sim;
using Game.Systems.Values;

namespace Game.Session.Entities.Config {

// How to compute revenue, in a basic way using random ranges.
public class ServiceRevs : RandomRange {

  public SmartValueList mods;

  public Money Generate(IRandom rng, Entity e) {
    // First, generate (or throw) some amount of revenue.
    float revenue = rng.Generate(this);
    // Next, apply happiness and any other mods that apply.
    float mod = (mods == null) ? revenue : mods.Apply(revenue, e);
    // The cast to Money happens after the mods are applied.
    return (Money) mod;
  }
} // class ServiceRevs

public class ServiceConfig : BaseConfig {

  public ScoringType servicetype;

  // Service may consume resources at some point.
  public ServiceRevs servicerevs;
  public string servicecat;
  /// <summary>
  /// Both capacities default to 5.
  /// </summary>
  public int seatcapacity = 5;
  public int linecapacity = 5;
  // Effectively RP time.
  public float servicehours = 1f;

  public override Type GetComponentType() {
    return typeof(Components.ServiceComponent);
  }

} // class ServiceConfig

} // namespace Game.Session.Entities.Config
