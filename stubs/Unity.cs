// Stands in for the Unity engine and TextMeshPro.
using System.Collections;
using System.Collections.Generic;
using static System.Reflection.BindingFlags;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        static List<MonoBehaviour> scene = new();
        static List<(IEnumerator, float)> routines = new();
        bool started;

        public MonoBehaviour() => scene.Add(this);

        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (var script in scene.ToArray())
            {
                if (!script.started)
                    script.Call("Start");
                script.started = true;
                script.Call("Update");
            }
            var waiting = routines;
            routines = new();
            foreach (var (routine, wait) in waiting)
                Resume(routine, wait - deltaTime);
        }

        public void StartCoroutine(string methodName) => Resume((IEnumerator)Call(methodName), 0);

        static void Resume(IEnumerator routine, float wait)
        {
            if (wait > 0)
                routines.Add((routine, wait));
            else if (routine.MoveNext())
                routines.Add((routine, ((WaitForSeconds)routine.Current).seconds));
        }

        object Call(string name) => GetType().GetMethod(name, Instance | Public | NonPublic)?.Invoke(this, null);
    }

    public class GameObject
    {
        public Transform transform = new();
        public bool activeSelf = true;
        List<Component> components = new();

        /// <summary>
        /// This only sets the flag, so scripts on an inactive object still get Start and Update
        /// here, unlike Unity, which skips them.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => (T)(object)components.Find(component => component is T);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Transform
    {
        public Vector3 position;
    }

    public record struct Vector3(float x, float y, float z);

    public record struct Color(float r, float g, float b, float a);

    public record WaitForSeconds(float seconds);

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Random
    {
        public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle();
    }

    public class AudioClip
    {
    }

    public class AudioSource : Component
    {
        public float pitch = 1;
        public List<AudioClip> played = new();

        public void PlayOneShot(AudioClip clip) => played.Add(clip);
    }

    public class BoxCollider : Component
    {
        public bool enabled = true;
    }

    public class Material
    {
    }

    public class MeshRenderer : Component
    {
        public Material material;
    }

    public enum CursorLockMode
    {
        None,
        Locked
    }

    public static class Cursor
    {
        /// <summary>
        /// The cursor starts as Locked here, while in Unity it starts unlocked (None).
        /// </summary>
        public static CursorLockMode lockState = CursorLockMode.Locked;
        public static bool visible;
    }

    public static class Application
    {
        public static bool hasQuit;

        /// <summary>
        /// This only records the call, where a Unity player would close.
        /// </summary>
        public static void Quit() => hasQuit = true;
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Component
    {
        public Vector3 destination;

        public void SetDestination(Vector3 target) => destination = target;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loaded;

        public static void LoadScene(string sceneName) => loaded = sceneName;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text;
        public UnityEngine.Color color;
        public float fontSize;
    }
}
