using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the scripts in src/: starts a new game in the Start scene, then reads
/// lines. A whole number runs that many frames; any other word clicks the active button of that
/// name and runs one frame. After each line it prints what the scene shows.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Run(Console.In, Console.Out);
    }

    public static void Run(TextReader input, TextWriter output)
    {
        Scenes.Begin();
        Show(output);
        string line;
        while (!Engine.QuitCalled && (line = input.ReadLine()) != null)
        {
            line = line.Trim();
            if (!Play(line))
            {
                output.WriteLine("No active button named " + line);
                continue;
            }
            Show(output);
        }
    }

    // One typed line: false if it is a word that names no active button.
    public static bool Play(string line)
    {
        if (int.TryParse(line, out int frames))
        {
            for (int i = 0; i < frames && !Engine.QuitCalled; i++)
            {
                Engine.Step();
            }
            return true;
        }
        if (!Engine.Click(line))
        {
            return false;
        }
        Engine.Step();
        return true;
    }

    static void Show(TextWriter output)
    {
        output.WriteLine("== " + Engine.Scene);
        foreach (GameObject shown in Engine.Objects)
        {
            Text text = shown.GetComponent<Text>();
            Slider slider = shown.GetComponent<Slider>();
            Vector3 rotation = shown.transform.eulerAngles;
            if (text != null)
            {
                output.WriteLine("  " + shown.name + ": " + text.text.Replace("\n", "\n    "));
            }
            else if (slider != null)
            {
                output.WriteLine("  " + shown.name + ": " + slider.value);
            }
            else if (rotation.y != 0)
            {
                output.WriteLine("  " + shown.name + ": turned " + rotation.y + " degrees");
            }
            else if (shown.GetComponent<Button>() != null)
            {
                output.WriteLine("  [" + shown.name + "]");
            }
        }
    }
}
