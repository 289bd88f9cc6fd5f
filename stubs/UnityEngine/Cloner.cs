// Instantiate for the engine stand-in: copies a GameObject with its children and components, copying
// the fields Unity would serialize (public or [SerializeField] in the project's classes, all but
// [NonSerialized] in the stand-in's own) and pointing references into the original at the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    static class Cloner
    {
        internal static T Instantiate<T>(T original, Transform parent, bool placed, Vector3 position, Quaternion rotation) where T : Object
        {
            var root = original is GameObject g ? g : (original as Component)?.gameObject;
            // Only GameObjects and components can be copied here, and any other Object, such as a
            // ScriptableObject, throws; Unity's Instantiate copies any Object.
            if (root is null) throw new NotSupportedException("Instantiate copies GameObjects and components only");
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy = null;
            PlayerLoop.Build(() =>
            {
                copy = cloneTree(root, map);
                foreach (var pair in map)
                {
                    if (pair.Key is Component) copyMembers(pair.Key, pair.Value, map);
                }
                copy.name = root.name + "(Clone)";
                copy.transform.SetParent(parent, false);
                if (placed)
                {
                    copy.transform.position = position;
                    copy.transform.rotation = rotation;
                }
            });
            return (T)map[original];
        }

        static GameObject cloneTree(GameObject source, Dictionary<object, object> map)
        {
            var copy = new GameObject(source.name) { layer = source.layer, tag = source.tag };
            copy._activeSelf = source._activeSelf;
            map[source] = copy;
            map[source.transform] = copy.transform;
            for (var i = 1; i < source._components.Count; i++)
            {
                var component = (Component)Activator.CreateInstance(source._components[i].GetType(), true);
                copy.attach(component);
                map[source._components[i]] = component;
            }
            foreach (var child in source.transform._children)
            {
                cloneTree(child.gameObject, map).transform.SetParent(copy.transform, false);
            }
            return copy;
        }

        static void copyMembers(object from, object to, Dictionary<object, object> map)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (var type = from.GetType(); type != null && type != typeof(object); type = type.BaseType)
            {
                var ownType = type.Assembly == typeof(Object).Assembly;
                foreach (var field in type.GetFields(flags))
                {
                    if (field.IsDefined(typeof(NonSerializedAttribute)) || field.IsInitOnly || typeof(Delegate).IsAssignableFrom(field.FieldType)) continue;
                    if (!ownType && !field.IsPublic && !field.IsDefined(typeof(SerializeField))) continue;
                    if (tryCopy(field.GetValue(from), map, out var value)) field.SetValue(to, value);
                }
            }
        }

        // Unity copies values, arrays, lists and [Serializable] classes; other references are not kept.
        static bool tryCopy(object value, Dictionary<object, object> map, out object copy)
        {
            copy = value;
            if (value == null || value is string || value.GetType().IsValueType) return true;
            if (value is Object obj)
            {
                if (map.TryGetValue(obj, out var mapped)) copy = mapped;
                return true;
            }
            if (value is Array array)
            {
                var newArray = (Array)array.Clone();
                for (var i = 0; i < array.Length; i++)
                {
                    if (tryCopy(array.GetValue(i), map, out var item)) newArray.SetValue(item, i);
                }
                copy = newArray;
                return true;
            }
            var type = value.GetType();
            if (value is IList list && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var newList = (IList)Activator.CreateInstance(type);
                foreach (var element in list)
                {
                    tryCopy(element, map, out var item);
                    newList.Add(item);
                }
                copy = newList;
                return true;
            }
            if (!type.IsDefined(typeof(SerializableAttribute), false) || type.IsGenericType) return false;
            copy = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(type, true)
                : RuntimeHelpers.GetUninitializedObject(type);
            copyMembers(value, copy, map);
            return true;
        }
    }
}
