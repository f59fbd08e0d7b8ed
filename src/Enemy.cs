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
    /// <summary>
    /// An enemy walks its spawn's list of waypoints, in order, toward a base.
    /// </summary>
    class Enemy
    {
        public Color Color;
        public Vector2 Pos;
        public List<Vector2> Des = new List<Vector2>();
        public Spawn Spawn;
        public int CurrentRoad;
        public Block CurrentBlock;
        public int Health = 50;
        /// <summary>
        /// create enemy
        /// </summary>
        /// <param name="color">enemy color</param>
        /// <param name="spawn">enemy spawn</param>
        public Enemy(Color color, Spawn spawn)
        {
            //set values
            Color = color;
            Spawn = spawn;
            Pos = Spawn.Start;
            // This shares the spawn's Destination list rather than copying it. Every enemy from
            // one spawn walks the same road.
            Des = Spawn.Destination;
            // A new Random seeded from the clock is made for each enemy. Enemies created in the
            // same tick can therefore get the same health.
            Random r = new Random();
            // Random.Next excludes its upper bound. With EnemyHealth (10, 50), health falls in 10
            // to 49.
            Health = r.Next((int)LevelManager.EnemyHealth.X, (int)LevelManager.EnemyHealth.Y);
            //find the block below
            CurrentBlock = LevelManager.FindRoadBlockByPos(Pos);
        }
        /// <summary>
        /// checked if enemy has been shot
        /// </summary>
        public void Update()
        {
            // Death needs health at or below zero. This check reads health from before this
            // frame's hits, so a kill takes effect one frame later.
            if(Health <= 0)
            {
                //remove it if dead
                Media.EnemyToRemoveList.Add(this);
                Media.EnemyDead.Play();
                LevelManager.Kills++;
                Main.Money += 10;
                if(LevelManager.DoublePoints)
                {
                    // With DoublePoints on, a kill pays 30 in total: 10 plus 20.
                    Main.Money += 20;
                }
            }
            // Hits use a 6x6 box for the shot and a 48x48 box for the enemy. One shot can damage
            // every enemy it overlaps in the same frame, because removal is deferred.
            foreach(Shoot S in Media.ShootList)
            {
                if(new Rectangle((int)S.Pos.X, (int)S.Pos.Y, 6, 6).Intersects(new Rectangle((int)Pos.X, (int)Pos.Y, 48, 48)) && !(S.Hited))
                {
                    //if hited 
                    switch(S.Type)
                    {
                        case 1:
                            //take damage based on who shot it
                            Health -= Upgrade.BasicTowerDamage;
                            break;
                        // Only shot types 1 to 3 do damage. Any other type is still removed but
                        // deals none.
                        case 2:
                            Health -= Upgrade.FireTowerDamage;
                            break;
                        case 3:
                            Health -= Upgrade.IceTowerDamage;
                            break;
                    }
                    //remove the shooting object
                    Media.ShootToRemoveList.Add(S);
                }
            }
        }
    }
}
