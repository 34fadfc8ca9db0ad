// Stand-in for the Unity engine (not the real one): the application, the log, Unity's old
// networking for one local player, and the attributes the scripts carry. Nothing leaves the
// process: Quit sets a flag, OpenURL records the address, levels are empty scenes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName = "";
        public static int loadedLevel;
        /// <summary>Stand-in: set by Quit.</summary>
        public static bool quitRequested;
        /// <summary>Stand-in: the last address OpenURL was given.</summary>
        public static string openedURL;

        internal static void Reset() { loadedLevelName = ""; loadedLevel = 0; quitRequested = false; openedURL = null; }
        public static void LoadLevel(string name) => Engine.pendingLevel = name;
        public static void LoadLevel(int index) => Engine.pendingLevel = index;
        public static void Quit() => quitRequested = true;
        public static void OpenURL(string url) => openedURL = url;
    }

    public static class Debug
    {
        /// <summary>Stand-in: every line logged, errors prefixed with "Error: ".</summary>
        public static readonly List<string> logs = new List<string>();

        public static void Log(object message) => Write(Convert.ToString(message));
        public static void LogError(object message) => Write("Error: " + message);
        public static void LogException(Exception exception) => Write("Error: " + exception.GetType().Name + ": " + exception.Message + "\n" + exception.StackTrace?.Split('\n')[0]);

        static void Write(string line)
        {
            logs.Add(line);
            Console.WriteLine(line);
        }
    }

    public struct NetworkPlayer
    {
        readonly int index;
        public NetworkPlayer(int index) { this.index = index; }
        public override string ToString() => index.ToString();
    }

    public static class Network
    {
        internal static readonly List<(NetworkPlayer player, GameObject go)> owned = new List<(NetworkPlayer, GameObject)>();
        public static NetworkPlayer player => new NetworkPlayer(0);

        /// <summary>Instantiates as Object.Instantiate, owned by the local player.</summary>
        public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
        {
            Object made = Object.Instantiate(prefab, position, rotation);
            owned.Add((player, made as GameObject ?? ((Component)made).gameObject));
            return made;
        }

        public static void RemoveRPCs(NetworkPlayer player) { }

        public static void DestroyPlayerObjects(NetworkPlayer player)
        {
            foreach (var o in owned.Where(o => o.player.Equals(player)).ToArray())
            {
                Object.Destroy(o.go);
                owned.Remove(o);
            }
        }
    }

    public class PropertyAttribute : Attribute { }
    public class HideInInspector : Attribute { }
    public class ExecuteInEditMode : Attribute { }
    public class RPC : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type;
        public RequireComponent(Type requiredComponent) { m_Type = requiredComponent; }
    }
}
