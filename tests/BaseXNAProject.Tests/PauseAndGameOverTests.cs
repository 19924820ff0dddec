/*
 * Checks the level's pause menu and the game-over screen: how each is reached, what it shows, and
 * where its rows lead. Pause rows run Continue, Main Menu, Exit, and game-over rows run replay,
 * Main Menu, Exit, as the key presses show. Each exit check uses a fresh Screens, because the menu
 * can only be reached from a level.
 */
using BaseXNAProject.Client;
using BaseXNAProject.Client.UIComponents;
using Microsoft.Xna.Framework.Input;
using Xunit;
using Name = BaseXNAProject.Constants.UIConstants.ComponentName;

namespace BaseXNAProject.Tests
{
    [Collection("Game")]
    public class PauseAndGameOverTests
    {
        private readonly GameFixture fixture;

        public PauseAndGameOverTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void SpaceOrStartPausesTheLevelAndThePauseMenuContinuesLeavesOrExits()
        {
            Screens screens = new Screens(fixture).InLevel();
            GameScreen game = screens.Game;
            PauseScreen pauseScreen = Screens.Get<PauseScreen>(game, "pauseScreen");
            // A bench target's x shows whether the level is still updating while paused.
            game.targets.Add(new Target(600, TargetType.bench));
            screens.Press(Keys.Space);
            Assert.True(pauseScreen.IsActive());
            // During a paused 100 ms frame the target does not move at all.
            screens.Frame(100);
            Assert.Equal(600, game.targets[0].xLoc);
            // The frame that unpauses also updates the level, so the target moves its 4 px at
            // once: 600 → 596.
            screens.Press(Keys.Space);
            Assert.False(pauseScreen.IsActive());
            Assert.Equal(596, game.targets[0].xLoc);

            ClientGame.ActiveController = 0;
            // The pad's Start button pauses the same way; the pause menu is then driven by
            // keyboard presses.
            screens.PadButton(Buttons.Start);
            Assert.True(pauseScreen.IsActive());
            screens.Press(Keys.S);
            screens.Press(Keys.Space);
            Assert.True(screens.Shown(Name.MainMenu));
            Assert.False(screens.Shown(Name.MainGameScreen));
            Assert.False(pauseScreen.IsActive());

            Screens exit = new Screens(fixture).InLevel();
            exit.Press(Keys.Space);
            exit.Press(Keys.S);
            exit.Press(Keys.S);
            exit.Press(Keys.Space);
            Assert.True(ClientGame.Exit);
        }

        [Fact]
        public void GameOverAtNoHealthOrAfterTheTrialsTimeShowsTheScoreAndItsMenu()
        {
            Screens screens = new Screens(fixture).InLevel();
            GameScreen game = screens.Game;
            GameOverScreen gameOver = (GameOverScreen)screens.Components[Name.GameOverScreen];
            Screens.Set(game, "score", 3);
            // Setting hp to 0 is enough; the next frame opens game over and copies the level's
            // score into it.
            Screens.Get<Hero>(game, "hero").hp = 0;
            screens.Frame();
            Assert.True(gameOver.IsActive());
            Assert.Equal(3, Screens.Get<int>(gameOver, "score"));
            // Row 0 replays: game over closes and the level restarts with 5 hp.
            screens.Press(Keys.Space);
            Assert.False(gameOver.IsActive());
            Assert.True(screens.Shown(Name.MainGameScreen));
            Assert.Equal(5, Screens.Get<Hero>(game, "hero").hp);

            // Outside trial mode the level's timer never ends the game, even at 50000.
            ClientGame.IsTrialMode = false;
            Screens.Set(game, "timer", 50000);
            screens.Frame();
            Assert.False(gameOver.IsActive());
            ClientGame.IsTrialMode = true;
            Screens.Set(game, "timer", 45000);
            // In trial mode the frame that takes the timer past 45000 does not end the game yet;
            // the next frame does.
            screens.Frame();
            Assert.False(gameOver.IsActive());
            screens.Frame();
            Assert.True(gameOver.IsActive());
            Assert.Equal(45, Screens.Get<int>(gameOver, "score"));
            // Row 1 of game over returns to the main menu and hides both the level and the
            // game-over screen.
            screens.Press(Keys.S);
            screens.Press(Keys.Space);
            Assert.True(screens.Shown(Name.MainMenu));
            Assert.False(screens.Shown(Name.MainGameScreen));
            Assert.False(gameOver.IsActive());

            Screens exit = new Screens(fixture).InLevel();
            Screens.Get<Hero>(exit.Game, "hero").hp = 0;
            exit.Frame();
            // Row 2 of game over sets the exit flag.
            exit.Press(Keys.S);
            exit.Press(Keys.S);
            exit.Press(Keys.Space);
            Assert.True(ClientGame.Exit);
        }
    }
}
