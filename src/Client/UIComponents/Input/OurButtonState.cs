/*
 * Tracks one button as a state machine that is fed once per frame with whether the button is held,
 * so one-frame press and release edges can be told apart from holds.
 */
using Microsoft.Xna.Framework;
namespace BaseXNAProject.Client.UIComponents.Input
{
    public class OurButtonState
    {
        /// <summary>
        /// State of the button. One of : OnDown, Down, OnUp, Up
        /// </summary>
        public LocalInputState State { get; set; }

        public OurButtonState()
        {
            State = LocalInputState.Up;
        }

        public void Update(GameTime gameTime, bool isDown)
        {
            if (isDown)
            {
                if (State == LocalInputState.Up || State == LocalInputState.OnUp)
                    State = LocalInputState.OnDown;
                else
                    State = LocalInputState.Down;
                return;
            }
            // For example, held, held, released, released gives OnDown, Down, OnUp, Up.
            if (State == LocalInputState.Up || State == LocalInputState.OnUp)
                State = LocalInputState.Up;
            else
                State = LocalInputState.OnUp;
        }

    }
}
