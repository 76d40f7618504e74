// Stand-in for the Unity engine's player loop: the host calls Frame to run one frame, and Load
// to build a scene. Messages and coroutines are driven here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static double now;
		internal static int frameCount;
		internal static string pendingLevel;

		/// <summary>Runs one frame of the given length in seconds.</summary>
		public static void Frame(float seconds)
		{
			frameCount++;
			now += seconds;
			Time.deltaTime = seconds;
			Each(b => !b.started, b => { b.started = true; Call(b, "Main"); Call(b, "Start"); });
			// Each frame calls FixedUpdate exactly once, before Update. Unity may call it zero or
			// several times a frame, depending on the fixed timestep.
			Each(b => b.started, b => Call(b, "FixedUpdate"));
			Each(b => b.started, b => Call(b, "Update"));
			foreach (Coroutine c in coroutines.ToArray())
				if (c.steppedFrame != frameCount && now + 1e-6 >= c.resumeAt) Step(c);
			GUI.draws.Clear();
			GUI.matrix = new Matrix4x4();
			Event.current.type = EventType.Repaint;
			Each(b => b.started, b => Call(b, "OnGUI"));
			for (int i = 0; i < Input.touches.Length; i++)
				if (Input.touches[i].phase == TouchPhase.Began) Input.touches[i].phase = TouchPhase.Stationary;
			if (pendingLevel != null) Load(pendingLevel);
		}

		/// <summary>Destroys every object and builds the named scene through Application.sceneBuilder.</summary>
		public static void Load(string level)
		{
			pendingLevel = null;
			foreach (GameObject o in objects) o.destroyed = true;
			objects.Clear();
			coroutines.Clear();
			Application.loadedLevelName = level;
			Application.sceneBuilder(level);
		}

		static void Each(Func<MonoBehaviour, bool> when, Action<MonoBehaviour> act)
		{
			var behaviours = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in behaviours)
				if (b.enabled && b.gameObject.activeInHierarchy && when(b)) act(b);
		}

		internal static void Call(MonoBehaviour b, string method)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
			if (m != null) Invoke(b, m, new object[0]);
		}

		internal static void SendMessage(GameObject o, string method, object value)
		{
			bool received = false;
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo m = b.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
				if (m == null) continue;
				received = true;
				Invoke(b, m, m.GetParameters().Length == 0 ? new object[0] : new[] { value });
			}
			if (!received) Console.WriteLine("SendMessage " + method + " has no receiver!");
		}

		/// <summary>As in Unity, a script's exception is logged and the frame goes on.</summary>
		static void Invoke(MonoBehaviour b, MethodInfo m, object[] args)
		{
			try
			{
				IEnumerator routine = m.Invoke(b, args) as IEnumerator;
				if (routine != null) StartCoroutine(b, routine);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException.GetType().Name + " in " + b.GetType().Name + "." + m.Name + ": " + e.InnerException.Message);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			if (c.owner.gameObject.destroyed) { coroutines.Remove(c); return; }
			// An inactive object's coroutine waits here and resumes once it is active again,
			// whereas Unity stops coroutines when their object is deactivated.
			if (!c.owner.gameObject.activeInHierarchy) return;
			c.steppedFrame = frameCount;
			try
			{
				if (!c.routine.MoveNext()) { coroutines.Remove(c); return; }
			}
			catch (Exception e)
			{
				Console.WriteLine(e.GetType().Name + " in " + c.owner.GetType().Name + ": " + e.Message);
				coroutines.Remove(c);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			// Only WaitForSeconds delays a coroutine, and it ignores Time.timeScale, unlike Unity.
			// Any other yielded value, a nested coroutine included, resumes next frame.
			c.resumeAt = wait == null ? 0 : now + wait.seconds;
		}
	}
}
