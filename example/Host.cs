// Does the host's part that Unity plays in the game: makes the scene from commands read one a line,
// sends Unity's messages to the scripts of src/ and runs frames. The commands are in README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Script types named in an add command are looked up here by full name, before UnityEngine and
/// UnityEngine.UI.
/// </summary>
public class Host
{
    readonly Assembly scripts = Assembly.Load("Assembly-CSharp");
    readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    /// <summary>
    /// MonoBehaviours that have had Awake and Start sent; HashSet.Add gives false for one already
    /// in it, so each gets the pair once.
    /// </summary>
    readonly HashSet<Component> started = new HashSet<Component>();

    /// <summary>A new, empty scene at time 0.</summary>
    public Host()
    {
        // Parsing and printing then use '.' as the decimal mark whatever the machine's culture, so
        // comma-separated vectors such as 1,2,3 stay readable.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The scene and the waiting coroutines are static, so a new Host empties what an earlier
        // one left.
        GameObject.scene.Clear();
        MonoBehaviour.running.Clear();
        Time.time = Time.deltaTime = Time.frameCount = 0;
        Time.timeScale = 1;
        Time.fixedDeltaTime = 0.02f;
        Input.acceleration = Vector3.zero;
        EndFrame();
    }

    public static void Main()
    {
        Host host = new Host();
        for (string line; (line = Console.ReadLine()) != null;) host.Do(line);
    }

    /// <summary>Follows one command line; one that it cannot follow prints one line saying why.</summary>
    public void Do(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        try
        {
            Command(w);
        }
        catch (Exception e)
        {
            Console.WriteLine("cannot follow '" + line + "': " + e.Message);
        }
    }

    void Command(string[] w)
    {
        switch (w[0])
        {
            case "object":
            case "prefab":
                // A prefab is made like an object but kept out of GameObject.scene, so it gets no
                // messages and serves as a value to set or Instantiate; reusing a name points it
                // at the new object while the old one stays in the scene.
                GameObject g = new GameObject(w[1]) { tag = w.Length > 2 ? w[2] : "Untagged" };
                objects[w[1]] = g;
                if (w[0] == "object") GameObject.scene.Add(g);
                break;
            case "add":
                // Unless a script type is called Rigidbody2D, add ball Rigidbody2D falls back to
                // UnityEngine.Rigidbody2D; Component itself fails the check below.
                Type type = scripts.GetType(w[2]) ?? typeof(Object).Assembly.GetType("UnityEngine." + w[2])
                    ?? typeof(Object).Assembly.GetType("UnityEngine.UI." + w[2]);
                if (type == null || !type.IsSubclassOf(typeof(Component))) throw new Exception("no component type " + w[2]);
                Find(w[1]).AddComponent(type);
                break;
            case "set":
                Set(w[1].Split('.'), w[2]);
                break;
            case "send":
                // Scripts added since the last frame get Awake and Start before the message, and a
                // Destroy without delay that the message causes takes effect before the next
                // command.
                StartAll();
                Send(Find(w[1]), w[2], w.Skip(3).ToArray());
                DestroyDue();
                break;
            case "hit":
                StartAll();
                GameObject hit = Find(w[1]), other = Find(w[2]);
                Send(hit, "OnCollisionEnter", new Collision { gameObject = other });
                Collider2D collider = other.GetComponent<Collider2D>();
                if (collider != null) Send(hit, "OnCollisionEnter2D", new Collision2D { collider = collider });
                DestroyDue();
                break;
            case "button":
                // The rest of the line, spaces kept, is the text or Texture name that GUI.Button
                // matches in the next OnGUI pass.
                GUI.pressed = string.Join(" ", w.Skip(1));
                break;
            case "mouse":
                Input.mouseButton0Down = true;
                break;
            case "key":
                Input.anyKey = true;
                break;
            case "touch":
                Input.touches = new[] { new Touch { phase = Enum.Parse<TouchPhase>(w[1], true) } };
                break;
            case "tilt":
                // tilt 0 -1 0 and tilt 0,-1,0 both give the text 0,-1,0; EndFrame leaves
                // acceleration as it is, unlike the other input.
                Input.acceleration = (Vector3)Value(typeof(Vector3), string.Join(",", w.Skip(1)));
                break;
            case "run":
                int frames = w.Length > 1 ? int.Parse(w[1]) : 1;
                float seconds = w.Length > 2 ? float.Parse(w[2]) : 0.02f;
                for (int i = 0; i < frames; i++) Frame(seconds);
                break;
            case "show":
                Show(Find(w[1]));
                break;
            default:
                throw new Exception("unknown command " + w[0]);
        }
    }

    /// <summary>The object of that name, made by a command or by Instantiate.</summary>
    public GameObject Find(string name)
    {
        GameObject g;
        if (objects.TryGetValue(name, out g)) return g;
        // Command names win; otherwise the newest scene object of that name is taken, such as the
        // last a(Clone).
        return GameObject.scene.LastOrDefault(o => o.name == name) ?? throw new Exception("no object " + name);
    }

    /// <summary>
    /// The path is object.Component.member, the component matched by short type name (the first
    /// such) or GameObject for the object itself; set camera.Transform.position 1,3,2 sets the
    /// position field of the camera's Transform.
    /// </summary>
    void Set(string[] path, string text)
    {
        GameObject g = Find(path[0]);
        object target = path[1] == "GameObject" ? g : g.components.FirstOrDefault(c => c.GetType().Name == path[1]);
        MemberInfo member = target?.GetType().GetMember(path[2]).FirstOrDefault();
        if (member is FieldInfo f) f.SetValue(target, Value(f.FieldType, text));
        else if (member is PropertyInfo p) p.SetValue(target, Value(p.PropertyType, text));
        else throw new Exception(path[0] + " has no " + path[1] + " member " + path[2]);
    }

    /// <summary>The text read as a value of type t.</summary>
    object Value(Type t, string text)
    {
        if (t == typeof(Vector3) || t == typeof(Vector2))
        {
            float[] v = text.Split(',').Select(float.Parse).ToArray();
            if (v.Length != (t == typeof(Vector3) ? 3 : 2)) throw new Exception(text + " is no " + t.Name);
            return t == typeof(Vector3) ? new Vector3(v[0], v[1], v[2]) : (object)new Vector2(v[0], v[1]);
        }
        if (t == typeof(GameObject)) return Find(text);
        if (t.IsSubclassOf(typeof(Component))) return Find(text).GetComponent(t) ?? throw new Exception(text + " has no " + t.Name);
        // Other engine objects, such as an AudioClip or Texture, are made new with the text as
        // their name; GameObject and component types are checked first because they derive from
        // Object too.
        if (t.IsSubclassOf(typeof(Object)))
        {
            Object o = (Object)Activator.CreateInstance(t);
            o.name = text;
            return o;
        }
        return Convert.ChangeType(text, t);
    }

    /// <summary>Awake on each component not yet started, of the active objects in the scene, then Start.</summary>
    void StartAll()
    {
        // ToList runs the query, and with it started.Add, before any Awake, so a script that
        // instantiates in Awake cannot change the scene mid-query and every fresh component has
        // Awake before any has Start; components of inactive objects stay unmarked until their
        // object is active.
        List<Component> fresh = GameObject.scene.Where(g => g.active).SelectMany(g => g.components)
            .Where(c => c is MonoBehaviour && started.Add(c)).ToList();
        foreach (Component c in fresh) Call(c, "Awake");
        foreach (Component c in fresh) Call(c, "Start");
    }

    /// <summary>Calls the message on each component of g that has it, as SendMessage does; an IEnumerator runs as a coroutine.</summary>
    void Send(GameObject g, string message, params object[] args)
    {
        if (!g.active || !GameObject.scene.Contains(g)) return;
        foreach (Component c in g.components.ToArray()) Call(c, message, args);
    }

    void Call(Component c, string message, params object[] args)
    {
        // The first method with that name and argument count is taken, at any access level;
        // without one the message is dropped.
        MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .FirstOrDefault(x => x.Name == message && x.GetParameters().Length == args.Length);
        if (m == null) return;
        // Text from a send command becomes the parameter's type through Value, so send player
        // TakeDamage 30 passes 30 as that type; a Collision passes as it is.
        object[] values = args.Select((a, i) => a is string s ? Value(m.GetParameters()[i].ParameterType, s) : a).ToArray();
        try
        {
            // A method returning IEnumerator is started by name through StartCoroutine, which
            // invokes it with no arguments.
            if (m.ReturnType == typeof(IEnumerator)) ((MonoBehaviour)c).StartCoroutine(message);
            else m.Invoke(c, values);
        }
        catch (TargetInvocationException e)
        {
            Console.WriteLine(c.GetType().Name + "." + message + " failed: " + e.InnerException.Message);
        }
    }

    void Broadcast(string message)
    {
        foreach (GameObject g in GameObject.scene.ToArray()) Send(g, message);
    }

    /// <summary>
    /// Within a frame: time, Awake and Start, bodies moved, Update, coroutines, LateUpdate,
    /// OnPreCull for enabled cameras, OnGUI, due Destroys, cleared input. At timeScale 0.35, run 1
    /// 1 adds 0.35 to Time.time.
    /// </summary>
    void Frame(float seconds)
    {
        Time.frameCount++;
        Time.deltaTime = seconds * Time.timeScale;
        Time.time += Time.deltaTime;
        StartAll();
        foreach (GameObject g in GameObject.scene.Where(o => o.active))
        {
            Rigidbody body = g.GetComponent<Rigidbody>();
            Rigidbody2D body2D = g.GetComponent<Rigidbody2D>();
            // Bodies move by velocity times the scaled deltaTime before Update; a Rigidbody2D's
            // velocity widens to a Vector3 with z 0.
            if (body != null) g.transform.position += body.velocity * Time.deltaTime;
            if (body2D != null) g.transform.position += body2D.velocity * Time.deltaTime;
        }
        Broadcast("Update");
        MonoBehaviour.ResumeCoroutines();
        Broadcast("LateUpdate");
        foreach (GameObject g in GameObject.scene.ToArray())
            if (g.GetComponent<Camera>()?.enabled == true) Send(g, "OnPreCull");
        Broadcast("OnGUI");
        DestroyDue();
        EndFrame();
    }

    static void DestroyDue()
    {
        // Destroy(obj, 1) at time 0.5 sets destroyAt to 1.5, so the object leaves the scene at the
        // end of the first frame whose time reaches 1.5; without Destroy it stays infinite.
        GameObject.scene.RemoveAll(g => g.destroyAt <= Time.time);
    }

    /// <summary>Input given for the next frame is gone after it.</summary>
    static void EndFrame()
    {
        GUI.pressed = null;
        Input.mouseButton0Down = Input.anyKey = false;
        Input.touches = new Touch[0];
    }

    void Show(GameObject g)
    {
        Console.WriteLine("time " + Format(Time.time) + ", timeScale " + Format(Time.timeScale) + ", fixedDeltaTime " + Format(Time.fixedDeltaTime));
        Console.WriteLine(g.name + ": active " + g.active + ", tag " + g.tag + ", position " + g.transform.position
            + ", rotation " + g.transform.rotation + (GameObject.scene.Contains(g) ? "" : ", not in the scene"));
        foreach (Component c in g.components.Skip(1))
        {
            // Public instance fields and properties, less those declared on Object and Component
            // such as name and transform; Behaviour's enabled still shows.
            IEnumerable<string> state = c.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public)
                .Where(m => m.DeclaringType != typeof(Object) && m.DeclaringType != typeof(Component))
                .Select(m => m is FieldInfo f ? m.Name + " " + Format(f.GetValue(c))
                    : m is PropertyInfo p ? m.Name + " " + Format(p.GetValue(c)) : null)
                .Where(s => s != null);
            Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", state));
        }
    }

    static string Format(object value)
    {
        // Floats print with at most four decimals; an object or component whose GameObject is
        // inactive gets (inactive) after its name.
        GameObject g = value as GameObject ?? (value as Component)?.gameObject;
        if (value is float f) return f.ToString("0.####");
        return value + (g != null && !g.active ? " (inactive)" : "");
    }
}
