// Stand-in of the Unity engine: just the members the game calls, so that it builds and runs under dotnet.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine {
    public enum RuntimePlatform { WindowsEditor, LinuxPlayer, Android, IPhonePlayer }

    public static class Application {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static int targetFrameRate;
    }

    public static class Screen {
        public static int width = 720, height = 1280;

        public static void SetResolution(int w, int h, bool fullscreen) {
            width = w;
            height = h;
            Debug.Log("Resolution " + w + "x" + h);
        }
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }
    }

    public record struct Vector3(float x, float y, float z);

    public class Transform {
        public Vector3 localPosition;
    }

    public class HeaderAttribute(string header) : Attribute {
    }

    public class SerializeField : Attribute {
    }

    public record WaitForSeconds(float seconds);

    public class Object {
        public string name;

        public static GameObject Instantiate(GameObject original) {
            GameObject clone = new GameObject(original.name + "(Clone)");
            foreach (Component component in original.components) {
                clone.Add((Component)component.MemberwiseClone());
            }
            return clone;
        }
    }

    public class GameObject : Object {
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;
        public List<Component> components = new List<Component>();

        public GameObject(string name) {
            this.name = name;
        }

        public void SetActive(bool value) {
            activeSelf = value;
            Debug.Log(name + (value ? " shown" : " hidden"));
        }

        /// <summary>
        /// Awake runs here even on an inactive object, unlike Unity, which waits until the object
        /// is first active.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() {
            return (T)Add(new T());
        }

        public Component Add(Component component) {
            component.gameObject = this;
            components.Add(component);
            Call(component, "Awake", null);
            return component;
        }

        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// A method name with no receiver is skipped silently, unlike Unity, whose default options
        /// log an error.
        /// </summary>
        public void SendMessage(string methodName, object value = null) {
            foreach (Component component in components.ToArray()) {
                Call(component, methodName, value);
            }
        }

        static void Call(Component component, string methodName, object value) {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method != null) {
                method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object {
        public GameObject gameObject;

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component {
        /// <summary>
        /// Runs the whole routine at once, sleeping on each WaitForSeconds, unlike Unity, which
        /// resumes it over later frames and returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) {
            while (routine.MoveNext()) {
                if (routine.Current is WaitForSeconds wait) {
                    Thread.Sleep((int)(wait.seconds * 1000));
                }
            }
        }
    }
}

namespace UnityEngine.UI {
    public class Text : MonoBehaviour {
        string value = "";

        public string text {
            get { return value; }
            set {
                this.value = value;
                Debug.Log(gameObject.name + ": " + value);
            }
        }
    }
}

namespace UnityEngine.SceneManagement {
}
