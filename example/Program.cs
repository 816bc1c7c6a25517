using System;
using UnityEngine;

/// <summary>
/// Starts the game at its first scene (or the one named on the command line) and runs the typed
/// commands of Host, one a line, until quit or the end of input.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Host.Start(args.Length > 0 ? args[0] : "Splash");
        string line;
        while (!Player.QuitRequested && (line = Console.ReadLine()) != null)
        {
            if (!Host.Execute(line, Console.Out))
            {
                break;
            }
        }
    }
}
