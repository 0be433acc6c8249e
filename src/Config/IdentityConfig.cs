using System;

using MideTra.Serializer;

using Game.Session.Entities.Components;
using Game.Systems.Requirements;
using Game.Systems.Values;

namespace Game.Session.Entities.Config {
public class IdentityConfig : BaseConfig {

  public string template;
  // Each subclass inherits from a parent.
  public string parent;
  // Flag managed elsewhere: if true, don't serialize.
  public bool transient;
  // Identifier for mod templates only vs. core game templates.
  // Must be provided for all mod templates; can be null for core templates.
  public string modid;

  // Helpers.

  public override Type GetComponentType() {
    return typeof(IdentityComponent);
  }

  // Accessors.

  public bool IsModTemplate { get { return this.modid != null; } }

} // class IdentityConfig

} // namespace Game.Session.Entities.Config
