// Stand-in for the game: prints its arguments, then exits when Enter is pressed.
using System;

internal class Game
{
    internal static void Main(string[] args)
    {
        Console.WriteLine("game started: " + string.Join(" ", args));
        Console.ReadLine();
    }
}
