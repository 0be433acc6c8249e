// Working replacement of the maker's serializer library, which is not served anywhere: only the
// members the game calls. The JSON itself is read by Newtonsoft.Json.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace MideTra.Serializer {

public class Serializer {

  private readonly Dictionary<Type, Func<object>> _factories = new Dictionary<Type, Func<object>>();
  private readonly List<string> _namespaces = new List<string>();

  public void RegisterFactory(Type type, Func<object> factory) {
    _factories[type] = factory;
  }

  // This replacement has no nested serializers, so updateInParent changes nothing.
  public void AddImplicitNamespace(string ns, bool updateInParent) {
    _namespaces.Add(ns);
  }

  // Public fields by name, enums by name, lists and dictionaries. A "$type" short name resolves
  // against the implicit namespaces.
  public T Deserialize<T>(string json) {
    var settings = new JsonSerializerSettings {
      ContractResolver = new FactoryContractResolver(_factories),
      SerializationBinder = new ImplicitNamespaceBinder(_namespaces),
      TypeNameHandling = TypeNameHandling.Auto,
    };
    return JsonConvert.DeserializeObject<T>(json, settings);
  }

  // Objects whose type has a factory are made by it.
  private class FactoryContractResolver : DefaultContractResolver {
    private readonly Dictionary<Type, Func<object>> _factories;

    public FactoryContractResolver(Dictionary<Type, Func<object>> factories) {
      _factories = factories;
    }

    protected override JsonObjectContract CreateObjectContract(Type objectType) {
      var contract = base.CreateObjectContract(objectType);
      Func<object> factory;
      if (_factories.TryGetValue(objectType, out factory)) {
        contract.DefaultCreator = factory;
      }
      return contract;
    }
  } // class FactoryContractResolver

  private class ImplicitNamespaceBinder : ISerializationBinder {
    private readonly List<string> _namespaces;

    public ImplicitNamespaceBinder(List<string> namespaces) {
      _namespaces = namespaces;
    }

    public Type BindToType(string assemblyName, string typeName) {
      var types = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes());
      var names = new[] { typeName }.Concat(_namespaces.Select(ns => ns + "." + typeName)).ToList();
      var type = types.FirstOrDefault(t => names.Contains(t.FullName));
      if (type == null) { throw new JsonSerializationException("Unknown type: " + typeName); }
      return type;
    }

    public void BindToName(Type serializedType, out string assemblyName, out string typeName) {
      assemblyName = null;
      typeName = serializedType.Name;
    }
  } // class ImplicitNamespaceBinder

} // class Serializer

public static class TypeUtils {

  // Public instance fields whose type is T or derives from it.
  public static FieldInfo[] GetMembersByType<T>(Type type) {
    return type.GetFields(BindingFlags.Public | BindingFlags.Instance)
      .Where(field => typeof(T).IsAssignableFrom(field.FieldType))
      .ToArray();
  }

  public static Type GetMemberType(MemberInfo member) {
    return ((FieldInfo) member).FieldType;
  }

  // The non-null values of those fields.
  public static List<T> GetMemberInstances<T>(object obj) {
    return GetMembersByType<T>(obj.GetType())
      .Select(field => field.GetValue(obj))
      .Where(value => value != null)
      .Cast<T>()
      .ToList();
  }

} // class TypeUtils

} // namespace MideTra.Serializer
