/*
 * Checks startup and the shipped level data: the game opens on the menu with all media loaded and
 * its folders created, and each level from 1 to MaxLevel loads roads that lead from every spawn to
 * a base.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace NotebookBreakOut.Tests
{
    public class StartTests : GameTest
    {
        [Fact]
        public void MainStartsOnTheMenuWithEveryMediaLoaded()
        {
            Assert.Equal(1, StartState);
            // Reflection picks Media's fields of texture, sound and song type and reads them as
            // statics with GetValue(null).
            foreach (var field in typeof(Media).GetFields().Where(f => f.FieldType == typeof(Texture2D) || f.FieldType == typeof(SoundEffect) || f.FieldType == typeof(Song)))
            {
                Assert.True(field.GetValue(null) != null, field.Name + " is not loaded");
            }
            // The font must contain Slovak letters with diacritics, which the game's messages use.
            Assert.Contains('ľ', Main.Font.Characters);
            Assert.Contains('ž', Main.Font.Characters);
            Assert.True(Directory.Exists("Save") && Directory.Exists("CustomLevels"));
        }

        [Fact]
        public void EveryLevelFileLoadsRoadsFromItsSpawnsToABase()
        {
            for (int level = 1; level <= Main.MaxLevel; level++)
            {
                LevelManager.LoadLevel(level);
                Assert.Equal(2, Main.GameState);
                Assert.Equal(TimeSpan.FromMinutes(1), LevelManager.LevelLength);
                Assert.NotEmpty(Media.BaseList);
                Assert.NotEmpty(LevelManager.SpawnList);
                foreach (Spawn spawn in LevelManager.SpawnList)
                {
                    // A spawn has one destination point for each road.
                    Assert.Equal(spawn.RoadCount, spawn.Destination.Count);
                    Assert.NotNull(LevelManager.FindRoadBlockByPos(spawn.Start));
                    Assert.All(spawn.Destination, point => Assert.NotNull(LevelManager.FindRoadBlockByPos(point)));
                    // The last destination of each spawn must be the position of a base.
                    Assert.Contains(Media.BaseList, b => b.Pos == spawn.Destination[spawn.Destination.Count - 1]);
                }
            }
        }
    }
}
