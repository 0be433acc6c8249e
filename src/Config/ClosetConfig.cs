/*
 * Configures a closet entity: the utility range types it provides and how much of each, its closet
 * type, and its component. Lookups scan the provides list in order, and the first pair with a
 * matching type wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Game.Session.Board;
using Game.Session.Entities.Components;
using Game.Systems.Values;
using Game.Util;

namespace Game.Session.Entities.Config {

// A 'unit' is a {utility, amount}  pair
public class UtilityProvidedPair {
  public RangeType type;
  public GameStateModifierConfig provides = new GameStateModifierConfig();
} // class UtilityProvidedPair

public class ClosetConfig : BaseConfig {

  public List<UtilityProvidedPair> provides;
  public ClosetType type;
  public SmartValueConfig opx = new SmartValueConfig();
 
  // Derived properties.

  public RangeType[] providedUtilities {
    get {
      // Keeps the list's order and any duplicate types.
      return provides
      .Select(utilityvaluepair => utilityvaluepair.type)
      .ToArray();
    }
  }

  // Helpers.

  public bool IsMeter() {
    return this.type == ClosetType.Meter;
  }

  public bool ProvidesUtilityOfType(RangeType type) {
    // A missing list counts as providing nothing.
    if (provides == null) { return false; }
    for (int i = 0, l = provides.Count; i < l; i++) {
      if (provides[i].type == type) {
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// Evaluates the modifier of the first pair matching the type. If no pair matches, it logs an
  /// error and returns 0.
  /// </summary>
  public float UtilityAmountProvided(RangeType type) {
    foreach (var utilityvaluepair in provides) {
      if (utilityvaluepair.type == type) {
        return utilityvaluepair.provides.Evaluate();
      }
    }
    Logger.Error("Could not get utility amount provided");
    return 0f;
  }

  public override Type GetComponentType() {
    return typeof(ClosetComponent);
  }

} // class ClosetConfig 

} // namespace Game.Session.Entities.Config
