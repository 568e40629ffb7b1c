// Stand-in for the Unity engine: Unity's own part, not a Unity API. It holds the scene, the level list (as the
// Build Settings), prefabs and pending invokes, and runs frames that send the scripts their messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<string> levelNames = new List<string>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static double now;
		internal static int loadedLevel = -1;
		internal static int levelToLoad = -1;
		static List<Action> levelBuilders = new List<Action>();
		static List<Call> calls = new List<Call>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		class Call
		{
			public MonoBehaviour behaviour;
			public string method;
			public double due;
			public float repeat;
		}

		public static void Reset()
		{
			scene.Clear();
			levelNames.Clear();
			levelBuilders.Clear();
			calls.Clear();
			touching.Clear();
			keys.Clear();
			PlayerPrefs.values.Clear();
			now = 0;
			loadedLevel = -1;
			levelToLoad = -1;
			Time.timeScale = 1;
			AudioListener.pause = false;
		}

		public static void AddLevel(string name, Action build)
		{
			levelNames.Add(name);
			levelBuilders.Add(build);
		}

		// Takes the object and its children out of the scene, to be copied by Instantiate.
		public static GameObject Prefab(GameObject gameObject)
		{
			foreach (Transform t in gameObject.GetComponentsInChildren<Transform>())
			{
				scene.Remove(t.gameObject);
			}
			return gameObject;
		}

		public static void PressKey(KeyCode key)
		{
			keys.Add(key);
		}

		public static void Frame(int fixedSteps = 1)
		{
			Time.deltaTime = FrameTime * fixedSteps * Time.timeScale;
			now += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.awoken))
			{
				b.awoken = true;
				Send(b, "Awake");
			}
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				Send(b, "Start");
			}
			for (int i = 0; i < fixedSteps; i++)
			{
				SendAll("FixedUpdate");
				Contacts();
			}
			SendAll("Update");
			foreach (Call call in calls.Where(c => c.due <= now + 1e-4).OrderBy(c => c.due).ToList())
			{
				call.due += call.repeat;
				if (call.repeat <= 0)
				{
					calls.Remove(call);
				}
				if (!Send(call.behaviour, call.method))
				{
					Debug.Log("Error: Trying to Invoke method: " + call.behaviour.GetType().Name + "." + call.method + " couldn't be called.");
				}
			}
			SendAll("LateUpdate");
			keys.Clear();
			calls.RemoveAll(c => c.behaviour.gameObject.destroyed);
			scene.RemoveAll(g => g.destroyed);
			if (levelToLoad >= 0)
			{
				scene.Clear();
				calls.Clear();
				touching.Clear();
				loadedLevel = levelToLoad;
				levelToLoad = -1;
				levelBuilders[loadedLevel]();
			}
		}

		internal static void Invoke(MonoBehaviour behaviour, string method, float delay, float repeat)
		{
			calls.Add(new Call { behaviour = behaviour, method = method, due = now + delay, repeat = repeat });
		}

		internal static List<GameObject> Live()
		{
			return scene.Where(g => g.activeSelf && !g.destroyed).ToList();
		}

		internal static List<Collider> Colliders()
		{
			return Live().SelectMany(g => g.components.OfType<Collider>()).ToList();
		}

		static List<MonoBehaviour> Behaviours()
		{
			// Only the object's own activeSelf is checked, so behaviours on an active child of an
			// inactive object still get messages. Unity needs the object to be active in its whole
			// hierarchy.
			return scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}

		static void SendAll(string message)
		{
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started))
			{
				Send(b, message);
			}
		}

		static bool Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
			return method != null;
		}

		/// <summary>
		/// Sends only enter messages, once for each new overlap and to both boxes. Unlike Unity,
		/// neither box needs a Rigidbody, and no Stay or Exit messages follow.
		/// </summary>
		static void Contacts()
		{
			List<Collider> boxes = Colliders();
			HashSet<(Collider, Collider)> overlapping = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
			{
				for (int j = i + 1; j < boxes.Count; j++)
				{
					if (boxes[i].Overlaps(boxes[j]) && overlapping.Add((boxes[i], boxes[j])) && !touching.Contains((boxes[i], boxes[j])))
					{
						Touch(boxes[i], boxes[j]);
						Touch(boxes[j], boxes[i]);
					}
				}
			}
			touching = overlapping;
		}

		static void Touch(Collider self, Collider other)
		{
			foreach (MonoBehaviour b in self.gameObject.components.OfType<MonoBehaviour>().ToList())
			{
				if (self.isTrigger || other.isTrigger)
				{
					Send(b, "OnTriggerEnter", other);
				}
				else
				{
					Send(b, "OnCollisionEnter", new Collision { collider = other });
				}
			}
		}
	}
}
