/*
 * Holds the game's textures, sounds and music, together with the shared object lists that
 * LevelManager and Enemy read and change. Draw paints blocks, bases, buildings, enemies and, when
 * Main.GameState is 3, spawn markers, in that order, so each group is drawn over the ones before
 * it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace NotebookBreakOut
{
    //media class, holds all textures and sounds
    class Media
    {
        //public textures
        public static Texture2D Menu, Cursor, SelectionBox, GameGUI, BuildGUI, ShopGUI, ShopUpgrade, ShopBuy, Background, Background2, GameBackground, EditorGUI, LevelSelection, LevelBox, LevelCleared, BigInfoBoxTexture, SmallInfoBoxTexture, SmallQuestionBox, InputBoxTexture, InfoBloobTexture, Star1, Star2, Star1Black, Star2Black, Road, Grass, MinionTexture, BasicBullet, FireBullet, IceBullet, BasicBase, JustinBase, JustinBaseIcon, PonyBase, PonyBaseIcon, EdwardBase, EdwardBaseIcon, Spawn, BasicTower, BasicSpike, FireTowerIcon, IceTowerIcon, FireTower, IceTower, FireSpikeIcon, IceSpikeIcon, FireSpike, IceSpike, BasicBaseIcon, BasicTowerIcon, BasicSpikeIcon, SpeedUpPerk, SlowDownPerk, MoneyPerk, DoublePointsPerk, Coffee, MedKit;
        //public soud effects
        public static SoundEffect EnemyDead, Shoot, FireShoot, IceShoot;
        //public music
        public static Song PeaceMusic, FightMusic;
        //public lists
        public static List<Block> BlockList = new List<Block>();
        public static List<Enemy> EnemyList = new List<Enemy>();
        public static List<Building> BuildingList = new List<Building>();
        public static List<Base> BaseList = new List<Base>();
        /// <summary>
        /// Shots and enemies to drop are queued in ShootToRemoveList and EnemyToRemoveList instead
        /// of being removed at once, so ShootList and EnemyList do not change while Enemy.Update
        /// and MoveEnemy loop over them. LevelManager.MoveEnemy applies and clears both queues.
        /// </summary>
        public static List<Shoot> ShootList = new List<Shoot>(), ShootToRemoveList = new List<Shoot>();
        public static List<Enemy> EnemyToRemoveList = new List<Enemy>();
        /// <summary>
        /// draw all stuff
        /// </summary>
        /// <param name="s">spritebacth</param>
        public static void Draw(SpriteBatch s)
        {
            foreach (Block B in BlockList)
            {
                s.Draw(B.Texture, new Vector2(B.X, B.Y), Color.White);
            }
            foreach (Base B in BaseList)
            {
                // Every base uses the texture chosen by Main.SelectedBase; a value outside 1 to 4
                // draws no base.
                switch (Main.SelectedBase)
                {
                    case 1:
                        s.Draw(BasicBase, B.Pos, Color.White);
                        break;
                    case 2:
                        s.Draw(JustinBase, B.Pos, Color.White);
                        break;
                    case 3:
                        s.Draw(EdwardBase, B.Pos, Color.White);
                        break;
                    case 4:
                        s.Draw(PonyBase, B.Pos, Color.White);
                        break;
                }
            }
            foreach (Building B in BuildingList)
            {
                if (B.Type < 4)
                {
                    // Types below 4 are drawn rotated about their center: the 24 offset and the
                    // (24, 24) origin put the pivot in the middle of a 48 pixel sprite, and the
                    // angle is Rotation plus 280, in radians as SpriteBatch.Draw takes it. Other
                    // types are drawn unrotated at their position.
                    s.Draw(B.Texture, new Vector2(B.Pos.X + 24, B.Pos.Y + 24), null, Color.White, B.Rotation + 280, new Vector2(24, 24), 1, SpriteEffects.None, 0);
                }
                else
                {
                    s.Draw(B.Texture, B.Pos, Color.White);
                }
            }
            foreach (Enemy E in EnemyList)
            {
                s.Draw(MinionTexture, E.Pos, E.Color);
            }
            if (Main.GameState == 3)
            {
                foreach (Spawn S in LevelManager.SpawnList)
                {
                    s.Draw(Spawn, S.Start, Color.White);
                }
            }
        }
    }
}
