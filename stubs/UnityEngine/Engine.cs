// Stand-in for the Unity engine: the player loop. A simulated clock (no real sleeping) that the
// Host drives frame by frame, the messages that Unity sends to scripts (OnEnable, Start, Update,
// OnApplicationPause, OnMouseUp; private methods found by name), coroutines, and the list of
// changes a person would see or hear since it was last read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Game time that one frame lets pass.</summary>
        public const float Step = 0.02f;

        static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        static List<string> changes = new List<string>();
        static bool loaded;
        static int frame;

        /// <summary>Counts the scenes made by Reset, so that per-scene singletons can tell a new scene.</summary>
        public static int SceneNumber { get; private set; }

        /// <summary>Simulated seconds since the scene was loaded.</summary>
        public static double Now { get; private set; }

        /// <summary>Starts an empty scene: the objects made until Load are its inspector-set content.</summary>
        public static void Reset()
        {
            behaviours = new List<MonoBehaviour>();
            started = new HashSet<MonoBehaviour>();
            coroutines = new List<Coroutine>();
            changes = new List<string>();
            loaded = false;
            frame = 0;
            Now = 0;
            SceneNumber++;
        }

        /// <summary>The scene is loaded: every active behaviour gets OnEnable, and what building it changed is forgotten.</summary>
        public static void Load()
        {
            changes.Clear();
            loaded = true;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.gameObject.activeInHierarchy) Send(behaviour, "OnEnable");
            }
        }

        /// <summary>One frame: Start for behaviours new since the last one, Update, then the coroutines that are due.</summary>
        public static void Frame()
        {
            frame++;
            Now += Step;
            Time.deltaTime = Step;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (Running(behaviour) && started.Add(behaviour)) Send(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (Running(behaviour)) Send(behaviour, "Update");
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (!coroutine.done && frame >= coroutine.resumeFrame && Now + 1e-6 >= coroutine.resumeAt) Resume(coroutine);
            }
            coroutines.RemoveAll(c => c.done);
        }

        /// <summary>Lets that much game time pass, frame by frame.</summary>
        public static void Wait(double seconds)
        {
            double end = Now + seconds - 1e-6;
            while (Now < end) Frame();
        }

        public static void SendApplicationPause(bool pause)
        {
            foreach (MonoBehaviour behaviour in behaviours.ToArray()) Send(behaviour, "OnApplicationPause", pause);
        }

        /// <summary>A tap on the object's collider: OnMouseUp to each of its behaviours; false when none has it.</summary>
        public static bool SendMouseUp(GameObject target)
        {
            bool any = false;
            foreach (Component component in target.components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour != null && FindMethod(behaviour.GetType(), "OnMouseUp", 0) != null)
                {
                    any = true;
                    Send(behaviour, "OnMouseUp");
                }
            }
            return any;
        }

        /// <summary>The changes since the last call, one line each: "object: what changed".</summary>
        public static List<string> TakeChanges()
        {
            List<string> taken = changes;
            changes = new List<string>();
            return taken;
        }

        internal static void Change(string objectName, string what)
        {
            changes.Add(objectName + ": " + what);
        }

        internal static void Added(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
            if (loaded && behaviour.gameObject.activeInHierarchy) Send(behaviour, "OnEnable");
        }

        internal static void Enabled(GameObject target)
        {
            if (!loaded || !target.activeInHierarchy) return;
            foreach (Component component in target.components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour != null && behaviour.enabled) Send(behaviour, "OnEnable");
            }
            foreach (GameObject child in target.children.ToArray()) Enabled(child);
        }

        static bool Running(MonoBehaviour behaviour)
        {
            return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        static MethodInfo FindMethod(Type type, string name, int parameters)
        {
            for (; type != null; type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.Name == name && method.GetParameters().Length == parameters) return method;
                }
            }
            return null;
        }

        /// <summary>Calls the message if the script has it; an exception is printed and ends only this call, as Unity logs it.</summary>
        static void Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            MethodInfo method = FindMethod(behaviour.GetType(), message, args.Length);
            if (method == null) return;
            try
            {
                object result = method.Invoke(behaviour, args);
                if (result is IEnumerator) Begin(behaviour, message, (IEnumerator)result);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        static void Report(Exception e)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message + " (" + FirstFrame(e) + ")");
        }

        static string FirstFrame(Exception e)
        {
            string trace = e.StackTrace ?? string.Empty;
            int end = trace.IndexOf('\n');
            return (end < 0 ? trace : trace.Substring(0, end)).Trim();
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, string methodName)
        {
            MethodInfo method = FindMethod(owner.GetType(), methodName, 0);
            if (method == null || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
            {
                Debug.Log("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return Begin(owner, methodName, (IEnumerator)method.Invoke(owner, null));
        }

        static Coroutine Begin(MonoBehaviour owner, string methodName, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(owner, methodName, routine);
            coroutines.Add(coroutine);
            Resume(coroutine);
            return coroutine;
        }

        internal static void StopCoroutine(MonoBehaviour owner, string methodName)
        {
            foreach (Coroutine coroutine in coroutines)
            {
                if (coroutine.owner == owner && coroutine.methodName == methodName) coroutine.done = true;
            }
        }

        /// <summary>Runs the coroutine to its next yield and sets when it goes on.</summary>
        static void Resume(Coroutine coroutine)
        {
            try
            {
                if (!coroutine.routine.MoveNext())
                {
                    coroutine.done = true;
                    return;
                }
            }
            catch (Exception e)
            {
                Report(e);
                coroutine.done = true;
                return;
            }
            object current = coroutine.routine.Current;
            coroutine.resumeFrame = frame + 1;
            coroutine.resumeAt = 0;
            if (current is WaitForSeconds) coroutine.resumeAt = Now + ((WaitForSeconds)current).seconds;
            if (current is WaitForSecondsRealtime) coroutine.resumeAt = Now + ((WaitForSecondsRealtime)current).seconds;
        }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly string methodName;
        internal readonly IEnumerator routine;
        internal int resumeFrame;
        internal double resumeAt;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, string methodName, IEnumerator routine)
        {
            this.owner = owner;
            this.methodName = methodName;
            this.routine = routine;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;

        public WaitForSecondsRealtime(float time) { seconds = time; }
    }
}
