// The host's part, which the engine plays in the real game: make the Game object, start it, move
// Time on and call Update frame by frame, and pass on a few player moves.
using System;
using System.Linq;
using System.Reflection;

using UnityEngine;
using UnityEngine.UI;

using Game.Session.Board;

// Start must run before ctx is read: it builds the static Game.ctx and Game.serv and loads the
// strings and templates from the Data folder beside the program.
var go = new GameObject("Game");
var game = go.AddComponent<Game.Game>();
game.Start();
var ctx = Game.Game.ctx;
var entityman = ctx.entityman;

// Each frame lasts a quarter second, so Frames(4) moves Time.time and the game clock on by one
// second. Time is set before Update because Game.Update reads Time.deltaTime.
void Frames(int count) {
  for (int i = 0; i < count; i++) {
    Time.deltaTime = 0.25f;
    Time.time += Time.deltaTime;
    game.Update();
  }
}

void PrintTexts(string what) {
  foreach (var text in UnityEngine.Object.FindObjectsOfType<Text>()) {
    Console.WriteLine(what + " [" + text.name + "]: " + text.text.Replace("\n", " | "));
  }
}

// The engine's UI calls a dialog's button handlers when the player clicks them.
void Click(object dialog, string handler) {
  // The handlers are not public, so they are looked up with NonPublic binding flags. A misspelt
  // name makes GetMethod return null, and the Invoke call then throws.
  dialog.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, null);
}

Console.WriteLine("Templates: " + string.Join(", ", entityman.templates.Keys));

var office = entityman.Create(entityman.templates["office"], new GridPos(2, 1));
Console.WriteLine("Placed " + office.GetUniqueName() + " at (2, 1)");
// Only particle systems still playing just after the office is placed are listed. This is where
// any build effect started by its placement shows.
foreach (var ps in UnityEngine.Object.FindObjectsOfType<ParticleSystem>().Where(p => p.isPlaying)) {
  var pos = ps.gameObject.transform.localPosition;
  Console.WriteLine("  smoke puff at (" + pos.x + ", " + pos.y + ")");
}
var closet = entityman.Create(entityman.templates["closet"], new GridPos(6, 1));
Console.WriteLine("Placed " + closet.GetUniqueName() + " at (6, 1)");

for (int second = 1; second <= 3; second++) {
  Frames(4);
  Console.WriteLine("After " + second + " s: " + office.data.workplace.workers.Count + " workers hired, "
    + UnityEngine.Object.FindObjectsOfType<ParticleSystem>().Count(p => p.isPlaying) + " smoke puffs left");
}

ctx.board.Select(office);
PrintTexts("Selected office");

Click(ctx.board.dialog, "OnAdaButton");
PrintTexts("Asked for the report");

// The worker ids are copied before eviction so that each one can still be looked up afterwards.
var workerids = office.data.workplace.workers.Select(w => w.workerid).ToList();
Click(ctx.board.dialog, "OnEvictButton");
// Calls queued with the sequencer run at the start of the next Update, so these frames let any
// delayed removals finish.
Frames(4);
Console.WriteLine("Evicted: office found " + (entityman.Find(office.id) != null)
  + ", workers found " + workerids.Count(id => entityman.Find(id) != null));
PrintTexts("After eviction");

ctx.board.dialog.OnCancel();
Frames(1);
Console.WriteLine("Cancelled: selection " + (ctx.board.selected == null ? "none" : "kept")
  + ", dialog showing " + ctx.board.dialog.showing);

UnityEngine.Object.Destroy(go);
// Destroy does not run OnDestroy here, so it is called by hand. It removes every remaining entity
// with shutdown set, so the closet is no longer found.
game.OnDestroy();
Console.WriteLine("Game destroyed: closet found " + (entityman.Find(closet.id) != null));
