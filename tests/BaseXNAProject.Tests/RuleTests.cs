/*
 * Checks single rules without playing through the menus: button edge states, keyboard key lists,
 * menu hit rows and stick repeat, and the hit tests of arrows and shurikens. Most objects are
 * built directly; only the menu needs the fixture, to load its content.
 */
using System.Collections.Generic;
using BaseXNAProject.Client;
using BaseXNAProject.Client.Enemies;
using BaseXNAProject.Client.UIComponents;
using BaseXNAProject.Client.UIComponents.Input;
using BaseXNAProject.Client.UIComponents.UIPieces;
using BaseXNAProject.Constants;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace BaseXNAProject.Tests
{
    [Collection("Game")]
    public class RuleTests
    {
        private readonly GameFixture fixture;

        public RuleTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void ButtonEdgeStatesLastOneUpdate()
        {
            OurButtonState button = new OurButtonState();
            // A press shows OnDown for one update and then Down; a release shows OnUp for one
            // update and then Up. A one-update tap therefore goes straight from OnDown to OnUp.
            LocalInputState[] expected = { LocalInputState.OnDown, LocalInputState.Down, LocalInputState.OnUp, LocalInputState.Up, LocalInputState.OnDown, LocalInputState.OnUp, LocalInputState.OnDown };
            bool[] down = { true, true, false, false, true, false, true };
            for (int i = 0; i < down.Length; i++)
            {
                // The GameTime is empty because the edge states depend only on the sequence of
                // down flags.
                button.Update(new GameTime(), down[i]);
                Assert.Equal(expected[i], button.State);
            }
        }

        [Fact]
        public void KeyboardSortsKeysIntoReleasedHeldAndJustPressed()
        {
            OurKeyboardState keyboard = new OurKeyboardState();
            keyboard.KeyStates[(int)Keys.A].State = LocalInputState.OnUp;
            keyboard.KeyStates[(int)Keys.B].State = LocalInputState.Down;
            keyboard.KeyStates[(int)Keys.C].State = LocalInputState.OnDown;
            // The three lists are rebuilt from KeyStates on each call, so they must be refreshed
            // after the states change.
            keyboard.GetKeysOfInterest();
            Assert.Equal(new[] { Keys.A }, keyboard.KeysOnUp);
            Assert.Equal(new[] { Keys.B }, keyboard.KeysDown);
            Assert.Equal(new[] { Keys.C }, keyboard.KeysOnDown);
            keyboard.KeyStates[(int)Keys.A].State = LocalInputState.Up;
            keyboard.KeyStates[(int)Keys.B].State = LocalInputState.Up;
            keyboard.KeyStates[(int)Keys.C].State = LocalInputState.Up;
            // The lists are not kept from the last call: with every key Up, all three come back
            // empty.
            keyboard.GetKeysOfInterest();
            Assert.Empty(keyboard.KeysOnUp);
            Assert.Empty(keyboard.KeysDown);
            Assert.Empty(keyboard.KeysOnDown);
        }

        [Fact]
        public void MenuMapsAClickToItsRowAndRepeatsAHeldStickEvery400Ms()
        {
            Menu menu = new Menu(new Dictionary<UIConstants.ComponentName, OurGameComponent>(), 100, 100, Color.White);
            menu.LoadContent(fixture.Game.Content);
            // The second list holds the rows' ids, so a selection reports 0, 2, 3 or 4 instead of
            // the row position.
            menu.SetCurrentMenu(new List<int> { 0, 2, 3, 4 }, new List<string> { "a", "b", "c", "d" });
            MouseState released = Screens.Mouse(110, 0, false, false);
            // y 136 and 137 fall on either side of the first row's lower edge, and 238 lands in
            // the last row.
            int[] ys = { 105 + 31, 105 + 32, 100 + 32 * 4 + 10 };
            int[] ids = { 0, 2, 4 };
            for (int i = 0; i < ys.Length; i++)
            {
                // A click counts when the left button was Pressed on the previous frame and is
                // released now.
                menu.HandleMouse(110, ys[i], ButtonState.Pressed, ButtonState.Released, released);
                Assert.Equal(ids[i], menu.GetAndClearSelected());
            }
            // With no press on the previous frame nothing is selected, and GetAndClearSelected
            // reports -1.
            menu.HandleMouse(110, 140, ButtonState.Released, ButtonState.Released, released);
            Assert.Equal(-1, menu.GetAndClearSelected());

            ClientGame.ActiveController = 0;
            OurControllerState[] pads = { new OurControllerState() };
            // Every controller frame lasts 400 ms.
            GameTime frame = new GameTime(System.TimeSpan.Zero, System.TimeSpan.FromMilliseconds(400));
            pads[0].LeftThumbStick = new Vector2(0, -1);
            // Held down, the stick moves one row at once, holds the selection for the next two
            // frames, and then moves one more row on the fourth frame.
            int[] rows = { 1, 1, 1, 2 };
            foreach (int row in rows)
            {
                menu.HandleControllers(pads, frame);
                Assert.Equal(row, menu.currentlySelected);
            }
            // A frame with the stick centred ends the hold, so pushing it up moves back to row 1
            // at once.
            pads[0].LeftThumbStick = Vector2.Zero;
            menu.HandleControllers(pads, frame);
            pads[0].LeftThumbStick = new Vector2(0, 1);
            menu.HandleControllers(pads, frame);
            Assert.Equal(1, menu.currentlySelected);
            // A's release selects the current row, which is row 1 with id 2.
            pads[0].ButtonStates[(int)OurButton.A].State = LocalInputState.OnUp;
            menu.HandleControllers(pads, frame);
            Assert.Equal(2, menu.GetAndClearSelected());
        }

        [Fact]
        public void ArrowHitsAPointOnTheEnemysEdgeAndSeekersAreShifted()
        {
            Arrow arrow = new Arrow(0, 0, 1, 0, false);
            Enemy enemy = new Unmoving { xLoc = 100, yLoc = 100 };
            // The Unmoving enemy at (100, 100) counts (150, 150) as inside, while points half a
            // pixel beyond x 150 or above y 100 are outside.
            Assert.True(arrow.Intersects(new Vector2(150, 150), enemy));
            Assert.False(arrow.Intersects(new Vector2(150.5f, 150), enemy));
            Assert.False(arrow.Intersects(new Vector2(100, 99.5f), enemy));
            Assert.False(arrow.Intersects(new Vector2(76, 76), enemy));
            // (76, 76) misses a plain enemy but hits a Seeker at the same location, so the
            // Seeker's hit area is offset from its location.
            Assert.True(arrow.Intersects(new Vector2(76, 76), new Seeker { xLoc = 100, yLoc = 100 }));
            arrow.xLoc = 80;
            arrow.yLoc = 120;
            // Pointing right from (80, 120) the arrow hits, but moved 10 px back to x 70 it
            // misses.
            Assert.True(arrow.Intersects(enemy));
            arrow.xLoc = 70;
            Assert.False(arrow.Intersects(enemy));
            // Aimed down and right, only the rear point, 17.7 px back up the shaft, is inside.
            Assert.True(new Arrow(0, 0, 1, 1, false) { xLoc = 160, yLoc = 160 }.Intersects(enemy));
        }

        [Fact]
        public void ShurikenHitsWithin15PixelsOfTheHerosBox()
        {
            // Each pair below brackets one edge of the shuriken's reach by a single pixel:
            // top-left, left, bottom; the last two are hits on the right side and over the hero.
            Hero hero = new Hero(100, 100);
            Assert.True(new Shuriken(91, 88, 0, 0).Intersects(hero));
            Assert.False(new Shuriken(90, 88, 0, 0).Intersects(hero));
            Assert.True(new Shuriken(85, 130, 0, 0).Intersects(hero));
            Assert.False(new Shuriken(84, 130, 0, 0).Intersects(hero));
            Assert.True(new Shuriken(120, 191, 0, 0).Intersects(hero));
            Assert.False(new Shuriken(120, 192, 0, 0).Intersects(hero));
            Assert.True(new Shuriken(174, 130, 0, 0).Intersects(hero));
            Assert.True(new Shuriken(130, 130, 0, 0).Intersects(hero));
        }
    }
}
