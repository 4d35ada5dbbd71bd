// The example host, standing in for the Unity player: it builds a scene, sends its scripts' messages
// every frame as Unity does, feeds them the input one command a line and prints what the Application
// was asked after each frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Host
{
    /// <summary>
    /// The screen size that Scenes lays its pixel rects out on; scripts read it through
    /// Screen.width and Screen.height.
    /// </summary>
    public const int Width = 1280, Height = 720;
    /// <summary>
    /// Time.time grows by this each frame and Time.deltaTime stays at it, so 50 frames make one
    /// second of game time.
    /// </summary>
    public const float FrameTime = 0.02f;
    /// <summary>
    /// DeclaredOnly lets Show walk the class chain itself and print each member once, at the class
    /// that declares it.
    /// </summary>
    const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
    readonly TextWriter output;
    /// <summary>
    /// Per scene: a behaviour in awoken has had Awake, and one in started has had Main and Start;
    /// Load empties both so a new scene's behaviours start over.
    /// </summary>
    readonly HashSet<Behaviour> awoken = new HashSet<Behaviour>(), started = new HashSet<Behaviour>();
    /// <summary>
    /// Touches queued by touch commands; every frame of the next frame command sees the same array,
    /// and then the queue is emptied.
    /// </summary>
    readonly List<Touch> touches = new List<Touch>();

    public Host(string scene, TextWriter output)
    {
        this.output = output;
        Screen.width = Width;
        Screen.height = Height;
        Time.deltaTime = FrameTime;
        Load(scene);
    }

    // Replaces the scene; static fields keep their values.
    void Load(string name)
    {
        // Cleared first because each GameObject joins sceneObjects when it is constructed, so
        // Build fills an empty list.
        GameObject.sceneObjects.Clear();
        awoken.Clear();
        started.Clear();
        Scenes.Build(name);
        // Only Awake runs now; Main and Start wait for the first frame's Send(null).
        Send("Awake");
    }

    // Sends the message to every enabled behaviour of every active object. A behaviour gets Awake once
    // its object is active, then Main and Start before its first other message.
    void Send(string message)
    {
        // A snapshot, since a message may Instantiate or Destroy objects; objects made during this
        // pass get messages from the next Send on.
        foreach (var go in GameObject.sceneObjects.ToArray())
            foreach (Behaviour b in go.GetComponents(typeof(Behaviour)))
            {
                // Checked per behaviour because an earlier message in the same pass can destroy or
                // deactivate this object or behaviour; !go and !b are true for destroyed ones.
                if (!go || !go.active || !b) continue;
                if (awoken.Add(b)) Call(b, "Awake");
                // A disabled behaviour is awoken but gets neither Start nor any other message
                // until it is enabled.
                if (message == "Awake" || !b.enabled) continue;
                if (started.Add(b))
                {
                    Call(b, "Main");
                    Call(b, "Start");
                }
                // Send(null) from Frame does only the awake and start pass, so objects activated
                // last frame are started before FixedUpdate.
                if (message != null) Call(b, message);
            }
    }

    // Calls the message by name, as Unity finds it; an exception is written out and the frame goes on.
    static void Call(Behaviour b, string message, params object[] args)
    {
        var method = b.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        // The parameter count must match args, so OnTriggerEnter(Collider) takes the trigger
        // command's null, and an Update that declares parameters is skipped.
        if (method == null || method.GetParameters().Length != args.Length) return;
        // Only exceptions thrown inside the script are caught here, so one failing behaviour does
        // not stop the others getting the message.
        try { method.Invoke(b, args); }
        catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
    }

    void Frame()
    {
        Time.time += FrameTime;
        Input.touches = touches.ToArray();
        foreach (var go in GameObject.sceneObjects)
            ((Rigidbody)go.GetComponent(typeof(Rigidbody)))?.addedForces.Clear();
        Send(null);
        Send("FixedUpdate");
        Send("Update");
        Send("OnGUI");
        // Key and button events last one frame: after "key Escape" and "frame 3", GetKeyDown is
        // true in the first frame only.
        Input.keysDown.Clear();
        Input.mouseButtonsDown.Clear();
        Input.mouseButtonsUp.Clear();
        if (Application.quitAsked) output.WriteLine("quit");
        if (Application.urlOpened != null) output.WriteLine("url " + Application.urlOpened);
        // Read and reset before Load, so a LoadLevel called from the new scene's Awake is kept and
        // loaded at the end of the next frame.
        var level = Application.levelToLoad;
        Application.quitAsked = false;
        Application.urlOpened = Application.levelToLoad = null;
        if (level == null) return;
        output.WriteLine("loaded " + level);
        Load(level);
    }

    public void Run(TextReader input)
    {
        for (string line; (line = input.ReadLine()) != null;) Execute(line);
    }

    public void Execute(string line)
    {
        // Text after # is dropped and runs of spaces collapse: "frame   3 # wait" gives the words
        // frame and 3.
        var words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        try
        {
            switch (words[0])
            {
                case "touch":
                    // "touch Began PLAY 2" puts a Began touch of finger 2 at the centre of the
                    // PLAY element; without a fourth word the finger is 0.
                    touches.Add(new Touch { phase = Enum.Parse<TouchPhase>(words[1]), position = Point(words[2]), fingerId = words.Length > 3 ? int.Parse(words[3]) : 0 });
                    break;
                case "key":
                    Input.keysDown.Add(Enum.Parse<KeyCode>(words[1]));
                    break;
                case "mouse":
                    Input.mousePosition = Point(words[2]);
                    // Any other second word, such as move, only moves the pointer; only button 0
                    // is ever pressed or released.
                    if (words[1] == "down") Input.mouseButtonsDown.Add(0);
                    else if (words[1] == "up") Input.mouseButtonsUp.Add(0);
                    break;
                case "frame":
                    // No count means one frame; "frame 0" runs none but still empties the touches.
                    for (int n = words.Length > 1 ? int.Parse(words[1]) : 1; n > 0; n--) Frame();
                    touches.Clear();
                    break;
                case "set":
                    // For example, "set Play GUIText.enabled false" turns that behaviour off.
                    Set(Named(words[1]), words[2].Split('.'), words[3]);
                    break;
                case "prefs":
                    PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
                    break;
                case "trigger":
                    // Reaches every behaviour on the object, disabled ones too, outside any frame,
                    // and the object may be inactive, since Named falls back to any object.
                    foreach (Behaviour b in Named(words[1]).GetComponents(typeof(Behaviour))) Call(b, "OnTriggerEnter", (Collider)null);
                    break;
                case "show":
                    Show(Named(words[1]));
                    break;
                default:
                    throw new FormatException("unknown command " + words[0]);
            }
        }
        catch (Exception e) when (e is not TargetInvocationException)
        {
            // A missing word, a bad number, an unknown name or an unknown command ends only this
            // line: the error goes to standard error and the next line runs.
            Console.Error.WriteLine($"{line}: {e.Message}");
        }
    }

    // The active object of that name, or else any.
    static GameObject Lookup(string name) => GameObject.Find(name) ?? GameObject.sceneObjects.Find(go => go.name == name);

    public static GameObject Named(string name) => Lookup(name) ?? throw new ArgumentException("no object " + name);

    // The centre of a named object's GUI element, or X,Y in screen pixels.
    static Vector2 Point(string target)
    {
        // Any object of that name counts, inactive ones too; element is false when there is none
        // or it is destroyed, and the text is then read as coordinates. In the main menu, PLAY at
        // 540,400,200,80 gives 640,440.
        var element = (GUIElement)Lookup(target)?.GetComponent(typeof(GUIElement));
        return element ? element.pixelInset.center : Vector(target);
    }

    static Vector3 Vector(string text)
    {
        // Invariant culture, so the decimal point is always a dot; two numbers give z 0, and a
        // single number fails on v[1].
        var v = text.Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
        return new Vector3(v[0], v[1], v.Length > 2 ? v[2] : 0);
    }

    static void Set(GameObject go, string[] member, string value)
    {
        // Matched by exact class name, not by a base class.
        var component = go.GetComponent(member[0]) ?? throw new ArgumentException("no component " + member[0]);
        var field = component.GetType().GetField(member[1]);
        var property = component.GetType().GetProperty(member[1]);
        // A field wins over a property of the same name.
        var type = field?.FieldType ?? property?.PropertyType ?? throw new ArgumentException("no member " + member[1]);
        // ChangeType handles numbers, bools and strings; arrays, enums and object references
        // cannot be set this way and raise an error for Execute to print.
        var v = type == typeof(Vector3) ? Vector(value) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        if (field != null) field.SetValue(component, v);
        else property.SetValue(component, v);
    }

    /// <summary>
    /// Walks each component's class chain up to, but not including, Component, so gameObject and
    /// transform are left out while Behaviour.enabled is listed; every line carries the component's
    /// own class name.
    /// </summary>
    void Show(GameObject go)
    {
        output.WriteLine($"{go.name} active {go.active}");
        foreach (var c in go.GetComponents(typeof(Component)))
            for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (var f in t.GetFields(Members)) output.WriteLine($"{c.GetType().Name}.{f.Name} {Text(f.GetValue(c))}");
                foreach (var p in t.GetProperties(Members)) output.WriteLine($"{c.GetType().Name}.{p.Name} {Text(p.GetValue(c))}");
            }
    }

    /// <summary>
    /// The arms are tried in order, so a component shows its object's name and a material its
    /// colour before the general Object arm; numbers print invariantly and lists recursively, e.g.
    /// GearRatio as [4 2.5 1.5 1]; bools and vectors fall through to ToString.
    /// </summary>
    static string Text(object value) => value switch
    {
        null => "null",
        Component c => c ? c.gameObject.name : "null",
        Material m => m ? m.color.ToString() : "null",
        UnityEngine.Object o => o ? o.name : "null",
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        IEnumerable e and not string => "[" + string.Join(" ", e.Cast<object>().Select(Text)) + "]",
        _ => value.ToString(),
    };
}
