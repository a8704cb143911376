// Stand-in for the Unity engine, which is the host and is not on these machines: only the members
// that src/ calls. Debug.Log and Application.OpenURL print on standard output, and GameObject keeps
// the objects made so far in place of a scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor, Android }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public static class Application
    {
        /// <summary>Settable here, so that a caller picks the platform the facades run on.</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.OSXEditor;

        public static void OpenURL(string url) {
            Console.WriteLine("[Application] OpenURL " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message) {
            Console.WriteLine(message);
        }
    }

    public class MonoBehaviour
    {
        /// <summary>Nothing is unloaded here, so there is nothing to keep.</summary>
        public static void DontDestroyOnLoad(GameObject target) {
        }
    }

    public class GameObject
    {
        private static readonly List<GameObject> scene = new List<GameObject>();
        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public string name = "New Game Object";

        public GameObject() {
            scene.Add(this);
        }

        /// <summary>The first object of that name, or null where there is none.</summary>
        public static GameObject Find(string name) {
            return scene.FirstOrDefault(o => o.name == name);
        }

        /// <summary>Creates the MonoBehaviour class of that name and attaches it.</summary>
        public MonoBehaviour AddComponent(string className) {
            Type type = AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(className))
                .First(t => t != null && typeof(MonoBehaviour).IsAssignableFrom(t));
            MonoBehaviour component = (MonoBehaviour)Activator.CreateInstance(type);
            components.Add(component);
            return component;
        }

        public void SendMessage(string methodName) {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value) {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        /// <summary>Calls the method of that name on every component attached, with the value where it takes one.</summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options) {
            bool received = false;
            foreach (MonoBehaviour component in components.ToList()) {
                MethodInfo method = component.GetType()
                    .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == methodName);
                if (method == null) {
                    continue;
                }
                received = true;
                method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            if (!received && options == SendMessageOptions.RequireReceiver) {
                Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
            }
        }
    }
}
