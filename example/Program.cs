/*
 * Console front end: starts the scene named by the first argument, or intro, then prints Game's
 * reply to each input line until the game quits or input ends.
 */
using System;
using System.Collections.Generic;

public static class Program
{
    public static void Main(string[] args)
    {
        Print(Game.Start(args.Length > 0 ? args[0] : "intro"));
        string line;
        while (!Game.Ended && (line = Console.ReadLine()) != null)
        {
            Print(Game.Line(line));
        }
        if (!Game.Ended)
        {
            Console.WriteLine("quit");
        }
    }

    static void Print(List<string> screen)
    {
        foreach (string line in screen)
        {
            Console.WriteLine(line);
        }
    }
}
