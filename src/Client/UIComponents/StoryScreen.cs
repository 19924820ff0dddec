using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using BaseXNAProject.Constants;
using BaseXNAProject.Client.UIComponents.Input;

namespace BaseXNAProject.Client.UIComponents
{
    /// <summary>
    /// Intro slideshow of four images, each held for 5 seconds. In the second half of each slot the
    /// next image wipes in from the left.
    /// </summary>
    class StoryScreen : OurGameComponent
    {
        int length;
        int height;
        SpriteFont font;
        List<Texture2D> ScreensToShow;
        int screenShowTimer;
        int onScreen;

        int numScreens = 4;
        public StoryScreen(Dictionary<UIConstants.ComponentName, OurGameComponent> gameComponents, int xLoc, int yLoc) : base(xLoc, yLoc, gameComponents)
        {
            length = UIConstants.WindowWidth;
            height = UIConstants.WindowHeight;
        }

        public override bool Contains(int x, int y)
        {
            return x >= xLoc && x <= (xLoc + length) &&
                    y >= yLoc && y <= (yLoc + height);
        }

        public override bool HandleMouse(int x, int y, ButtonState leftPrevious, ButtonState rightPrevious, MouseState currentState)
        {
            // Acts on release, a pressed-then-released edge, so holding a button starts the game
            // only once.
            if (leftPrevious == ButtonState.Pressed && currentState.LeftButton == ButtonState.Released)
            {
                StartGame();
            }
            if (rightPrevious == ButtonState.Pressed && currentState.RightButton == ButtonState.Released)
            {
                StartGame();
            }
            return true;
        }
        public override bool HandleKeyboard(OurKeyboardState keyboardState)
        {
            // KeysOnDown is read after GetKeysOfInterest, so that call has to run first.
            keyboardState.GetKeysOfInterest();
            foreach (Keys k in keyboardState.KeysOnDown)
            {
                if (k == Keys.Space )
                {
                    StartGame();
                }
            }
            return true;
        }
        public override void Update(GameTime gameTime)
        {
            screenShowTimer += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
            // Ends halfway into the last slot, before the wipe toward a fifth image that does not
            // exist. With four screens the limit is 3*5000+2500 = 17500 ms.
            if (screenShowTimer > ( numScreens - 1) * 5000 + 2500)
            {
                StartGame();
            }
            
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            // The timer stops at about 17500 ms, so current stays at most 3 and always indexes a
            // loaded screen.
            int current = screenShowTimer / 5000;
            int next = current + 1;

            // Stays at 0 for the first 2500 ms of each slot, then ramps linearly to 1. For
            // example, at 6250 ms this is (1250-2500) clamped to 0, and at 8750 ms it is
            // 3750-2500=1250, giving 0.5.
            float percentTransitioned = Math.Min(1, Math.Max(0, (screenShowTimer % 5000 - 2500))/(2500f));

            int offset = (int)(percentTransitioned * UIConstants.WindowWidth);
            
            // The last screen has no successor, so nothing is wiped in over it.
            if (next < numScreens)
            {
                spriteBatch.Draw(ScreensToShow[next], new Vector2(0,0),
                new Rectangle(0, 0, offset, UIConstants.WindowHeight), Color.White);
            }

            // The current screen is drawn only to the right of the wipe edge, so the two images
            // never overlap.
            spriteBatch.Draw(ScreensToShow[current], new Vector2(offset, 0),
                new Rectangle(offset, 0, UIConstants.WindowWidth - offset, UIConstants.WindowHeight), Color.White);
            
            spriteBatch.DrawString(font, "Press start or A to begin",
                    new Vector2((UIConstants.WindowWidth - font.MeasureString("Press start or A to begin").X)/2, 540), Color.Black);
            spriteBatch.End();
            
        }
        public override void LoadContent(ContentManager Content)
        {
            // The list order sets the display order. numScreens must match how many images are
            // added here.
            ScreensToShow = new List<Texture2D>();
            font = Content.Load<SpriteFont>("Kootenay");
            ScreensToShow.Add(Content.Load<Texture2D>("Story\\Screen1"));
            ScreensToShow.Add(Content.Load<Texture2D>("Story\\Screen2"));
            ScreensToShow.Add(Content.Load<Texture2D>("Story\\Screen3"));
            ScreensToShow.Add(Content.Load<Texture2D>("Story\\Screen4"));
        }

        public override void Show()
        {
            active = true;
        }
        
        public override void Hide()
        {
            active = false;
        }

        public override bool HandleControllers(OurControllerState[] controllers, GameTime gameTime)
        {
            int i = ClientGame.ActiveController;
            // A and Start both start the game, on button release.
            if (controllers[i].ButtonStates[(int)OurButton.A].State == LocalInputState.OnUp)
            {
                StartGame();
            }
            if (controllers[i].ButtonStates[(int)OurButton.Start].State == LocalInputState.OnUp)
            {
                StartGame();
            }
            return true;
        }

        public void StartGame()
        {
            // The game screen is shown before Initialize. This component then hides itself, so it
            // receives no further input. The timer is left past its end, so the slideshow plays
            // once and any later Show passes straight to the game.
            screenShowTimer = (numScreens - 1) * 5000 + 2501;
            GameComponents[UIConstants.ComponentName.MainGameScreen].Show();
            ((GameScreen)GameComponents[UIConstants.ComponentName.MainGameScreen]).Initialize();
            Hide();
        }
    }
}
