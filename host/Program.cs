// The start: does what the Unity player does. It registers the scenes, loads the first one and runs
// frames, and reads typed commands that do what a player's touch does (see Shell).
using System;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Shell shell = new Shell();
        shell.Start();
        string line;
        while ((line = Console.ReadLine()) != null && shell.Run(line))
        {
        }
    }
}
