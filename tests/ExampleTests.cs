/*
 * Runs the built example in its own dotnet process for each case, writes the commands to its
 * standard input and compares only the end of what it prints. A case opens the main menu with no
 * arguments, or a level with its index as the one argument. Because only the tail is compared,
 * setup lines such as the "hidden" lines need not be listed, but the expected lines must come last
 * and in order.
 */
using System;
using System.Diagnostics;
using Xunit;

public class ExampleTests
{
    const string GamePage = "OpenURL https://play.google.com/store/apps/details?id=com.examplegames.car.stunts.sim";

    // Runs the example as a user does and checks that its output ends with these lines.
    static void Shows(string commands, string[] args, params string[] lines)
    {
        // Program.dll is looked for in the test's own output folder, so the example must be built
        // there.
        ProcessStartInfo start = new ProcessStartInfo("dotnet")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            WorkingDirectory = AppContext.BaseDirectory
        };
        start.ArgumentList.Add("Program.dll");
        foreach (string arg in args)
            start.ArgumentList.Add(arg);
        using Process example = Process.Start(start);
        example.StandardInput.Write(commands);
        // Closing the input makes ReadLine return null, which ends the example's loop; without it
        // ReadToEnd would wait forever.
        example.StandardInput.Close();
        string output = example.StandardOutput.ReadToEnd();
        example.WaitForExit();
        // The expected lines are joined with newlines and given a final one, so the last expected
        // line must be the last one printed.
        Assert.EndsWith(string.Join("\n", lines) + "\n", output);
    }

    static readonly string[] Menu = { };
    static readonly string[] Level0 = { "0" };
    static readonly string[] Level1 = { "1" };

    [Fact]
    public void LevelStartShowsTheLevelsCarAndMapAndFollowsTheCar()
    {
        Shows("", Level1, "Car1 shown", "Map1 shown", "Camera follows Car1");
    }

    [Fact]
    public void PlayShowsAnAdThenLoadsLevelSelect()
    {
        Shows("Play\n", Menu, "Ad ChartBoost", "LoadScene LevelSelect");
    }

    [Fact]
    public void StoreButtonsOpenTheirPages()
    {
        Shows("RateUs\nMoreGames\n", Menu,
            GamePage, "OpenURL https://play.google.com/store/apps/developer?id=Example+Games");
        Shows("Rate\n", Level1, GamePage);
    }

    [Fact]
    public void EachControlSchemeIsSavedAndClosesSettings()
    {
        Shows("Settings\nSteering\nSettings\nTilt\nSettings\nTouch\nSettings\nCloseSettings\n", Menu,
            "SettingsPanel shown", "PlayerPrefs Controls = Steer", "SettingsPanel hidden",
            "SettingsPanel shown", "PlayerPrefs Controls = Tilt", "SettingsPanel hidden",
            "SettingsPanel shown", "PlayerPrefs Controls = Touch", "SettingsPanel hidden",
            "SettingsPanel shown", "SettingsPanel hidden");
    }

    [Fact]
    public void VolumeTriggerMutesThenUnmutes()
    {
        Shows("VolumeTrigger\nVolumeTrigger\n", Menu, "Volume sprite VolOff", "Volume sprite VolOn");
    }

    [Fact]
    public void ExitAsksForARatingFirstAndQuitsOnYes()
    {
        Shows("ExitBtn\nLaterRate\nNoExitBtn\nExitBtn\nNowRate\nYesExitBtn\nExitBtn\n", Menu,
            "RatePanel shown", "RatePanel hidden", "ExitPanel shown", "ExitPanel hidden",
            "RatePanel shown", GamePage, "RatePanel hidden", "Quit");
    }

    [Fact]
    public void CountdownFailsTheLevelOnceWhenTimeRunsOut()
    {
        // Of the 120 seconds, 114.7 remain after 5.3 and show floored as 1:54; the next 114.7
        // reach 0:00 and fail the level, and the later waits must not fail it again.
        Shows("wait 5.3\nwait 114.7\nwait 1\nwait 1\n", Level0,
            "TotalScore: 0", "Timer: 1:54", "Timer: 0:00", "FailScore: 0", "LevelFailPanel shown",
            "Timer: 0", "Ad UnityAds/AdMob");
    }

    [Fact]
    public void LevelUpCompletesTheLevelAndAddsTheBonus()
    {
        // Completion is saved under the key Level1_completed, which is how
        // MadLevelProfile.SetCompleted builds it.
        Shows("LevelUp false\nwait 1\nLevelUp true\nwait 1\nwait 1\n", Level1,
            "TotalScore: 0", "Timer: 1:59", "PlayerPrefs Level1_completed = 1", "SuccessScore: 0",
            "PlayerPrefs PlayerScore = 1200", "LevelUpPanel shown", "Ad UnityAds/AdMob",
            "TotalScore: 1200");
    }

    [Fact]
    public void LevelFailShowsMistakesAndStopsTheTimer()
    {
        Shows("LevelFail false\nwait 1\nLevelFail true\nwait 1\nwait 1\n", Level1,
            "TotalScore: 0", "Timer: 1:59", "FailScore: 0", "LevelFailPanel shown",
            "Ad UnityAds/AdMob");
    }

    [Fact]
    public void PauseFreezesTheCarAndTheCountdownUntilResume()
    {
        // No Timer line is expected for the paused second, so 1:59 appears only after Resume.
        Shows("Pause\nwait 1\nResume\nwait 1\n", Level1,
            "PauseScore: 0", "Car1 constraints FreezeAll", "PausePanel shown", "TotalScore: 0",
            "PausePanel hidden", "Car1 constraints None", "Timer: 1:59");
    }

    [Fact]
    public void NavigationLoadsItsScenes()
    {
        // Next is expected to load LevelSelect, and Back the main menu.
        Shows("Restart\nPauseRestart\nNext\nBack\n", Level1,
            "LoadScene Level1", "Ad UnityAds/AdMob", "LoadScene Level1", "LoadScene LevelSelect",
            "LoadScene MainMenu");
    }
}
