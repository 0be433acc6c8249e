/*
 * Owns every live entity by id and the templates by name. Create builds an entity's components
 * from its template's configs, registers the entity, then notifies the components. Remove
 * unregisters before notifying, and Update runs each live entity's components once per frame.
 * Components may create or remove entities from these hooks, so the loops work over copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MideTra.Serializer;

using Game.Session.Board;
using Game.Session.Entities.Components;
using Game.Session.Entities.Config;

namespace Game.Session.Entities {

public class EntityManager {

  // Templates by name.
  public Dictionary<string, EntityTemplate> templates;

  private readonly Dictionary<int, Entity> _entities = new Dictionary<int, Entity>();
  private int _nextid = 1;

  public EntityManager(List<EntityTemplate> templates) {
    // ToDictionary throws if two templates share a name.
    this.templates = templates.ToDictionary(t => t.template);
  }

  // One component per non-null config of the template, each holding its config.
  public Entity Create(EntityTemplate template, GridPos pos) {
    var e = new Entity { id = _nextid++, config = template, pos = pos };
    foreach (var config in TypeUtils.GetMemberInstances<BaseConfig>(template)) {
      var component = (BaseComponent) Activator.CreateInstance(config.GetComponentType());
      component.Attach(e, config);
      e.components.Add(component);
    }
    // The entity is registered before OnAfterEntityAdded, so a component that looks it up by id,
    // or spawns other entities, finds it.
    _entities.Add(e.id, e);
    foreach (var component in e.components) {
      component.OnAfterEntityAdded(false);
    }
    return e;
  }

  public Entity Find(int id) {
    Entity e;
    return _entities.TryGetValue(id, out e) ? e : null;
  }

  public void Remove(Entity e, bool shutdown) {
    // An unknown or already removed entity returns here, so a second Remove never notifies its
    // components twice.
    if (!_entities.Remove(e.id)) { return; }
    foreach (var component in e.components) {
      component.OnBeforeEntityRemoved(shutdown);
    }
  }

  public void RemoveAll(bool shutdown) {
    foreach (var e in _entities.Values.ToList()) {
      Remove(e, shutdown);
    }
  }

  // Entities may come or go while this runs.
  public void Update(float dt) {
    foreach (var e in _entities.Values.ToList()) {
      // Skips an entity removed earlier in this same pass by another entity's update.
      if (Find(e.id) == null) { continue; }
      foreach (var component in e.components) {
        component.Update(dt);
      }
    }
  }

} // class EntityManager

} // namespace Game.Session.Entities
