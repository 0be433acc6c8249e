// Working replacement of the maker's math library, which is not served anywhere: only the members
// the game calls.
using System;

namespace MideTra.Math {

public class RandomRange {
  public float min;
  public float max;

  public RandomRange() {
  }

  public RandomRange(float min, float max) {
    this.min = min;
    this.max = max;
  }
} // class RandomRange

public interface IRandom {
  // Uniform in [min, max].
  float Generate(RandomRange range);
} // interface IRandom

public class SeededRandom : IRandom {
  private readonly Random _rng;

  public SeededRandom(int seed) {
    _rng = new Random(seed);
  }

  public float Generate(RandomRange range) {
    return range.min + (float) _rng.NextDouble() * (range.max - range.min);
  }
} // class SeededRandom

} // namespace MideTra.Math
