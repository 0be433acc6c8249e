using System;
using System.IO;

using UnityEngine;
using Xunit;

using MideTra.Serializer;

using Game.Session.Entities.Config;

// The tests share the game's static state: one at a time, each starting its own game.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {

static class TestGame {

  // Starts a game on the shipped data, as the engine does. Time only moves on, across tests too.
  public static Game.Game Start() {
    Time.deltaTime = 0.25f;
    var game = new GameObject("Game").AddComponent<Game.Game>();
    game.Start();
    return game;
  }

  public static void Frames(Game.Game game, int count) {
    for (int i = 0; i < count; i++) {
      Time.time += Time.deltaTime;
      game.Update();
    }
  }

  public static EntityTemplate Template(string name) {
    return Game.Game.ctx.entityman.templates[name];
  }

  // Made as the game's serializer makes configs.
  public static T Load<T>(string json) {
    var serializer = new Serializer();
    EntityTemplate.RegisterFactories(serializer);
    EntityTemplate.RegisterImplicitNamespaces(serializer);
    return serializer.Deserialize<T>(json);
  }

  // What the game logs while the action runs.
  public static string Log(Action action) {
    var saved = Console.Error;
    var log = new StringWriter();
    Console.SetError(log);
    try { action(); } finally { Console.SetError(saved); }
    return log.ToString();
  }

} // class TestGame

} // namespace Tests
