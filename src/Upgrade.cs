/*
 * Holds the shop's layout rectangles and the tower and spike stats that Enemy.Update reads for
 * damage, that the perk code in LevelManager scales, and that SaveGame and LoadGame store.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace NotebookBreakOut
{
    class Upgrade
    {
        //location of items in shop texture
        public static Rectangle  BasicTowerRect = new Rectangle(429, 135, 90, 90), BasicSpikeRect = new Rectangle(729, 135, 90, 90), IceTowerRect = new Rectangle(529, 135, 90, 90), FireTowerRect = new Rectangle(629, 135, 90, 90), IceSpikeRect = new Rectangle(429, 235, 90, 90), FireSpikeRect = new Rectangle(529, 235, 90, 90), MedKitRect = new Rectangle(629, 235, 90, 90), CoffeeRect = new Rectangle(729, 235, 90, 90), JustinRect = new Rectangle(429, 335, 90, 90), EdwardRect = new Rectangle(529, 335, 90, 90), PonyRect = new Rectangle(629, 335, 90, 90), UpgradeDamage = new Rectangle(1007, 263, 30, 30), UpgradeSpeed = new Rectangle(1007, 300, 30, 30), BuyRect = new Rectangle(902, 436, 104, 31);
        public static bool ShowingShop;
        public static int SelectedItem;
        //tower upgrade values
        public static int BasicTowerDamage = 10, BasicTowerSpeed = 5, FireTowerDamage = 20, FireTowerSpeed = 7, IceTowerDamage = 7, IceTowerSpeed = 4, BasicSpikeDamage = 15, BasicSpikeSpeed = 7, FireSpikeDamage = 20, FireSpikeSpeed = 12, IceSpikeDamage = 9, IceSpikeSpeed = 5, Money;
        public static bool Medkit, Coffee, EdwardBase, JustinBase, PonyBase;
        public Upgrade()
        {
        }
    }
}
