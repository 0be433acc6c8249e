/*
 * Configures how an entity is selected. It also supplies a dictionary comparer that compares
 * SelectionMode values directly and hashes them by integer value.
 */
using System;
using System.Collections.Generic;

using Game.Session.Entities.Components;

namespace Game.Session.Entities.Config {

/// Comparer, for use inside dictionaries.
public class SelectionModeEqualityComparer : IEqualityComparer<SelectionMode> {
  public bool Equals(SelectionMode x, SelectionMode y) {
    return x == y;
  }
  public int GetHashCode(SelectionMode obj) {
    return (int) obj;
  }
}


public class SelectionConfig : BaseConfig {

  public SelectionMode mode;
  public bool selectable = true;

  // Component overrides.

  public override Type GetComponentType() {
    return typeof(Components.SelectionComponent);
  }

  /// <summary>
  /// Maps the mode to a depth: NPC gives 1, Floor gives 100, and None gives 1000 with a warning.
  /// Every other mode gives 10, so NPCs get the smallest value.
  /// </summary>
  public float FindSelectionDepth() {
    switch (mode) {
      case SelectionMode.NPC: return 1f;
      case SelectionMode.None:
        Logger.Warning("Unexpected selection mode: none");
        return 1000f;
      case SelectionMode.Floor: return 100f;
      default: return 10f;
    }
  }

} // class SelectionConfig

} // namespace Game.Session.Entities.Config
