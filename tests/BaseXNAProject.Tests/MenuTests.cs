/*
 * Checks the front-end flow: leaving the start screen by key, click or pad, moving through the
 * main menu's toggles, credits and exit, and the story slideshow that comes before the first
 * level. Input is driven through Screens, and screen visibility is read with Shown. The menu's
 * private fields are read through reflection. Each section builds its own Screens, which resets
 * the exit flag, sound, music and ActiveController.
 */
using System.Collections.Generic;
using BaseXNAProject.Client;
using BaseXNAProject.Client.UIComponents;
using BaseXNAProject.Client.UIComponents.UIPieces;
using BaseXNAProject.Constants;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;
using Name = BaseXNAProject.Constants.UIConstants.ComponentName;

namespace BaseXNAProject.Tests
{
    [Collection("Game")]
    public class MenuTests
    {
        private readonly GameFixture fixture;

        public MenuTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void StartScreenGoesToTheMainMenuOnSpaceClickOrPadAndRecordsTheInput()
        {
            Screens byKey = new Screens(fixture);
            // ActiveController is set to 0 first, so that keyboard input putting it back to -1 can
            // be seen.
            ClientGame.ActiveController = 0;
            byKey.Press(Keys.Space);
            Assert.False(byKey.Shown(Name.StartScreen));
            Assert.True(byKey.Shown(Name.MainMenu));
            Assert.Equal(-1, ClientGame.ActiveController);

            Screens byMouse = new Screens(fixture);
            ClientGame.ActiveController = 0;
            // A click anywhere on the start screen, here at (600, 100), leaves it too.
            byMouse.Click(600, 100);
            Assert.False(byMouse.Shown(Name.StartScreen));
            Assert.Equal(-1, ClientGame.ActiveController);

            Screens byPad = new Screens(fixture);
            ClientGame.ActiveController = 0;
            // Pad 2 needs ActiveController not to be -1, or Frame would skip controller handling;
            // pressing A alone does not leave the start screen.
            byPad.Pad(2, new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, Buttons.A));
            Assert.True(byPad.Shown(Name.StartScreen));
            // Releasing A on the next frame leaves the start screen and makes pad 2 the active
            // controller.
            byPad.Pad(2, new GamePadState());
            Assert.False(byPad.Shown(Name.StartScreen));
            Assert.Equal(2, ClientGame.ActiveController);
        }

        [Fact]
        public void MainMenuMovesTogglesSettingsOpensCreditsAndExits()
        {
            Screens screens = new Screens(fixture);
            screens.Press(Keys.Space);
            // The menu object is a private field of the MainMenu component.
            Menu menu = Screens.Get<Menu>(screens.Components[Name.MainMenu], "menu");
            screens.Press(Keys.S);
            screens.Press(Keys.S);
            Assert.Equal(2, menu.currentlySelected);
            screens.Press(Keys.Space);
            // Row 2 toggles sound; its label is rewritten and the selection stays on the row.
            Assert.False(GameConstants.SoundOn);
            Assert.Equal("Sound: Off", Screens.Get<List<string>>(menu, "menuChoiceStrings")[2]);
            Assert.Equal(2, menu.currentlySelected);
            screens.Press(Keys.W);
            // Row 1 toggles music in the same way.
            screens.Press(Keys.Space);
            Assert.False(GameConstants.MusicOn);
            Assert.Equal("Music: Off", Screens.Get<List<string>>(menu, "menuChoiceStrings")[1]);
            Assert.Equal(1, menu.currentlySelected);

            screens.Press(Keys.S);
            screens.Press(Keys.S);
            // Row 3 opens the credits, which are shown by a HighScorePage; Space on that page
            // returns to the menu.
            screens.Press(Keys.Space);
            Assert.True(screens.Shown(Name.CreditPage));
            Assert.IsType<HighScorePage>(screens.Components[Name.CreditPage]);
            Assert.False(screens.Shown(Name.MainMenu));
            screens.Press(Keys.Space);
            Assert.False(screens.Shown(Name.CreditPage));
            Assert.True(screens.Shown(Name.MainMenu));

            // Five presses from row 1 stop at row 4, so the selection does not wrap past the last
            // row.
            for (int i = 0; i < 5; i++)
                screens.Press(Keys.S);
            Assert.Equal(4, menu.currentlySelected);
            Assert.False(ClientGame.Exit);
            screens.Press(Keys.Space);
            Assert.True(ClientGame.Exit);
        }

        [Fact]
        public void PlayGameRunsTheSlideshowOnceThenAFreshLevel()
        {
            Screens screens = new Screens(fixture);
            screens.Press(Keys.Space);
            // The first Space leaves the start screen and the second chooses row 0, which opens
            // the slideshow instead of the level.
            screens.Press(Keys.Space);
            Assert.True(screens.Shown(Name.StoryScreen));
            Assert.False(screens.Shown(Name.MainMenu));
            Assert.False(screens.Shown(Name.MainGameScreen));
            // Space skips the slideshow and starts a level with full health.
            screens.Press(Keys.Space);
            Assert.False(screens.Shown(Name.StoryScreen));
            Assert.True(screens.Shown(Name.MainGameScreen));
            Assert.Equal(5, Screens.Get<Hero>(screens.Game, "hero").hp);

            // Pause, Main Menu, then Play Game again goes straight to a fresh level.
            Screens.Set(screens.Game, "score", 9);
            // Space pauses, S moves to row 1 of the pause menu, and Space there returns to the
            // main menu.
            screens.Press(Keys.Space);
            screens.Press(Keys.S);
            screens.Press(Keys.Space);
            Assert.True(screens.Shown(Name.MainMenu));
            // The slideshow plays only once per Screens; the second Play Game goes straight to a
            // level with the score back at 0.
            screens.Press(Keys.Space);
            Assert.False(screens.Shown(Name.StoryScreen));
            Assert.True(screens.Shown(Name.MainGameScreen));
            Assert.Equal(0, Screens.Get<int>(screens.Game, "score"));

            Screens byTime = new Screens(fixture);
            byTime.Press(Keys.Space);
            byTime.Press(Keys.Space);
            // The frame that showed the slideshow already counted 16 ms of its 17500.
            byTime.Frame(17484);
            Assert.True(byTime.Shown(Name.StoryScreen));
            byTime.Frame(1);
            Assert.False(byTime.Shown(Name.StoryScreen));
            Assert.True(byTime.Shown(Name.MainGameScreen));
        }
    }
}
