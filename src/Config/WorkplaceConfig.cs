using System;

using Game.Session.Entities.Components;

namespace Game.Session.Entities.Config {

// Hours of the day, from <= hour < to, wrapping past midnight when from > to.
public class WorkHours {
  public float from;
  public float to;

  public bool InsideInterval(float hour) {
    if (from <= to) { return from <= hour && hour < to; }
    return from <= hour || hour < to;
  }
} // class WorkHours

public class WorkplaceConfig : BaseConfig {

  public int workers;
  public bool autodespawn;
  public WorkHours workhours = new WorkHours();

  public override Type GetComponentType() {
    return typeof(WorkplaceComponent);
  }

} // class WorkplaceConfig

} // namespace Game.Session.Entities.Config
