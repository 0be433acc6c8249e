// Plain stand-in for the game engine (Unity), which is not on this machine: only the members the
// game's code, its host and its tests call. Nothing here renders, plays or loads real assets.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

public class Object {
  // Every object made and not yet gone, so the host can see what exists.
  private static readonly List<Object> _objects = new List<Object>();
  private float _destroyTime = float.PositiveInfinity;

  public string name;

  public Object() {
    _objects.Add(this);
  }

  private bool alive {
    get {
      var component = this as Component;
      return Time.time < _destroyTime
          && (component == null || component.gameObject == null || component.gameObject.alive);
    }
  }

  // A GameObject is copied with fresh components of the same types.
  public static Object Instantiate(Object original) {
    var source = (GameObject) original;
    var copy = new GameObject(source.name + "(Clone)");
    foreach (var component in source.components.Where(c => !(c is Transform))) {
      copy.AddComponent((Component) Activator.CreateInstance(component.GetType()));
    }
    return copy;
  }

  // The object is gone once Time.time has moved t seconds on.
  public static void Destroy(Object obj, float t = 0f) {
    obj._destroyTime = Math.Min(obj._destroyTime, Time.time + t);
  }

  public static T[] FindObjectsOfType<T>() where T : Object {
    _objects.RemoveAll(o => !o.alive);
    return _objects.OfType<T>().ToArray();
  }

} // class Object

public class ScriptableObject : Object {
  public static ScriptableObject CreateInstance(Type type) {
    return (ScriptableObject) Activator.CreateInstance(type);
  }
} // class ScriptableObject

public class GameObject : Object {
  internal readonly List<Component> components = new List<Component>();

  public GameObject(string name) {
    this.name = name;
    AddComponent<Transform>();
  }

  public Transform transform {
    get { return GetComponent<Transform>(); }
  }

  public T GetComponent<T>() where T : Component {
    return components.OfType<T>().FirstOrDefault();
  }

  public T AddComponent<T>() where T : Component, new() {
    return (T) AddComponent(new T());
  }

  internal Component AddComponent(Component component) {
    component.gameObject = this;
    component.name = name;
    components.Add(component);
    return component;
  }
} // class GameObject

public class Component : Object {
  public GameObject gameObject;
} // class Component

public class Transform : Component {
  public Vector3 localPosition;
} // class Transform

public class MonoBehaviour : Component {
} // class MonoBehaviour

public struct Vector3 {
  public float x, y, z;

  public Vector3(float x, float y, float z) {
    this.x = x;
    this.y = y;
    this.z = z;
  }
} // struct Vector3

// Moved on by the host each frame.
public static class Time {
  public static float time;
  public static float deltaTime;
} // class Time

public static class Resources {
  // The engine's assets are not here: every path gives a blank placeholder prefab carrying a
  // ParticleSystem. A null path fails, as an unknown asset does.
  public static Object Load(string path) {
    if (path == null) { throw new ArgumentNullException(nameof(path)); }
    var prefab = new GameObject(path);
    prefab.AddComponent<ParticleSystem>();
    return prefab;
  }
} // class Resources

public class ParticleSystem : Component {
  private bool _emitting = true;

  public bool isPlaying { get; private set; }

  public EmissionModule emission {
    get { return new EmissionModule(this); }
  }

  public void Play() {
    isPlaying = true;
  }

  // A struct that writes through to its system, so a local copy still reaches it.
  public struct EmissionModule {
    private readonly ParticleSystem _system;

    internal EmissionModule(ParticleSystem system) {
      _system = system;
    }

    public bool enabled {
      get { return _system._emitting; }
      set { _system._emitting = value; }
    }
  } // struct EmissionModule
} // class ParticleSystem

} // namespace UnityEngine

namespace UnityEngine.UI {

public class Text : Component {
  public string text;
} // class Text

} // namespace UnityEngine.UI
