// Does the engine's and the scene's part for the scripts in src/: lays out the screen's objects,
// wires the scripts' public fields as Unity's inspector would, calls Start once on every script,
// then plays one frame a line of standard input. Start: dotnet run --project example [-- DestroyIt]
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Objects are added in layout order, and Start and Update reach them in that order, so
/// ToggleCanvas, added first, always runs first.
/// </summary>
public class Scene
{
    // Every object of the screen, in layout order
    public List<GameObject> objects = new List<GameObject>();
    public ToggleCanvas canvas;

    public Scene(int destroyIt)
    {
        canvas = Add("ToggleCanvas").AddComponent<ToggleCanvas>();
        // Fill keeps each array's length, so the row sizes come from ToggleCanvas's own fields; a
        // null field would throw here.
        Fill(canvas.TextLeft, "TextLeft");
        Fill(canvas.RectTopLeft, "RectTopLeft");
        Fill(canvas.RectDownLeft, "RectDownLeft");
        Fill(canvas.RectTopRight, "RectTopRight");
        Fill(canvas.RectDownRight, "RectDownRight");
        Fill(canvas.CircLeft, "CircLeft");
        Fill(canvas.CircRight, "CircRight");
        canvas.DynTextMain = Add("DynTextMain");
        canvas.ResetAll2 = Add("ResetAll2").AddComponent<Button>();
        canvas.Manuell = Add("Manuell").AddComponent<Button>();

        // The left text before the scan, after it, and after OK
        DateString dates = Add("DateString").AddComponent<DateString>();
        // These Text components sit on the TextLeft objects, so Fill must run before this. They
        // are the texts that Main prints each frame.
        dates.Text2ToSet1 = canvas.TextLeft[0].AddComponent<Text>();
        dates.Text2ToSet2 = canvas.TextLeft[1].AddComponent<Text>();
        dates.Text2ToSet3 = canvas.TextLeft[2].AddComponent<Text>();

        GameObject score = Add("ScoreText");
        score.AddComponent<Text>();
        score.AddComponent<ScoreText>();

        HidItem hid = Add("HidItem").AddComponent<HidItem>();
        hid.Michi = Add("Michi");
        hid.DestroyIt = destroyIt;

        Add("SetMat").AddComponent<SetMat>().background = new Material();

        // Every Start runs only after all objects are added and wired, so a script's Start sees
        // the others' fields set.
        foreach (GameObject o in objects)
        {
            Play(() => o.SendMessage("Start"));
        }
    }

    public GameObject Find(string name)
    {
        // First throws when no object has the name; if names repeat, the first in layout order
        // wins.
        return objects.First(o => o.name == name);
    }

    // One frame: a line of keys, or [Escape], or a click on [ResetAll2] or [Manuell]
    public void Frame(string line)
    {
        // Cleared each frame so keys from the previous line are not seen again; an empty line
        // types nothing.
        Input.inputString = "";
        Input.keysDown.Clear();
        if (line == "[Escape]")
        {
            Input.keysDown.Add(KeyCode.Escape);
        }
        else if (line == "[ResetAll2]" || line == "[Manuell]")
        {
            // The click lands before this frame's Update calls, so the scripts see its effect in
            // the same frame.
            Play(() => Find(line.Trim('[', ']')).GetComponent<Button>().onClick.Invoke());
        }
        else
        {
            // Any other bracketed line is typed as its literal characters.
            Input.inputString = line;
        }
        // Where is read lazily, so an object hidden by an earlier Update in this loop gets no
        // Update this frame.
        foreach (GameObject o in objects.Where(o => o.activeSelf))
        {
            Play(() => o.SendMessage("Update"));
        }
    }

    private GameObject Add(string name)
    {
        GameObject o = new GameObject(name);
        objects.Add(o);
        return o;
    }

    private void Fill(GameObject[] row, string name)
    {
        for (int i = 0; i < row.Length; i++)
        {
            row[i] = Add(name + "[" + i + "]");
        }
    }

    // As in Unity's player, an exception is printed and play goes on
    private static void Play(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
    }
}

public static class Program
{
    public static void Main(string[] args)
    {
        // A non-numeric argument makes int.Parse throw before any frame is played; extra arguments
        // are ignored.
        Scene scene = new Scene(args.Length > 0 ? int.Parse(args[0]) : 0);
        string line;
        for (int frame = 1; (line = Console.ReadLine()) != null; frame++)
        {
            scene.Frame(line);
            List<GameObject> shown = scene.objects.Where(o => o.activeSelf).ToList();
            Console.WriteLine("frame " + frame + ": " + string.Join(" ", shown.Select(o => o.name)));
            // A null text prints as nothing after the colon.
            foreach (GameObject o in shown.Where(o => o.GetComponent<Text>() != null))
            {
                Console.WriteLine(o.name + ": " + o.GetComponent<Text>().text);
            }
        }
    }
}
