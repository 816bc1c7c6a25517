// Stand-in for Instantiate: clones a GameObject hierarchy with its components. As in Unity, the
// serialized fields are copied (public or [SerializeField] fields of the game's scripts, all fields of
// the engine's own components), references to objects inside the cloned hierarchy point at the clones,
// and lists and arrays are copied rather than shared.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    internal static class Cloner
    {
        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null or not a GameObject or component.");
            }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            bool asAsset = Player.buildingAssets;
            GameObject clone;
            Player.buildingAssets = true;
            try
            {
                clone = CloneStructure(source.transform, map);
            }
            finally
            {
                Player.buildingAssets = asAsset;
            }
            clone.name = source.name + "(Clone)";
            foreach (KeyValuePair<object, object> pair in map)
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    CopyFields((Component)pair.Key, (Component)pair.Value, map);
                }
            }
            if (position.HasValue)
            {
                clone.transform.position = position.Value;
            }
            if (rotation.HasValue)
            {
                clone.transform.rotation = rotation.Value;
            }
            if (!asAsset)
            {
                foreach (object item in map.Values)
                {
                    var go = item as GameObject;
                    if (go != null)
                    {
                        go.isAsset = false;
                    }
                }
                Player.Adopt(clone);
            }
            return original is Component ? (Object)map[original] : clone;
        }

        private static GameObject CloneStructure(Transform source, Dictionary<object, object> map)
        {
            GameObject from = source.gameObject;
            var go = new GameObject(from.name, source is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
            go.selfActive = from.selfActive;
            go.tag = from.tag;
            go.layer = from.layer;
            go.isStatic = from.isStatic;
            go.transform.localPosition = source.localPosition;
            go.transform.localRotation = source.localRotation;
            go.transform.localScale = source.localScale;
            var rect = source as RectTransform;
            if (rect != null)
            {
                ((RectTransform)go.transform).sizeDelta = rect.sizeDelta;
                ((RectTransform)go.transform).pivot = rect.pivot;
            }
            map[from] = go;
            map[source] = go.transform;
            foreach (Component component in from.components)
            {
                if (!(component is Transform))
                {
                    var copy = (Component)Activator.CreateInstance(component.GetType(), true);
                    go.Attach(copy);
                    map[component] = copy;
                }
            }
            foreach (Transform child in source.children)
            {
                GameObject childClone = CloneStructure(child, map);
                childClone.transform.parentTransform = go.transform;
                go.transform.children.Add(childClone.transform);
            }
            return go;
        }

        private static void CopyFields(Component source, Component target, Dictionary<object, object> map)
        {
            var behaviour = source as Behaviour;
            if (behaviour != null)
            {
                ((Behaviour)target).isEnabled = behaviour.isEnabled;
            }
            for (Type t = source.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                bool engineType = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool serialized = engineType || field.IsPublic || field.IsDefined(typeof(SerializeField), false);
                    // Fields of a UnityEvent type are skipped, so persistent listeners set on the
                    // original are not carried over. Unity serializes such events and copies them
                    // into the clone.
                    if (!serialized || field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute), false)
                        || typeof(Delegate).IsAssignableFrom(field.FieldType) || typeof(UnityEventBase).IsAssignableFrom(field.FieldType))
                    {
                        continue;
                    }
                    field.SetValue(target, Convert(field.GetValue(source), field.FieldType, map));
                }
            }
        }

        /// <summary>Remaps references into the clone; lists and arrays become new ones (never null, as Unity deserializes them).</summary>
        private static object Convert(object value, Type type, Dictionary<object, object> map)
        {
            object mapped;
            if (value is Object && map.TryGetValue(value, out mapped))
            {
                return mapped;
            }
            if (type.IsArray)
            {
                var source = (Array)value ?? Array.CreateInstance(type.GetElementType(), 0);
                Array copy = Array.CreateInstance(type.GetElementType(), source.Length);
                for (int i = 0; i < source.Length; i++)
                {
                    copy.SetValue(Convert(source.GetValue(i), type.GetElementType(), map), i);
                }
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(type);
                if (value != null)
                {
                    foreach (object item in (IList)value)
                    {
                        copy.Add(Convert(item, type.GetGenericArguments()[0], map));
                    }
                }
                return copy;
            }
            // Other values, including objects of the game's own serializable classes, are assigned
            // as they are, so the clone shares them with the original. Unity copies such objects
            // by value.
            return value;
        }
    }
}
