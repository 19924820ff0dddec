using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using BaseXNAProject.Constants;
using BaseXNAProject.Client.UIComponents.UIPieces;
using BaseXNAProject.Client.UIComponents.Input;

namespace BaseXNAProject.Client.UIComponents
{
    /// <summary>
    /// Semi-transparent overlay drawn over the game, holding a three-item menu.
    /// </summary>
    class PauseScreen : OurGameComponent
    {
        bool survived;
        int length;
        int height;
        Texture2D dot;
        SpriteFont font;
        Menu menu;
        int score;
        public PauseScreen(Dictionary<UIConstants.ComponentName, OurGameComponent> gameComponents, int xLoc, int yLoc)
            : base(xLoc, yLoc, gameComponents)
        {
            active = false;
            length = UIConstants.WindowWidth;
            height = UIConstants.WindowHeight;
            //Constructor for the Menu, we pass in a position
            //based on the size of the window to center the
            //menu component
            menu = new Menu(gameComponents,
                            xLoc + length / 2 - 80,
                            yLoc + 300,
                            Color.White);

        }

        public override bool Contains(int x, int y)
        {
            return x >= xLoc && x <= (xLoc + length) &&
                    y >= yLoc && y <= (yLoc + height);
        }

        public override bool HandleMouse(int x, int y, ButtonState leftPrevious, ButtonState rightPrevious, MouseState currentState)
        {
            menu.HandleMouse(x, y, leftPrevious, rightPrevious, currentState);
            int i = menu.GetAndClearSelected();
            HandleSelection(i);
            return true;
        }

        private void HandleSelection(int i)
        {
            
            // The values are menu option ids from SetCurrentMenu in LoadContent. Any other value,
            // such as no selection, does nothing.
            switch (i)
            {
                case 0:
                    ((GameScreen)GameComponents[UIConstants.ComponentName.MainGameScreen]).UnPause();
                    this.Hide();
                    break;
                case 1:
                    GameComponents[UIConstants.ComponentName.MainMenu].Show();
                    GameComponents[UIConstants.ComponentName.MainGameScreen].Hide();
                    Hide();
                    break;
                case 2:
                    // Only sets a flag. The game loop is left to act on it.
                    ClientGame.Exit = true;
                    break;
            }
        }


        public override bool HandleKeyboard(OurKeyboardState keyboardState)
        {
            menu.HandleKeyboard(keyboardState);
            int i = menu.GetAndClearSelected();
            HandleSelection(i);
            return true;
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            // Alpha 125 of 255 dims the game behind to about half brightness.
            spriteBatch.Draw(dot, new Rectangle(0, 0,length, height), new Color(0,0,0,125));
            
            // The batch is closed before menu.Draw, which is handed the same SpriteBatch and may
            // call Begin itself.
            spriteBatch.End();
            menu.Draw(spriteBatch);
        }
        public override void LoadContent(ContentManager Content)
        {
            font = Content.Load<SpriteFont>("Kootenay");
            dot = Content.Load<Texture2D>("UIGraphics\\BoxBorder");
            menu.LoadContent(Content);
            //We need to set the options of the pause menu
            menu.SetCurrentMenu(new List<int> {0, 1, 2}, new List<string>{"Continue", "Main Menu", "Exit"});

        }

        public override void Show()
        {
            active = true;
        }
        
        public override void Hide()
        {
            active = false;
        }

        public void SetScore(int i, bool survived)
        {
            this.survived = survived;
            score = i;
        }

        public override bool HandleControllers(OurControllerState[] controllers, GameTime gameTime)
        {
            menu.HandleControllers(controllers, gameTime);
            int i = menu.GetAndClearSelected();
            HandleSelection(i);
            return true;
        }
    }
}
