/*
 * Builds one game for the whole run from a fresh save, because all game state is static and so is
 * shared by every test. It gives tests helpers that click and advance a level directly, without
 * the click gate or input polling in Update.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NotebookBreakOut.Tests
{
    /// <summary>
    /// One real game for the whole run, since all its state is static; each test starts on the
    /// menu with no dialog open.
    /// </summary>
    public abstract class GameTest
    {
        internal static readonly Main Game;
        internal static readonly int StartState;

        static GameTest()
        {
            // Relative Save and Content paths resolve against the test output folder.
            Directory.SetCurrentDirectory(AppContext.BaseDirectory);
            if (File.Exists("Save/SaveGame.txt"))
            {
                // Deleting the save makes LoadGame start each run from a new game.
                File.Delete("Save/SaveGame.txt");
            }
            Game = new Main();
            // One frame runs Initialize and LoadContent, so the media and the save are ready.
            Game.RunOneFrame();
            StartState = Main.GameState;
        }

        protected GameTest()
        {
            Main.GameState = 1;
            Main.ShowingInfoText = false;
            // A fixed 1/60 s frame makes Frames(60) one second of game time.
            Main.TimeUpdate = TimeSpan.FromSeconds(1.0 / 60);
            GUI.BoxType = 0;
            GUI.ShowingResult = false;
            GUI.SelectingLevel = false;
            GUI.ShowInfoBloob = false;
            GUI.PreInputText = "";
            GUI.BuildType = 0;
            GUI.SelectedItem = 0;
            Upgrade.ShowingShop = false;
            Upgrade.SelectedItem = 0;
        }

        internal static void Click(Rectangle r)
        {
            // Calls Click directly, past the CanClick gate, so clicks can follow each other with
            // no frames between them.
            Game.Click(r.Center);
        }

        internal static void Click(int x, int y)
        {
            Game.Click(new Point(x, y));
        }

        internal static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                // Only UpdateLevel runs: no input, no music and no AntiGlitchTimer countdown.
                Main.UpdateLevel();
            }
        }

        internal static string[] SaveFile()
        {
            return File.ReadAllLines("Save/SaveGame.txt");
        }
    }
}
