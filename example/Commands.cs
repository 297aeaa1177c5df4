/*
 * Turns one text line into one step of play: anything after '#' is dropped, the rest is split on
 * whitespace, and the first word picks what to do. Each branch changes the engine stub's statics
 * or sends a message, then returns a reply that Run prints. A bad number or a missing word prints
 * "cannot read" instead. A tap counts as pressed when a button's OnGUI pass clears Engine.tap, and
 * kills are fed one per frame so each reaches the wave tracker on its own.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// One input line a command, each answered on standard output. It hands in what the engine and the
/// device would: frames, taps, tilt, contacts, and the kills and damage of the enemies and bullets
/// whose scripts are not in this project.
/// </summary>
public static class Commands
{
    public static void Run(string line)
    {
        // A null separator splits on any whitespace, so "tap 496 352 # retry" gives the three
        // words tap, 496 and 352.
        string[] w = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        // Blank and comment-only lines print nothing.
        if (w.Length == 0)
            return;
        // Only parse failures and missing words are caught. "load 9" fails on the scene-name
        // lookup before anything is dropped, so it also prints cannot read; any other exception,
        // such as an int overflow, propagates.
        try
        {
            Console.WriteLine(Answer(w));
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
            Console.WriteLine("cannot read: " + line.Trim());
        }
    }

    static string Answer(string[] w)
    {
        switch (w[0])
        {
            case "load":
                Application.LoadLevel(int.Parse(w[1]));
                return "loaded " + Application.loadedLevel;
            case "frames":
                Frames(int.Parse(w[1]));
                // At most two decimals, so 60 frames at time scale 1 show as 1 more second.
                return "time " + Time.time.ToString("0.##", CultureInfo.InvariantCulture);
            case "tap":
                Engine.tap = new Vector2(Number(w[1]), Number(w[2]));
                Engine.Frame();
                // A button that takes the tap sets it back to null during the frame. Clearing it
                // afterwards keeps an unclaimed tap from pressing something on a later frame.
                bool pressed = Engine.tap == null;
                Engine.tap = null;
                return pressed ? "pressed a button" : "no button there";
            case "tilt":
                Input.acceleration = new Vector3(0, Number(w[1]), 0);
                return "tilt " + w[1];
            case "trigger":
                return Send(w[1], "OnTriggerEnter2D", Other(w[2]));
            case "collide":
                return Send(w[1], "OnCollisionEnter2D", new Collision2D { collider = Other(w[2]) });
            case "touch":
                return Send(w[1], "OnTouchBegan", null);
            case "kill":
                return Kill(int.Parse(w[1]));
            case "damage":
                // Changes the player's shared health directly, so a negative amount heals.
                Health.barDisplay -= Number(w[1]);
                return "health " + Health.barDisplay;
            case "prefs":
                PlayerPrefs.SetInt(w[1], int.Parse(w[2]));
                return "saved " + w[1] + " " + w[2];
            case "screen":
                return Describe();
            default:
                return "unknown command: " + w[0];
        }
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame();
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>The other side of a contact: an object with a collider and that tag, outside the scene.</summary>
    static Collider2D Other(string tag)
    {
        GameObject other = Engine.Prefab(tag);
        other.tag = tag;
        return other.AddComponent<Collider2D>();
    }

    static string Send(string name, string message, object value)
    {
        // Find skips hidden objects, so a boss can be hit only once it is shown.
        GameObject target = GameObject.Find(name);
        if (target == null)
            return "no active object named " + name;
        target.SendMessage(message, value);
        return message + " sent to " + name;
    }

    /// <summary>Each kill is reported to the loaded level's wave tracker, one a frame.</summary>
    static string Kill(int count)
    {
        for (int i = 0; i < count; i++)
        {
            // getCount is a flag, not a counter, so a frame must run between kills for the tracker
            // to see each one; set twice in one frame it would still be just true.
            if (Application.loadedLevel == 2)
                WaveClear.getCount = true;
            else if (Application.loadedLevel == 3)
                WaveClear1.getCount = true;
            else if (Application.loadedLevel == 4)
                WaveClear2.getCount = true;
            else
                return "no wave tracker in " + Application.loadedLevelName;
            Engine.Frame();
        }
        return count + " kills reported";
    }

    static string Describe()
    {
        string text = "scene " + Application.loadedLevelName + ", time scale " + Time.timeScale;
        foreach (Engine.Mark m in Engine.drawn)
            text += FormattableString.Invariant($"\n  {m.kind} \"{m.text}\" at {m.rect.x:0.#},{m.rect.y:0.#} size {m.rect.width:0.#}x{m.rect.height:0.#}");
        foreach (GameObject g in Engine.objects.Where(g => g.activeSelf))
        {
            Vector3 p = g.transform.position;
            // Lists disabled behaviours by class name, for example "(off: GeneratorScript)" while
            // a boss is up.
            string off = string.Join(" ", g.GetComponents<MonoBehaviour>().Where(b => !b.enabled).Select(b => b.GetType().Name));
            text += FormattableString.Invariant($"\n  object {g.name} at {p.x:0.##},{p.y:0.##}") + (off.Length > 0 ? " (off: " + off + ")" : "");
        }
        foreach (var saved in PlayerPrefs.saved)
            text += "\n  saved " + saved.Key + " " + saved.Value;
        return text;
    }
}
