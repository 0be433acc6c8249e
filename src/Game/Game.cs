/*
 * Builds the session on Start from files in the Data folder next to the program. Each Update then
 * runs the calls queued for this frame, moves the clock and updates entities, and OnDestroy
 * removes all entities as a shutdown. Start must run first, because ctx and serv are static and
 * null until then.
 */
using System;
using System.Collections.Generic;
using System.IO;

using UnityEngine;

using MideTra.Serializer;

using Game.Services;
using Game.Session;
using Game.Session.Entities.Config;

namespace Game {

// The one class the engine calls: Start once, then Update every frame.
public class Game : MonoBehaviour {

  public static SessionContext ctx;
  public static ServiceContext serv;

  public void Start() {
    serv = new ServiceContext();
    var datadir = Path.Combine(AppContext.BaseDirectory, "Data");
    Loc.Load(Path.Combine(datadir, "strings.tsv"));
    var serializer = new Serializer();
    // Factories and implicit namespaces must be registered before Deserialize so that short $type
    // names in templates.json resolve.
    EntityTemplate.RegisterFactories(serializer);
    EntityTemplate.RegisterImplicitNamespaces(serializer);
    var templates = serializer.Deserialize<List<EntityTemplate>>(
      File.ReadAllText(Path.Combine(datadir, "templates.json")));
    ctx = new SessionContext(templates);
  }

  public void Update() {
    // Queued calls run before the clock and entities move, so anything queued last frame happens
    // first.
    serv.sequencer.RunQueuedCalls();
    ctx.clock.Advance(Time.deltaTime);
    ctx.entityman.Update(Time.deltaTime);
  }

  public void OnDestroy() {
    ctx.entityman.RemoveAll(shutdown: true);
  }

} // class Game

public static class Logger {

  public static void Warning(string message) {
    Console.Error.WriteLine("Warning: " + message);
  }

  public static void Error(string message) {
    Console.Error.WriteLine("Error: " + message);
  }

} // class Logger

} // namespace Game
