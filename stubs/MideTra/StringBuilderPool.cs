// Working replacement of the maker's utility library, which is not served anywhere: only the
// members the game calls.
using System.Collections.Generic;
using System.Text;

namespace MideTra.Utils {

public class StringBuilderPool {
  public static readonly StringBuilderPool Instance = new StringBuilderPool();

  private readonly Stack<StringBuilder> _free = new Stack<StringBuilder>();

  // A cleared builder, reused once freed.
  public StringBuilder Allocate() {
    return _free.Count > 0 ? _free.Pop() : new StringBuilder();
  }

  public string ProduceValueAndFree(StringBuilder sb) {
    var value = sb.ToString();
    sb.Clear();
    _free.Push(sb);
    return value;
  }
} // class StringBuilderPool

} // namespace MideTra.Utils
