/*
 * Drives the level editor through Main.Click and InputBox keys as a player would. It checks the
 * block, base and spawn lists the tools build, then checks that the save chain writes a file that
 * the level selection loads by name and plays.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace NotebookBreakOut.Tests
{
    public class EditorTests : GameTest
    {
        static void ClickCell(int x, int y)
        {
            // The 10-pixel offset lands the click inside the cell.
            Click(x * 48 + 10, y * 48 + 10);
        }

        //a road from a spawn at (0, 3) to a base at (5, 3), with a waypoint on the base
        static void DrawLevel()
        {
            // Level 1 is loaded first, so the empty-list checks prove that entering the editor
            // clears it.
            LevelManager.LoadLevel(1);
            Main.GameState = 1;
            Click(GUI.EditorRect);
            Assert.Equal(3, Main.GameState);
            Assert.Empty(Media.BlockList);
            Assert.Empty(LevelManager.SpawnList);
            Click(GUI.EditorGrass);
            // The road painted below replaces this grass at (2, 3), leaving six road blocks in the
            // row.
            ClickCell(2, 3);
            Click(GUI.EditorRoad);
            for (int x = 0; x <= 5; x++)
            {
                ClickCell(x, 3);
            }
            Click(GUI.EditorBase);
            ClickCell(5, 3);
            Click(GUI.EditorSpawn);
            ClickCell(0, 3);
            // The first spawn click lays the spawn, and the second adds a waypoint on the base.
            ClickCell(5, 3);
        }

        static void Type(string text)
        {
            foreach (char c in text)
            {
                // Only digits, lower-case letters and spaces map to keys. An empty string just
                // presses the accept button.
                InputBox.AddKeyToText(c == ' ' ? Keys.Space : char.IsDigit(c) ? Keys.D0 + (c - '0') : Keys.A + (c - 'a'));
            }
            Click(GUI.InputBoxRect);
        }

        [Fact]
        public void TheToolsBuildTheBlockBaseAndSpawnLists()
        {
            DrawLevel();
            Assert.Equal(6, Media.BlockList.Count);
            Assert.Equal(1, Media.BlockList.Single(b => b.X == 96 && b.Y == 144).Type);
            Assert.Equal(new Vector2(240, 144), Assert.Single(Media.BaseList).Pos);
            Spawn spawn = Assert.Single(LevelManager.SpawnList);
            Assert.Equal(new Vector2(0, 144), spawn.Start);
            Assert.Equal(new[] { new Vector2(240, 144) }, spawn.Destination);
            Assert.Equal(1, spawn.RoadCount);
            Click(GUI.EditorSpawn);
            ClickCell(0, 4);
            Assert.Equal(2, LevelManager.SpawnList.Count);
        }

        [Fact]
        public void TheSaveChainWritesALevelThatLoadsByNameAndPlays()
        {
            DrawLevel();
            Click(GUI.EditorSave);
            Assert.True(GUI.ShowInfoBloob);
            // An empty entry is not accepted, so input 1 stays open.
            Type("");
            Assert.Equal(1, GUI.InputBoxID);
            Type("4");
            Assert.Equal(2, GUI.InputBoxID);
            // Two numbers at once leave input 2 open.
            Type("1 1");
            Assert.Equal(2, GUI.InputBoxID);
            Assert.Equal(2, GUI.BoxType);
            // Clears the text left over from the refused entry.
            GUI.PreInputText = "";
            Type("1");
            Type("5");
            Assert.Equal(4, GUI.InputBoxID);
            Type("cesta");
            Assert.Equal(0, GUI.BoxType);
            Assert.True(File.Exists("CustomLevels/cesta.txt"));
            Main.GameState = 1;
            Click(GUI.LoadGameRect);
            Click(GUI.LoadFromFileRect);
            Type("cesta");
            Assert.Equal(2, Main.GameState);
            Assert.Equal(2, LevelManager.Speed);
            Assert.Equal(TimeSpan.FromMinutes(1), LevelManager.LevelLength);
            Assert.Equal(5, LevelManager.Difficulty);
            Assert.Equal(6, Media.BlockList.Count);
            Assert.Equal(new Vector2(240, 144), Assert.Single(Media.BaseList).Pos);
            Assert.Equal(new[] { new Vector2(240, 144) }, Assert.Single(LevelManager.SpawnList).Destination);
            // Runs up to 40 seconds of frames until the first enemy reaches the base, which costs
            // it 25 health.
            for (int i = 0; i < 40 * 60 && Media.BaseList[0].Health == LevelManager.BaseHealth; i++)
            {
                Frames(1);
            }
            Assert.Equal(LevelManager.BaseHealth - 25, Media.BaseList[0].Health);
        }
    }
}
