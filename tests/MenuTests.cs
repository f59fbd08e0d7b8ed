/*
 * Drives the main menu with simulated clicks and key presses from the shared GameTest base, then
 * checks the static state held by GUI, Main, Upgrade, LevelManager and InputBox. Each flow goes
 * through a dialog: a question box (BoxType 3) answered with Yes or No, an info box (BoxType 1)
 * that closes only through its own rectangle, or an input box (BoxType 2) filled by
 * InputBox.AddKeyToText and confirmed. The state is static, so values assigned here are what later
 * clicks act on, and some tests read the save file to prove that the state reached disk.
 */
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace NotebookBreakOut.Tests
{
    public class MenuTests : GameTest
    {
        [Fact]
        public void NewGameYesStartsLevelOneWithNoCashOrItemsAndSavesIt()
        {
            // Progress, cash and items are set away from their defaults so that the reset done by
            // New Game can be seen.
            Main.Cash = 500;
            Main.LastCompleted = 7;
            Upgrade.Medkit = Upgrade.Coffee = Upgrade.JustinBase = Upgrade.EdwardBase = Upgrade.PonyBase = true;
            Main.SelectedBase = 4;
            Click(GUI.NewGameRect);
            Assert.Equal(3, GUI.BoxType);
            Assert.Equal(1, GUI.QuestionBoxID);
            Click(GUI.SmallQuestionYesRect);
            Assert.Equal(2, Main.GameState);
            Assert.Equal(1, Main.Level);
            Assert.NotEmpty(Media.BlockList);
            Assert.Equal(0, Main.Cash);
            Assert.Equal(1, Main.LastCompleted);
            // After the reset, the first two save lines hold LastCompleted and Cash, which are 1
            // and 0.
            Assert.Equal(new[] { "1", "0" }, SaveFile()[0..2]);
            Assert.All(SaveFile()[14..19], line => Assert.Equal("False", line));
            Assert.Equal(1, Main.SelectedBase);
        }

        [Fact]
        public void NewGameNoOnlyClosesTheQuestion()
        {
            Main.Cash = 500;
            Click(GUI.NewGameRect);
            Click(GUI.SmallQuestionNoRect);
            Assert.Equal(0, GUI.BoxType);
            Assert.Equal(1, Main.GameState);
            Assert.Equal(500, Main.Cash);
        }

        [Fact]
        public void LevelSelectionStartsAnOpenLevelAndRefusesALockedOne()
        {
            // The save holds LastCompleted 2 and memory holds 0, so the assertion after Load Game
            // shows that the value was read from the file.
            Main.LastCompleted = 2;
            LevelManager.SaveGame();
            Main.LastCompleted = 0;
            Click(GUI.LoadGameRect);
            Assert.Equal(2, Main.LastCompleted);
            Assert.True(GUI.SelectingLevel);
            Click(660, 250);
            Assert.Equal(1, GUI.BoxType);
            Assert.Equal("Level je zamknutý.", GUI.InfoBoxText);
            // While the info box is open, a click elsewhere leaves it open. Only SmallInfoBoxRect
            // closes it.
            Click(100, 100);
            Assert.Equal(1, GUI.BoxType);
            Click(GUI.SmallInfoBoxRect);
            Assert.Equal(0, GUI.BoxType);
            Assert.Equal(1, Main.GameState);
            // This tile opens level 2, which LastCompleted 2 allows, and it also ends level
            // selection.
            Click(550, 250);
            Assert.Equal(2, Main.GameState);
            Assert.Equal(2, Main.Level);
            Assert.False(GUI.SelectingLevel);
        }

        [Fact]
        public void AClickOutsideTheLevelSelectionClosesIt()
        {
            Click(GUI.LoadGameRect);
            // With no box open, the same point that left the info box open now closes level
            // selection.
            Click(100, 100);
            Assert.False(GUI.SelectingLevel);
            Assert.Equal(1, Main.GameState);
        }

        [Fact]
        public void ASavedLevelLoadsByItsTypedName()
        {
            // Overwrite is true so that the copy does not fail when the file is already there from
            // an earlier run.
            File.Copy("Levels/Level3.txt", "CustomLevels/moja3.txt", true);
            // The list is cleared first, so the NotEmpty check below proves that the typed level
            // loaded blocks.
            Media.BlockList.Clear();
            Click(GUI.LoadGameRect);
            Click(GUI.LoadFromFileRect);
            Assert.Equal(2, GUI.BoxType);
            // These keys type "moja3", the copied file's name without its .txt extension.
            foreach (Keys key in new[] { Keys.M, Keys.O, Keys.J, Keys.A, Keys.D3 })
            {
                InputBox.AddKeyToText(key);
            }
            Click(GUI.InputBoxRect);
            Assert.Equal(0, GUI.BoxType);
            Assert.Equal(2, Main.GameState);
            Assert.Equal(15, Main.LevelCountDown.TotalSeconds);
            Assert.NotEmpty(Media.BlockList);
        }

        [Fact]
        public void AMissingLevelNameSaysSoAndStartsNothing()
        {
            Click(GUI.LoadGameRect);
            Click(GUI.LoadFromFileRect);
            // The single letter "q" names no file in CustomLevels.
            InputBox.AddKeyToText(Keys.Q);
            Click(GUI.InputBoxRect);
            Assert.Equal(1, GUI.BoxType);
            Assert.Equal("Súbor neexistuje!", GUI.InfoBoxText);
            Assert.Equal(1, Main.GameState);
        }

        [Fact]
        public void TypingFollowsTheInputTextType()
        {
            // An empty keyboard state means Shift is not held, so letters come out lowercase.
            InputBox.currentKeyboardState = new KeyboardState();
            GUI.ShowInput(1, 1, "", "", "");
            InputBox.AddKeyToText(Keys.A);
            // Type 1 takes letters only, so the digit is dropped and the text stays "a".
            InputBox.AddKeyToText(Keys.D1);
            Assert.Equal("a", GUI.PreInputText);
            GUI.InputTextType = 2;
            InputBox.AddKeyToText(Keys.B);
            // Type 2 takes digits, including the numpad, and drops letters, which gives "a2".
            InputBox.AddKeyToText(Keys.NumPad2);
            Assert.Equal("a2", GUI.PreInputText);
            GUI.InputTextType = 3;
            // Back removes the "2", then Shift with C and D3 under type 3 gives "aC3", so this
            // type takes both letters and digits.
            InputBox.AddKeyToText(Keys.Back);
            InputBox.currentKeyboardState = new KeyboardState(Keys.LeftShift);
            InputBox.AddKeyToText(Keys.C);
            InputBox.AddKeyToText(Keys.D3);
            Assert.Equal("aC3", GUI.PreInputText);
            for (int i = 0; i < 30; i++)
            {
                InputBox.AddKeyToText(Keys.X);
            }
            // Thirty presses stop at the 20-character limit, and Back still shortens the text to
            // 19.
            Assert.Equal(20, GUI.PreInputText.Length);
            InputBox.AddKeyToText(Keys.Back);
            Assert.Equal(19, GUI.PreInputText.Length);
            // The keyboard state is static, so Shift is released here and does not carry into
            // other tests.
            InputBox.currentKeyboardState = new KeyboardState();
        }

        [Fact]
        public void InfoShowsWrappedTextThatAnyClickCloses()
        {
            Click(GUI.InfoRect);
            Assert.True(Main.ShowingInfoText);
            string wrapped = GUI.parseText(Main.Font, 400, Main.InfoTextText);
            Assert.Contains('\n', wrapped);
            // TrimEnd is used because a wrapped line may keep a trailing space, which must not
            // count toward the 400-pixel width.
            Assert.All(wrapped.Split('\n'), line => Assert.True(Main.Font.MeasureString(line.TrimEnd()).X <= 400, line));
            // Any click closes the info text, even one far from its area.
            Click(10, 10);
            Assert.False(Main.ShowingInfoText);
            Assert.Equal(0, GUI.BoxType);
        }

        [Fact]
        public void TheLinksAskFirst()
        {
            Click(GUI.EmailRect);
            Assert.Equal(35, GUI.QuestionBoxID);
            // The email question (ID 35) is answered No first so that the Facebook question (ID
            // 36) can open.
            Click(GUI.SmallQuestionNoRect);
            Click(GUI.FacebookRect);
            Assert.Equal(36, GUI.QuestionBoxID);
            Assert.Equal(3, GUI.BoxType);
        }
    }
}
