// Entry point: an example host that does the engine's part for one scene, on the stubs/ stand-ins.
// It builds the scene, sends it Start, then takes one command a line from standard input.
using System;
using System.Globalization;
using MadLevelManager;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Example
{
    public static void Main(string[] args)
    {
        GameObject scene = new GameObject("Scene");
        // SendMessage calls the scripts in the order they are added here, with Allads first.
        scene.AddComponent<Allads>();
        // With no argument the main menu is built; an argument picks a level and the car of the
        // same index.
        if (args.Length == 0)
        {
            SceneManager.LoadScene("MainMenu");
            MainMenu menu = scene.AddComponent<MainMenu>();
            menu.rate = Hidden("RatePanel");
            menu.exit = Hidden("ExitPanel");
            menu.settings = Hidden("SettingsPanel");
            menu.Volume = new GameObject("Volume").AddComponent<Button>();
            menu.Volume.gameObject.AddComponent<Image>();
            menu.VolOn = new Sprite { name = "VolOn" };
            menu.VolOff = new Sprite { name = "VolOff" };
        }
        else
        {
            // As the level select and the car select leave it: the car has the level's index.
            MadLevel.arguments = args[0];
            MadLevel.currentLevelName = "Level" + args[0];
            SceneManager.LoadScene(MadLevel.currentLevelName);
            // The argument must be integer text, or int.Parse throws; "1" gives the scene Level1
            // and car index 1.
            PlayerPrefs.SetInt("SelectedCarIndex", int.Parse(args[0]));
            // Each car and map starts hidden, so every one the level shows prints a "shown" line.
            GameObject[] cars = { Car("Car0"), Car("Car1") };
            LevelManger level = scene.AddComponent<LevelManger>();
            level.players = cars;
            level.Levels = new[] { Hidden("Map0"), Hidden("Map1") };
            level.cam = new GameObject("Camera").AddComponent<RCCCarCamera>();
            PopWindows windows = scene.AddComponent<PopWindows>();
            // Both scripts share this one array of cars.
            windows.Players = cars;
            windows.CanLevelUp = Hidden("LevelUpPanel");
            windows.CanLevelfail = Hidden("LevelFailPanel");
            windows.CanPause = Hidden("PausePanel");
            windows.TimerText = Label("Timer");
            windows.TotalScore = Label("TotalScore");
            windows.FailPlayerScoreTxt = Label("FailScore");
            windows.SuccessPlayerScoreTxt = Label("SuccessScore");
            windows.PausePlayerScoreTxt = Label("PauseScore");
            windows.myTimer = 120;
        }
        scene.SendMessage("Start");

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Empty entries are dropped, so blank lines and repeated spaces change nothing.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            // "wait" needs a second word; any other command is a method name sent to every script,
            // either with a second word parsed as a bool, as in "LevelUp true", or with no
            // argument.
            if (words[0] == "wait")
            {
                // "wait 5.3" runs one frame 5.3 seconds long, and the invariant culture keeps the
                // dot as the decimal sign.
                Time.deltaTime = float.Parse(words[1], CultureInfo.InvariantCulture);
                scene.SendMessage("Update");
            }
            else if (words.Length > 1)
                scene.SendMessage(words[0], bool.Parse(words[1]));
            else
                scene.SendMessage(words[0]);
        }
    }

    static GameObject Hidden(string name)
    {
        GameObject hidden = new GameObject(name);
        // The object starts active, so this already prints a "hidden" line during setup.
        hidden.SetActive(false);
        return hidden;
    }

    static GameObject Car(string name)
    {
        // The Rigidbody takes the car's name, so its lines read "Car1 constraints ...".
        GameObject car = Hidden(name);
        car.AddComponent<Rigidbody>();
        return car;
    }

    static Text Label(string name)
    {
        // The Text takes the object's name, so a label prints as "Timer: ...".
        return new GameObject(name).AddComponent<Text>();
    }
}
