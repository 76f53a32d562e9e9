/*
 * Turns one typed line into a player action: the first word picks the action, and the later words
 * name objects or give numbers. Each action either steps frames, sends a Unity-style message, sets
 * an input axis or prints one object's state. A bad name, a missing word or an unparsable number
 * throws, and the host's loop prints the error and reads on.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's part, one typed line each: what Unity's input, UI and physics turn into calls.
/// </summary>
public static class Commands
{
    public static void Run(string line)
    {
        // Runs of spaces count as one, so a blank line gives no words and is skipped.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        switch (words[0])
        {
            case "wait":
                // For example, "wait 1" steps Math.Round(1 / 0.02) = 50 frames; the invariant
                // culture keeps the decimal point a dot.
                Engine.Run(double.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "click":
                string arg = string.Join(" ", words.Skip(3));
                // Words after the third are joined with single spaces. A whole number goes as an
                // int and other text as a string, so "click a b 3" sends b to a with int 3; with
                // only three words nothing is passed.
                Find(words[1]).SendMessage(words[2], words.Length < 4 ? null : int.TryParse(arg, out int number) ? number : arg);
                break;
            case "touch":
                // Each object gets the other's Collider, which is null where the other has none.
                Contact(words[1], words[2], "OnTriggerEnter", other => other.GetComponent<Collider>());
                break;
            case "hit":
                Contact(words[1], words[2], "OnCollisionEnter", other => new Collision(other));
                break;
            case "axis":
                Engine.SetAxis(words[1], float.Parse(words[2], CultureInfo.InvariantCulture));
                break;
            case "show":
                Console.WriteLine(Show(Find(words[1])));
                break;
            default:
                throw new ArgumentException("unknown command " + words[0] + ": use wait, click, touch, hit, axis or show");
        }
    }

    static GameObject Find(string name)
    {
        return Engine.Find(name) ?? throw new ArgumentException("no object named " + name);
    }

    static void Contact(string name, string otherName, string message, Func<GameObject, object> with)
    {
        GameObject one = Find(name), other = Find(otherName);
        // DontRequireReceiver, so an object without a handler logs no error.
        one.SendMessage(message, with(other), SendMessageOptions.DontRequireReceiver);
        other.SendMessage(message, with(one), SendMessageOptions.DontRequireReceiver);
    }

    static string Show(GameObject go)
    {
        Transform t = go.transform;
        string line = go.name + ": " + (go.activeInHierarchy ? "active" : "inactive") + ", " + t.childCount + " children, position "
            + t.position + ", rotation " + t.rotation + ", local rotation " + t.localRotation;
        // Each UI component present appends its value, so one object can show several.
        if (go.GetComponent<Text>()) line += ", text \"" + go.GetComponent<Text>().text + "\"";
        if (go.GetComponent<Image>()) line += ", fill " + go.GetComponent<Image>().fillAmount;
        if (go.GetComponent<Button>()) line += ", interactable " + go.GetComponent<Button>().interactable;
        if (go.GetComponent<Scrollbar>()) line += ", value " + go.GetComponent<Scrollbar>().value;
        return line;
    }
}
