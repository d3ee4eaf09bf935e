/*
 * Check turns Cheats on when Cheat.txt exists in the working directory.
 */
using UnityEngine;
using System.IO;

public class GameConfig
{
    public static bool Cheats = false;
    public GameConfig() { }

    public void Check()
    {
        if (File.Exists("Cheat.txt"))
            Cheats = true;
    }
}
