using System;
using UnityEngine;

using MideTra.Serializer;

namespace Game.Session.Entities.Config {

// Base class for all templates
public class BaseConfig : ScriptableObject {

  /// <summary>
  /// Every subclass has to override this method; the base version always throws.
  /// </summary>
  public virtual Type GetComponentType() {
    throw new NotImplementedException(
      "GetComponentType not implemented by config:" + this);
  }
  
} // class BaseConfig

} // namespace Game.Session.Entities.Config
