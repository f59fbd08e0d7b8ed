/*
 * Holds static screen state for menus and dialogs: fixed click rectangles, the texts of the open
 * input, info or question box, and the actions run when a box is answered. ShowInput, ShowInfoBox
 * and ShowQuestionBox store their texts and set BoxType, while InputBoxAccepted,
 * QuestionBoxAccepted and QuestionBoxDeclined switch on the stored box ID. Input prompts chain
 * through IDs 1 to 4 to collect level-editor settings and save a custom level, and ID 5 loads one.
 * Most question IDs spend Main.Cash on Upgrade values, and every question answer ends with
 * LevelManager.SaveGame. ShowLevelResult turns the remaining base health into stars and a cash
 * bonus, then empties the level lists.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace NotebookBreakOut
{
    class GUI
    {

        /// <summary>
        /// Fixed pixel rectangles for buttons, editor tools and the tower and trap menus. Item1 to
        /// Item3 sit inside TowersMenuRect and Item4 to Item6 inside TrapsMenuRect, each column
        /// numbered from the bottom up, with Item1 and Item4 lowest.
        /// </summary>
        public static Rectangle NewGameRect = new Rectangle(449, 252, 384, 81), LoadGameRect = new Rectangle(447, 348, 384, 81), EditorRect = new Rectangle(450, 446, 384, 81), ShopRect = new Rectangle(87, 268, 256, 256), ExitRect = new Rectangle(452, 542, 384, 81), InfoRect = new Rectangle(898, 613, 103, 89), 
            EmailRect = new Rectangle(1023, 613, 103, 81), FacebookRect = new Rectangle(1144, 612, 103, 81), EditorRoad = new Rectangle(6, 620, 95, 90), EditorGrass = new Rectangle(116, 620, 95, 90),
            EditorBase = new Rectangle(218, 620, 95, 90), EditorSpawn = new Rectangle(330, 620, 95, 90), EditorSave = new Rectangle(1108, 620, 117, 91), TowersRect = new Rectangle(8, 621, 90, 90), TrapsRect = new Rectangle(114, 621, 90, 90), TowersMenuRect = new Rectangle(3, 307, 106, 301),
            TrapsMenuRect = new Rectangle(108, 307, 106, 301), Item3 = new Rectangle(10, 318, 90, 90), Item2 = new Rectangle(10, 414, 90, 90), Item1 = new Rectangle(10, 511, 90, 90), Item6 = new Rectangle(117, 318, 90, 90), Item5 = new Rectangle(117, 414, 90, 90), Item4 = new Rectangle(117, 511, 90, 90),
            ItemRect = new Rectangle(783, 621, 90, 90), LoadFromFileRect = new Rectangle(467, 496, 384, 43), InputBoxRect = new Rectangle(580, 412, 100, 50);

        /// <summary>
        /// Only PreInputText starts as an empty string; the other three stay null until ShowInput
        /// sets them. PreInputText is the text InputBoxAccepted checks and parses, and it is reset
        /// after each accepted input.
        /// </summary>
        public static String  InputHead, InputText, InputAccept, PreInputText = "";
        /// <summary>
        /// BoxType tells which box is open: 1 and 4 are info boxes (ShowInfoBox types 1 and 2), 2
        /// is input and 3 is question, and each accept or decline handler sets it back to 0.
        /// InputTextType 2 requires a whole number before accepting; any other value only needs
        /// non-empty text.
        /// </summary>
        public static int BoxType = 0, InputBoxID, InputTextType;
        public static Boolean ShowInputBox;
        public static String InfoBoxText, InfoBoxHead;
        public static Rectangle BigInfoBoxRect = new Rectangle(562,476,117,34),SmallInfoBoxRect = new Rectangle(581,414,117,34);
        public static Boolean ShowingInfoBox = false;
        public static int QuestionBoxID;
        public static String QuestionBoxHead;
        public static String QuestionBoxText;
        public static String QuestionBoxYes,QuestionBoxNo;
        public static Rectangle SmallQuestionYesRect = new Rectangle(500, 423, 100, 50), SmallQuestionNoRect = new Rectangle(650, 423, 100, 50);
        public static String InfoBloobHead, InfoBloobText;
        public static Rectangle CloseInfoBloob;
        public static Boolean ShowInfoBloob = false;
        public static int SelectedItem;

        /// <summary>
        /// Writes into Main's info-text fields and leaves BoxType alone, so it does not replace an
        /// open box's state.
        /// </summary>
        public static void ShowInfo(String Text)
        {
            Main.InfoTextText = Text;
            Main.ShowingInfoText = true;
        }

        /// <summary>
        /// Sets BoxType 2, replacing any other box, and stores id for InputBoxAccepted.
        /// PreInputText is not reset here; InputBoxAccepted clears it after its switch, so a prompt
        /// opened from inside that switch still starts empty.
        /// </summary>
        public static void ShowInput(int id,int TextType,String Head, String Text, String Accept)
        {
            InputHead = Head;
            InputText = Text;
            InputAccept = Accept;
            InputTextType = TextType;
            InputBoxID = id;
            BoxType = 2;
            ShowInputBox = true;
        }
        public static int BuildType = 0;

        /// <summary>
        /// Cleared by the load prompt (input ID 5) whether or not the file exists.
        /// </summary>
        public static Boolean SelectingLevel = false;
        public static Rectangle LevelSelectRect = new Rectangle(385,151,549,411);

        /// <summary>
        /// Runs the step for InputBoxID once the text passes the check below. The box is closed
        /// before the switch, so cases that call ShowInput reopen it with the next ID. IDs 1 to 3
        /// each parse one editor setting into LevelManager and open the next prompt, 4 saves the
        /// level and 5 loads one. IDs with no case only close the box.
        /// </summary>
        public static void InputBoxAccepted()
        {
            // With empty input, or a number prompt whose text is no whole number, the box stays
            // open and no step runs.
            if (PreInputText == "" || (InputTextType == 2 && !int.TryParse(PreInputText, out _)))
            {
                return;
            }
            Main.CanClick = 0;
            BoxType = 0;
            ShowInputBox = false;
            switch (InputBoxID)
            {
                case 1:
                    // If the text is not a valid float, TryParse stores 0 into LevelManager.Speed.
                    float.TryParse(PreInputText, out LevelManager.Speed);
                    ShowBloob("Dĺžka levelu","Vložte dĺžku levelu v minútach.");
                    ShowInput(2,2,"Dĺžka:", "", "Ďalej");
                    break;
                case 2:
                    // Prompt 2 is opened as a number prompt, so the whole-number check has already
                    // passed. Example: text "3" stores 3 in EditorLength and opens prompt 3, also
                    // a number prompt.
                    int.TryParse(PreInputText, out LevelManager.EditorLength);
                    ShowBloob("Obtiažnosť", "Vložte obtiažnosť levelu (spawn).");
                    ShowInput(3,2,"Obtiažnosť", "Obtiažnosť:", "Ďalej");
                    break;
                case 3:
                    int.TryParse(PreInputText, out LevelManager.Difficulty);
                    ShowBloob("Názov levelu", "Vložte názov pod ktorým sa level uloží do zložky s hrou.");
                    // Prompt 4 is a text prompt, so any non-empty name is accepted.
                    ShowInput(4,1, "Názov", "Názov:", "Uložiť");
                    break;
                case 4:
                    // The name goes into the path as typed: "castle" saves to
                    // CustomLevels/castle.txt.
                    LevelManager.SaveToFile("CustomLevels/" + PreInputText + ".txt");
                    break;
                case 5:
                    // Example: text "map" checks CustomLevels/map.txt. If it exists, the level
                    // loads with combat off, no perk picked or spawned, a 5-second perk timer and
                    // a 15-second level countdown.
                    if (System.IO.File.Exists("CustomLevels/" + PreInputText + ".txt"))
                    {
                        LevelManager.LoadFromFile("CustomLevels/" + PreInputText + ".txt");
                        LevelManager.InCombat = false;
                        LevelManager.PickedPerkType = 0;
                        LevelManager.SpawnedPerkType = 0;
                        LevelManager.SpawnPerkTimer = new TimeSpan(0, 0, 5);
                        Main.LevelCountDown = new TimeSpan(0, 0, 15);
                        SelectingLevel = false;
                    }
                    else
                    {
                        // A missing file shows an info box, which sets BoxType to 1 again after
                        // the close above.
                        ShowInfoBox(1, "Level", "Súbor neexistuje!");
                        SelectingLevel = false;
                    }
                    break;
            }
            // Reached on every accepted path, so the next prompt always starts empty.
            PreInputText = "";
        }

        /// <summary>
        /// Runs the action for QuestionBoxID after a yes answer, then saves. Purchases compare
        /// Main.Cash with the price first. With enough cash, the price is taken and the Upgrade
        /// value changed. Otherwise only an info box naming the price opens, setting BoxType to 1
        /// again after the reset above. IDs with no case only close the box and save.
        /// </summary>
        public static void QuestionBoxAccepted()
        {
            Main.CanClick = 0;
            BoxType = 0;
            ShowInputBox = false;
            switch (QuestionBoxID)
            {
                // New game: starts level 1, restores every upgrade to its starting damage and
                // speed and takes back the bought items and bases before saving.
                case 1:
                    Main.GameState = 2;
                    LevelManager.LoadLevel(1);
                    // SaveGame runs after this reset and again at the end of the method.
                    Main.Cash = 0;
                    Upgrade.BasicTowerDamage = 10;
                    Upgrade.BasicTowerSpeed = 5;
                    Upgrade.FireTowerDamage = 20;
                    Upgrade.FireTowerSpeed = 7;
                    Upgrade.IceTowerDamage = 8;
                    Upgrade.IceTowerSpeed = 4;
                    Upgrade.BasicSpikeDamage = 15;
                    Upgrade.BasicSpikeSpeed = 7;
                    Upgrade.FireSpikeDamage = 20;
                    Upgrade.FireSpikeSpeed = 12;
                    Upgrade.IceSpikeDamage = 10;
                    Upgrade.IceSpikeSpeed = 5;
                    Upgrade.Medkit = false;
                    Upgrade.Coffee = false;
                    Upgrade.JustinBase = false;
                    Upgrade.EdwardBase = false;
                    Upgrade.PonyBase = false;
                    Main.SelectedBase = 1;
                    Main.LastCompleted = 1;
                    LevelManager.SaveGame();
                    break;
                // Medkit costs 100 and Coffee (ID 4) costs 150; each buy charges again even when
                // the flag is already true.
                case 3:
                    if (Main.Cash >= 100)
                    {
                        Main.Cash -= 100;
                        Upgrade.Medkit = true;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 100$");
                    }
                    break;
                case 4:
                    if (Main.Cash >= 150)
                    {
                        Main.Cash -= 150;
                        Upgrade.Coffee = true;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 150$");
                    }
                    break;
                // Damage upgrades come in pairs, a 100 buy and a 150 buy per building type, and in
                // every pair the 100 buy adds more. Example: basic tower damage gets +3 for 100
                // (ID 2) and +2 for 150 (ID 5). Repeats are allowed, and each one charges again.
                case 2:
                    if (Main.Cash >= 100)
                    {
                        Main.Cash -= 100;
                        Upgrade.BasicTowerDamage += 3;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 100$");
                    }
                    break;
                case 5:
                    if (Main.Cash >= 150)
                    {
                        Main.Cash -= 150;
                        Upgrade.BasicTowerDamage += 2;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 150$");
                    }
                    break;
                case 6:
                    if (Main.Cash >= 100)
                    {
                        Main.Cash -= 100;
                        Upgrade.FireTowerDamage += 5;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 100$");
                    }
                    break;
                case 7:
                    if (Main.Cash >= 150)
                    {
                        Main.Cash -= 150;
                        Upgrade.FireTowerDamage += 4;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 150$");
                    }
                    break;
                case 8:
                    if (Main.Cash >= 100)
                    {
                        Main.Cash -= 100;
                        Upgrade.IceTowerDamage += 3;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 100$");
                    }
                    break;
                case 9:
                    if (Main.Cash >= 150)
                    {
                        Main.Cash -= 150;
                        Upgrade.IceTowerDamage += 2;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 150$");
                    }
                    break;
                case 10:
                    if (Main.Cash >= 100)
                    {
                        Main.Cash -= 100;
                        Upgrade.BasicSpikeDamage += 3;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 100$");
                    }
                    break;
                case 11:
                    if (Main.Cash >= 150)
                    {
                        Main.Cash -= 150;
                        Upgrade.BasicSpikeDamage += 2;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 150$");
                    }
                    break;
                case 12:
                    if (Main.Cash >= 100)
                    {
                        Main.Cash -= 100;
                        Upgrade.FireSpikeDamage += 3;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 100$");
                    }
                    break;
                case 13:
                    if (Main.Cash >= 150)
                    {
                        Main.Cash -= 150;
                        Upgrade.FireSpikeDamage += 2;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 150$");
                    }
                    break;
                case 14:
                    if (Main.Cash >= 100)
                    {
                        Main.Cash -= 100;
                        Upgrade.IceSpikeDamage += 3;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 100$");
                    }
                    break;
                case 15:
                    if (Main.Cash >= 150)
                    {
                        Main.Cash -= 150;
                        Upgrade.IceSpikeDamage += 2;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 150$");
                    }
                    break;
                // Speed upgrades (IDs 16 to 27) lower a value by 1 to 3, with no lower bound in
                // this method. Example: IceTowerSpeed starts at 4 after a new game, so four buys
                // of ID 20 or 21 take it to 0.
                case 16:
                    if (Main.Cash >= 100)
                    {
                        Main.Cash -= 100;
                        Upgrade.BasicTowerSpeed -= 1;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 100$");
                    }
                    break;
                case 17:
                    if (Main.Cash >= 150)
                    {
                        Main.Cash -= 150;
                        Upgrade.BasicTowerSpeed = Upgrade.BasicTowerSpeed - 1;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 150$");
                    }
                    break;
                case 18:
                    if (Main.Cash >= 100)
                    {
                        Main.Cash -= 100;
                        Upgrade.FireTowerSpeed -= 2;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 100$");
                    }
                    break;
                case 19:
                    if (Main.Cash >= 150)
                    {
                        Main.Cash -= 150;
                        Upgrade.FireTowerSpeed -= 1;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 150$");
                    }
                    break;
                case 20:
                    if (Main.Cash >= 100)
                    {
                        Main.Cash -= 100;
                        Upgrade.IceTowerSpeed -= 1;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 100$");
                    }
                    break;
                case 21:
                    if (Main.Cash >= 150)
                    {
                        Main.Cash -= 150;
                        Upgrade.IceTowerSpeed -= 1;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 150$");
                    }
                    break;
                case 22:
                    if (Main.Cash >= 100)
                    {
                        Main.Cash -= 100;
                        Upgrade.BasicSpikeSpeed -= 3;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 100$");
                    }
                    break;
                case 23:
                    if (Main.Cash >= 150)
                    {
                        Main.Cash -= 150;
                        Upgrade.BasicSpikeSpeed -= 1;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 150$");
                    }
                    break;
                case 24:
                    if (Main.Cash >= 100)
                    {
                        Main.Cash -= 100;
                        Upgrade.FireSpikeSpeed -= 3;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 100$");
                    }
                    break;
                case 25:
                    if (Main.Cash >= 150)
                    {
                        Main.Cash -= 150;
                        Upgrade.FireSpikeSpeed -= 2;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 150$");
                    }
                    break;
                case 26:
                    if (Main.Cash >= 100)
                    {
                        Main.Cash -= 100;
                        Upgrade.IceSpikeSpeed -= 1;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 100$");
                    }
                    break;
                case 27:
                    if (Main.Cash >= 150)
                    {
                        Main.Cash -= 150;
                        Upgrade.IceSpikeSpeed -= 1;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 150$");
                    }
                    break;
                // ID 30 loads level Main.Level + 1 and hides the result; declining it sets game
                // state 1 instead.
                case 30:
                    ShowingResult = false;
                    LevelManager.LoadLevel(Main.Level + 1);
                    break;
                // The three base unlocks cost 300 (ID 31), 500 (ID 32) and 1000 (ID 33).
                case 31:
                    if (Main.Cash >= 300)
                    {
                        Main.Cash -= 300;
                        Upgrade.JustinBase = true;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 300$");
                    }
                    break;
                case 32:
                    if (Main.Cash >= 500)
                    {
                        Main.Cash -= 500;
                        Upgrade.EdwardBase = true;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 500$");
                    }
                    break;
                case 33:
                    if (Main.Cash >= 1000)
                    {
                        Main.Cash -= 1000;
                        Upgrade.PonyBase = true;
                    }
                    else
                    {
                        ShowInfoBox(1, "Upgrade", "Nemáš 1000$");
                    }
                    break;
                // ID 34 reloads the current level and hides the result.
                case 34:
                    ShowingResult = false;
                    LevelManager.LoadLevel(Main.Level);
                    break;
                // Hands a mail URI to the shell; UseShellExecute lets the system's default handler
                // open it rather than starting it as an executable file.
                case 35:
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mailto:game.author@mail.example") { UseShellExecute = true });
                    Main.CanClick = 0;
                    break;
                // Opens a web page through the shell in the same way.
                case 36:
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://www.facebook.com/example.profile") { UseShellExecute = true });
                    Main.CanClick = 0;
                    break;
            }
            // Saves after every ID, including failed purchases and level loads.
            LevelManager.SaveGame();
        }
         
        /// <summary>
        /// Only IDs 30 and 34 act on decline: both return to game state 1 and hide the result.
        /// Every other ID just closes the box, and all paths save.
        /// </summary>
        public static void QuestionBoxDeclined()
        {
            Main.CanClick = 0;
            BoxType = 0;
            ShowInputBox = false;
            switch (QuestionBoxID)
            {
                case 30:
                    Main.GameState = 1;
                    ShowingResult = false;
                    break;
                case 34:
                    Main.GameState = 1;
                    ShowingResult = false;
                    break;
            }
            LevelManager.SaveGame();
        }

        /// <summary>
        /// Type 1 sets BoxType 1 and type 2 sets BoxType 4; any other type stores the texts but
        /// leaves BoxType as it was. ShowInputBox is not changed.
        /// </summary>
        public static void ShowInfoBox(int type,String Head,String Text)
        {
            InfoBoxHead = Head;
            InfoBoxText = Text;
            if (type == 1)
            {
                BoxType = 1;
            }
            if (type == 2)
            {
                BoxType = 4;
            }
        }

        /// <summary>
        /// Sets BoxType 3 without touching ShowInputBox; QuestionBoxAccepted or QuestionBoxDeclined
        /// reads the ID later to pick the action.
        /// </summary>
        public static void ShowQuestionBox(int ID, String Head, String Text, String Yes, String No)
        {
            QuestionBoxHead = Head;
            QuestionBoxText = Text;
            QuestionBoxYes = Yes;
            QuestionBoxNo = No;
            QuestionBoxID = ID;
            BoxType = 3;
        }

        /// <summary>
        /// Uses its own ShowInfoBloob flag rather than BoxType, so it stays independent of the
        /// other boxes. InputBoxAccepted opens one before each next editor prompt.
        /// </summary>
        public static void ShowBloob(String Head, String Text)
        {
            InfoBloobHead = Head;
            InfoBloobText = Text;
            ShowInfoBloob = true;
        }

        /// <summary>
        /// Ends combat, scores the finished level and pays its bonus. Stars are computed from
        /// Media.BaseList before the lists are cleared; clearing first would leave no health to
        /// sum. The info box (type 2, so BoxType 4) shows the kills and the bonus.
        /// </summary>
        public static void ShowLevelResult()
        {
            LevelManager.InCombat = false;
            // Example: LastCompleted 3, Level 3 and MaxLevel 10 raise LastCompleted to 4.
            // Replaying level 2, or finishing level 10, leaves it unchanged.
            if (Main.LastCompleted == Main.Level && Main.Level < Main.MaxLevel)
            {
                Main.LastCompleted++;
            }
            // Example with 2 bases and BaseHealth 100 (total 200): above 50 gives 1 star, 100 or
            // more gives 2, and above 198 gives 3. Integer division applies. At 50 or less, Stars
            // is 0.
            LevelManager.Stars = 0;
            int health = 0;
            foreach (Base b in Media.BaseList)
            {
                health += b.Health;
            }
            // With no bases, every threshold is 0 and health is 0, so only the >= test passes and
            // Stars is 2.
            if (health > LevelManager.BaseHealth*Media.BaseList.Count / 4)
            {
                LevelManager.Stars = 1;
            }
            if (health >= LevelManager.BaseHealth * Media.BaseList.Count / 2)
            {
                LevelManager.Stars = 2;
            }
            if (health > LevelManager.BaseHealth * Media.BaseList.Count - LevelManager.BaseHealth*Media.BaseList.Count / 100)
            {
                LevelManager.Stars = 3;
            }
            LevelManager.SpawnList.Clear();
            Media.BaseList.Clear();
            Media.BuildingList.Clear();
            Media.EnemyList.Clear();
            // The bonus is Level * 30 * Stars. Example: level 4 with 2 stars shows and adds 240,
            // while 0 stars gives nothing.
            ShowInfoBox(2, "Štatistiky", " Počet zabitých nepriateľov: " + LevelManager.Kills + "\n Cash Bonus: " + Main.Level*30*(LevelManager.Stars));
            ShowingResult = true;
            Main.Cash += Main.Level * 30 * (LevelManager.Stars);
            LevelManager.SaveGame();
        }

        public static Boolean ShowingResult = false;

        /// <summary>
        /// Wraps text by greedy word fill: a word joins the current line unless measuring the line
        /// plus that word exceeds Width, in which case the line is first flushed with a newline.
        /// Words keep a trailing space, and the measurement leaves out the new word's space. A word
        /// wider than Width still gets its own line, and a too-wide first word makes the result
        /// start with an empty line.
        /// </summary>
        public static string parseText(SpriteFont Font, int Width, string text)
        {
            string line = string.Empty;
            string returnString = string.Empty;
            string[] wordArray = text.Split(' ');

            for (int i = 0; i < wordArray.Length; ++i)
            {
                // Example: if "aa bb" fits Width but "aa bb cc" does not, text "aa bb cc" returns
                // "aa bb \ncc ".
                if (Font.MeasureString(line + wordArray[i]).X > Width)
                {
                    returnString = returnString + line + '\n';
                    line = string.Empty;
                }

                line = line + wordArray[i] + ' ';
            }

            return returnString + line;
        }
    }
}
