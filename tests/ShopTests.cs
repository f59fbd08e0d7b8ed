/*
 * Tests the shop. The constructor sets two upgrade values and opens the shop, and xUnit runs it
 * again before each test. Each test selects an item, clicks an upgrade or Buy button, answers the
 * question box, and checks the value, the cash and the saved state.
 */
using Xunit;

namespace NotebookBreakOut.Tests
{
    public class ShopTests : GameTest
    {
        public ShopTests()
        {
            Upgrade.BasicTowerDamage = 10;
            Upgrade.IceTowerSpeed = 4;
            Click(GUI.ShopRect);
        }

        [Fact]
        public void AnUpgradeBoughtChangesItsValueAndCashAndIsSaved()
        {
            Assert.True(Upgrade.ShowingShop);
            // 300 pays for two damage upgrades: the first turns 10 into 13 and 300 into 200, and
            // the second turns 13 into 15 and 200 into 50. The question ID moves from 2 to 5 as
            // the level rises.
            Main.Cash = 300;
            Click(Upgrade.BasicTowerRect);
            Assert.Equal(1, Upgrade.SelectedItem);
            Click(Upgrade.UpgradeDamage);
            Assert.Equal(2, GUI.QuestionBoxID);
            Click(GUI.SmallQuestionYesRect);
            Assert.Equal(13, Upgrade.BasicTowerDamage);
            Assert.Equal(200, Main.Cash);
            // The third save line holds BasicTowerDamage.
            Assert.Equal("13", SaveFile()[2]);
            Click(Upgrade.UpgradeDamage);
            Assert.Equal(5, GUI.QuestionBoxID);
            Click(GUI.SmallQuestionYesRect);
            Assert.Equal(15, Upgrade.BasicTowerDamage);
            Assert.Equal(50, Main.Cash);
        }

        [Fact]
        public void ASpeedUpgradeAsksItsOwnQuestions()
        {
            Main.Cash = 100;
            Click(Upgrade.IceTowerRect);
            // For speed, a Yes lowers IceTowerSpeed from 4 to 3, and the next question is ID 21.
            Click(Upgrade.UpgradeSpeed);
            Assert.Equal(20, GUI.QuestionBoxID);
            Click(GUI.SmallQuestionYesRect);
            Assert.Equal(3, Upgrade.IceTowerSpeed);
            Click(Upgrade.UpgradeSpeed);
            Assert.Equal(21, GUI.QuestionBoxID);
        }

        [Fact]
        public void TooLittleCashOnlyBringsTheMessage()
        {
            // Cash of 50 is below the 100 named in the message, so a Yes changes neither damage
            // nor cash.
            Main.Cash = 50;
            Click(Upgrade.BasicTowerRect);
            Click(Upgrade.UpgradeDamage);
            Click(GUI.SmallQuestionYesRect);
            Assert.Equal("Nemáš 100$", GUI.InfoBoxText);
            Assert.Equal(10, Upgrade.BasicTowerDamage);
            Assert.Equal(50, Main.Cash);
        }

        [Fact]
        public void ABaseBoughtIsKeptAndThenChosen()
        {
            Main.Cash = 300;
            Upgrade.JustinBase = false;
            Main.SelectedBase = 1;
            Click(Upgrade.JustinRect);
            Click(Upgrade.BuyRect);
            Assert.Equal(31, GUI.QuestionBoxID);
            Click(GUI.SmallQuestionYesRect);
            Assert.True(Upgrade.JustinBase);
            Assert.Equal(0, Main.Cash);
            // The base is cleared in memory, and LoadGame brings it back, which proves that the
            // purchase was saved.
            Upgrade.JustinBase = false;
            LevelManager.LoadGame();
            Assert.True(Upgrade.JustinBase);
            // Buy on a base already owned selects it without asking, so BoxType stays 0.
            Click(Upgrade.BuyRect);
            Assert.Equal(0, GUI.BoxType);
            Assert.Equal(2, Main.SelectedBase);
            // SelectedBase is static and is put back to 1 for the other tests.
            Main.SelectedBase = 1;
        }
    }
}
