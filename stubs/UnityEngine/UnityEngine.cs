// A plain stand-in for the Unity engine, not the engine: one scene of GameObjects in static state,
// an orthographic camera looking along +z, and only the members that the scripts and their hosts use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {
    public struct Vector2 {
        public static Vector2 zero;
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
    }

    public struct Rect {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        public float xMin { get { return x; } }
        public float yMin { get { return y; } }
        public float xMax { get { return x + width; } }
        public float yMax { get { return y + height; } }
    }

    public struct Bounds {
        public Vector3 center, size;
    }

    public struct Ray {
        public Vector3 origin;
    }

    public struct RaycastHit {
        public Collider collider;
    }

    public class Object {
        public string name;

        /// <summary>
        /// Removes the object from the scene at once; Unity instead destroys it after the current
        /// frame's updates.
        /// </summary>
        public static void Destroy(Object obj) { GameObject.mScene.Remove(obj as GameObject); }
    }

    public class GameObject : Object {
        internal static List<GameObject> mScene = new List<GameObject>();
        private List<Component> mComponents = new List<Component>();
        public Transform transform;

        public GameObject(string name) {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            mScene.Add(this);
        }

        public static GameObject Find(string name) { return mScene.Find(obj => obj.name == name); }

        public Component AddComponent(Type type) {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            mComponents.Add(component);
            mCall(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component { return (T)mComponents.Find(component => component is T); }

        /// <summary>Calls the named method, public or not, on each of this object's components.</summary>
        public void SendMessage(string methodName) {
            foreach (Component component in mComponents.ToArray()) {
                mCall(component, methodName);
            }
        }

        private static void mCall(Component component, string methodName) {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A component without the method is skipped in silence; Unity's SendMessage by default
            // logs an error when no component receives it.
            if (method != null) {
                method.Invoke(component, null);
            }
        }
    }

    public class Component : Object {
        public GameObject gameObject;
    }

    public class Transform : Component {
        public Vector3 position;
    }

    public class MonoBehaviour : Component {
    }

    public class SpriteRenderer : Component {
        public Bounds bounds;
    }

    public class Collider : Component {
        public Bounds bounds;
    }

    /// <summary>Centred on its transform; orthographicSize is half the world height that pixelRect shows.</summary>
    public class Camera : Component {
        public static Camera main;
        public Rect pixelRect;
        public float orthographicSize;

        public Vector3 ScreenToWorldPoint(Vector3 p) {
            float scale = 2 * orthographicSize / pixelRect.height;
            Vector3 centre = gameObject.transform.position;
            return new Vector3(centre.x + (p.x - pixelRect.x - pixelRect.width / 2) * scale,
                centre.y + (p.y - pixelRect.y - pixelRect.height / 2) * scale, centre.z + p.z);
        }

        public Ray ScreenPointToRay(Vector3 p) {
            return new Ray { origin = ScreenToWorldPoint(new Vector3(p.x, p.y, 0)) };
        }
    }

    public class Physics {
        /// <summary>
        /// Ignores the ray's direction and returns the first collider in creation order whose box
        /// holds the origin's x and y, not the nearest hit along the ray as Unity does.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit) {
            hit = new RaycastHit();
            foreach (GameObject obj in GameObject.mScene) {
                Collider collider = obj.GetComponent<Collider>();
                if (collider != null && Math.Abs(ray.origin.x - collider.bounds.center.x) <= collider.bounds.size.x / 2
                    && Math.Abs(ray.origin.y - collider.bounds.center.y) <= collider.bounds.size.y / 2
                    && ray.origin.z <= collider.bounds.center.z + collider.bounds.size.z / 2) {
                    hit.collider = collider;
                    return true;
                }
            }
            return false;
        }
    }

    public class TextAsset : Object {
        public string text;
    }

    public class Resources {
        /// <summary>The text file of that name, any extension, under Resources/ in the working directory, or null.</summary>
        public static Object Load(string path) {
            string folder = Path.Combine("Resources", Path.GetDirectoryName(path));
            if (Directory.Exists(folder)) {
                foreach (string file in Directory.GetFiles(folder, Path.GetFileName(path) + ".*")) {
                    TextAsset asset = new TextAsset();
                    asset.text = File.ReadAllText(file);
                    return asset;
                }
            }
            return null;
        }
    }

    public class Application {
        /// <summary>
        /// The working directory here, whereas Unity gives a per-application folder chosen by the
        /// platform.
        /// </summary>
        public static string persistentDataPath { get { return Directory.GetCurrentDirectory(); } }
    }

    public class Debug {
        public static void Log(object message) { Console.WriteLine(message); }
    }
}

namespace UnityEngine.SceneManagement {
    public class SceneManager {
        /// <summary>There are no scenes here: loading one only says so.</summary>
        public static void LoadScene(string sceneName) { Debug.Log("Loading scene " + sceneName); }
    }
}
