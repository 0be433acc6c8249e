/*
 * Keeps a workplace entity's staff at its configured head count. Once the entity is enabled and
 * built, each throttled update works in two steps. It first fires the newest worker if there are
 * too many and autodespawn is set, then spawns one worker if there are too few. The count
 * therefore moves by at most one per step. Removing the entity fires every worker and clears the
 * list.
 */
using System;

using Game.Entities.Config;
using Game.Session.Entities.Config;
using Game.Session.Entities.Data;
using Game.Session.Sim;

namespace Game.Session.Entities.Components {
public class WorkplaceComponent : ThrottledComponent {

  // Accessors.

  public WorkplaceConfig config {
    get { return _baseConfig as WorkplaceConfig; }
  }

  public WorkplaceData data {
    get { return _entity.data.workplace; }
  }

  // Component overrides.

  public override void OnAfterEntityAdded(bool loaded) {
    base.OnAfterEntityAdded(loaded);

    // Sets the throttle interval to one second.
    _minUpdateDeltaSeconds = 1f;
  }

  public override void OnBeforeEntityRemoved(bool shutdown) {
    base.OnBeforeEntityRemoved(shutdown);

    foreach (var worker in data.workers) {
      // Workers fade out only when the removal is not a shutdown.
      Game.ctx.sim.peeps.FireWorker(worker, !shutdown);
    }
    data.workers.Clear();
  }

  protected override void UpdateThrottled(float dt) {
    if (!entity.enabled) { return; }
    // Don't try to spawn employees too soon - creates weird latent fireWorker()
    // which actually destroys a worker.
    if (entity.components.placement.NeedsToBeBuilt()) { return; }

    // For example, with config.workers at 3 and five workers listed, two successive updates each
    // drop the last entry.
    if (data.workers.Count > config.workers && config.autodespawn) {
      var worker = data.workers[data.workers.Count - 1];
      data.workers.RemoveAt(data.workers.Count - 1);
      Game.ctx.sim.peeps.FireWorker(worker, shouldFadeOut: true);
    }

    if (data.workers.Count < config.workers) {
      SpawnOneWorker();
    }
  }

  // Helpers.

  public void SpawnOneWorker() {
    // The new worker's index equals the current count, so indices run 0, 1, 2 in hiring order.
    var index = data.workers.Count;
    var worker = Game.ctx.sim.peeps.SpawnWorker(entity, workerIndex: index);
    var workerData = Game.ctx.sim.peeps.MakeWorkerData(worker, entity,
      shouldSpawn: null);
    this.data.workers.Add(workerData);
  }

  public bool IsDuringBusinessHoursNow() {
    // This is a floating point value
    var currentHour = Game.ctx.clock.currentHourOfDayF;
    return config.workhours.InsideInterval(currentHour);
  }
}

} // namespace Game.Session.Entities.Components
