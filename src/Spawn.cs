/*
 * Holds a spawn point: its start position, a list of destination points and a road count, all
 * public fields; the constructor sets only the start.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Xna.Framework.Input;

namespace NotebookBreakOut
{
    class Spawn
    {
        public int RoadCount;
        public Vector2 Start;
        /// <summary>
        /// Starts empty so points can be added without a null check.
        /// </summary>
        public List<Vector2> Destination = new List<Vector2>();
        public Spawn(Vector2 start)
        {
            Start = start;
        }
    }
}
