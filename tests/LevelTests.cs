/*
 * Plays level 1 through clicks and fixed 1/60 s frames. The tests check the countdown and
 * spawning, building and its refusals, tower aim, base damage, the star result and the questions
 * after it, perks, and the held items. Each test loads level 1 anew, so the lists, money and base
 * health start from the level's own values.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Xunit;

namespace NotebookBreakOut.Tests
{
    public class LevelTests : GameTest
    {
        public LevelTests()
        {
            // Zeroed here because only Update counts it down, and Frames skips Update.
            Main.AntiGlitchTimer = TimeSpan.Zero;
            LevelManager.DoublePoints = false;
            LevelManager.LoadLevel(1);
        }

        //an enemy that stands still at a cell
        static Enemy EnemyAt(int x, int y, int health)
        {
            Enemy enemy = new Enemy(Color.White, new Spawn(new Vector2(x, y) * 48));
            enemy.Health = health;
            Media.EnemyList.Add(enemy);
            return enemy;
        }

        [Fact]
        public void AfterTheCountdownAnEnemySpawnsAndWalksToTheBase()
        {
            // The countdown lasts 15 seconds: 10 frames before its end combat has not started, and
            // 10 frames after its end it has.
            Frames(15 * 60 - 10);
            Assert.False(LevelManager.InCombat);
            Frames(20);
            Assert.True(LevelManager.InCombat);
            for (int i = 0; i < 30 * 60 && Media.EnemyList.Count == 0; i++)
            {
                Frames(1);
            }
            Enemy enemy = Assert.Single(Media.EnemyList);
            Vector2 start = enemy.Pos;
            // The first enemy stands within one Speed step of its spawn's start and has moved
            // right two seconds later.
            Assert.True(Vector2.Distance(LevelManager.SpawnList[0].Start, start) <= LevelManager.Speed);
            Frames(120);
            Assert.True(enemy.Pos.X > start.X);
        }

        [Fact]
        public void ATowerBuiltOnGrassCostsItsPriceAndItsShotKillsForTen()
        {
            Click(GUI.TowersRect);
            Assert.Equal(1, GUI.BuildType);
            Click(GUI.Item1);
            Assert.Equal(1, GUI.SelectedItem);
            // Cell (10, 6) is grass on level 1, and the tower costs 100 of the starting 300.
            Click(10 * 48 + 5, 6 * 48 + 5);
            Building tower = Assert.Single(Media.BuildingList);
            Assert.Equal(new Vector2(480, 288), tower.Pos);
            Assert.Equal(200, Main.Money);
            // An enemy two cells away with 5 health dies from the tower's shots and pays 10.
            EnemyAt(12, 6, 5);
            for (int i = 0; i < 10 * 60 && Media.EnemyList.Count > 0; i++)
            {
                Frames(1);
            }
            Assert.Empty(Media.EnemyList);
            Assert.Equal(210, Main.Money);
            Assert.Equal(1, LevelManager.Kills);
        }

        [Fact]
        public void ATowerTurnsToItsTargetAndLetsItGoOnceItLeavesRange()
        {
            Click(GUI.TowersRect);
            Click(GUI.Item1);
            Click(10 * 48 + 5, 6 * 48 + 5);
            Building tower = Assert.Single(Media.BuildingList);
            Enemy enemy = EnemyAt(9, 5, 1000);
            Frames(1);
            // The rotation follows the side the target is on. Moving the enemy to (0, 0) takes it
            // out of range, after which no target and no shot remain.
            Assert.Equal(MathHelper.PiOver4, tower.Rotation, 3);
            enemy.Pos = new Vector2(11, 5) * 48;
            Frames(1);
            Assert.Equal(3 * MathHelper.PiOver4, tower.Rotation, 3);
            enemy.Pos = Vector2.Zero;
            Frames(10 * 60);
            Assert.Null(tower.EnemyInRange);
            Assert.Empty(Media.ShootList);
        }

        [Fact]
        public void BuildingIsRefusedWhereItCannotStand()
        {
            // With fire locked, the fire trap is refused and nothing is selected. A basic trap
            // (item 4) is refused on grass, built once on road at (3, 5), refused a second time
            // there, and refused at 40 money since it costs 50.
            LevelManager.FireAvalible = false;
            Click(GUI.TrapsRect);
            Click(GUI.Item5);
            Assert.Equal("Zatiaľ nedostupné.", GUI.InfoBoxText);
            Assert.Equal(0, GUI.SelectedItem);
            Click(GUI.SmallInfoBoxRect);
            Click(GUI.Item4);
            Click(10 * 48, 6 * 48);
            Assert.Equal("Sem sa nedá stavať.", GUI.InfoBoxText);
            Click(GUI.SmallInfoBoxRect);
            Click(3 * 48, 5 * 48);
            Assert.Single(Media.BuildingList);
            Click(3 * 48, 5 * 48);
            Assert.Equal(1, GUI.BoxType);
            Assert.Single(Media.BuildingList);
            Click(GUI.SmallInfoBoxRect);
            Main.Money = 40;
            Click(4 * 48, 5 * 48);
            Assert.Equal("Nemáš dosť peňazí.", GUI.InfoBoxText);
            Assert.Single(Media.BuildingList);
            Assert.Equal(40, Main.Money);
        }

        [Fact]
        public void AnEnemyAtABaseCostsItAndAFallenBaseFailsTheLevel()
        {
            Base home = Media.BaseList[0];
            // An enemy at the base removes itself and takes 25 health, from 1000 to 975, without
            // counting as a kill.
            EnemyAt((int)home.Pos.X / 48, (int)home.Pos.Y / 48, 40);
            Frames(1);
            Assert.Equal(975, home.Health);
            Assert.Empty(Media.EnemyList);
            Assert.Equal(0, LevelManager.Kills);
            LevelManager.Stars = 3;
            // At 25 health one more hit brings the base to zero, which fails the level with no
            // stars.
            home.Health = 25;
            EnemyAt((int)home.Pos.X / 48, (int)home.Pos.Y / 48, 40);
            Frames(1);
            Assert.Equal("Neúspech", GUI.InfoBoxHead);
            Assert.Equal(4, GUI.BoxType);
            Assert.True(GUI.ShowingResult);
            Assert.Equal(0, LevelManager.Stars);
            Click(GUI.BigInfoBoxRect);
            // Zero stars offer a retry (question 34), and accepting it restores the base to 1000.
            Assert.Equal(34, GUI.QuestionBoxID);
            Click(GUI.SmallQuestionYesRect);
            Assert.False(GUI.ShowingResult);
            Assert.Equal(1000, Media.BaseList[0].Health);
        }

        [Fact]
        public void TheResultScoresStarsPaysTheBonusAndOpensTheNextLevel()
        {
            // On level 2, a base at 1000 gives 3 stars, 500 gives 2 and 250 none. Cash gains 60
            // per star, so 3 stars pay 180, and LastCompleted becomes 3 in every case.
            int[] healths = { 1000, 500, 250, 1000 };
            int[] stars = { 3, 2, 0, 3 };
            for (int i = 0; i < healths.Length; i++)
            {
                LevelManager.LoadLevel(2);
                Main.LastCompleted = 2;
                Main.Cash = 0;
                Media.BaseList[0].Health = healths[i];
                GUI.ShowLevelResult();
                Assert.Equal(stars[i], LevelManager.Stars);
                Assert.Equal(2 * 30 * stars[i], Main.Cash);
                Assert.Equal(3, Main.LastCompleted);
                Assert.Equal("Štatistiky", GUI.InfoBoxHead);
            }
            Click(GUI.BigInfoBoxRect);
            // Stars earned below MaxLevel offer the next level (question 30), and declining
            // returns to the menu.
            Assert.Equal(30, GUI.QuestionBoxID);
            Click(GUI.SmallQuestionNoRect);
            Assert.Equal(1, Main.GameState);
            Assert.False(GUI.ShowingResult);
        }

        [Fact]
        public void TheCombatEndsInTheResultOnceTheLastEnemyIsGone()
        {
            // The countdown ends in the first frame, and the 0.5 s combat ends within the next 60
            // frames.
            Main.LevelCountDown = TimeSpan.FromSeconds(0.01);
            LevelManager.LevelLength = TimeSpan.FromSeconds(0.5);
            Main.LastCompleted = 1;
            Frames(1);
            Assert.True(LevelManager.InCombat);
            Frames(60);
            Assert.False(LevelManager.InCombat);
            // Spawned enemies that are still alive hold back the result.
            Assert.False(GUI.ShowingResult);
            int spawned = Media.EnemyList.Count;
            Assert.True(spawned > 0);
            foreach (Enemy enemy in Media.EnemyList)
            {
                // Negative health makes the next frame remove every enemy as a kill.
                enemy.Health = -1;
            }
            Frames(1);
            Assert.True(GUI.ShowingResult);
            Assert.Equal(spawned, LevelManager.Kills);
            Assert.Equal(2, Main.LastCompleted);
            Click(GUI.BigInfoBoxRect);
            Click(GUI.SmallQuestionYesRect);
            // Accepting question 30 starts level 2.
            Assert.Equal(2, Main.Level);
            Assert.False(GUI.ShowingResult);
        }

        [Fact]
        public void APickedPerkActsUntilItExpires()
        {
            LevelManager.SpawnedPerkType = 4;
            LevelManager.PerkPos = new Vector2(500, 100);
            // The click at (510, 110) falls inside the 48-pixel perk square at (500, 100).
            Click(510, 110);
            Assert.Equal(4, LevelManager.PickedPerkType);
            Assert.Equal(0, LevelManager.SpawnedPerkType);
            Assert.True(LevelManager.DoublePoints);
            // Eleven seconds outlast the 10-second perk, which then switches itself off.
            Frames(11 * 60);
            Assert.Equal(0, LevelManager.PickedPerkType);
            Assert.False(LevelManager.DoublePoints);
            Upgrade.BasicTowerSpeed = 6;
            LevelManager.SpawnedPerkType = 2;
            Click(510, 110);
            // The speed-up perk halves 6 to 3 and restores 6 when it ends.
            Assert.Equal(3, Upgrade.BasicTowerSpeed);
            Frames(11 * 60);
            Assert.Equal(6, Upgrade.BasicTowerSpeed);
        }

        [Fact]
        public void TheMedkitRestoresTheBasesAndTheCoffeePicksSpeedUp()
        {
            Upgrade.Medkit = true;
            Upgrade.Coffee = true;
            Media.BaseList[0].Health = 100;
            Click(GUI.ItemRect);
            Assert.Equal(1000, Media.BaseList[0].Health);
            Assert.False(Upgrade.Medkit);
            Assert.Equal("False", SaveFile()[14]);
            string[] speeds = { "" + Upgrade.BasicTowerSpeed, "" + Upgrade.FireTowerSpeed, "" + Upgrade.IceTowerSpeed, "" + Upgrade.BasicSpikeSpeed, "" + Upgrade.FireSpikeSpeed, "" + Upgrade.IceSpikeSpeed };
            Click(GUI.ItemRect);
            Assert.Equal(2, LevelManager.PickedPerkType);
            Assert.False(Upgrade.Coffee);
            Assert.Equal(speeds, new[] { 3, 5, 7, 9, 11, 13 }.Select(i => SaveFile()[i]));
            // Clears the perk type that the coffee left active.
            LevelManager.PickedPerkType = 0;
        }
    }
}
