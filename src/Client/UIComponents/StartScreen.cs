/*
 * The title screen, filling the whole window, that leads to the main menu. A released mouse
 * button, a Space press, or a released Start or A on any of four pads hides it and shows MainMenu
 * through the shared component dictionary. Mouse and keyboard set ClientGame.ActiveController to
 * -1, while a pad sets it to that pad's index. Each input handler returns true, so while this
 * screen is active, ClientGame offers that input to no screen beneath it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using BaseXNAProject.Client;
using BaseXNAProject.Client.UIComponents.Input;
using BaseXNAProject.Constants;

namespace BaseXNAProject.Client.UIComponents
{
    class StartScreen : OurGameComponent
    {
        private int length;
        private int height;
        private SpriteFont font;
        private Texture2D bg1, bg2, splash, AButton, StartButton;

        public StartScreen(Dictionary<UIConstants.ComponentName, OurGameComponent> gameComponents, int xLoc, int yLoc)
            : base(xLoc, yLoc, gameComponents)
        {

            // The screen is active from construction, so it is what the player first sees.
            active = true;
            length = UIConstants.WindowWidth;
            height = UIConstants.WindowHeight;

        }
        /// <summary>
        /// The bounds are inclusive on all four sides, so the whole window counts.
        /// </summary>
        public override bool Contains(int x, int y)
        {
            return (x >= xLoc) && x <= (xLoc + length) && y >= yLoc && y <= yLoc + height;
        }

        public override bool HandleMouse(int x, int y, ButtonState leftPrevious, ButtonState rightPrevious, MouseState currentState)
        {
            // A click is a button that was Pressed last frame and is Released now. Left and right
            // clicks lead to the same place.
            if (leftPrevious == ButtonState.Pressed && currentState.LeftButton == ButtonState.Released)
            {
                ClientGame.ActiveController = -1;
                this.Hide();
                GameComponents[UIConstants.ComponentName.MainMenu].Show();
                
            }
            if (rightPrevious == ButtonState.Pressed && currentState.RightButton == ButtonState.Released)
            {
                ClientGame.ActiveController = -1;
                this.Hide();
                GameComponents[UIConstants.ComponentName.MainMenu].Show();
            }
            // This returns true even with no click, so the mouse never reaches screens below.
            return true;
        }

        public override bool HandleKeyboard(OurKeyboardState keyboardState)
        {
            keyboardState.GetKeysOfInterest();
            foreach (Keys k in keyboardState.KeysOnDown)
            {

                if (k == Keys.Space)
                {
                    ClientGame.ActiveController = -1;
                    this.Hide();
                    GameComponents[UIConstants.ComponentName.MainMenu].Show();
                }
            }
            return true;


        }

        public override void Draw(Microsoft.Xna.Framework.Graphics.SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            // The two background tiles sit BackgroundSize apart: bg1 at x = -400 and bg2 at 1600 -
            // 400 = 1200.
            spriteBatch.Draw(bg1, new Vector2(-400, 0), Color.White);
            spriteBatch.Draw(bg2, new Vector2(UIConstants.BackgroundSize - 400, 0), Color.White);
            spriteBatch.Draw(splash, new Vector2(0, -100), Color.White);
            // The gaps in the string leave room for the Start and A icons drawn next. Centring
            // uses the width w of the unspaced sentence, so the text starts at (1280 - w) / 2.
            spriteBatch.DrawString(font, "Press               or               to begin", new Vector2((UIConstants.WindowWidth - font.MeasureString("Press start or A to begin").X) / 2, 540), Color.Black);
            spriteBatch.Draw(StartButton, new Vector2(580, 500), Color.White);
            spriteBatch.Draw(AButton, new Vector2(730, 520), Color.White);
            spriteBatch.End();
        }

        public override void LoadContent(ContentManager Content)
        {
            font = Content.Load<SpriteFont>("Kootenay");
            bg1 = Content.Load<Texture2D>("background3");
            bg2 = Content.Load<Texture2D>("background4");
            AButton = Content.Load<Texture2D>(@"UIGraphics\xboxController\A");
            StartButton = Content.Load<Texture2D>(@"UIGraphics\xboxController\Start");
            splash = Content.Load<Texture2D>("splashscreen");

        }

        public override void Show()
        {
            this.active = true;
        }

        public override void Hide()
        {
            this.active = false;
        }

        public override bool HandleControllers(BaseXNAProject.Client.UIComponents.Input.OurControllerState[] controllers, GameTime gameTime)
        {

            for (int i = 0; i < 4; ++i)
            {
                // All four pads are checked in order, so if two release in the same frame, the
                // higher index becomes the active controller.
                if (controllers[i].ButtonStates[(int)OurButton.Start].State == LocalInputState.OnUp)
                {
                    ClientGame.ActiveController = i;
                    this.Hide();
                    GameComponents[UIConstants.ComponentName.MainMenu].Show();
                }
                if (controllers[i].ButtonStates[(int)OurButton.A].State == LocalInputState.OnUp)
                {
                    ClientGame.ActiveController = i;
                    this.Hide();
                    GameComponents[UIConstants.ComponentName.MainMenu].Show();
                }
            }
            return true;
        }
    }
}
