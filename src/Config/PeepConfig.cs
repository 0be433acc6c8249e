using System;
using System.Collections.Generic;

using MideTra.Serializer;

using Game.Session.Entities.Components;
using Game.Session.Sim;
using Game.Systems.Requirements;

namespace Game.Session.Entities.Config {

public static class PeepConstants {
  // Bad: not ok at all
  public static readonly float HappinessBad = -0.5f;
  // Ok: depreciation accrues
  public static readonly float HappinessOk = -0.1f;
  // Good, appreciation accrues
  public static readonly float HappinessGood = 0.5f;
}

public class PeepFavConfig {
  // Number of favvotes for being favourited.
  public float favvotes = 1f;
  // Number of favvotes for being new.
  public float newvotes = 1f;
  // Number of favvotes for just existing.
  public float defaultvotes = 1f;
  // Number of days being new.
  public float newageindays = 1f;
}

public class PeepConfig : BaseConfig {

  public List<string> goals = new List<string>();
  // Tasks they ask for (people who)
  public List<SupportTaskType> tasktypes;

  public string schedule; // Useful for NPC businesses?
  /// <summary>
  /// This can be null when the template leaves it out.
  /// </summary>
  public PeepFavConfig favs;

  // Flag indicating I should be treated as a child.
  public bool child;

  // Component overrides.
  public override Type GetComponentType() {
    return typeof(PeepComponent);
  }

} // class PeepConfig

} // namespace Game.Session.Entities.Config
