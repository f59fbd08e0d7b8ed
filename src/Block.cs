/*
 * Describes one 48-pixel square map tile, scaling its grid cell to pixels and choosing its
 * rectangle and texture.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace NotebookBreakOut
{
    class Block
    {
        public int X;
        public int Y;
        public int Type;
        public Rectangle Rect;
        public Texture2D Texture;
        public Block(int x,int y,int type)
        {
            X = x * 48;
            Y = y*48;
            Type = type;
            Rect = new Rectangle(X, Y, 48, 48);
            // Only types 1 and 2 set a texture; any other type leaves Texture null.
            switch(Type)
            {
                case 1:
                    Texture = Media.Road;
                    break;
                case 2:
                    Texture = Media.Grass;
                    break;
            }
        }

    }
}
