// A plain stand-in for Unity's engine: the bits of the UnityScript runtime that the decompiled
// scripts call, and the smallest UnityEngine.Internal type. Not Unity's code.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace UnityEngine.Internal
{
    /// <summary>
    /// Imitates UnityScript runtime helpers: reading and calling members by reflection, enumerators
    /// that write a loop value back into a list, and integer parsing. The attribute here drops its
    /// value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class DefaultValueAttribute : Attribute
    {
        public DefaultValueAttribute(string value) { }
    }
}

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        public static int parseInt(string value) { return int.Parse(value); }
    }

    public static class UnityRuntimeServices
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;

        public static object GetProperty(object target, string name)
        {
            Type type = target.GetType();
            var field = type.GetField(name, Members);
            if (field != null) return field.GetValue(target);
            var property = type.GetProperty(name, Members);
            if (property != null) return property.GetValue(target, null);
            throw new MissingMemberException(type.Name, name);
        }

        // An enumerator over a list that Update can write the loop's value back into.
        class ListEnumerator : IEnumerator
        {
            internal readonly IList list;
            internal int index = -1;
            public ListEnumerator(IList list) { this.list = list; }
            public object Current { get { return list[index]; } }
            public bool MoveNext() { return ++index < list.Count; }
            public void Reset() { index = -1; }
        }

        public static IEnumerator GetEnumerator(object obj)
        {
            if (obj is string s) return new ListEnumerator(s.ToCharArray());
            if (obj is IList list) return new ListEnumerator(list);
            return ((IEnumerable)obj).GetEnumerator();
        }

        public static void Update(IEnumerator e, object newValue)
        {
            if (e is ListEnumerator le && !le.list.IsReadOnly) le.list[le.index] = newValue;
        }

        public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
        {
            var method = target.GetType().GetMethods(Members).First(m => m.Name == name && m.GetParameters().Length == args.Length);
            object result = method.Invoke(target, args);
            if (result is IEnumerator routine && target is MonoBehaviour mb) return mb.StartCoroutine(routine);
            return result;
        }
    }
}
