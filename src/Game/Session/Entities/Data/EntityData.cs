/*
 * Mutable per-entity state. The workplace record lists the workers hired, each tying a worker's
 * entity id to its workplace's id.
 */
using System.Collections.Generic;

namespace Game.Session.Entities.Data {

public class EntityData {
  public WorkplaceData workplace = new WorkplaceData();
} // class EntityData

public class WorkplaceData {
  public List<WorkerData> workers = new List<WorkerData>();
} // class WorkplaceData

public class WorkerData {
  public int workerid;
  public int workplaceid;
  public bool? shouldspawn;
} // class WorkerData

} // namespace Game.Session.Entities.Data
