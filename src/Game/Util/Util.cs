using System.Collections.Generic;

namespace Game.Util {

public static class MathUtil {
  public static bool IsEven(int value) {
    return value % 2 == 0;
  }
} // class MathUtil

public static class ListUtil {
  public static List<T> MakeFilled<T>(int count, T value) {
    var list = new List<T>(count);
    for (int i = 0; i < count; i++) { list.Add(value); }
    return list;
  }
} // class ListUtil

public static class DictionaryExtensions {

  // The value, or a warning and the default.
  public static V FindOrWarn<K, V>(this Dictionary<K, V> dict, K key, string message) {
    V value;
    if (dict.TryGetValue(key, out value)) { return value; }
    Logger.Warning(message + " " + key);
    return default(V);
  }

  // The value, or null, also for a null dictionary.
  public static V FindOrNull<K, V>(this Dictionary<K, V> dict, K key) where V : class {
    V value;
    return (dict != null && dict.TryGetValue(key, out value)) ? value : null;
  }

} // class DictionaryExtensions

} // namespace Game.Util
