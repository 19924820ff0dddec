/*
 * Checks that the fixture's own game, as started by the program, has seven components and that
 * only the start screen and the main menu are active at first.
 */
using BaseXNAProject.Constants;
using Xunit;

namespace BaseXNAProject.Tests
{
    [Collection("Game")]
    public class StartTests
    {
        private readonly GameFixture fixture;

        public StartTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void ProgramStartsOnTheStartScreenOverTheMainMenu()
        {
            // These components are the fixture's game, not a Screens, so the check sees the state
            // right after start-up.
            var components = fixture.Components;
            Assert.Equal(7, components.Count);
            foreach (var pair in components)
            {
                bool shown = pair.Key == UIConstants.ComponentName.StartScreen || pair.Key == UIConstants.ComponentName.MainMenu;
                Assert.Equal(shown, pair.Value.IsActive());
            }
        }
    }
}
