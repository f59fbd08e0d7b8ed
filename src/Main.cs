/*
 * Runs the whole game on shared static state. Update reads the mouse and keyboard, sends a fresh
 * left press to Click and, on the level screen, advances the level through UpdateLevel. Draw
 * paints the screen that GameState selects, then any open dialog, then the cursor. Click passes a
 * press to the first layer that can take it: an info text, the bloob, a modal dialog, and only
 * then the menu, level or editor handler. Handlers change GUI, LevelManager, Upgrade and Media
 * fields directly, so every screen and dialog reads the same values. Money is spent inside a
 * level, while Cash and upgrades belong to the saved game.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace NotebookBreakOut
{
    /// <summary>
    /// The game class: loads the media, routes the clicks and keys and runs and draws every screen.
    /// </summary>
    class Main : Game
    {
        //game state: 1 menu, 2 level, 3 editor
        public static int GameState = 1, Level, MaxLevel = 10, LastCompleted, Cash, Money, SelectedBase = 1, CanClick;
        //this frame's time, the shot pause of the towers, the countdown and the combat time left
        public static TimeSpan TimeUpdate, AntiGlitchTimer, LevelCountDown, CombatTime;
        /// <summary>
        /// While true, the info text covers the whole screen and the next click only closes it.
        /// </summary>
        public static bool ShowingInfoText;
        /// <summary>
        /// Text for that screen, wrapped to 1080 pixels wide when drawn.
        /// </summary>
        public static string InfoTextText;
        public static SpriteFont Font;
        //prices of the building types 1 to 6
        static int[] Prices = { 0, 100, 150, 150, 50, 75, 75 };
        //new game damage and speed of the shop items 1 to 6
        static int[] NewDamages = { 0, 10, 20, 8, 15, 20, 10 }, NewSpeeds = { 0, 5, 7, 4, 7, 12, 5 };
        /// <summary>
        /// Every editor tool click sets this, so the next spawn-tool click lays a new spawn instead
        /// of adding a waypoint to the last one.
        /// </summary>
        static bool NewSpawn;
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        /// <summary>
        /// Input from the last frame, so a press counts only in the frame the button or key goes
        /// down.
        /// </summary>
        MouseState oldMouse;
        KeyboardState oldKeyboard;
        /// <summary>
        /// The song started last. Update compares against it each frame, so MediaPlayer.Play runs
        /// only when the wanted song changes.
        /// </summary>
        Song playing;

        public Main()
        {
            graphics = new GraphicsDeviceManager(this);
            // Window of 1280 by 720. The map uses the rows above y 576 as 48-pixel cells, and the
            // toolbar is drawn at y 610.
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            Content.RootDirectory = "Content";
        }

        protected override void Initialize()
        {
            // Both folders are made before LoadGame so the save and custom-level files have a
            // place. CreateDirectory does nothing when a folder already exists.
            Directory.CreateDirectory("Save");
            Directory.CreateDirectory("CustomLevels");
            LevelManager.LoadGame();
            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            //every media field is read from the file of its name
            foreach (var field in typeof(Media).GetFields())
            {
                // Each public field of Media is matched by its type. Fields of any other type,
                // such as the lists, match none of the checks and are left untouched.
                string path = Path.Combine(Content.RootDirectory, field.Name);
                if (field.FieldType == typeof(Texture2D))
                {
                    // Textures and sounds are read from the raw files rather than through the
                    // content pipeline. The stream is closed once the object is built.
                    using (Stream s = TitleContainer.OpenStream(path + ".png")) { field.SetValue(null, Texture2D.FromStream(GraphicsDevice, s)); }
                }
                if (field.FieldType == typeof(SoundEffect))
                {
                    using (Stream s = TitleContainer.OpenStream(path + ".wav")) { field.SetValue(null, SoundEffect.FromStream(s)); }
                }
                if (field.FieldType == typeof(Song))
                {
                    // Songs are made from a relative .ogg path under the content folder.
                    field.SetValue(null, Song.FromUri(field.Name, new Uri(path + ".ogg", UriKind.Relative)));
                }
            }
            // Only the font goes through the content pipeline.
            Font = Content.Load<SpriteFont>("Font");
        }

        protected override void Update(GameTime gameTime)
        {
            // Kept in a static field so that UpdateLevel can count its timers down by the length
            // of this frame.
            TimeUpdate = gameTime.ElapsedGameTime;
            //counted down and held at zero
            AntiGlitchTimer = AntiGlitchTimer > TimeUpdate ? AntiGlitchTimer - TimeUpdate : TimeSpan.Zero;
            // Frames since the last click. Click resets it to 0, so a new press is taken only
            // after more than 10 frames: 11 frames, or about 0.18 s at 60 frames a second.
            CanClick++;
            MouseState mouse = Mouse.GetState();
            KeyboardState keyboard = Keyboard.GetState();
            if (GUI.BoxType == 2)
            {
                // While an input box is open, keys go to InputBox.
                InputBox.PressedKey();
            }
            // Escape is ignored while any dialog is open.
            if (keyboard.IsKeyDown(Keys.Escape) && oldKeyboard.IsKeyUp(Keys.Escape) && GUI.BoxType == 0)
            {
                Escape();
            }
            // Only the press edge counts: the button must be down now and up in the last frame.
            if (mouse.LeftButton == ButtonState.Pressed && oldMouse.LeftButton == ButtonState.Released && CanClick > 10)
            {
                Click(new Point(mouse.X, mouse.Y));
            }
            if (GameState == 2)
            {
                // Nothing advances on the menu or editor screens.
                UpdateLevel();
            }
            //peace music outside combat, fight music in combat
            Song song = GameState == 2 && LevelManager.InCombat ? Media.FightMusic : Media.PeaceMusic;
            if (song != playing)
            {
                playing = song;
                // Repeat is set each time a new song starts, so both songs loop.
                MediaPlayer.IsRepeating = true;
                MediaPlayer.Play(song);
            }
            // Stored last so the next frame can detect edges.
            oldMouse = mouse;
            oldKeyboard = keyboard;
            base.Update(gameTime);
        }

        /// <summary>
        /// one frame of a level: countdown, combat time, spawns, enemies, buildings, shots and the result
        /// </summary>
        public static void UpdateLevel()
        {
            // An open dialog or result pauses the whole level: no timer, spawn, enemy or shot
            // moves.
            if (GUI.BoxType != 0 || GUI.ShowingResult)
            {
                return;
            }
            if (LevelCountDown > TimeSpan.Zero)
            {
                LevelCountDown -= TimeUpdate;
                // The countdown is clamped to exactly zero because the result check below tests
                // LevelCountDown == TimeSpan.Zero. For example, 0.01 s minus a 1/60 s frame gives
                // about -0.0067 s, which is set to zero and starts combat.
                if (LevelCountDown <= TimeSpan.Zero)
                {
                    LevelCountDown = TimeSpan.Zero;
                    LevelManager.InCombat = true;
                    // Combat lasts LevelLength from this moment, and SetSpawnTimer is called once
                    // per combat start.
                    CombatTime = LevelManager.LevelLength;
                    LevelManager.SetSpawnTimer();
                }
            }
            else if (LevelManager.InCombat)
            {
                // Runs only in frames after the countdown ended, never in the frame that started
                // combat.
                CombatTime -= TimeUpdate;
                if (CombatTime <= TimeSpan.Zero) { LevelManager.InCombat = false; }
            }
            // Spawns, enemies, building timers and shots update in every unpaused frame, also
            // during the countdown and after combat time ends, so enemies already out keep
            // walking.
            LevelManager.UpdateSpawnTimer();
            foreach (Enemy E in Media.EnemyList) { E.Update(); }
            foreach (Building B in Media.BuildingList) { B.UpdateTimer(); }
            foreach (Shoot S in Media.ShootList) { S.UpdateDest(); }
            LevelManager.MoveEnemy();
            // Enemies still on the map after combat time has run out hold back the result until
            // the last one is gone.
            if (LevelCountDown == TimeSpan.Zero && !LevelManager.InCombat && Media.EnemyList.Count == 0 && !GUI.ShowingResult)
            {
                GUI.ShowLevelResult();
            }
        }

        static void Escape()
        {
            // Each Escape closes one layer: first the shop, then the level selection. Otherwise it
            // returns to the menu and ends combat, which also switches the music back.
            if (Upgrade.ShowingShop) { Upgrade.ShowingShop = false; }
            else if (GUI.SelectingLevel) { GUI.SelectingLevel = false; }
            else
            {
                GameState = 1;
                LevelManager.InCombat = false;
            }
        }

        /// <summary>
        /// a click goes to the info text, the bloob, the open dialog or the screen, in this order
        /// </summary>
        public void Click(Point p)
        {
            // Every click resets the counter, even one that only closes something.
            CanClick = 0;
            // Each of the first layers takes the whole click, so the click never also reaches what
            // lies under it.
            if (ShowingInfoText)
            {
                ShowingInfoText = false;
                return;
            }
            if (GUI.ShowInfoBloob && GUI.CloseInfoBloob.Contains(p))
            {
                GUI.ShowInfoBloob = false;
                return;
            }
            // Box types are 1 small info, 2 input, 3 question and 4 big info. An open box is
            // modal: a click anywhere off its button is dropped.
            switch (GUI.BoxType)
            {
                case 1:
                    if (GUI.SmallInfoBoxRect.Contains(p)) { GUI.BoxType = 0; }
                    return;
                case 2:
                    if (GUI.InputBoxRect.Contains(p)) { GUI.InputBoxAccepted(); }
                    return;
                case 3:
                    if (GUI.SmallQuestionYesRect.Contains(p)) { GUI.QuestionBoxAccepted(); }
                    else if (GUI.SmallQuestionNoRect.Contains(p)) { GUI.QuestionBoxDeclined(); }
                    return;
                case 4:
                    if (GUI.BigInfoBoxRect.Contains(p))
                    {
                        GUI.BoxType = 0;
                        //a closed result asks for the next level or the same one again
                        if (GUI.ShowingResult)
                        {
                            // The next level is offered only when at least one star was earned and
                            // a higher level exists. A failed level with 0 stars, or level 10 with
                            // MaxLevel 10, offers a retry (question 34) instead of question 30.
                            bool next = LevelManager.Stars > 0 && Level < MaxLevel;
                            GUI.ShowQuestionBox(next ? 30 : 34, "Level", next ? "Pokračovať ďalším levelom?" : "Skúsiť level znova?", "Áno", "Nie");
                        }
                    }
                    return;
            }
            if (GameState == 1) { ClickMenu(p); }
            else if (GameState == 2) { ClickLevel(p); }
            else if (GameState == 3) { ClickEditor(p); }
        }

        void ClickMenu(Point p)
        {
            // The shop and the level selection lie over the menu, so while one is open the menu
            // buttons beneath are not tested.
            if (Upgrade.ShowingShop) { ClickShop(p); }
            else if (GUI.SelectingLevel) { ClickLevelSelection(p); }
            else if (GUI.NewGameRect.Contains(p))
            {
                GUI.ShowQuestionBox(1, "Nová hra", "Začať novú hru? Postup a vylepšenia sa vynulujú.", "Áno", "Nie");
            }
            else if (GUI.LoadGameRect.Contains(p))
            {
                // The save is reloaded before the levels are shown, so the open levels come from
                // the saved game.
                LevelManager.LoadGame();
                GUI.SelectingLevel = true;
            }
            else if (GUI.EditorRect.Contains(p))
            {
                //the editor starts on an empty map
                GameState = 3;
                // BuildType 0 means no tool until one is clicked. Enemies, shots and spawns are
                // cleared too, so nothing from a played level keeps running.
                GUI.BuildType = 0;
                Media.BlockList.Clear();
                Media.BaseList.Clear();
                Media.BuildingList.Clear();
                Media.EnemyList.Clear();
                Media.ShootList.Clear();
                LevelManager.SpawnList.Clear();
            }
            else if (GUI.ShopRect.Contains(p)) { Upgrade.ShowingShop = true; }
            else if (GUI.ExitRect.Contains(p)) { Exit(); }
            else if (GUI.InfoRect.Contains(p))
            {
                GUI.ShowInfo("Bráň svoje základne pred nepriateľmi, ktorí prichádzajú po ceste. Vyber vežu alebo pascu v lište dole a klikni na mapu: veže sa stavajú na trávu, pasce na cestu. Za zabitých nepriateľov dostaneš peniaze a za hviezdy na konci levelu cash na vylepšenia v obchode.");
            }
            else if (GUI.EmailRect.Contains(p)) { GUI.ShowQuestionBox(35, "E-mail", "Napísať autorovi e-mail?", "Áno", "Nie"); }
            else if (GUI.FacebookRect.Contains(p)) { GUI.ShowQuestionBox(36, "Facebook", "Otvoriť stránku hry na Facebooku?", "Áno", "Nie"); }
        }

        static void ClickLevelSelection(Point p)
        {
            // A click outside the panel closes it, but the checks below still run for the same
            // point.
            if (!GUI.LevelSelectRect.Contains(p)) { GUI.SelectingLevel = false; }
            if (GUI.LoadFromFileRect.Contains(p)) { GUI.ShowInput(5, 3, "Načítať level", "Názov:", "Načítať"); }
            for (int i = 1; i <= MaxLevel; i++)
            {
                if (LevelBoxRect(i).Contains(p))
                {
                    // Levels 1 to LastCompleted are open, and any higher box only reports that it
                    // is locked.
                    if (i <= LastCompleted)
                    {
                        LevelManager.LoadLevel(i);
                        GUI.SelectingLevel = false;
                    }
                    else { GUI.ShowInfoBox(1, "Level", "Level je zamknutý."); }
                }
            }
        }

        //the level boxes stand in two rows of five
        static Rectangle LevelBoxRect(int level)
        {
            // For level 7, (7 - 1) % 5 = 1 gives x = 402 + 105 = 507, and (7 - 1) / 5 = 1 gives y
            // = 211 + 110 = 321. Boxes are 90 pixels square, 15 apart across and 20 apart down.
            return new Rectangle(402 + (level - 1) % 5 * 105, 211 + (level - 1) / 5 * 110, 90, 90);
        }

        static void ClickShop(Point p)
        {
            // Item numbers follow this order, 1 to 11: six buildings, the medkit, the coffee and
            // three bases.
            Rectangle[] items = { Upgrade.BasicTowerRect, Upgrade.FireTowerRect, Upgrade.IceTowerRect, Upgrade.BasicSpikeRect, Upgrade.FireSpikeRect, Upgrade.IceSpikeRect, Upgrade.MedKitRect, Upgrade.CoffeeRect, Upgrade.JustinRect, Upgrade.EdwardRect, Upgrade.PonyRect };
            for (int i = 0; i < items.Length; i++)
            {
                // A click off every item keeps the current selection, so the upgrade and buy
                // buttons below act on it.
                if (items[i].Contains(p)) { Upgrade.SelectedItem = i + 1; }
            }
            int item = Upgrade.SelectedItem;
            if (item >= 1 && item <= 6)
            {
                //the 100$ step first, the 150$ step once the value has moved
                if (Upgrade.UpgradeDamage.Contains(p))
                {
                    // The step comes from comparing the current value with the new-game value. A
                    // basic tower still at damage 10 asks question 2 for 100$; once above 10 it
                    // asks question 5 for 150$.
                    bool raised = Damages()[item] > NewDamages[item];
                    GUI.ShowQuestionBox(raised ? new[] { 5, 7, 9, 11, 13, 15 }[item - 1] : new[] { 2, 6, 8, 10, 12, 14 }[item - 1], "Vylepšenie", "Zvýšiť poškodenie za " + (raised ? 150 : 100) + "$?", "Áno", "Nie");
                }
                if (Upgrade.UpgradeSpeed.Contains(p))
                {
                    // The 150$ step is offered once the value has dropped below the new-game
                    // value. For the basic tower that is question 17 instead of 16.
                    bool lowered = Speeds()[item] < NewSpeeds[item];
                    GUI.ShowQuestionBox(lowered ? 15 + 2 * item : 14 + 2 * item, "Vylepšenie", "Zrýchliť streľbu za " + (lowered ? 150 : 100) + "$?", "Áno", "Nie");
                }
            }
            // Items 7 to 11 map to indices 0 to 4 in the arrays below.
            if (item >= 7 && Upgrade.BuyRect.Contains(p))
            {
                //a base already bought is chosen instead
                bool[] owned = { false, false, Upgrade.JustinBase, Upgrade.EdwardBase, Upgrade.PonyBase };
                // The medkit and coffee are never marked owned here, so they are always offered
                // for purchase. An owned base (items 9 to 11) becomes SelectedBase 2 to 4 with no
                // question.
                if (owned[item - 7]) { SelectedBase = item - 7; }
                else { GUI.ShowQuestionBox(new[] { 3, 4, 31, 32, 33 }[item - 7], "Obchod", "Kúpiť za " + new[] { 100, 150, 300, 500, 1000 }[item - 7] + "$?", "Áno", "Nie"); }
            }
        }

        static int[] Damages()
        {
            // Index 0 is a filler so building types 1 to 6 index directly. The array is rebuilt
            // from the current Upgrade values on each call.
            return new[] { 0, Upgrade.BasicTowerDamage, Upgrade.FireTowerDamage, Upgrade.IceTowerDamage, Upgrade.BasicSpikeDamage, Upgrade.FireSpikeDamage, Upgrade.IceSpikeDamage };
        }

        static int[] Speeds()
        {
            // Built fresh on each call, so while the speed-up perk is active it returns the halved
            // values.
            return new[] { 0, Upgrade.BasicTowerSpeed, Upgrade.FireTowerSpeed, Upgrade.IceTowerSpeed, Upgrade.BasicSpikeSpeed, Upgrade.FireSpikeSpeed, Upgrade.IceSpikeSpeed };
        }

        static Rectangle[] BuildItems()
        {
            // Slots 1 to 3 hold towers and slots 4 to 6 traps. ClickLevel and DrawLevel index this
            // array by type minus 1.
            return new[] { GUI.Item1, GUI.Item2, GUI.Item3, GUI.Item4, GUI.Item5, GUI.Item6 };
        }

        static void ClickLevel(Point p)
        {
            if (GUI.TowersRect.Contains(p))
            {
                // Clicking the button of the open menu closes it, and clicking the other button
                // switches menus.
                GUI.BuildType = GUI.BuildType == 1 ? 0 : 1;
                return;
            }
            if (GUI.TrapsRect.Contains(p))
            {
                GUI.BuildType = GUI.BuildType == 2 ? 0 : 2;
                return;
            }
            Rectangle[] items = BuildItems();
            for (int type = 1; type <= 6; type++)
            {
                //towers in the first menu, traps in the second
                if (GUI.BuildType == (type < 4 ? 1 : 2) && items[type - 1].Contains(p))
                {
                    // Types 2 and 5 are fire, types 3 and 6 are ice, and types 1 and 4 are basic.
                    bool fire = type % 3 == 2, ice = type % 3 == 0;
                    // A locked type leaves SelectedItem as it was.
                    if ((fire && !LevelManager.FireAvalible) || (ice && !LevelManager.IceAvalible)) { GUI.ShowInfoBox(1, "Stavba", "Zatiaľ nedostupné."); }
                    else { GUI.SelectedItem = type; }
                    return;
                }
            }
            if (GUI.ItemRect.Contains(p))
            {
                UseItem();
                return;
            }
            // A perk on the map can be taken only while no other perk runs. Its 48-pixel square at
            // PerkPos is the hit area, and taking it removes it from the map.
            if (LevelManager.SpawnedPerkType > 0 && LevelManager.PickedPerkType == 0 && new Rectangle((int)LevelManager.PerkPos.X, (int)LevelManager.PerkPos.Y, 48, 48).Contains(p))
            {
                PickPerk(LevelManager.SpawnedPerkType);
                LevelManager.SpawnedPerkType = 0;
                return;
            }
            // The map lies above y 576. A click there maps to a cell by integer division, so (485,
            // 293) becomes cell (10, 6). SelectedItem stays set, so later clicks keep building the
            // same type.
            if (p.Y < 576 && GUI.SelectedItem > 0)
            {
                Build(p.X / 48, p.Y / 48);
            }
        }

        static void Build(int x, int y)
        {
            // Cells become pixels for the lookups: cell (10, 6) is (480, 288).
            Vector2 pos = new Vector2(x, y) * 48;
            int type = GUI.SelectedItem;
            //towers stand on grass and traps on road, never on another building
            Block block = type < 4 ? LevelManager.FindGrassBlockByPos(pos) : LevelManager.FindRoadBlockByPos(pos);
            // The place checks come before the money check, so a refused place costs nothing.
            if (block == null || LevelManager.FindBuildingByPos(pos) != null) { GUI.ShowInfoBox(1, "Stavba", "Sem sa nedá stavať."); }
            else if (Money < Prices[type]) { GUI.ShowInfoBox(1, "Stavba", "Nemáš dosť peňazí."); }
            else
            {
                // This is the level's Money, not the saved Cash. With 300, a basic tower leaves
                // 200.
                Money -= Prices[type];
                // The shot speed in effect at build time is passed, so a building placed during
                // the speed-up perk gets the halved value. The third argument is 150 for towers
                // and 48 for traps.
                Media.BuildingList.Add(new Building(new Vector2(x, y), type, type < 4 ? 150 : 48, Speeds()[type]));
            }
        }

        //the medkit heals every base, the coffee picks the speed up perk
        static void UseItem()
        {
            // The medkit goes first when both items are held, so the coffee needs a second click.
            if (Upgrade.Medkit)
            {
                foreach (Base B in Media.BaseList) { B.Health = LevelManager.BaseHealth; }
                Upgrade.Medkit = false;
                // Each use is saved at once, so a used item stays used.
                LevelManager.SaveGame();
            }
            else if (Upgrade.Coffee && LevelManager.PickedPerkType == 0)
            {
                // Saved before PickPerk halves the speeds, so the file keeps the normal speeds
                // rather than the halved ones.
                Upgrade.Coffee = false;
                LevelManager.SaveGame();
                PickPerk(2);
            }
        }

        //a perk lasts 10 seconds, UpdateSpawnTimer ends it
        static void PickPerk(int type)
        {
            // The perk type is set and the 10 seconds restart. ClickLevel and UseItem call this
            // only when no perk runs.
            LevelManager.PickedPerkType = type;
            LevelManager.PerkTimer = new TimeSpan(0, 0, 10);
            switch (type)
            {
                case 1:
                    LevelManager.Speed /= 2;
                    break;
                case 2:
                    // The shot speeds halve with integer division, so 7 becomes 3.
                    Upgrade.BasicTowerSpeed /= 2;
                    Upgrade.FireTowerSpeed /= 2;
                    Upgrade.IceTowerSpeed /= 2;
                    Upgrade.BasicSpikeSpeed /= 2;
                    Upgrade.FireSpikeSpeed /= 2;
                    Upgrade.IceSpikeSpeed /= 2;
                    break;
                case 3:
                    // The money is paid at once, while the perk timer still runs its 10 seconds.
                    Money += 100;
                    break;
                case 4:
                    LevelManager.DoublePoints = true;
                    break;
            }
        }

        static void ClickEditor(Point p)
        {
            // Tool index 0 to 3 becomes BuildType 1 road, 2 grass, 3 base or 4 spawn.
            Rectangle[] tools = { GUI.EditorRoad, GUI.EditorGrass, GUI.EditorBase, GUI.EditorSpawn };
            for (int i = 0; i < tools.Length; i++)
            {
                if (tools[i].Contains(p))
                {
                    GUI.BuildType = i + 1;
                    NewSpawn = true;
                    return;
                }
            }
            if (GUI.EditorSave.Contains(p))
            {
                // Saving starts a chain of inputs with input 1, the enemy speed, shown together
                // with a help bloob.
                GUI.ShowBloob("Rýchlosť", "Vložte rýchlosť nepriateľov.");
                GUI.ShowInput(1, 2, "Rýchlosť:", "", "Ďalej");
                return;
            }
            // Clicks on the toolbar area below the map do nothing more.
            if (p.Y >= 576)
            {
                return;
            }
            int x = p.X / 48, y = p.Y / 48;
            switch (GUI.BuildType)
            {
                case 1:
                case 2:
                    //road or grass replaces the block there
                    Media.BlockList.RemoveAll(B => B.X == x * 48 && B.Y == y * 48);
                    Media.BlockList.Add(new Block(x, y, GUI.BuildType));
                    break;
                case 3:
                    Media.BaseList.Add(new Base(new Vector2(x, y)));
                    break;
                case 4:
                    //the first click lays the spawn, the next ones its waypoints
                    if (NewSpawn)
                    {
                        LevelManager.SpawnList.Add(new Spawn(new Vector2(x, y) * 48));
                        NewSpawn = false;
                    }
                    else
                    {
                        // The waypoint goes to the most recent spawn. A tool click always comes
                        // before this, so the list holds at least one spawn; RoadCount counts the
                        // waypoints.
                        Spawn spawn = LevelManager.SpawnList[LevelManager.SpawnList.Count - 1];
                        spawn.Destination.Add(new Vector2(x, y) * 48);
                        spawn.RoadCount++;
                    }
                    break;
            }
        }

        protected override void Draw(GameTime gameTime)
        {
            // Layers are drawn in order: the screen, the info text over it, the dialogs, and the
            // cursor last so it stays on top.
            GraphicsDevice.Clear(Color.Black);
            spriteBatch.Begin();
            if (GameState == 1) { DrawMenu(); }
            if (GameState == 2) { DrawLevel(); }
            if (GameState == 3)
            {
                // The editor uses the same Media.Draw as a level, on its own background and
                // toolbar.
                spriteBatch.Draw(Media.Background2, Vector2.Zero, Color.White);
                Media.Draw(spriteBatch);
                spriteBatch.Draw(Media.EditorGUI, new Vector2(0, 610), Color.White);
            }
            if (ShowingInfoText)
            {
                // The info text hides the screen under the plain background.
                spriteBatch.Draw(Media.Background, Vector2.Zero, Color.White);
                Text(GUI.parseText(Font, 1080, InfoTextText), 100, 100);
            }
            DrawDialogs();
            MouseState mouse = Mouse.GetState();
            spriteBatch.Draw(Media.Cursor, new Vector2(mouse.X, mouse.Y), Color.White);
            spriteBatch.End();
            base.Draw(gameTime);
        }

        void Text(string text, int x, int y)
        {
            spriteBatch.DrawString(Font, text, new Vector2(x, y), Color.Black);
        }

        static Texture2D[] Icons()
        {
            // Same 1 to 11 item order as the shop, read with index item - 1.
            return new[] { Media.BasicTowerIcon, Media.FireTowerIcon, Media.IceTowerIcon, Media.BasicSpikeIcon, Media.FireSpikeIcon, Media.IceSpikeIcon, Media.MedKit, Media.Coffee, Media.JustinBaseIcon, Media.EdwardBaseIcon, Media.PonyBaseIcon };
        }

        void DrawMenu()
        {
            spriteBatch.Draw(Media.Menu, Vector2.Zero, Color.White);
            Text("Cash: " + Cash + "$", 20, 20);
            if (GUI.SelectingLevel)
            {
                spriteBatch.Draw(Media.LevelSelection, GUI.LevelSelectRect, Color.White);
                for (int i = 1; i <= MaxLevel; i++)
                {
                    spriteBatch.Draw(Media.LevelBox, LevelBoxRect(i), Color.White);
                    // Levels below LastCompleted carry the cleared mark. LastCompleted itself is
                    // open but not marked.
                    if (i < LastCompleted) { spriteBatch.Draw(Media.LevelCleared, LevelBoxRect(i), Color.White); }
                    Text(i.ToString(), LevelBoxRect(i).X + 35, LevelBoxRect(i).Y + 30);
                }
            }
            if (Upgrade.ShowingShop)
            {
                // The shop picture covers the menu, so the cash line is drawn again on top of it.
                spriteBatch.Draw(Media.ShopGUI, Vector2.Zero, Color.White);
                Text("Cash: " + Cash + "$", 20, 20);
                int item = Upgrade.SelectedItem;
                // Items 1 to 6 show their current damage and speed, and items 7 to 11 show the buy
                // panel.
                if (item >= 1 && item <= 6)
                {
                    spriteBatch.Draw(Media.ShopUpgrade, new Vector2(850, 135), Color.White);
                    Text("Poškodenie: " + Damages()[item], 860, 265);
                    Text("Rýchlosť: " + Speeds()[item], 860, 302);
                }
                if (item >= 7) { spriteBatch.Draw(Media.ShopBuy, new Vector2(850, 135), Color.White); }
                if (item > 0) { spriteBatch.Draw(Icons()[item - 1], new Vector2(860, 145), Color.White); }
            }
        }

        void DrawLevel()
        {
            spriteBatch.Draw(Media.GameBackground, Vector2.Zero, Color.White);
            Media.Draw(spriteBatch);
            foreach (Shoot S in Media.ShootList)
            {
                // Shot type 2 uses the fire texture, type 3 ice and any other type basic. Each is
                // drawn with the shot's rotation around its top-left corner.
                spriteBatch.Draw(S.Type == 2 ? Media.FireBullet : S.Type == 3 ? Media.IceBullet : Media.BasicBullet, S.Pos, null, Color.White, S.Rotation, Vector2.Zero, 1, SpriteEffects.None, 0);
            }
            // Index 0 is unused so SpawnedPerkType 1 to 4 indexes directly.
            Texture2D[] perks = { null, Media.SlowDownPerk, Media.SpeedUpPerk, Media.MoneyPerk, Media.DoublePointsPerk };
            if (LevelManager.SpawnedPerkType > 0)
            {
                spriteBatch.Draw(perks[LevelManager.SpawnedPerkType], new Rectangle((int)LevelManager.PerkPos.X, (int)LevelManager.PerkPos.Y, 48, 48), Color.White);
            }
            MouseState mouse = Mouse.GetState();
            if (mouse.Y < 576)
            {
                // The highlight snaps to the cell under the mouse: x 500 becomes 500 / 48 * 48 =
                // 480.
                spriteBatch.Draw(Media.SelectionBox, new Vector2(mouse.X / 48 * 48, mouse.Y / 48 * 48), Color.White);
            }
            spriteBatch.Draw(Media.GameGUI, new Vector2(0, 610), Color.White);
            if (GUI.BuildType == 1 || GUI.BuildType == 2)
            {
                spriteBatch.Draw(Media.BuildGUI, GUI.BuildType == 1 ? GUI.TowersMenuRect : GUI.TrapsMenuRect, Color.White);
                Texture2D[] icons = Icons();
                Rectangle[] items = BuildItems();
                // BuildType 1 draws icons 0 to 2, and BuildType 2 draws icons 3 to 5.
                for (int i = GUI.BuildType * 3 - 3; i < GUI.BuildType * 3; i++)
                {
                    spriteBatch.Draw(icons[i], items[i], Color.White);
                }
            }
            // The slot shows the medkit while it is held and the coffee otherwise, the same order
            // in which UseItem spends them.
            if (Upgrade.Medkit) { spriteBatch.Draw(Media.MedKit, GUI.ItemRect, Color.White); }
            else if (Upgrade.Coffee) { spriteBatch.Draw(Media.Coffee, GUI.ItemRect, Color.White); }
            int health = 0;
            // The health shown is the sum over all bases.
            foreach (Base B in Media.BaseList) { health += B.Health; }
            // Before combat the countdown is shown, then the combat time left, cut to whole
            // seconds.
            TimeSpan left = LevelCountDown > TimeSpan.Zero ? LevelCountDown : CombatTime;
            Text("Level: " + Level + "   Peniaze: " + Money + "   Zdravie: " + health + "   Čas: " + (int)left.TotalSeconds, 230, 650);
        }

        void DrawDialogs()
        {
            // The box types match those in Click, and the button rectangles from GUI place the
            // button texts, so drawing and hit testing agree.
            switch (GUI.BoxType)
            {
                case 1:
                    spriteBatch.Draw(Media.SmallInfoBoxTexture, new Vector2(430, 260), Color.White);
                    Text(GUI.InfoBoxHead, 450, 275);
                    Text(GUI.parseText(Font, 380, GUI.InfoBoxText), 450, 320);
                    break;
                case 2:
                    spriteBatch.Draw(Media.InputBoxTexture, new Vector2(430, 250), Color.White);
                    Text(GUI.InputHead, 450, 265);
                    Text(GUI.InputText + " " + GUI.PreInputText, 450, 330);
                    Text(GUI.InputAccept, GUI.InputBoxRect.X + 10, GUI.InputBoxRect.Y + 12);
                    break;
                case 3:
                    spriteBatch.Draw(Media.SmallQuestionBox, new Vector2(430, 250), Color.White);
                    Text(GUI.QuestionBoxHead, 450, 265);
                    Text(GUI.parseText(Font, 380, GUI.QuestionBoxText), 450, 310);
                    Text(GUI.QuestionBoxYes, GUI.SmallQuestionYesRect.X + 25, GUI.SmallQuestionYesRect.Y + 12);
                    Text(GUI.QuestionBoxNo, GUI.SmallQuestionNoRect.X + 25, GUI.SmallQuestionNoRect.Y + 12);
                    break;
                case 4:
                    spriteBatch.Draw(Media.BigInfoBoxTexture, new Vector2(365, 160), Color.White);
                    Text(GUI.InfoBoxHead, 385, 175);
                    Text(GUI.parseText(Font, 510, GUI.InfoBoxText), 385, 220);
                    //the stars of a result, earned or not
                    for (int i = 0; i < 3 && GUI.ShowingResult; i++)
                    {
                        // Earned stars use one texture and the rest the black one, 60 pixels
                        // apart.
                        spriteBatch.Draw(i < LevelManager.Stars ? Media.Star1 : Media.Star1Black, new Vector2(550 + i * 60, 400), Color.White);
                    }
                    break;
            }
            if (GUI.ShowInfoBloob)
            {
                // The rectangle that Click tests is assigned here, so the whole bloob as drawn is
                // its close area.
                GUI.CloseInfoBloob = new Rectangle(900, 250, 300, 200);
                spriteBatch.Draw(Media.InfoBloobTexture, GUI.CloseInfoBloob, Color.White);
                Text(GUI.InfoBloobHead, 915, 265);
                Text(GUI.parseText(Font, 270, GUI.InfoBloobText), 915, 300);
            }
        }
    }
}
