/*
 * Loads levels from text files, moves enemies along their routes, spawns enemies and perks on
 * timers, and saves both progress and edited maps, all through static state shared with Media,
 * Main, GUI and Upgrade. LoadLevel resets per-level state, then LoadFromFile fills Media's lists
 * and SpawnList from a level file, and only after that does the level's case apply its own values.
 * Each frame, MoveEnemy steps enemies toward their next waypoint, checks base contact and applies
 * the removal queues that Enemy.Update also fills. UpdateSpawnTimer counts down by Main.TimeUpdate
 * and spawns enemies and perks. SaveToFile and LoadFromFile share one line-by-line format, and so
 * do SaveGame and LoadGame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.IO;

namespace NotebookBreakOut
{
    /// <summary>
    /// manages level data 
    /// </summary>
    class LevelManager
    {
        //level infos
        public static List<Spawn> SpawnList = new List<Spawn>();
        /// <summary>
        /// InCombat gates the spawning of enemies and perks; LoadLevel clears it, and a destroyed
        /// base clears it again. DoublePoints makes Enemy.Update pay 20 more money per kill, and it
        /// is cleared when the perk timer ends.
        /// </summary>
        public static bool InCombat=true, DoublePoints = false;
        /// <summary>
        /// Speed is how far an enemy moves on each axis per MoveEnemy call, taken as half the first
        /// value in the level file.
        /// </summary>
        public static float Speed;
        public static int BaseHealth, EditorLength,SpawnedPerkType, PickedPerkType, Difficulty, Kills, Stars;
        /// <summary>
        /// EnemyHealth holds the range passed to Random.Next in the Enemy constructor: X is the
        /// lowest health and Y is one above the highest, so (10, 50) gives 10 to 49.
        /// </summary>
        public static Vector2 EnemyHealth, PerkPos;
        /// <summary>
        /// LevelLength comes from the level file in minutes and, together with Main.LevelCountDown
        /// and Difficulty, sets the spawn interval.
        /// </summary>
        public static TimeSpan SpawnTimer, SpawnPerkTimer, PerkTimer, LevelLength;
        public static bool FireAvalible, IceAvalible;
        public static string Text;
        /// <summary>
        /// load by level number
        /// </summary>
        /// <param name="Level">int level</param>
        public static void LoadLevel(int Level)
        {
            //sett values
            Main.Level = Level;
            // The level starts out of combat with no perk picked or spawned, a 15 second
            // countdown, and a perk timer that must run down from 15 seconds before the first perk
            // can appear.
            InCombat = false;
            PickedPerkType = 0;
            SpawnedPerkType = 0;
            SpawnPerkTimer = new TimeSpan(0, 0, 15);
            Main.LevelCountDown = new TimeSpan(0, 0, 15);
            FireAvalible = false;
            IceAvalible = false;
            GUI.SelectedItem = 0;
            // Each case loads its file first, because LoadFromFile sets EnemyHealth to (30, 60)
            // and the case's own range has to overwrite it. A level number outside 1 to 10 loads
            // no file, so Media's lists keep the previous map after the resets above.
            switch(Main.Level)
            {
                case 1:
                    LoadFromFile("Levels/Level1.txt");
                    BaseHealth = 1000 + HealthBonus();
                    EnemyHealth = new Vector2(10, 50);
                    break;
                case 2:
                    LoadFromFile("Levels/Level2.txt");
                    BaseHealth = 1000 + HealthBonus();
                    EnemyHealth = new Vector2(20, 60);
                    // FireAvalible and IceAvalible start locked above and are set only in some
                    // cases: fire opens from level 3 and ice from level 5.
                    FireAvalible = false;
                    break;
                case 3:
                    LoadFromFile("Levels/Level3.txt");
                    BaseHealth = 1000 + HealthBonus();
                    EnemyHealth = new Vector2(20, 60);
                    FireAvalible = true;
                    break;
                case 4:
                    LoadFromFile("Levels/Level4.txt");
                    BaseHealth = 1000 + HealthBonus();
                    EnemyHealth = new Vector2(20, 60);
                    FireAvalible = true;
                    break;
                case 5:
                    LoadFromFile("Levels/Level5.txt");
                    BaseHealth = 1000 + HealthBonus();
                    EnemyHealth = new Vector2(20, 60);
                    FireAvalible = true;
                    IceAvalible = true;
                    break;
                case 6:
                    LoadFromFile("Levels/Level6.txt");
                    BaseHealth = 1000 + HealthBonus();
                    EnemyHealth = new Vector2(30, 70);
                    FireAvalible = true;
                    IceAvalible = true;
                    break;
                case 7:
                    LoadFromFile("Levels/Level7.txt");
                    BaseHealth = 1000 + HealthBonus();
                    EnemyHealth = new Vector2(30, 70);
                    FireAvalible = true;
                    IceAvalible = true;
                    break;
                case 8:
                    LoadFromFile("Levels/Level8.txt");
                    BaseHealth = 1000 + HealthBonus();
                    EnemyHealth = new Vector2(30, 70);
                    FireAvalible = true;
                    IceAvalible = true;
                    break;
                case 9:
                    LoadFromFile("Levels/Level9.txt");
                    BaseHealth = 1000 + HealthBonus();
                    EnemyHealth = new Vector2(30, 70);
                    FireAvalible = true;
                    IceAvalible = true;
                    break;
                case 10:
                    LoadFromFile("Levels/Level10.txt");
                    BaseHealth = 1000 + HealthBonus();
                    EnemyHealth = new Vector2(30, 70);
                    FireAvalible = true;
                    IceAvalible = true;
                    break;
            }
        }
        /// <summary>
        /// move and chechk if enemy is at the base
        /// </summary>
        public static void MoveEnemy()
        {
            // The loop runs over a copy because a destroyed base clears Media.EnemyList inside the
            // loop, and changing a List during foreach over it throws.
            foreach (Enemy E in Media.EnemyList.ToList())
            {
                // Once CurrentRoad passes the last waypoint the enemy stops moving, but it is
                // still tested against the bases below.
                if(E.CurrentRoad < E.Des.Count)
                {
                    //move enemy by speed
                    if (E.Pos.X < E.Des[E.CurrentRoad].X)
                    {
                        // Each axis steps by the whole Speed toward the target, so an enemy can
                        // pass the point and step back on the next call: with Pos.X 100, target
                        // 103 and Speed 2 it goes 102, 104, 102 and never lands on 103.
                        E.Pos.X += Speed;
                    }
                    if (E.Pos.X > E.Des[E.CurrentRoad].X)
                    {
                        E.Pos.X -= Speed;
                    }
                    if (E.Pos.Y < E.Des[E.CurrentRoad].Y)
                    {
                        E.Pos.Y += Speed;
                    }
                    if (E.Pos.Y > E.Des[E.CurrentRoad].Y)
                    {
                        E.Pos.Y -= Speed;
                    }
                    //if it is near change road
                    if (E.Pos.X > E.Des[E.CurrentRoad].X)
                    {
                        // The four branches check that the distance on each axis is under 10,
                        // which lets an enemy advance without landing exactly on the waypoint. For
                        // example, Pos (104, 50) and target (103, 55) give 1 and 5, so CurrentRoad
                        // moves on.
                        if (E.Pos.X - E.Des[E.CurrentRoad].X < 10)
                        {
                            if (E.Pos.Y > E.Des[E.CurrentRoad].Y)
                            {
                                if (E.Pos.Y - E.Des[E.CurrentRoad].Y < 10)
                                {
                                    E.CurrentRoad++;
                                }
                            }
                            else
                            {
                                if (E.Des[E.CurrentRoad].Y - E.Pos.Y < 10)
                                {
                                    E.CurrentRoad++;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (E.Des[E.CurrentRoad].X - E.Pos.X < 10)
                        {
                            if (E.Pos.Y > E.Des[E.CurrentRoad].Y)
                            {
                                if (E.Pos.Y - E.Des[E.CurrentRoad].Y < 10)
                                {
                                    E.CurrentRoad++;
                                }
                            }
                            else
                            {
                                if (E.Des[E.CurrentRoad].Y - E.Pos.Y < 10)
                                {
                                    E.CurrentRoad++;
                                }
                            }
                        }
                    }
                }
                //check if anyone has hit the base
                foreach (Base B in Media.BaseList.ToList())
                {
                    // Enemies and bases are tested as 48 by 48 boxes measured from their top-left
                    // positions.
                    if (new Rectangle((int)E.Pos.X, (int)E.Pos.Y, 48, 48).Intersects(new Rectangle((int)B.Pos.X, (int)B.Pos.Y, 48, 48)))
                    {
                        // Each contact costs the base 25. The enemy is only queued here and does not
                        // count as a kill.
                        B.Health -= 25;
                        // Removal waits until the end of MoveEnemy. An enemy touching two bases in
                        // one call is queued twice, and the second Remove finds nothing to remove.
                        Media.EnemyToRemoveList.Add(E);
                        Media.EnemyDead.Play();
                        // A destroyed base ends the level by emptying the lists, stopping combat,
                        // setting Stars to 0 and showing the result box with the kill count.
                        // Because BaseList is now empty, the enemies still left in the copied list
                        // find no bases to test.
                        if (B.Health <= 0)
                        {
                            //if base is destroid the game is failed
                            Media.EnemyList.Clear();
                            InCombat = false;
                            SpawnList.Clear();
                            Media.BaseList.Clear();
                            Media.BuildingList.Clear();
                            Media.EnemyList.Clear();
                            Stars = 0;
                            GUI.ShowInfoBox(2, "Neúspech", " Počet zabitých nepriateľov: " + Kills);
                            GUI.ShowingResult = true;
                        }
                    }
                }
            }
            // Removals queued since the last call, here and by Enemy.Update for dead enemies and
            // spent shots, are applied only after every loop over the lists has finished, and then
            // both queues are emptied.
            foreach (Enemy E in Media.EnemyToRemoveList)
            {
                Media.EnemyList.Remove(E);
            }
            foreach(Shoot S in Media.ShootToRemoveList)
            {
                Media.ShootList.Remove(S);
            }
            Media.ShootToRemoveList.Clear();
            Media.EnemyToRemoveList.Clear();
        }
        /// <summary>
        /// sett the timer to create an enemy
        /// </summary>
        public static void SetSpawnTimer()
        {
            // The interval spreads Difficulty spawns over the level length plus the current
            // countdown. With LevelLength 3 minutes, a 15 second countdown and Difficulty 10,
            // interval is 195 / 10 = 19.5.
            double interval = (LevelLength.TotalSeconds + Main.LevelCountDown.TotalSeconds) / Difficulty;
            // This keeps the fractional part of interval in milliseconds, because the TimeSpan
            // constructor takes whole seconds and milliseconds separately: 19.5 gives 19 seconds
            // and 500 milliseconds.
            double milliseconds = interval * 1000 - Math.Truncate(interval) * 1000;
            //timer interval is level lenght divided by difficulty level
            SpawnTimer = new TimeSpan(0, 0, 0, (int)interval, (int)milliseconds);
            Text = "";
        }
        /// <summary>
        /// updatetimer and spawn enemys
        /// </summary>
        public static void UpdateSpawnTimer()
        {
            //if it is time create an enemy
            if (SpawnTimer.TotalMilliseconds <= 50 && InCombat && !GUI.ShowingResult)
            {
                // The spawn fires once 50 milliseconds or less remain, not only at exactly zero.
                // It adds one enemy per base, each at a spawn picked at random; Random.Next
                // excludes its upper bound, so any index from 0 to Count - 1 can be picked.
                Random r = new Random();
                foreach (Base B in Media.BaseList)
                {
                    Media.EnemyList.Add(new Enemy(Color.White, SpawnList[r.Next(0, SpawnList.Count)]));
                }
                // InCombat is already true inside this block, so the next interval is always
                // started.
                if (InCombat)
                {
                    SetSpawnTimer();
                }
            }
            // TimeSpan.Seconds is only the seconds part, not the total, so these tests hold only
            // while the timers stay under one minute, and Seconds reads 0 once less than a whole
            // second is left.
            if (SpawnPerkTimer.Seconds == 0 && SpawnedPerkType == 0 && InCombat)
            {
                Random r = new Random();
                // The perk type is 1 to 4, placed at X 1 to 999 and Y 1 to 499. While a perk is
                // out, the countdown below pauses because SpawnedPerkType is no longer 0.
                SpawnedPerkType = r.Next(1, 5);
                SpawnPerkTimer = new TimeSpan(0, 0, 5);
                PerkPos = new Vector2(r.Next(1,1000), r.Next(1,500));
            }
            if (SpawnedPerkType == 0 && SpawnPerkTimer.Seconds > 0)
            {
                // Main.TimeUpdate is subtracted once per call, so these countdowns depend on how
                // often this method runs.
                SpawnPerkTimer -= Main.TimeUpdate;
            }
            if(PickedPerkType > 0)
            {
                if(PerkTimer.Seconds > 0)
                {
                    PerkTimer -= Main.TimeUpdate;
                }
                // Once the perk timer ends, these lines double the speeds that picking the perk
                // halved, and double points end.
                if(PerkTimer.Seconds == 0)
                {
                    // Because Seconds is 0 for anything under a second, the perk ends with up to a
                    // second left; a PerkTimer of 0.8 seconds already passes the test.
                    // DoublePoints is cleared for every perk type, but only types 1 and 2 restore
                    // speeds.
                    DoublePoints = false;
                    //speed up all
                    if(PickedPerkType == 1)
                    {
                        Speed *= 2;
                    }
                    //spped up all towers
                    if (PickedPerkType == 2)
                    {
                        Upgrade.BasicSpikeSpeed *= 2;
                        Upgrade.IceSpikeSpeed *= 2;
                        Upgrade.FireSpikeSpeed *= 2;
                        Upgrade.BasicTowerSpeed *= 2;
                        Upgrade.FireTowerSpeed *= 2;
                        Upgrade.IceTowerSpeed *= 2;
                    }
                    // Resetting PickedPerkType keeps this block from running again, so the speeds
                    // are doubled only once per perk.
                    PickedPerkType = 0;
                }
            }
            //decrease the timer
            if (SpawnTimer.TotalMilliseconds > 0)
            {
                // Subtraction can push the timer below zero. The test then fails, and the spawn
                // check starts the next interval.
                SpawnTimer -= Main.TimeUpdate;
            }
        }
        /// <summary>
        /// find building by its obstacle block
        /// </summary>
        /// <param name="Pos">position</param>
        /// <returns>building</returns>
        public static Building FindBuildingByPos(Vector2 Pos)
        {
            // Positions must be exactly equal as Vector2 values. The first match wins, and null
            // means no building is at that position.
            foreach (Building B in Media.BuildingList)
            {
                if (B.Pos == Pos)
                {
                    return B;
                }
            }
            return null;
        }
        /// <summary>
        /// find a road block
        /// </summary>
        /// <param name="Pos">position</param>
        /// <returns>road block</returns>
        public static Block FindRoadBlockByPos(Vector2 Pos)
        {
            // Only Type 1 blocks match here, and only Type 2 blocks in FindGrassBlockByPos below.
            // The result is null when no such block sits exactly at Pos, as for an enemy whose
            // start is not on one.
            foreach (Block B in Media.BlockList)
            {
                if (new Vector2(B.X, B.Y) == Pos && B.Type == 1)
                {
                    return B;
                }
            }
            return null;
        }
        /// <summary>
        /// find grass block by its position
        /// </summary>
        /// <param name="Pos">position</param>
        /// <returns>grass block</returns>
        public static Block FindGrassBlockByPos(Vector2 Pos)
        {
            foreach (Block B in Media.BlockList)
            {
                if (new Vector2(B.X, B.Y) == Pos && B.Type == 2)
                {
                    return B;
                }
            }
            return null;
        }
        /// <summary>
        /// saves progress and upgrades to the save file
        /// </summary>
        public static void SaveGame()
        {
            // Nineteen lines are written in a fixed order: last completed level, cash, twelve
            // tower and spike values, then five flags. LoadGame reads them back by position, so
            // any change here must be made there at the same place. The Save folder must already
            // exist, or StreamWriter throws.
            if(File.Exists("Save/SaveGame.txt"))
            {
                File.Delete("Save/SaveGame.txt");
            }
            TextWriter tw = new StreamWriter("Save/SaveGame.txt");
            tw.WriteLine(Main.LastCompleted);
            tw.WriteLine(Main.Cash);
            tw.WriteLine(Upgrade.BasicTowerDamage);
            tw.WriteLine(Upgrade.BasicTowerSpeed);
            tw.WriteLine(Upgrade.FireTowerDamage);
            tw.WriteLine(Upgrade.FireTowerSpeed);
            tw.WriteLine(Upgrade.IceTowerDamage);
            tw.WriteLine(Upgrade.IceTowerSpeed);
            tw.WriteLine(Upgrade.BasicSpikeDamage);
            tw.WriteLine(Upgrade.BasicSpikeSpeed);
            tw.WriteLine(Upgrade.FireSpikeDamage);
            tw.WriteLine(Upgrade.FireSpikeSpeed);
            tw.WriteLine(Upgrade.IceSpikeDamage);
            tw.WriteLine(Upgrade.IceSpikeSpeed);
            tw.WriteLine(Upgrade.Medkit);
            tw.WriteLine(Upgrade.Coffee);
            tw.WriteLine(Upgrade.EdwardBase);
            tw.WriteLine(Upgrade.PonyBase);
            tw.WriteLine(Upgrade.JustinBase);
            tw.Flush();
            tw.Close();
        }
        /// <summary>
        /// loads all values from save file
        /// </summary>
        public static void LoadGame()
        {
            // TryParse writes 0 or false into its field when a line does not parse, and ReadLine
            // returns null past the end. A short or damaged file therefore resets the remaining
            // values instead of keeping them.
            if (File.Exists("Save/SaveGame.txt"))
            {
                TextReader tr = new StreamReader("Save/SaveGame.txt");
                int.TryParse(tr.ReadLine(), out Main.LastCompleted);
                int.TryParse(tr.ReadLine(), out Main.Cash);
                int.TryParse(tr.ReadLine(), out Upgrade.BasicTowerDamage);
                int.TryParse(tr.ReadLine(), out Upgrade.BasicTowerSpeed);
                int.TryParse(tr.ReadLine(), out Upgrade.FireTowerDamage);
                int.TryParse(tr.ReadLine(), out Upgrade.FireTowerSpeed);
                int.TryParse(tr.ReadLine(), out Upgrade.IceTowerDamage);
                int.TryParse(tr.ReadLine(), out Upgrade.IceTowerSpeed);
                int.TryParse(tr.ReadLine(), out Upgrade.BasicSpikeDamage);
                int.TryParse(tr.ReadLine(), out Upgrade.BasicSpikeSpeed);
                int.TryParse(tr.ReadLine(), out Upgrade.FireSpikeDamage);
                int.TryParse(tr.ReadLine(), out Upgrade.FireSpikeSpeed);
                int.TryParse(tr.ReadLine(), out Upgrade.IceSpikeDamage);
                int.TryParse(tr.ReadLine(), out Upgrade.IceSpikeSpeed);
                bool.TryParse(tr.ReadLine(), out Upgrade.Medkit);
                bool.TryParse(tr.ReadLine(), out Upgrade.Coffee);
                bool.TryParse(tr.ReadLine(), out Upgrade.EdwardBase);
                bool.TryParse(tr.ReadLine(), out Upgrade.PonyBase);
                bool.TryParse(tr.ReadLine(), out Upgrade.JustinBase);
                tr.Close();
            }
            else
            {
                // With no save file, only LastCompleted is set, to 1; cash and upgrades keep their
                // current values.
                Main.LastCompleted = 1;
            }
        }
        /// <summary>
        /// create a stream writer to save map
        /// </summary>
        /// <param name="path">path to file</param>
        public static void SaveToFile(string path)
        {
            // Writes the format LoadFromFile reads: speed, length and difficulty, then a count
            // line before each group of block triples, base pairs and spawn records.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            TextWriter tw = new StreamWriter(path);
            // Speed is written truncated to a whole number, and LoadFromFile halves whatever it
            // reads, so a stored 4 loads as 2.
            tw.WriteLine((int)Speed);
            tw.WriteLine(EditorLength);
            tw.WriteLine(Difficulty);
            tw.WriteLine(Media.BlockList.Count);
            for (int i = 0; i < Media.BlockList.Count; i++)
            {
                // save block x position y position and type
                tw.WriteLine(Media.BlockList[i].X);
                tw.WriteLine(Media.BlockList[i].Y);
                tw.WriteLine(Media.BlockList[i].Type);
            }
            tw.WriteLine(Media.BaseList.Count);
            for (int i = 0; i < Media.BaseList.Count; i++)
            {
                // Base and spawn coordinates are floats written as text, but LoadFromFile reads
                // them with int.TryParse, so only whole numbers read back; 96.5 would read as 0.
                tw.WriteLine(Media.BaseList[i].Pos.X);
                tw.WriteLine(Media.BaseList[i].Pos.Y);
            }
            tw.WriteLine(SpawnList.Count);
            for (int i = 0; i < SpawnList.Count; i++)
            {
                //save all spawn data
                tw.WriteLine(SpawnList[i].Start.X);
                tw.WriteLine(SpawnList[i].Start.Y);
                // RoadCount sets how many destination pairs follow, so it must not exceed
                // Destination.Count.
                tw.WriteLine(SpawnList[i].RoadCount); 
                for (int i1 = 0; i1 < SpawnList[i].RoadCount; i1++)
                {
                    tw.WriteLine(SpawnList[i].Destination[i1].X);
                    tw.WriteLine(SpawnList[i].Destination[i1].Y);
                }
            }
            tw.Flush();
            tw.Close();
        }
        /// <summary>
        /// load level data from file
        /// </summary>
        /// <param name="path">filepath</param>
        public static void LoadFromFile(string path)
        {
            // A missing file throws from the StreamReader before any state changes. BaseHealth is
            // set here and again by LoadLevel, and both give 1000 while HealthBonus returns 0.
            TextReader tr = new StreamReader(path);
            BaseHealth = 1000 + HealthBonus();
            //get data from file
            float.TryParse(tr.ReadLine(), out Speed);
            Speed = Speed / 2;
            int count, length = 0;
            int.TryParse(tr.ReadLine(), out length);
            int.TryParse(tr.ReadLine(), out Difficulty);
            int.TryParse(tr.ReadLine(), out count);
            Kills = 0;
            Media.BaseList.Clear();
            Media.BlockList.Clear();
            Media.BuildingList.Clear();
            Media.ShootList.Clear();
            Media.BlockList.Clear();
            Media.BuildingList.Clear();
            SpawnList.Clear();
            Media.ShootList.Clear();
            Media.EnemyList.Clear();
            // Block and base coordinates from the file are integer-divided by 48 before use, so
            // 150 becomes 3. Spawn starts and waypoints are used as written.
            for (int i = 0; i < count; i++)
            {
                //sets block
                int x, y, type;
                int.TryParse(tr.ReadLine(), out x);
                int.TryParse(tr.ReadLine(), out y);
                int.TryParse(tr.ReadLine(), out type);
                x /= 48;
                y /= 48;
                Media.BlockList.Add(new Block(x, y, type));
            }
            int.TryParse(tr.ReadLine(), out count);
            for (int i = 0; i < count; i++)
            {
                //sets Base
                int x, y;
                int.TryParse(tr.ReadLine(), out x);
                int.TryParse(tr.ReadLine(), out y);
                x /= 48;
                y /= 48;
                Media.BaseList.Add(new Base(new Vector2(x, y)));
            }
            int.TryParse(tr.ReadLine(), out count);
            for (int i = 0; i < count; i++)
            {
                //sets spawn
                int x, y, roadCount;
                int.TryParse(tr.ReadLine(), out x);
                int.TryParse(tr.ReadLine(), out y);
                int.TryParse(tr.ReadLine(), out roadCount);
                SpawnList.Add(new Spawn(new Vector2(x, y)));
                // Each spawn's waypoints follow right after its road count and go into the spawn
                // just added, whose index equals i because SpawnList was cleared above.
                SpawnList[i].RoadCount = roadCount;
                for (int i1 = 0; i1 < SpawnList[i].RoadCount; i1++)
                {
                    int.TryParse(tr.ReadLine(), out x);
                    int.TryParse(tr.ReadLine(), out y);
                    SpawnList[i].Destination.Add(new Vector2(x, y));
                }
            }
            tr.Close();

            // These values apply to every map loaded this way; for the numbered levels, LoadLevel
            // overrides EnemyHealth afterwards. The length read from the second line becomes
            // LevelLength in minutes.
            EnemyHealth = new Vector2(30, 60);
            Main.Money = 300;
            Main.GameState = 2;
            LevelLength = new TimeSpan(0, length, 0);
        }
        /// <summary>
        /// calculate hp bonus
        /// </summary>
        public static int HealthBonus()
        {
            // BaseHealth is computed as 1000 plus this value everywhere it is set, so it is always
            // exactly 1000.
            return 0;
        }
    }
}
