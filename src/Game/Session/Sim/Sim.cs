using System;
using System.Collections.Generic;

using Game.Session.Board;
using Game.Session.Entities;
using Game.Session.Entities.Data;

namespace Game.Session.Sim {

public class SimManager {
  public PeepManager peeps = new PeepManager();
} // class SimManager

public class PeepManager {

  // Workers stand side by side from the workplace's position, by index.
  public Entity SpawnWorker(Entity workplace, int workerIndex) {
    var entityman = Game.ctx.entityman;
    var pos = new GridPos(workplace.pos.x + workerIndex, workplace.pos.y);
    return entityman.Create(entityman.templates["worker"], pos);
  }

  public WorkerData MakeWorkerData(Entity worker, Entity workplace, bool? shouldSpawn) {
    return new WorkerData {
      workerid = worker.id, workplaceid = workplace.id, shouldspawn = shouldSpawn };
  }

  // A fading worker is gone at the next frame, any other at once.
  public void FireWorker(WorkerData worker, bool shouldFadeOut) {
    var entityman = Game.ctx.entityman;
    var e = entityman.Find(worker.workerid);
    if (e == null) { return; }
    if (shouldFadeOut) {
      Game.serv.sequencer.CallNextFrame(() => { entityman.Remove(e, shutdown: false); });
    } else {
      entityman.Remove(e, shutdown: false);
    }
  }

} // class PeepManager

public class Clock {
  public const float GAME_HOURS_PER_SECOND = 0.1f;
  public const float START_HOUR = 8f;

  // Seconds since start.
  public float seconds;
  // Each called with the seconds before and after every move.
  public List<Action<float, float>> onClockTick = new List<Action<float, float>>();

  public float gameHours {
    get { return seconds * GAME_HOURS_PER_SECOND; }
  }

  public float currentHourOfDayF {
    get { return (START_HOUR + gameHours) % 24f; }
  }

  public void Advance(float dt) {
    var before = seconds;
    seconds += dt;
    foreach (var tick in onClockTick.ToArray()) {
      tick(before, seconds);
    }
  }
} // class Clock

public struct Money {
  public readonly long amount;

  public Money(long amount) {
    this.amount = amount;
  }

  // Drops the fraction.
  public static explicit operator Money(float value) {
    return new Money((long) value);
  }
} // struct Money

public enum SupportTaskType { }
public enum ScoringType { }

} // namespace Game.Session.Sim
