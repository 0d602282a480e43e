// The start: plays the Unity scene's part, then frames from typed commands.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Level
{
    /// <summary>
    /// Build sets these, and Main and the tests read them, the tests through a static import.
    /// </summary>
    public static GameMan Goal;
    public static GameObject Player, View;

    public static GameMan Build()
    {
        // Every new GameObject adds itself to this shared list, so clearing it keeps objects from
        // an earlier Build out of later frames and tag lookups.
        GameObject.all.Clear();
        var goal = new GameObject();
        goal.transform.position = new(0, 0, 5);
        Goal = goal.AddComponent<GameMan>();
        Goal.play = new();
        Goal.leave = new();
        Goal.text = new();
        Goal.Stoper = Goal.text.AddComponent<Text>();
        Goal.Stoper.text = "Mummy Maze";
        // After the clear this is the first object tagged Player, so
        // FindGameObjectWithTag("Player") returns it.
        Player = new() { tag = "Player" };
        Player.AddComponent<Rigidbody>();
        Player.AddComponent<Animator>();
        Player.AddComponent<Mummy>().Man = goal;
        View = new();
        View.transform.position = new(0, 5, -44.68f);
        View.AddComponent<Camera>().Man = goal;
        // A zero-length frame calls Start on each new behaviour and then Update, and time does not
        // advance.
        Engine.Frame(0);
        return Goal;
    }

    public static void Hold(float horizontal, float vertical, int frames)
    {
        // The axes keep these values after Hold returns, until the next call replaces them.
        Input.axes["Horizontal"] = horizontal;
        Input.axes["Vertical"] = vertical;
        for (int i = 0; i < frames; i++) Engine.Frame(0.1f);
    }

    static void Main()
    {
        Build();
        // The loop ends at the end of input, or once an exit command has set Application.quit.
        for (string line; !Application.quit && (line = Console.ReadLine()) != null;)
        {
            var words = line.Split(' ');
            if (line == "play") Goal.Click();
            else if (line == "exit") Goal.Exit();
            else Hold(float.Parse(words[0]), float.Parse(words[1]), int.Parse(words[2]));
            Console.WriteLine($"mummy {Player.transform.position} facing {Player.transform.eulerAngles.y} walking {Player.GetComponent<Animator>().GetBool("isWalk")},"
                + $" camera {View.transform.position}, time {Goal.time:F1}, {(Goal.text.activeSelf ? Goal.Stoper.text + ", " : "")}buttons {Goal.play.activeSelf}");
        }
    }
}
