// Stands in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.Events): only the members
// that src/ and example/ call, each doing its real work. Unity itself is not rebuilt here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf { get; private set; } = true;
        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Only sets the flag; Unity would also call OnEnable or OnDisable on the object's scripts.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// Unlike Unity, which runs Awake on a component as AddComponent attaches it to an active
        /// object, this stub only creates and attaches it.
        /// </summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls methodName on each script of this object, private ones too
        public void SendMessage(string methodName)
        {
            // A component without the method is skipped silently, while Unity's default
            // SendMessage logs an error when no script receives it.
            foreach (MonoBehaviour component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Material
    {
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        // Set by the engine each frame: the characters typed and the keys that went down
        public static string inputString = "";
        public static List<KeyCode> keysDown = new List<KeyCode>();

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class GUI
    {
        public static string focusedControl;

        public static void FocusControl(string name)
        {
            focusedControl = name;
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            calls.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in calls)
            {
                call();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Button : MonoBehaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }
}
