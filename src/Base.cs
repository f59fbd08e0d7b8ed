/*
 * Holds one base's pixel position, scaled from its grid cell by 48, and its health, which starts
 * at LevelManager.BaseHealth.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace NotebookBreakOut
{
    class Base
    {
        public Vector2 Pos;
        public int Health;

        public Base(Vector2 pos)
        {
            Pos = pos * 48;
            Health = LevelManager.BaseHealth;
        }

    }
}
