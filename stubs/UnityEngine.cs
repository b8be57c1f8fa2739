// Stand-in for the Unity engine, which is a host program and is not rebuilt here: only the members
// that the game's scripts call, doing plainly what the engine does for them, plus the class Engine,
// which is no Unity API and does the host's part (launching the game and running its frames).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Not a Unity API: what the host does around the scripts. The start and the tests drive the
    /// game with it.
    /// </summary>
    public static class Engine
    {
        internal static string[] buildScenes = new string[0];
        internal static readonly List<GameObject> objects = new List<GameObject>();

        /// <summary>
        /// Starts the game afresh, as a new process would: what an earlier launch left (its objects,
        /// the active scene, the network setting and the ad SDK's shared instance) is dropped, the
        /// build's scene names are set by index, and scene 0 is opened. PlayerPrefs and the scripts'
        /// own static fields keep their values.
        /// </summary>
        public static void Launch(string[] buildSceneNames)
        {
            objects.Clear();
            buildScenes = buildSceneNames;
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            RewardBasedVideoAd.Instance = new RewardBasedVideoAd();
            SceneManager.Open(0);
        }

        /// <summary>
        /// Runs one frame of the given length: Start on each behaviour not yet started, then Update
        /// on each, both only on active GameObjects; then each running coroutine resumes, and a
        /// scene load that was asked for ends.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            MonoBehaviour[] behaviours = objects.Where(o => o.activeSelf).SelectMany(o => o.components).ToArray();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                Call(behaviour, "Update");
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                behaviour.coroutines.RemoveAll(routine => !routine.MoveNext());
            }
            SceneManager.FinishLoad();
        }

        public static T FindObjectOfType<T>() where T : MonoBehaviour
        {
            return objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Unity calls its messages by name, public or not, and skips a behaviour that has none.
        /// </summary>
        internal static void Call(MonoBehaviour behaviour, string message)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions;
            behaviour.GetType().GetMethod(message, flags, Type.EmptyTypes)?.Invoke(behaviour, null);
        }
    }

    public class GameObject
    {
        internal readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
        internal bool persistent;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; } = new Transform();

        /// <summary>
        /// Joins the active scene. The name only labels the object in Unity's editor.
        /// </summary>
        public GameObject(string name)
        {
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Engine.Call(component, "Awake");
            return component;
        }
    }

    public class MonoBehaviour
    {
        internal bool started;
        internal readonly List<IEnumerator> coroutines = new List<IEnumerator>();
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        /// <summary>
        /// Runs the routine at once up to its first yield; each later frame resumes it.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                coroutines.Add(routine);
            }
        }

        /// <summary>
        /// The target's GameObject outlives the scene loads that follow.
        /// </summary>
        public static void DontDestroyOnLoad(MonoBehaviour target)
        {
            target.gameObject.persistent = true;
        }

        public static T[] FindObjectsOfType<T>() where T : MonoBehaviour
        {
            return Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().ToArray();
        }

        /// <summary>
        /// The object leaves its scene, and its behaviours are started and updated no more.
        /// </summary>
        public static void Destroy(GameObject target)
        {
            Engine.objects.Remove(target);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 back => new Vector3(0, 0, -1);
    }

    public class Transform
    {
        public Vector3 position;

        /// <summary>
        /// Turns the position about the axis through point by angle degrees; about Vector3.forward,
        /// +90 takes (1,0,0) to (0,1,0).
        /// </summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            System.Numerics.Quaternion turn = System.Numerics.Quaternion.CreateFromAxisAngle(
                System.Numerics.Vector3.Normalize(new System.Numerics.Vector3(axis.x, axis.y, axis.z)), angle * MathF.PI / 180);
            System.Numerics.Vector3 offset = System.Numerics.Vector3.Transform(
                new System.Numerics.Vector3(position.x - point.x, position.y - point.y, position.z - point.z), turn);
            position = new Vector3(point.x + offset.X, point.y + offset.Y, point.z + offset.Z);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    /// <summary>
    /// Ints by key, kept in a text file in the working directory: read on first use and written
    /// when the process ends, as Unity writes them on quit, so they outlive a run.
    /// </summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static readonly Dictionary<string, int> values = File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        static PlayerPrefs()
        {
            AppDomain.CurrentDomain.ProcessExit += (sender, args) =>
                File.WriteAllLines(FileName, values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        /// <summary>
        /// Forgets every key, as on a fresh install.
        /// </summary>
        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        /// <summary>
        /// Reachable until it is set otherwise, as when the phone loses its network.
        /// </summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }
}
