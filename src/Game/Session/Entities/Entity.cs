/*
 * An entity is an id, the template it was made from, its data, its components and its grid
 * position. Its components are found by type.
 */
using System.Collections.Generic;
using System.Linq;

using Game.Session.Board;
using Game.Session.Entities.Components;
using Game.Session.Entities.Config;
using Game.Session.Entities.Data;

namespace Game.Session.Entities {

public class Entity {
  // Ids start from 1; 0 means none.
  public int id;
  public EntityTemplate config;
  public EntityData data = new EntityData();
  public EntityComponents components = new EntityComponents();
  public bool enabled = true;
  public GridPos pos;

  public string GetUniqueName() {
    // Template "office" with id 1 gives "office#1". The manager never hands out an id twice, so
    // names stay distinct.
    return config.template + "#" + id;
  }
} // class Entity

public class EntityComponents : List<BaseComponent> {
  public PlacementComponent placement {
    // Gives the first component of that type, or null when the template had no matching config.
    get { return this.OfType<PlacementComponent>().FirstOrDefault(); }
  }

  public UnitComponent unit {
    get { return this.OfType<UnitComponent>().FirstOrDefault(); }
  }
} // class EntityComponents

} // namespace Game.Session.Entities
