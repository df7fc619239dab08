// Plays the engine's part: builds the scene, then runs a frame for each line of standard input.
using System;
using System.Collections.Generic;
using System.Reflection;
using RangeUtils;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds each GameObject it creates in creation order, which is the order Send delivers messages
/// in; the public fields let callers move the target and read what the scripts put on screen.
/// </summary>
public class Scene
{
    readonly List<GameObject> objects = new List<GameObject>();
    public readonly UIMonkee monkee;
    public readonly Transform target;
    public readonly Image marker;
    public readonly Text dialogText, distanceText;

    public Scene()
    {
        // The player carries the camera and starts at the origin facing +z, so the target set 100
        // ahead begins in the middle of the view.
        GameObject player = Add(), markerObject = Add(), companion = Add();
        player.AddComponent<Camera>();
        WaypointMarker waypoint = player.AddComponent<WaypointMarker>();
        target = Add().transform;
        target.position = new Vector3(0, 0, 100);
        waypoint.target = target;
        // Adding a RectTransform replaces the object's default Transform, so the marker's
        // transform is this 40 by 40 rect.
        markerObject.AddComponent<RectTransform>().size = new Vector2 { x = 40, y = 40 };
        // The marker and text fields are non-public, so they are filled by reflection before Awake
        // runs.
        Set(waypoint, "marker", marker = markerObject.AddComponent<Image>());
        Set(waypoint, "distanceText", distanceText = Add().AddComponent<Text>());
        Set(companion.AddComponent<Dialog>(), "text", dialogText = companion.AddComponent<Text>());
        monkee = companion.AddComponent<UIMonkee>();
        monkee.conversations = new List<Conversations>
        {
            Say("neutral", "Hello.", "Nice day."), Say("neutral", "Hm."), Say("surprised", "Whoa!", "Look!"),
            Say("disappointed", "Oh no."), Say("ok", "Alright."),
        };
        companion.AddComponent<UITest>();
        // Every object gets Awake before any gets Start, each in the order the objects were added.
        Send("Awake");
        Send("Start");
    }

    public void Frame(params KeyCode[] keys)
    {
        // Clearing first means a key counts as pressed only during the one frame it is passed to.
        Input.pressed.Clear();
        Input.pressed.UnionWith(keys);
        Send("Update");
    }

    public override string ToString() =>
        $"dialog: {dialogText.text?.Replace("\n", " / ")} | marker {(marker.enabled ? "shown" : "hidden")} at "
        + $"({marker.transform.position.x:0}, {marker.transform.position.y:0}) {distanceText.text}";

    GameObject Add()
    {
        objects.Add(new GameObject());
        return objects[^1];
    }

    void Send(string message) => objects.ForEach(gameObject => gameObject.SendMessage(message));

    /// <summary>
    /// A field not declared as a non-public instance field on the component's own type makes
    /// GetField return null and SetValue throw.
    /// </summary>
    static void Set(object component, string field, object value) =>
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);

    static Conversations Say(string id, params string[] lines) =>
        new Conversations { id = id, lines = Array.ConvertAll(lines, text => new Line { text = text }) };
}

public static class Program
{
    public static void Main()
    {
        Scene scene = new Scene();
        string input;
        while ((input = Console.ReadLine()) != null)
        {
            string[] words = input.Split(' ');
            // A missing word, or an empty one left by a doubled space, makes this throw.
            float Value(int i) => float.Parse(words[i]);
            if (words[0] == "say")
            {
                scene.monkee.ActivateConversation(words[1]);
            }
            else if (words[0] == "target")
            {
                scene.target.position = new Vector3(Value(1), Value(2), Value(3));
            }
            else if (words[0] == "range")
            {
                // Example: range 5 1 builds both ranges from 5 and 1; the values are truncated for
                // IntRange.
                Console.WriteLine($"IntRange: {new IntRange((int)Value(1), (int)Value(2)).Random} "
                    + $"FloatRange: {new FloatRange(Value(1), Value(2)).Random}");
            }
            // Every line, command or not, runs exactly one frame; only the word space presses
            // Space.
            scene.Frame(words[0] == "space" ? new[] { KeyCode.Space } : new KeyCode[0]);
            Console.WriteLine(scene);
        }
    }
}
