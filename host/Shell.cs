// The player's touches as typed commands:
//   tap [Object:]Component.Method [value]   what a button's onClick does: calls the public handler
//   set Object value                        moves a slider, toggle, dropdown or input field on that object
//   set Component.field value               moves a colour picker's cursor (HsvBoxSelector.cursorX/cursorY, HsvSliderPicker.pointner)
//   wait seconds                            lets frames run
//   load Scene                              loads a scene the game names (bowling: nothing in the menu's code leads there)
//   touch x y dx dy [x2 y2 dx2 dy2]         one or two fingers moving across the screen, for one frame
//   quit
// Each command is followed by one frame.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Shell
{
    /// <summary>
    /// Loads the LoadMenu scene and runs one frame, so the menu's objects are in the scene before
    /// the first command looks for them.
    /// </summary>
    public void Start()
    {
        EngineHost.LoadScene("LoadMenu");
        EngineHost.Frame();
    }

    /// <summary>Runs one typed command; false after quit.</summary>
    public bool Run(string line)
    {
        // The split stops at three words, so a value keeps its spaces: "set Name hello world"
        // gives the value "hello world". Blank lines and lines starting with # do nothing and run
        // no frame.
        string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
            return true;
        string arg = words.Length > 1 ? words[1] : null;
        string value = words.Length > 2 ? words[2] : null;
        try
        {
            switch (words[0])
            {
                case "quit":
                    return false;
                case "wait":
                    // wait returns at once and skips the frame run after the other commands.
                    EngineHost.RunSeconds(float.Parse(arg, CultureInfo.InvariantCulture));
                    return true;
                case "load":
                    EngineHost.LoadScene(arg);
                    break;
                case "tap":
                    Tap(arg, value);
                    break;
                case "set":
                    Set(arg, value);
                    break;
                case "touch":
                    // touch parses the whole line again, because the three-word split would merge
                    // the fingers. Each four numbers make one finger, and leftovers are dropped:
                    // six numbers give one finger.
                    float[] f = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(1).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
                    Input.SetTouches(Enumerable.Range(0, f.Length / 4).Select(i => new Touch { fingerId = i, position = new Vector2(f[4 * i], f[4 * i + 1]),
                        deltaPosition = new Vector2(f[4 * i + 2], f[4 * i + 3]), phase = TouchPhase.Moved }).ToArray());
                    // The touches hold for this one frame and are then cleared, so a held drag
                    // needs repeated touch lines. No extra frame follows.
                    EngineHost.Frame();
                    Input.SetTouches();
                    return true;
                default:
                    throw new ArgumentException("unknown command '" + words[0] + "' (tap, set, wait, touch, load, quit)");
            }
        }
        catch (Exception e)
        {
            // Invoke wraps an exception thrown by the handler in TargetInvocationException, so the
            // inner message is printed. An error never ends the shell.
            Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
            EngineHost.Out.WriteLine("error: " + inner.Message);
        }
        // This frame follows load, tap and set, and also follows a failed command.
        EngineHost.Frame();
        return true;
    }

    void Tap(string target, string value)
    {
        string objectName = null;
        if (target == null)
            throw new ArgumentException("tap needs Component.Method");
        // The object name is the part before the first colon, if there is one. The last dot splits
        // the component's short type name from the method name.
        int colon = target.IndexOf(':');
        if (colon >= 0)
        {
            objectName = target.Substring(0, colon);
            target = target.Substring(colon + 1);
        }
        int dot = target.LastIndexOf('.');
        if (dot < 0)
            throw new ArgumentException("tap needs Component.Method");
        Component c = Find(objectName, target.Substring(0, dot));
        string methodName = target.Substring(dot + 1);
        // The method is picked by name and by parameter count: none without a value, one with a
        // value. The first public instance match wins among overloads.
        MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
            .FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == (value == null ? 0 : 1));
        if (m == null)
            throw new ArgumentException(c.GetType().Name + " has no public handler " + methodName + (value == null ? "()" : "(value)"));
        // The text is converted to the parameter's type with the invariant culture, so "0.5" gives
        // a float of one half.
        object[] args = value == null ? null : new[] { Convert.ChangeType(value, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
        m.Invoke(c, args);
    }

    void Set(string target, string value)
    {
        if (target == null || value == null)
            throw new ArgumentException("set needs a target and a value");
        int dot = target.LastIndexOf('.');
        // An active object whose full name contains a dot wins over the Component.field form. A
        // dot at position 0 always means an object name.
        if (dot > 0 && GameObject.Find(target) == null)
        {
            Component c = Find(null, target.Substring(0, dot));
            // Fields are writable only on the two colour picker types. Any other component, or an
            // unknown field, ends in the error below.
            FieldInfo f = c is HsvBoxSelector || c is HsvSliderPicker ? c.GetType().GetField(target.Substring(dot + 1), BindingFlags.Instance | BindingFlags.Public) : null;
            if (f == null)
                throw new ArgumentException("'" + target + "' is no colour picker cursor (HsvBoxSelector.cursorX/cursorY, HsvSliderPicker.pointner)");
            f.SetValue(c, Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
            return;
        }
        GameObject go = GameObject.Find(target);
        if (go == null)
            throw new ArgumentException("no active object '" + target + "'");
        // The first control found wins, in the order slider, toggle, dropdown, input field. A
        // toggle takes "true" or "false", and a dropdown takes an option index.
        if (go.GetComponent<Slider>() != null)
            go.GetComponent<Slider>().value = float.Parse(value, CultureInfo.InvariantCulture);
        else if (go.GetComponent<Toggle>() != null)
            go.GetComponent<Toggle>().isOn = bool.Parse(value);
        else if (go.GetComponent<Dropdown>() != null)
            go.GetComponent<Dropdown>().value = int.Parse(value);
        else if (go.GetComponent<InputField>() != null)
        {
            go.GetComponent<InputField>().text = value;
            // Setting the text alone would not run the end-of-edit listeners. They are called here
            // with the same value, so the game reacts as it would to typed input.
            go.GetComponent<InputField>().onEndEdit.Invoke(value);
        }
        else
            throw new ArgumentException("'" + target + "' has no slider, toggle, dropdown or input field");
    }

    /// <summary>The first live component of that type, on an active object if there is one.</summary>
    static Component Find(string objectName, string typeName)
    {
        // An object matches by its name or by the path EngineHost.PathOf gives it. Components
        // match only by short type name, so a namespace is not part of it.
        Component[] found = EngineHost.SceneObjects()
            .Where(go => objectName == null || go.name == objectName || EngineHost.PathOf(go) == objectName)
            .SelectMany(go => go.GetComponents<Component>())
            .Where(c => c.GetType().Name == typeName)
            .ToArray();
        // A component on an object that is active in the hierarchy is preferred. Otherwise the
        // first inactive one is returned, so a handler can still reach a hidden panel.
        Component pick = found.FirstOrDefault(c => c.gameObject.activeInHierarchy) ?? found.FirstOrDefault();
        if (pick == null)
            throw new ArgumentException("no component " + typeName + (objectName != null ? " on " + objectName : "") + " in the scene");
        return pick;
    }
}
