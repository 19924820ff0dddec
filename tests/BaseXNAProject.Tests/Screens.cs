/*
 * Runs the game's UI components without a window loop, so that tests can drive them frame by
 * frame. Each instance resets the static game flags, seeds GameScreen.rand, builds the seven
 * components and loads their content. Press, Hold, Click, Pad and PadButton set the input state
 * and then call Frame, the one place where input and updates reach the components. Pad states and
 * the previous mouse buttons are kept between frames, so a held pad or a mouse transition carries
 * over into the next frame. Get and Set reach private fields by name through reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BaseXNAProject.Client;
using BaseXNAProject.Client.UIComponents;
using BaseXNAProject.Client.UIComponents.Input;
using BaseXNAProject.Constants;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace BaseXNAProject.Tests
{
    /// <summary>
    /// The screens built around one shared dictionary as ClientGame.Initialize and LoadContent
    /// build them, with Frame passing input to them in ClientGame.Update's order.
    /// </summary>
    internal class Screens
    {
        /// <summary>
        /// The Frame loops look each component up by casting 0 to Count - 1 to ComponentName, so
        /// the names added here must be exactly those values. Components with higher values get
        /// input first.
        /// </summary>
        internal readonly Dictionary<UIConstants.ComponentName, OurGameComponent> Components = new Dictionary<UIConstants.ComponentName, OurGameComponent>();
        /// <summary>
        /// Filled by writing KeyStates directly; nothing reads a real keyboard.
        /// </summary>
        internal readonly OurKeyboardState Keyboard = new OurKeyboardState();
        internal readonly OurControllerState[] Pads = new OurControllerState[4];
        /// <summary>
        /// Holds the last state given to each pad until Pad replaces it; all four start at the
        /// default, with nothing pressed.
        /// </summary>
        private readonly GamePadState[] padStates = new GamePadState[4];
        /// <summary>
        /// The mouse buttons from the last Frame that had a mouse, so that HandleMouse can tell a
        /// press from a release.
        /// </summary>
        private ButtonState previousLeft, previousRight;

        internal Screens(GameFixture fixture)
        {
            // A fixed seed makes the level's random spawns the same on every run.
            GameScreen.rand = new Random(7);
            // These are statics that earlier tests may have changed, so every instance starts from
            // the same flags.
            ClientGame.Exit = false;
            ClientGame.IsTrialMode = true;
            ClientGame.ActiveController = -1;
            GameConstants.MusicOn = true;
            GameConstants.SoundOn = true;
            for (int i = 0; i < 4; i++)
                Pads[i] = new OurControllerState();
            // Every component gets the same dictionary, which lets one component show or hide the
            // others by name.
            Components.Add(UIConstants.ComponentName.StartScreen, new StartScreen(Components, 0, 0));
            Components.Add(UIConstants.ComponentName.MainGameScreen, new GameScreen(Components, 0, 0));
            Components.Add(UIConstants.ComponentName.MainMenu, new MainMenu(Components, 0, 0));
            Components.Add(UIConstants.ComponentName.GameOverScreen, new GameOverScreen(Components, 0, 0));
            Components.Add(UIConstants.ComponentName.CreditPage, new HighScorePage(Components, 0, 0));
            Components.Add(UIConstants.ComponentName.StoryScreen, new StoryScreen(Components, 0, 0));
            Components.Add(UIConstants.ComponentName.Tutorial, new TutorialPage(Components, 0, 0));
            // The level is hidden until Play Game starts it.
            Game.Hide();
            foreach (OurGameComponent component in Components.Values)
                component.LoadContent(fixture.Game.Content);
            Components[UIConstants.ComponentName.MainMenu].Show();
        }

        internal GameScreen Game
        {
            get { return (GameScreen)Components[UIConstants.ComponentName.MainGameScreen]; }
        }

        internal bool Shown(UIConstants.ComponentName name)
        {
            return Components[name].IsActive();
        }

        /// <summary>
        /// From the start screen through the menu's Play Game and the slideshow into the level.
        /// </summary>
        internal Screens InLevel()
        {
            // The three Spaces leave the start screen, choose Play Game and skip the slideshow.
            Press(Keys.Space);
            Press(Keys.Space);
            Press(Keys.Space);
            // The level is emptied so that each test places only the targets, enemies and pickups
            // it checks.
            Game.targets.Clear();
            Game.Enemies.Clear();
            Game.healthPickups.Clear();
            return this;
        }

        /// <summary>
        /// One pass of ClientGame.Update: pad states, keyboard, pads, updates, then the mouse, if given.
        /// </summary>
        internal void Frame(int ms = 16, MouseState? mouse = null)
        {
            // Only the elapsed time is set; total game time stays at zero.
            GameTime time = new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(ms));
            int i;
            for (i = 0; i < 4; i++)
                Pads[i].Update(time, padStates[i]);
            // Keyboard input stops at the first active component that reports it handled the
            // input.
            for (i = Components.Count - 1; i >= 0; i--)
                if (Components[(UIConstants.ComponentName)i].IsActive() && Components[(UIConstants.ComponentName)i].HandleKeyboard(Keyboard))
                    break;
            // Controllers are handled only while ActiveController is not -1.
            for (i = Components.Count - 1; i >= 0; i--)
                if (Components[(UIConstants.ComponentName)i].IsActive() && ClientGame.ActiveController != -1 && Components[(UIConstants.ComponentName)i].HandleControllers(Pads, time))
                    break;
            // Every active component is updated, and none can stop the others.
            for (i = Components.Count - 1; i >= 0; i--)
                if (Components[(UIConstants.ComponentName)i].IsActive())
                    Components[(UIConstants.ComponentName)i].Update(time);
            // A frame without a mouse leaves previousLeft and previousRight unchanged.
            if (mouse == null)
                return;
            MouseState m = mouse.Value;
            // Only an active component under the pointer is offered the mouse, and the first one
            // that handles it stops the loop.
            for (i = Components.Count - 1; i >= 0; i--)
                if (Components[(UIConstants.ComponentName)i].Contains(m.X, m.Y) && Components[(UIConstants.ComponentName)i].IsActive()
                    && Components[(UIConstants.ComponentName)i].HandleMouse(m.X, m.Y, previousLeft, previousRight, m))
                    break;
            previousLeft = m.LeftButton;
            previousRight = m.RightButton;
        }

        /// <summary>
        /// The key shows OnDown for exactly one frame and then goes straight to Up without an OnUp
        /// frame.
        /// </summary>
        internal void Press(Keys key)
        {
            Keyboard.KeyStates[(int)key].State = LocalInputState.OnDown;
            Frame();
            Keyboard.KeyStates[(int)key].State = LocalInputState.Up;
        }

        /// <summary>
        /// The key stays Down, never OnDown, for every frame of the hold.
        /// </summary>
        internal void Hold(Keys key, int frames)
        {
            Keyboard.KeyStates[(int)key].State = LocalInputState.Down;
            for (int i = 0; i < frames; i++)
                Frame();
            Keyboard.KeyStates[(int)key].State = LocalInputState.Up;
        }

        /// <summary>
        /// In XNA's MouseState constructor the order is x, y, scroll wheel, left, middle, right,
        /// then the two extra buttons.
        /// </summary>
        internal static MouseState Mouse(int x, int y, bool left, bool right)
        {
            return new MouseState(x, y, 0, left ? ButtonState.Pressed : ButtonState.Released, ButtonState.Released,
                right ? ButtonState.Pressed : ButtonState.Released, ButtonState.Released, ButtonState.Released);
        }

        /// <summary>
        /// A press frame and then a release frame at the same point; right chooses the right button
        /// instead of the left.
        /// </summary>
        internal void Click(int x, int y, bool right = false)
        {
            Frame(16, Mouse(x, y, !right, right));
            Frame(16, Mouse(x, y, false, false));
        }

        /// <summary>
        /// The state stays on the pad after this frame, so later frames still see it until another
        /// Pad call changes it.
        /// </summary>
        internal void Pad(int index, GamePadState state, int ms = 16)
        {
            padStates[index] = state;
            Frame(ms);
        }

        /// <summary>
        /// Presses and releases a pad button over two frames: OnDown, then OnUp.
        /// </summary>
        internal void PadButton(Buttons button, int index = 0)
        {
            // The pad is left in its default, untouched state afterwards.
            Pad(index, new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, button));
            Pad(index, new GamePadState());
        }

        /// <summary>
        /// Only fields declared on the runtime type or public inherited ones are found; a misspelt
        /// name or a private base-class field makes GetField return null, and the call then throws.
        /// T must match the field's type for the unboxing cast.
        /// </summary>
        internal static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        internal static void Set(object owner, string field, object value)
        {
            // The value must already have the field's exact type, for example a boxed int for an
            // int field.
            owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(owner, value);
        }
    }
}
