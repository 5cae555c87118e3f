// Stands in for Unity's engine: the scene's objects and the components the scripts use.
namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Only a null check here; in Unity a destroyed object also converts to false.
        /// </summary>
        public static implicit operator bool(Object o) => o != null;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string name, tag;
        public Transform transform;

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = Add<Transform>(typeof(Transform));
            foreach (var type in components) Add<Component>(type);
            scene.Add(this);
        }

        T Add<T>(Type type) where T : Component
        {
            var component = (T)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.name == name);
        /// <summary>
        /// An unknown tag gives an empty array in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(g => g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 up => rotation * Vector3.up;
        public Vector3 forward => rotation * Vector3.forward;
        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// Only records the child; unlike Unity, the child's position never follows the parent.
        /// </summary>
        public void SetParent(Transform parent) => parent.children.Add(this);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;
        public bool isKinematic;
        internal Vector2 force;
        public void AddForce(Vector2 force) => this.force += force;
    }

    public class ParticleSystem : Component
    {
        public float startSpeed, emissionRate;
    }

    // An orthographic camera on a screen of 800 x 600 pixels.
    public class Camera : Component
    {
        public float orthographicSize = 5;
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault()?.GetComponent<Camera>();

        public Vector3 ScreenToWorldPoint(Vector3 screen)
        {
            float unit = 2 * orthographicSize / 600;
            Vector3 centre = transform.position;
            return new Vector3(centre.x + (screen.x - 400) * unit, centre.y + (screen.y - 300) * unit, centre.z + screen.z);
        }
    }
}
