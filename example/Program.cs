// Does the host's part that Unity and its player play for the game scripts: it loads the scenes,
// runs the frames with the keyboard and mouse held as typed, and clicks the UI buttons. Commands,
// one a line, from standard input:
//   N [inputs…]             N frames holding KeyCode names (W, A, S, D, E, LeftShift, Mouse0,
//                           Mouse1) and MouseX=v, MouseY=v, Scroll=v for each frame's movement
//   click Type.Method [arg] a UI button's OnClick on that scene component
//   load Scene              loads a scene by name
// After each command it prints what the screen would show.
using System;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Host.Load("MainMenu");
        Print();
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null)
        {
            Run(line);
            Print();
        }
    }

    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        if (words[0] == "load")
            Host.Load(words[1]);
        else if (words[0] == "click")
            Click(words[1], words.Skip(2).ToArray());
        else
            Frames(int.Parse(words[0]), words.Skip(1).ToArray());
    }

    static void Frames(int count, string[] inputs)
    {
        float Move(string name) => inputs.Where(i => i.StartsWith(name + "=")).Select(i => float.Parse(i.Substring(name.Length + 1), CultureInfo.InvariantCulture)).Sum();
        var keys = inputs.Where(i => !i.Contains('=')).Select(Enum.Parse<KeyCode>).ToList();
        Input.Hold(keys, Move("MouseX"), Move("MouseY"), Move("Scroll"));
        for (int i = 0; i < count; i++)
            Host.Frame();
    }

    static void Click(string button, object[] argument)
    {
        var names = button.Split('.');
        var type = typeof(Player).Assembly.GetType(names[0]);
        var target = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(b => b.GetType() == type);
        if (target == null)
            Console.WriteLine($"no active {names[0]} to click");
        else
            type.GetMethod(names[1]).Invoke(target, argument);
    }

    static void Print()
    {
        Console.WriteLine($"== {Host.scene}, {Time.time:F2} s");
        foreach (var text in UnityEngine.Object.FindObjectsOfType<TextMeshProUGUI>())
            Console.WriteLine($"  {text.name}: {text.text}");
        var shown = UnityEngine.Object.FindObjectsOfType<Camera>().Select(c => c.name)
            .Concat(UnityEngine.Object.FindObjectsOfType<Image>().Select(i => i.name));
        Console.WriteLine("  shown: " + string.Join(", ", shown));
        foreach (var lines in UnityEngine.Object.FindObjectsOfType<LineLenderers>())
        {
            var curve = lines.curveLineRenderer;
            Console.WriteLine("  curve: " + string.Join(" ", Enumerable.Range(0, curve.positionCount).Select(curve.GetPosition)));
        }
        foreach (var player in UnityEngine.Object.FindObjectsOfType<Player>())
            Console.WriteLine($"  {player.name} at {player.transform.position}");
        foreach (var ball in UnityEngine.Object.FindObjectsOfType<BallObject>())
            Console.WriteLine($"  {ball.name} at {ball.transform.position}");
        foreach (var body in UnityEngine.Object.FindObjectsOfType<SkinnedMeshRenderer>())
        {
            var weights = Enumerable.Range(0, body.sharedMesh.blendShapeCount).Select(body.GetBlendShapeWeight);
            Console.WriteLine($"  {body.name}: {body.GetComponent<Animator>().stateName}, blend shapes {string.Join(" ", weights)}");
        }
        foreach (var turned in UnityEngine.Object.FindObjectsOfType<RotateOnScroll>())
            Console.WriteLine($"  {turned.name} turned {turned.transform.eulerAngles}");
    }
}
