/*
 * Models a placed tower or trap that picks a target and, when its cooldown allows, fires or deals
 * damage. UpdateTimer first calls SetEnemyInRange to choose a target from the shared
 * Media.EnemyList. Types 1 to 3 then turn toward it and add a Shoot to Media.ShootList, while
 * types 4 to 6 subtract an Upgrade damage value directly. A tower shot also sets the shared
 * Main.AntiGlitchTimer, which must read zero milliseconds before any building acts.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace NotebookBreakOut
{
    class Building
    {
        public Vector2 Pos;
        public float Rotation;
        public int Type;
        public Texture2D Texture;
        public int CoolDown;
        public TimeSpan CoolDownTimer;
        public Enemy EnemyInRange;
        public int Range;
        /// <summary>
        /// pos is a grid cell scaled by 48 into pixels, range is a pixel half-width and cd is whole
        /// seconds. A type outside 1 to 6 leaves Texture null and never acts.
        /// </summary>
        public Building(Vector2 pos,int type,int range,int cd)
        {
            Pos = pos * 48;
            Type = type;
            Range = range;
            CoolDown = cd;
            switch (type)
            {
                case 1: Texture = Media.BasicTower;
                    break;
                case 2:
                    Texture = Media.FireTower;
                    break;
                case 3:
                    Texture = Media.IceTower;
                    break;
                case 4:
                    Texture = Media.BasicSpike;
                    break;
                case 5:
                    Texture = Media.FireSpike;
                    break;
                case 6:
                    Texture = Media.IceSpike;
                    break;
            }
            CoolDownTimer = new TimeSpan(0, 0, CoolDown);
        }

        public void UpdateTimer()
        {
            SetEnemyInRange();
            if (EnemyInRange != null && Type < 4)
            {
                // Angle is measured from the negative X axis. The arcsine of the cross-product
                // length gives the offset from it, the dot product picks the half-plane and the
                // cross Z sign gives the direction.
                var left = new Vector2(-1,0);
                // Example: an enemy straight below (+Y) gives cross (0,0,-1) of length 1 and dot
                // 0, so halfPlane is 0, asin is π/2 and Rotation is -π/2. An enemy straight right
                // has cross Z 0, so Math.Sign makes Rotation 0.
                var to = Vector3.Normalize(new Vector3(EnemyInRange.Pos - Pos, 0));
                var normalLeft = Vector3.Normalize(new Vector3(left, 0));
                var cross = Vector3.Cross(normalLeft, to);
                float halfPlane = Vector3.Dot(normalLeft, to) < 0 ? MathHelper.Pi : 0;

                Rotation = Math.Abs(halfPlane - (float)Math.Asin(cross.Length())) * Math.Sign(cross.Z);
            }
            // Seconds is the 0 to 59 component, not the total: 1.5 s reads 1 and keeps counting,
            // while 0.7 s reads 0 and stops, so acting can start with under a second left.
            if (CoolDownTimer.Seconds > 0)
            {
                CoolDownTimer -= Main.TimeUpdate;
            }
            // After a tower shot sets the shared timer to 50 ms, every building waits until that
            // timer's millisecond component reads 0 again.
            if (CoolDownTimer.Seconds == 0 && Main.AntiGlitchTimer.Milliseconds == 0)
            {
                switch (Type)
                {
                    case 1:
                        if (EnemyInRange != null && Media.EnemyList.Count > 0)
                        {
                            // The cooldown restarts only on a shot, so a ready tower with no
                            // target acts on the first call that finds one.
                            CoolDownTimer = new TimeSpan(0, 0, CoolDown);
                            Media.ShootList.Add(new Shoot(Pos, EnemyInRange, 1));
                            Media.ShootList[Media.ShootList.Count-1].Rotation = Rotation;
                            Media.Shoot.Play();
                            Main.AntiGlitchTimer = new TimeSpan(0, 0, 0, 0, 50);
                        }
                        break;
                    case 2:
                        if (EnemyInRange != null && Media.EnemyList.Count > 0)
                        {
                            CoolDownTimer = new TimeSpan(0, 0, CoolDown);
                            Media.ShootList.Add(new Shoot(Pos, EnemyInRange, 2));
                            Media.ShootList[Media.ShootList.Count - 1].Rotation = Rotation;
                            Media.FireShoot.Play();
                            Main.AntiGlitchTimer = new TimeSpan(0, 0, 0, 0, 50);
                        }
                        break;
                    case 3:
                        if (EnemyInRange != null && Media.EnemyList.Count > 0)
                        {
                            CoolDownTimer = new TimeSpan(0, 0, CoolDown);
                            Media.ShootList.Add(new Shoot(Pos, EnemyInRange, 3));
                            Media.ShootList[Media.ShootList.Count - 1].Rotation = Rotation;
                            Media.IceShoot.Play();
                            Main.AntiGlitchTimer = new TimeSpan(0, 0, 0, 0, 50);
                        }
                        break;
                    case 4:
                        // Traps skip the EnemyList count check and hit EnemyInRange directly.
                        if (EnemyInRange != null)
                        {
                            Media.Shoot.Play();
                            CoolDownTimer = new TimeSpan(0, 0, CoolDown);
                            // Damage is read from Upgrade at hit time, so bought upgrades also
                            // apply to traps already placed; Health may go to zero or below here.
                            EnemyInRange.Health -= Upgrade.BasicSpikeDamage;
                        }
                        break;
                    case 5:
                        if (EnemyInRange != null)
                        {
                            Media.FireShoot.Play();
                            CoolDownTimer = new TimeSpan(0, 0, CoolDown);
                            EnemyInRange.Health -= Upgrade.FireSpikeDamage;
                        }
                        break;
                    case 6:
                        if (EnemyInRange != null)
                        {
                            Media.IceShoot.Play();
                            CoolDownTimer = new TimeSpan(0, 0, CoolDown);
                            EnemyInRange.Health -= Upgrade.IceSpikeDamage;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Among enemies whose 48 by 48 box overlaps a square of side 2 * Range centred on Pos,
        /// picks the one at the smallest horizontal distance. Vertical distance is not compared,
        /// and the strict less-than keeps the earlier list entry on a tie.
        /// </summary>
        public void SetEnemyInRange()
        {
            // Starting at 500 means an overlapping enemy 500 pixels or more away along X is never
            // picked, however large Range is.
            int nearestDistance = 500;
            Enemy nearest = null;
            foreach (Enemy enemy in Media.EnemyList)
            {
                // Example: Pos (96,96) with Range 100 gives the square from (-4,-4) to (196,196),
                // so an enemy at (190,50) overlaps because its box starts inside.
                if (new Rectangle((int)enemy.Pos.X, (int)enemy.Pos.Y, 48, 48).Intersects(new Rectangle((int)Pos.X - Range, (int)Pos.Y - Range, Range * 2, Range * 2)))
                {
                    if (enemy.Pos.X > Pos.X )
                    {
                        if (enemy.Pos.X - Pos.X < nearestDistance)
                        {
                            nearest = enemy;
                            nearestDistance = (int)enemy.Pos.X - (int)Pos.X;
                        }
                    }
                    else
                    {
                        if (Pos.X - enemy.Pos.X < nearestDistance)
                        {
                            nearest = enemy;
                            nearestDistance = (int)Pos.X - (int)enemy.Pos.X;
                        }
                    }
                }
            }
            // When nothing is found, the target is cleared, so a building stops at an enemy that
            // has left range or been removed.
            EnemyInRange = nearest;
        }
    }
}
