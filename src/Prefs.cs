/*
 * Holds PlayerPrefs key names shared by the menu scripts; VehicalID is a prefix joined with each
 * vehicle's name to form its ownership key.
 */
using UnityEngine;

public class Prefs
{
    public const string CurrentLevel = "CurrentLevel";
    public const string UnlockLevel = "LevelToActive";
    public const string Tutorial = "Tutorial";
    public const string VehicalID = "VehicalID";
    public const string Coins = "Coins";
    public const string SelectedVehicalId = "SelectedVehicalId";
    public const string Sound = "Sound";
    public const string HasPlayed = "HasPlayed";
}
