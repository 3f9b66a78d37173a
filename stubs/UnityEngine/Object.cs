// Plain stand-in of the Unity engine: Object (Unity's null semantics, Instantiate, Destroy), Debug, UnityException.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		int id = ++lastId;
		[NonSerialized] internal bool destroyed;

		public string name { get; set; } = "";

		// A destroyed object equals null and converts to false, as in the engine.
		static bool Dead(Object o) { return (object)o == null || o.destroyed; }
		public static implicit operator bool(Object o) { return !Dead(o); }
		public static bool operator ==(Object a, Object b) { return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
		public override int GetHashCode() { return id; }

		public static Object Instantiate(Object original) { return Clone(original, null, Quaternion.identity); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, position, rotation); }

		// Destroyed at the end of the frame, or after t seconds of scaled time.
		public static void Destroy(Object obj, float t = 0f)
		{
			if (obj)
			{
				EngineHost.QueueDestroy(obj, t);
			}
		}

		static Object Clone(Object original, Vector3? position, Quaternion rotation)
		{
			if (!original)
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			if (!(original is GameObject) && !(original is Component))
			{
				Object copy = (Object)original.MemberwiseClone();
				copy.id = ++lastId;
				copy.name = original.name + "(Clone)";
				return copy;
			}
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			EngineHost.holdAwake++;
			try
			{
				GameObject root = CloneTree(source, null, map);
				foreach (KeyValuePair<Object, Object> pair in map)
				{
					if (pair.Key is Component from)
					{
						CopyFields(from, (Component)pair.Value, map);
					}
				}
				root.name = source.name + "(Clone)";
				if (position.HasValue)
				{
					root.transform.position = position.Value;
					root.transform.rotation = rotation;
				}
			}
			finally
			{
				EngineHost.holdAwake--;
			}
			EngineHost.FlushAwake();
			return map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag };
			copy.SetActive(source.activeSelf);
			copy.transform.SetParent(parent, false);
			map[source] = copy;
			foreach (Component c in source.components)
			{
				map[c] = c is Transform ? copy.transform : copy.AddComponent(c.GetType());
			}
			foreach (Transform child in source.transform)
			{
				CloneTree(child.gameObject, copy.transform, map);
			}
			return copy;
		}

		// Copies what the engine serializes: a script's public fields, an engine component's own state;
		// references into the cloned hierarchy point to the clones.
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Unity also copies a script's private fields marked SerializeField, and it
					// gives the clone its own copy of a serialized List. Here those private fields
					// are skipped, and any reference other than an array or an engine object, a
					// List included, is shared with the original.
					if (!f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly && (f.IsPublic || t.Assembly == typeof(Object).Assembly))
					{
						f.SetValue(to, Remap(f.GetValue(from), map));
					}
				}
			}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o)
			{
				return map.TryGetValue(o, out Object copy) ? copy : o;
			}
			if (value is Array array)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
				{
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				}
				return copy;
			}
			return value;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { EngineHost.Log(Text(message)); }
		public static void LogWarning(object message) { EngineHost.Log("warning: " + Text(message)); }
		public static void LogError(object message) { EngineHost.Log("error: " + Text(message)); }
		static string Text(object message) { return message == null ? "Null" : message.ToString(); }
	}

	public class UnityException : Exception
	{
	}
}
