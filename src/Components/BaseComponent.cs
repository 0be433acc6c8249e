/*
 * Base for entity components. EntityManager.Create makes each one, calls Attach with its entity
 * and config, then calls OnAfterEntityAdded. Update runs every frame and OnBeforeEntityRemoved
 * runs on removal, and all of these do nothing here. ThrottledComponent batches frame time so that
 * its subclasses do their work only at a set interval.
 */
using Game.Session.Entities.Config;

namespace Game.Session.Entities.Components {

public class BaseComponent {

  protected Entity _entity;
  protected BaseConfig _baseConfig;

  public Entity entity {
    get { return _entity; }
  }

  internal void Attach(Entity entity, BaseConfig config) {
    _entity = entity;
    _baseConfig = config;
  }

  public virtual void OnAfterEntityAdded(bool loaded) {
  }

  public virtual void OnBeforeEntityRemoved(bool shutdown) {
  }

  public virtual void Update(float dt) {
  }

} // class BaseComponent

// Sums dt and hands the sum on once it reaches _minUpdateDeltaSeconds.
public abstract class ThrottledComponent : BaseComponent {

  protected float _minUpdateDeltaSeconds;
  private float _sinceUpdate;

  /// <summary>
  /// With _minUpdateDeltaSeconds 1 and frames of 0.25 s, the fourth frame passes 1.0 to
  /// UpdateThrottled. With a minimum of zero, every frame's dt is passed on.
  /// </summary>
  public override void Update(float dt) {
    _sinceUpdate += dt;
    if (_sinceUpdate >= _minUpdateDeltaSeconds) {
      var sum = _sinceUpdate;
      _sinceUpdate = 0f;
      UpdateThrottled(sum);
    }
  }

  protected abstract void UpdateThrottled(float dt);

} // class ThrottledComponent

} // namespace Game.Session.Entities.Components
