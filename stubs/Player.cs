// Stands in for the Unity player: runs plastic_fps_controller a frame a line of standard input.
using System;
using System.Reflection;
using UnityEngine;

public static class Player
{
    public static void Main()
    {
        var controller = new plastic_fps_controller();
        // Finds only non-public instance methods, so a public Start or Update gives null here and
        // throws, while Unity calls either kind.
        void Send(string message) =>
            typeof(plastic_fps_controller).GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(controller, null);
        void Print() =>
            Console.WriteLine($"{controller.transform.position} {controller.transform.eulerAngles} {Cursor.lockState} {Cursor.visible}");

        Send("Start");
        string line;
        while (!Application.quitting && (line = Console.ReadLine()) != null)
        {
            Input.heldBefore = Input.held;
            Input.held = new();
            Input.axes.Clear();
            foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                var pair = word.Split('=');
                if (pair.Length > 1)
                    Input.axes["Mouse " + pair[0]] = float.Parse(pair[1]);
                else
                    Input.held.Add(Enum.Parse<KeyCode>(word));
            }
            Send("Update");
            Print();
        }
        if (Application.quitting)
            Console.WriteLine("Quit");
        Send("OnDestroy");
        Print();
    }
}
