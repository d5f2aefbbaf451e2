/*
 * Writes level progress as comma-separated integers to levels.txt under
 * Application.persistentDataPath and parses that text back into an array.
 */
using System;
using System.IO;
using UnityEngine;

public static class SaveSystem
{
    private static string SavePath => Path.Combine(Application.persistentDataPath, "levels.txt");

    public static void SaveLevels(Levels levels)
    {
        File.WriteAllText(SavePath, string.Join(",", levels.progress));
    }

    public static int[] LoadLevels()
    {
        // Nothing saved yet: every level is locked.
        return File.Exists(SavePath) ? Array.ConvertAll(File.ReadAllText(SavePath).Split(','), int.Parse) : new int[30];
    }
}
