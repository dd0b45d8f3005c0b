using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

/// <summary>
/// Plays the game through the start, as a user would: typed commands in, the printed log and
/// screen out. Each play starts from empty saved prefs unless it is given a folder to go on in.
/// </summary>
static class Game
{
    public static readonly string[] ToLevel = { "click Btn_Play", "click Level1", "click Btn_PlayLevel" };
    public static readonly string[] LoadCows = ToLevel.Concat(new[] { "click BtnOk", "steer 0 1", "wait 2", "wait 2", "wait 2" }).ToArray();

    public static string NewFolder() { return Directory.CreateTempSubdirectory("farm").FullName; }

    // What the start printed: [0] before any command, [i] after the i-th command.
    public static string[] Play(params string[] commands) { return PlayIn(NewFolder(), commands); }

    public static string[] PlayIn(string folder, params string[] commands)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
        {
            WorkingDirectory = folder,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using var game = Process.Start(start);
        game.StandardInput.Write(string.Join("\n", commands) + "\n");
        game.StandardInput.Close();
        string output = game.StandardOutput.ReadToEnd();
        game.WaitForExit();
        return Regex.Split(output, "^> .*\n", RegexOptions.Multiline);
    }

    public static int Count(string text, string part) { return Regex.Matches(text, Regex.Escape(part)).Count; }
}
