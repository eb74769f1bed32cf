// The start: stands in for Unity's player. It loads scene 0 (or the scene its argument names) and
// plays the host's part from commands on standard input: keyboard, physics contacts, UI clicks and
// animation events, the inspector and the screen. See the README for the commands.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;

public static class Program
{
    static bool quit;

    public static void Main(string[] args)
    {
        Scenes.Register();
        Application.quitting += () => quit = true;
        Host.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
        string line;
        while (!quit && (line = Console.ReadLine()) != null) Run(line);
        if (quit) Console.WriteLine("quit");
    }

    // Carries out one command, then runs one frame, but for wait, show, inspect and type.
    public static void Run(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0 || w[0].StartsWith("#")) return;
        try
        {
            switch (w[0])
            {
                case "wait": Host.Wait(Number(w[1])); return;
                case "show": Show(); return;
                case "inspect": Inspect(Find(w[1])); return;
                case "type": Console.WriteLine(Type(w[1], w[2])); return;
                case "key": Host.PressKey(Enum.Parse<KeyCode>(w[1])); break;
                case "button": Host.PressButton(w[1]); break;
                case "axis": Host.SetAxis(w[1], Number(w[2])); break;
                case "place":
                    var transform = Find(w[1]).transform;
                    transform.position = new Vector3(Number(w[2]), Number(w[3]), transform.position.z);
                    break;
                case "touch": Host.Touch(Find(w[1]), Find(w[2])); break;
                case "leave": Host.Leave(Find(w[1]), Find(w[2])); break;
                case "call": if (!Host.Call(Find(w[1]), w[2])) Console.WriteLine("error: " + w[1] + " has no method " + w[2]); break;
                case "select": Find(w[1]).GetComponent<TMP_Dropdown>().value = int.Parse(w[2]); break;
                case "set": Set(Find(w[1]), w[2], w[3]); break;
                default: Console.WriteLine("error: unknown command " + w[0]); return;
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
        {
            Console.WriteLine("error: " + e.Message);
            return;
        }
        Host.Frame();
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static GameObject Find(string name) => Host.objects.Find(o => o.name == name) ?? throw new ArgumentException("no object " + name);

    static void Set(GameObject o, string field, string value)
    {
        foreach (var c in o.components)
        {
            var f = c.GetType().GetField(field);
            if (f == null) continue;
            f.SetValue(c, f.FieldType.IsEnum ? Enum.Parse(f.FieldType, value) : Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
            return;
        }
        throw new ArgumentException(o.name + " has no field " + field);
    }

    // Feeds the characters one by one, from empty text, as an input field does.
    public static string Type(string validator, string chars)
    {
        var type = typeof(HUDDD).Assembly.GetTypes().FirstOrDefault(t => t.Name == validator) ?? throw new ArgumentException("no validator " + validator);
        var v = (TMP_InputValidator)Activator.CreateInstance(type);
        string text = "";
        int pos = 0;
        foreach (char ch in chars) v.Validate(ref text, ref pos, ch);
        return text + " (caret " + pos + ")";
    }

    static void Show()
    {
        foreach (var o in Host.objects)
            if (o.activeSelf && o.GetComponent<TMP_Text>() != null) Console.WriteLine(o.name + ": " + o.GetComponent<TMP_Text>().text);
    }

    static void Inspect(GameObject o)
    {
        Console.WriteLine(o.name + ": active " + Text(o.activeSelf) + ", position " + o.transform.position + ", scale " + o.transform.localScale);
        foreach (var c in o.components)
        {
            var values = c is Animator a
                ? a.parameters.Select(p => p.Key + " " + Text(p.Value)).Prepend("state " + a.state)
                : c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Select(f => f.Name + " " + Text(f.GetValue(c)));
            Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", values));
        }
    }

    static string Text(object value) => value switch
    {
        null => "null",
        UnityEngine.Object u => u.name,
        bool b => b ? "true" : "false",
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => value.ToString()
    };
}
