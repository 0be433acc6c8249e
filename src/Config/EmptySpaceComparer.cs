/*
 * Compares EmptySpaceType values directly and hashes each one as its integer value, for use as
 * dictionary keys.
 */
using System.Collections.Generic;

namespace Game.Session.Entities.Config {

/// Comparer, for use inside dictionaries.
public class EmptySpaceComparer : IEqualityComparer<EmptySpaceType> {
  public bool Equals(EmptySpaceType lhs, EmptySpaceType rhs) {
    return lhs == rhs;
  }
  public int GetHashCode(EmptySpaceType type) {
    return (int) type;
  }
}

} // namespace Game.Session.Entities.Config
