// Stands in for Unity's engine: input, time, the frame loop and a 2D rigidbody step.
using System.Reflection;

namespace UnityEngine
{
    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 mousePosition;
        public static float GetAxis(string name) => axes.GetValueOrDefault(name);
        public static bool GetButton(string name) => GetAxis(name) != 0;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Time
    {
        public const float deltaTime = 0.02f;
        public static float time;
    }

    // There is no renderer: nothing is drawn.
    public static class Debug
    {
        public static void DrawRay(Vector3 start, Vector3 direction) { }
    }

    public static class Engine
    {
        // Start on each new script, Update and FixedUpdate on all, then one physics step.
        public static void Frame()
        {
            foreach (var script in All<MonoBehaviour>().Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (var script in All<MonoBehaviour>()) Call(script, "Update");
            foreach (var script in All<MonoBehaviour>()) Call(script, "FixedUpdate");
            foreach (var body in All<Rigidbody2D>())
            {
                if (!body.isKinematic) body.velocity += body.force / body.mass * Time.deltaTime;
                body.transform.position += (Vector3)(body.velocity * Time.deltaTime);
                body.force = default;
            }
            Time.time += Time.deltaTime;
        }

        // Empties the scene and the input.
        public static void Reset()
        {
            GameObject.scene.Clear();
            Input.axes.Clear();
            Input.mousePosition = default;
            Cursor.visible = true;
            Time.time = 0;
        }

        static IEnumerable<T> All<T>() => GameObject.scene.SelectMany(g => g.components).OfType<T>();

        static void Call(MonoBehaviour script, string method) =>
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
    }
}
