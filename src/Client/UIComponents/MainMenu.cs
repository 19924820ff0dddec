/*
 * Runs the title screen: Draw lays out two background images and a splash image, then the option
 * menu. Input from mouse, keyboard and controllers is passed to the Menu. The Menu's selected id
 * is read, cleared and dispatched by HandleMainMenuSelect. That method swaps to another component
 * through the shared dictionary with Show and Hide, toggles the music or sound setting, or raises
 * the exit flag. Show must be called to fill in the option list, and LoadContent must run before
 * Draw.
 */
using System.Collections.Generic;
using BaseXNAProject.Client.UIComponents.Input;
using BaseXNAProject.Client.UIComponents.UIPieces;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using BaseXNAProject.Constants;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.GamerServices;

namespace BaseXNAProject.Client.UIComponents
{
    class MainMenu : OurGameComponent
    {
		/// <summary>
		/// length of the menu
		/// </summary>
        int length;
		/// <summary>
		/// height of the menu
		/// </summary>

        int height;

		/// <summary>
		/// the menu of options
		/// </summary>
        Menu menu; 

		/// <summary>
		/// the font used
		/// </summary>
        SpriteFont font;

		/// <summary>
		/// the first background
		/// </summary>
        Texture2D bg1;

		/// <summary>
		/// the second background
		/// </summary>
        Texture2D bg2;

		/// <summary>
		/// the splash screen
		/// </summary>
		Texture2D splash;


        public MainMenu(Dictionary<UIConstants.ComponentName,OurGameComponent> gameComponents,int xLoc,int yLoc):base(xLoc,yLoc,gameComponents)
        {
            length = UIConstants.WindowWidth;
            height = UIConstants.WindowHeight;
            // The menu sits 100 left of centre and 500 below yLoc, drawn in black.
            menu = new Menu(gameComponents,xLoc + length / 2 - 100, yLoc + 500,Color.Black);
        }

        public override bool Contains(int x, int y)
        {
            return x >= xLoc && x <= xLoc + length && y >= yLoc && y <= yLoc + height;
        }

        public override bool HandleMouse(int x, int y, ButtonState leftPrevious, ButtonState rightPrevious,
            MouseState currentState)
        {
            menu.HandleMouse(x, y, leftPrevious, rightPrevious, currentState);
            int selected = menu.GetAndClearSelected();
            HandleMainMenuSelect(selected);
            return true;
        }

        public override bool HandleKeyboard(OurKeyboardState keyboardState)
        {
            menu.HandleKeyboard(keyboardState);
            int selected = menu.GetAndClearSelected();
            HandleMainMenuSelect(selected);
            return true;
        }

        private void HandleMainMenuSelect(int i)
        {
            switch (i)
            {
                case 0:
                    // The intro slideshow comes first; it starts a fresh game when it ends.
                    GameComponents[UIConstants.ComponentName.StoryScreen].Show();
                    Hide();
                    break;
                case 1:
						GameComponents[UIConstants.ComponentName.Tutorial].Show();
						Hide();
                    break;
                case 2:
						// The player is switched based on the current flag before it flips, so a
						// flag that is on stops playback and then becomes off.
						if (GameConstants.MusicOn)
							MediaPlayer.Stop();
						else
							MediaPlayer.Play(ClientGame.song);

                    GameConstants.MusicOn = !GameConstants.MusicOn;
                   
                    // Show rebuilds the labels so the entry reads the new On or Off state. The
                    // highlight is set after it, keeping the music entry, index 1 in the rebuilt
                    // list, selected.
                    Show();
                    menu.currentlySelected = 1;
                    break;
                case 3:
                    GameConstants.SoundOn = !GameConstants.SoundOn;
                    Show();
                    // Index 2 is the sound entry, kept highlighted after the rebuild.
                    menu.currentlySelected = 2;
                    break;
                case 4:
                    GameComponents[UIConstants.ComponentName.CreditPage].Show();
                    Hide();
                    break;
                case 5:
                    //exit
                    ClientGame.Exit = true;
                    break;
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            spriteBatch.Draw(bg1, new Vector2(0 - 400, 0), Color.White);
            // The second background starts BackgroundSize to the right of the first, and both are
            // shifted 400 to the left.
            spriteBatch.Draw(bg2, new Vector2((UIConstants.BackgroundSize - 400), 0), Color.White);       
			// The splash image is drawn 100 above the window's top edge.
			spriteBatch.Draw(splash, new Vector2(0, -100), Color.White);				  
            spriteBatch.End();
            menu.Draw(spriteBatch);
        }

        public override void LoadContent(ContentManager Content)
        {
            menu.LoadContent(Content);
            font = Content.Load<SpriteFont>("Kootenay");
            bg1 = Content.Load<Texture2D>("background3");
            bg2 = Content.Load<Texture2D>("background4");
			splash = Content.Load<Texture2D>("splashscreen");
        }

        public override void Show()
        {
            active = true;
            // The labels are built fresh on each call, so they show the current music and sound
            // settings. The ids 0, 2, 3, 4 and 5 line up with the labels in the same order and
            // with the cases in HandleMainMenuSelect.
            List<string> options = new List<string>() { "Play Game", "Music: " + (GameConstants.MusicOn ? "On" : "Off"), "Sound: " + (GameConstants.SoundOn ? "On" : "Off"), "Credit Page", "Exit" };
			menu.SetCurrentMenu(new List<int>() { 0, 2, 3, 4, 5 }, options);
        }

        public override void Hide()
        {
            active = false;
        }

        public override bool HandleControllers(OurControllerState[] controllers, GameTime gameTime)
        {
            menu.HandleControllers(controllers,gameTime);
            int selection = menu.GetAndClearSelected();
            HandleMainMenuSelect(selection);
            return true;
        }

		public override void Update(GameTime gameTime)
		{
			// Copies the platform's trial-mode flag into ClientGame on each Update call, so the
			// value follows any change while the menu runs.
			ClientGame.IsTrialMode = Guide.IsTrialMode;
		}

    }
}
