using System;
using System.Collections.Generic;
using System.IO;

namespace Game.Services {

public class ServiceContext {
  public Sequencer sequencer = new Sequencer();
} // class ServiceContext

public class Sequencer {

  private List<Action> _queued = new List<Action>();

  // Runs at the next frame's Update, never the current one.
  public void CallNextFrame(Action call) {
    _queued.Add(call);
  }

  public void RunQueuedCalls() {
    var calls = _queued;
    _queued = new List<Action>();
    foreach (var call in calls) {
      call();
    }
  }

} // class Sequencer

// Localized strings, from a table of key<TAB>text lines.
public static class Loc {

  private static Dictionary<string, string> _table = new Dictionary<string, string>();

  public static void Load(string path) {
    _table = new Dictionary<string, string>();
    foreach (var line in File.ReadAllLines(path)) {
      var parts = line.Split('\t');
      if (parts.Length == 2) { _table[parts[0]] = parts[1]; }
    }
  }

  // A missing key logs a warning and gives the key back.
  public static string Get(string key) {
    string text;
    if (_table.TryGetValue(key, out text)) { return text; }
    Logger.Warning("Missing string: " + key);
    return key;
  }

  public static string Area(int units) {
    return string.Format(Get("ui.area"), units);
  }

} // class Loc

} // namespace Game.Services
