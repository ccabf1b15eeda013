// Stands in for the Unity engine's objects and components: only the members that src/ and example/
// call. What it cannot do for real (playing a sound or an animation) it writes as one line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        /// <summary>
        /// The string is the bare name, unlike Unity, which adds the type in parentheses.
        /// </summary>
        public override string ToString() { return name; }
        internal static void Say(object line) { Console.WriteLine(line); }

        /// <summary>Copies the whole GameObject of original into the scene; returns the copy's counterpart of original.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Awake is not run for the copy here, unlike Unity, which calls it on an active clone
            // before Instantiate returns; the host's StartAll sends it later.
            GameObject from = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = new GameObject(from.name + "(Clone)") { tag = from.tag, active = from.active };
            copy.components.Clear();
            foreach (Component c in from.components)
            {
                Component k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                copy.components.Add(k);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            GameObject.scene.Add(copy);
            Say("Instantiate " + copy.name + " at " + position + " rotation " + rotation);
            return original == from ? copy : copy.components[from.components.IndexOf((Component)original)];
        }

        public static void Destroy(Object obj) { Destroy(obj, 0); }

        /// <summary>Takes the GameObject out of the scene t seconds of game time from now, at the end of that frame.</summary>
        public static void Destroy(Object obj, float t)
        {
            ((GameObject)obj).destroyAt = Time.time + t;
            // Only a GameObject may be passed, since the cast above throws for a component, unlike
            // Unity, which then removes just that component.
            Say("Destroy " + obj + (t > 0 ? " in " + t + " s" : ""));
        }
    }

    public class GameObject : Object
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        public readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool active = true;
        public float destroyAt = float.PositiveInfinity;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public Animation animation { get { return GetComponent<Animation>(); } }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.type) == null) AddComponent(r.type);
            // Awake does not run here, unlike Unity's AddComponent on an active object; the host's
            // StartAll sends it later.
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public override string ToString() { return gameObject.ToString(); }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>The coroutines that wait to go on: each with what it yielded and the frame it yielded in.</summary>
        public static readonly List<Coroutine> running = new List<Coroutine>();

        public static void print(object message) { Say(message); }

        /// <summary>Runs the method of that name as a coroutine, at once up to its first yield.</summary>
        public void StartCoroutine(string methodName)
        {
            MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Step(new Coroutine { routine = (IEnumerator)m.Invoke(this, null) });
        }

        static void Step(Coroutine c)
        {
            if (!c.routine.MoveNext()) return;
            c.wait = c.routine.Current;
            c.frame = Time.frameCount;
            running.Add(c);
        }

        /// <summary>Goes on with each coroutine of an earlier frame whose wait is over.</summary>
        public static void ResumeCoroutines()
        {
            foreach (Coroutine c in running.ToArray())
            {
                WaitForSeconds w = c.wait as WaitForSeconds;
                AsyncOperation a = c.wait as AsyncOperation;
                if (c.frame == Time.frameCount || (w != null && Time.time < w.until) || (a != null && !a.isDone)) continue;
                running.Remove(c);
                Step(c);
            }
        }
    }

    public class Coroutine
    {
        public IEnumerator routine;
        public object wait;
        public int frame;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }
        public void Translate(Vector3 translation) { position += rotation * translation; }
        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            rotation = relativeTo == Space.World ? Quaternion.Euler(eulers) * rotation : rotation * Quaternion.Euler(eulers);
        }
    }

    public enum Space { World, Self }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        /// <summary>
        /// Velocity changes at once by one fixed step's share of the force, unlike Unity, which
        /// applies the force in its next physics step.
        /// </summary>
        public void AddForce(Vector3 force) { velocity += force * (Time.fixedDeltaTime / mass); }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;
        public void AddForce(Vector2 force)
        {
            float k = Time.fixedDeltaTime / mass;
            velocity = new Vector2(velocity.x + force.x * k, velocity.y + force.y * k);
        }
    }

    public class Collider : Component
    {
        public Bounds bounds = new Bounds { extents = new Vector3(0.5f, 0.5f, 0.5f) };
    }

    public class Collider2D : Component { }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Collision2D
    {
        public Collider2D collider;
    }

    public class Camera : Behaviour
    {
        /// <summary>A 60 degree perspective, aspect 1, near 0.3, far 1000, clip z from -w to w.</summary>
        public Matrix4x4 projectionMatrix = Perspective(60, 0.3f, 1000);

        static Matrix4x4 Perspective(float fov, float near, float far)
        {
            Matrix4x4 p = new Matrix4x4();
            p[0, 0] = p[1, 1] = 1 / (float)Math.Tan(fov * Mathf.PI / 360);
            p[2, 2] = -(far + near) / (far - near);
            p[2, 3] = -2 * far * near / (far - near);
            p[3, 2] = -1;
            return p;
        }

        /// <summary>From world space to this camera's, which looks down its -z.</summary>
        public Matrix4x4 worldToCameraMatrix
        {
            get
            {
                Transform t = transform;
                Vector3[] axes = { t.rotation * new Vector3(1, 0, 0), t.rotation * Vector3.up, -t.forward };
                Matrix4x4 m = new Matrix4x4();
                for (int i = 0; i < 3; i++)
                {
                    m[i, 0] = axes[i].x;
                    m[i, 1] = axes[i].y;
                    m[i, 2] = axes[i].z;
                    m[i, 3] = -Vector3.Dot(axes[i], t.position);
                }
                m[3, 3] = 1;
                return m;
            }
        }
    }

    public class Animation : Behaviour
    {
        public void Play(string animation) { Say(gameObject + " Animation.Play " + animation); }
        public void Play(string animation, PlayMode mode) { Say(gameObject + " Animation.Play " + animation + " " + mode); }
    }

    public enum PlayMode { StopAll = 4 }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) { Say(gameObject + " PlayOneShot " + clip); }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Say("PlayClipAtPoint " + clip + " at " + position); }
    }

    public class AudioClip : Object { }

    public class Texture : Object { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }
}
