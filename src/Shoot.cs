/*
 * A shot moves toward its target enemy in fixed steps on each update, and marks itself for removal
 * once a step leaves it where it was.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using Microsoft.Xna.Framework.Content;
namespace NotebookBreakOut
{
    class Shoot
    {
        public Vector2 Pos;
        public Enemy Enemy;
        public int Type;
        public float Rotation;
        public bool Hited;

        public Shoot(Vector2 pos, Enemy e, int type)
        {
            Pos = pos;
            Enemy = e;
            Type = type;
        }
        public void UpdateDest()
        {
            Vector2 oldPos = Pos;
            // Each axis moves 5 units toward a point 24 units right of and below the enemy's
            // position, so the position stays unchanged only when both coordinates equal that
            // point exactly.
            if (Pos.X < Enemy.Pos.X + 24) { Pos.X += 5f; }
            if (Pos.X > Enemy.Pos.X + 24) { Pos.X -= 5f; }
            if (Pos.Y < Enemy.Pos.Y + 24) { Pos.Y += 5f; }
            if (Pos.Y > Enemy.Pos.Y + 24) { Pos.Y -= 5f; }
            if (oldPos == Pos)
            {
                Media.ShootToRemoveList.Add(this);
            }
        }
    }
}
