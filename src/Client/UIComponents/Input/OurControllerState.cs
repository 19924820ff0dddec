/*
 * Keeps one gamepad's state between frames. It stores the raw stick and trigger values, plus one
 * OurButtonState per OurButton value, each fed a down-or-not flag every frame. ClientGame calls
 * Update once per active frame for each of four pads. Screens then read ButtonStates by casting an
 * OurButton to an index and comparing State with LocalInputState values such as OnUp.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace BaseXNAProject.Client.UIComponents.Input
{
    public class OurControllerState
    {
        public Vector2 LeftThumbStick;
        public Vector2 RightThumbStick;
        public float LeftTrigger;
        public float RightTrigger;
        /// <summary>
        /// The array is indexed by (int)OurButton and sized to the integer value of
        /// _END_BUTTON_TYPES_, so every OurButton value below that one has a slot.
        /// </summary>
        public OurButtonState[] ButtonStates;

        /// <summary>
        /// Constructor for a controller state object.
        /// </summary>
        public OurControllerState()
        {
            LeftThumbStick = new Vector2(0, 0);
            RightThumbStick = new Vector2(0, 0);
            LeftTrigger = 0;
            RightTrigger = 0;
            // One slot per OurButton value.
            ButtonStates = new OurButtonState[(int)OurButton._END_BUTTON_TYPES_];
            for (int i = 0; i < ButtonStates.Length; i++)
            {
                // Every slot is filled here, so Update can call into any slot directly.
                ButtonStates[i] = new OurButtonState();
            }
        }

        /// <summary>
        /// Update the entire controller state from the Xna Controller state snap shot.
        /// </summary>
        /// <param name="gameTime"></param>
        /// <param name="gamePadState"></param>
        public void Update(GameTime gameTime, GamePadState gamePadState)
        {
            // Stick and trigger values are copied as XNA reports them, with no dead zone added
            // here.
            LeftThumbStick = gamePadState.ThumbSticks.Left;
            RightThumbStick = gamePadState.ThumbSticks.Right;
            RightTrigger = gamePadState.Triggers.Right;
            LeftTrigger = gamePadState.Triggers.Left;

            // Each button is fed only whether it is down this frame; OurButtonState works out
            // State from these calls across frames.
            ButtonStates[(int)OurButton.A].Update(gameTime, gamePadState.IsButtonDown(Buttons.A));
            ButtonStates[(int)OurButton.B].Update(gameTime, gamePadState.IsButtonDown(Buttons.B));
            ButtonStates[(int)OurButton.X].Update(gameTime, gamePadState.IsButtonDown(Buttons.X));
            ButtonStates[(int)OurButton.Y].Update(gameTime, gamePadState.IsButtonDown(Buttons.Y));
            // This check runs before Start's own Update, so State still holds last frame's result.
            // The message is logged only when the stored state is Up and the button reads down
            // now.
            if (ButtonStates[(int)OurButton.Start].State == LocalInputState.Up && gamePadState.IsButtonDown(Buttons.Start) ==true)
            {
                Console.WriteLine("Start pressed");
            }
            ButtonStates[(int)OurButton.Start].Update(gameTime, gamePadState.IsButtonDown(Buttons.Start));
            ButtonStates[(int)OurButton.Back].Update(gameTime, gamePadState.IsButtonDown(Buttons.Back));
            ButtonStates[(int)OurButton.LeftBumper].Update(gameTime, gamePadState.IsButtonDown(Buttons.LeftShoulder));
            ButtonStates[(int)OurButton.RightBumper].Update(gameTime, gamePadState.IsButtonDown(Buttons.RightShoulder));
            ButtonStates[(int)OurButton.BigButton].Update(gameTime, gamePadState.IsButtonDown(Buttons.BigButton));
            ButtonStates[(int)OurButton.LeftThumb].Update(gameTime, gamePadState.IsButtonDown(Buttons.LeftStick));
            ButtonStates[(int)OurButton.RightThumb].Update(gameTime, gamePadState.IsButtonDown(Buttons.RightStick));
            ButtonStates[(int)OurButton.DPadRight].Update(gameTime, gamePadState.IsButtonDown(Buttons.DPadRight));
            ButtonStates[(int)OurButton.DPadUp].Update(gameTime, gamePadState.IsButtonDown(Buttons.DPadUp));
            ButtonStates[(int)OurButton.DPadLeft].Update(gameTime, gamePadState.IsButtonDown(Buttons.DPadLeft));
            ButtonStates[(int)OurButton.DPadDown].Update(gameTime, gamePadState.IsButtonDown(Buttons.DPadDown));
            // The triggers and stick directions are also tracked as digital buttons, as XNA's
            // IsButtonDown reports them, alongside the analog values copied above.
            ButtonStates[(int)OurButton.LeftTrigger].Update(gameTime, gamePadState.IsButtonDown(Buttons.LeftTrigger));
            ButtonStates[(int)OurButton.RightTrigger].Update(gameTime, gamePadState.IsButtonDown(Buttons.RightTrigger));
            ButtonStates[(int)OurButton.LeftThumbStickUp].Update(gameTime, gamePadState.IsButtonDown(Buttons.LeftThumbstickUp));
            ButtonStates[(int)OurButton.LeftThumbStickRight].Update(gameTime, gamePadState.IsButtonDown(Buttons.LeftThumbstickRight));
            ButtonStates[(int)OurButton.LeftThumbStickLeft].Update(gameTime, gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft));
            ButtonStates[(int)OurButton.LeftThumbStickDown].Update(gameTime, gamePadState.IsButtonDown(Buttons.LeftThumbstickDown));
            ButtonStates[(int)OurButton.RightThumbStickUp].Update(gameTime, gamePadState.IsButtonDown(Buttons.RightThumbstickUp));
            ButtonStates[(int)OurButton.RightThumbStickRight].Update(gameTime, gamePadState.IsButtonDown(Buttons.RightThumbstickRight));
            ButtonStates[(int)OurButton.RightThumbStickLeft].Update(gameTime, gamePadState.IsButtonDown(Buttons.RightThumbstickLeft));
            ButtonStates[(int)OurButton.RightThumbStickDown].Update(gameTime, gamePadState.IsButtonDown(Buttons.RightThumbstickDown));
        }
    }
}
