// Stand-in for the Unity engine: the scene's live objects, Instantiate's copying and the frame loop
// that the host calls once a frame. Messages are found by name, public or not, as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		// The live objects, in the order made.
		public static IReadOnlyList<GameObject> Objects => objects;

		// A new, empty scene.
		public static void Clear()
		{
			objects.Clear();
			Camera.main = null;
		}

		// Takes an object out of the scene to hold it as a prefab: it gets no message.
		public static void Hold(GameObject prefab)
		{
			foreach (var go in Tree(prefab)) {
				go.live = false;
				objects.Remove(go);
			}
		}

		internal static IEnumerable<GameObject> Tree(GameObject root) =>
			new[] { root }.Concat(root.transform.children.ToList().SelectMany(t => Tree(t.gameObject)));

		static bool Running(GameObject go) => go.live && !go.destroyed && go.activeInHierarchy;

		static List<MonoBehaviour> Scripts() =>
			objects.Where(Running).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();

		static void Send(Component target, string message)
		{
			var key = (target.GetType(), message);
			if (!messages.TryGetValue(key, out var method)) {
				method = messages[key] = target.GetType().GetMethod(message,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			}
			try {
				method?.Invoke(target, null);
			} catch (TargetInvocationException e) {
				// As Unity does, a script's exception is logged and the frame goes on.
				Console.Error.WriteLine(e.InnerException);
			}
		}

		internal static void Awake(Component component)
		{
			if (component is MonoBehaviour && !component.awoken) {
				component.awoken = true;
				Send(component, "Awake");
			}
		}

		// Copies the object, its components and children; references into the original point to the copy.
		internal static GameObject Copy(GameObject original)
		{
			var map = new Dictionary<object, object>();
			var copy = CopyTree(original, null, map);
			// A copy of a copy keeps one "(Clone)".
			copy.name = original.name.EndsWith("(Clone)") ? original.name : original.name + "(Clone)";
			foreach (var component in map.Values.OfType<Component>()) {
				for (var type = component.GetType(); type != typeof(Component); type = type.BaseType) {
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						var value = field.GetValue(component);
						if (value != null && map.TryGetValue(value, out var replacement)) {
							field.SetValue(component, replacement);
						}
					}
				}
			}
			foreach (var go in Tree(copy).Where(go => go.activeInHierarchy)) {
				go.components.ForEach(Awake);
			}
			return copy;
		}

		static GameObject CopyTree(GameObject original, Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(original.name, original.activeSelf);
			map[original] = copy;
			foreach (var component in original.components) {
				var part = component.Copy();
				part.gameObject = copy;
				part.awoken = part.started = false;
				copy.components.Add(part);
				map[component] = part;
			}
			copy.transform.parent = parent;
			foreach (var child in original.transform.children) {
				CopyTree(child.gameObject, copy.transform, map);
			}
			return copy;
		}

		// One frame, as Unity runs it.
		public static void Frame(GameObject pressed = null, GameObject released = null)
		{
			var running = Scripts();
			if (pressed != null && Running(pressed)) {
				pressed.components.OfType<MonoBehaviour>().ToList().ForEach(s => Send(s, "OnMouseDown"));
			}
			if (released != null && Running(released)) {
				released.components.OfType<MonoBehaviour>().ToList().ForEach(s => Send(s, "OnMouseUp"));
			}
			foreach (var script in Scripts().Where(s => !s.started)) {
				if (Running(script.gameObject)) {
					Awake(script);
					script.started = true;
					Send(script, "Start");
				}
			}
			foreach (var script in running.Where(s => s.started && Running(s.gameObject))) {
				Send(script, "Update");
			}
			foreach (var script in Scripts().Where(s => s.started)) {
				Send(script, "OnGUI");
			}
			foreach (var go in objects.Where(go => go.destroyed).ToList()) {
				go.live = false;
				go.transform.parent = null;
				objects.Remove(go);
			}
		}
	}
}
