/*
 * Configures empty-space placeholder entities and builds localized labels for their type and area.
 */
using System;

using UnityEngine;

using Game.Session.Entities.Components;
using Game.Services;
using Game.Util;

namespace Game.Session.Entities.Config {
public class EmptySpaceConfig : BaseConfig {

  public EmptySpaceType type;

  // Component overrides.

  public override Type GetComponentType() {
    return typeof(Components.EmptySpaceComponent);
  }

  // Helpers.

  public static string GetSpaceTypeLocalized(EmptySpaceType type) {
    // The key is a fixed prefix plus the enum member name in lower case, so a member Foo gives
    // ui.emptyspace.type.foo.
    string key = "ui.emptyspace.type." + Enum.GetName(
        typeof(EmptySpaceType), type).ToLowerInvariant();
    return Loc.Get(key);
  }

  public static string GetAreaLocalized(EntityTemplate tmpl) {
    // Area uses only the footprint width in grid units; the height is ignored.
    var nbunits = tmpl.placement.size.x;
    return Loc.Area(nbunits);
  }

} // class EmptySpaceConfig

} // namespace Game.Session.Entities.Config
