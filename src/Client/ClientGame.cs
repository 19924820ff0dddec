/*
 * Runs the whole game loop. It builds seven screens and keys them by UIConstants.ComponentName in
 * one dictionary, which every screen also receives. Each frame, Update refreshes the four gamepad
 * snapshots and the keyboard. It then offers keyboard, controller and mouse input to active
 * screens from the highest enum value down, stopping at the first screen that returns true, and
 * then updates every active screen. Draw walks the same names upward, so the screen drawn last is
 * the first one asked about input. Screens switch each other on and off through the shared
 * dictionary and the static Exit and ActiveController fields.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using BaseXNAProject.Constants;
using BaseXNAProject.Client.UIComponents;
using BaseXNAProject.Client.UIComponents.Input;

namespace BaseXNAProject.Client
{
    class ClientGame : Game
    {
        /// <summary>
        /// Each active Update checks this flag and calls Game.Exit once it is true.
        /// </summary>
        public static bool Exit;
        /// <summary>
        /// Holds the index 0-3 of the pad that left the start screen, or -1 after mouse or keyboard
        /// input; at -1, Update offers controller input to no screen.
        /// </summary>
        public static int ActiveController;
        public SpriteFont font;
        /// <summary>
        /// Update and Draw reach entries by casting ints 0 to Count-1 to ComponentName. Each enum
        /// value in that range therefore needs an entry, or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<UIConstants.ComponentName, OurGameComponent> gameComponents;
        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;
        private OurKeyboardState keyboardState;
        /// <summary>
        /// Holds one snapshot per pad, with index 0-3 matching PlayerIndex One to Four in Update.
        /// </summary>
        private OurControllerState[] controllers;
        private ButtonState previousLeftMouseState, previousRightMouseState;
        private int NumberOfComponents = 6;
        private GameScreen gameScreen;
        private GameOverScreen gameOverScreen;
        private MainMenu menu;
        private StoryScreen story;
        private StartScreen start;
        private HighScorePage creditPage;
        public static bool IsTrialMode = false;
        public static Song song;
        private TutorialPage tutorial;

        public ClientGame()
        {
            Components.Add(new GamerServicesComponent(this));
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            IsMouseVisible = true;
            this.gameComponents = new Dictionary<UIConstants.ComponentName, OurGameComponent>();
            this.keyboardState = new OurKeyboardState();
            this.controllers = new OurControllerState[4];
            for (int i = 0; i < 4; ++i)
            {
                controllers[i] = new OurControllerState();
            }
        }

        protected override void Initialize()
        {
            //setup components 
            graphics.PreferredBackBufferWidth = UIConstants.WindowWidth;
            graphics.PreferredBackBufferHeight = UIConstants.WindowHeight;
            // ApplyChanges makes the 1280×720 back buffer take effect before the screens are
            // built.
            graphics.ApplyChanges();
            // Every screen gets the same dictionary, which is filled below, so screens can look
            // each other up once the game runs.
            gameScreen = new GameScreen(this.gameComponents, 0, 0);
            menu = new MainMenu(this.gameComponents, 0, 0);
            gameOverScreen = new GameOverScreen(gameComponents, 0, 0);
            creditPage = new HighScorePage(gameComponents, 0, 0);
            start = new StartScreen(this.gameComponents, 0, 0);
            story = new StoryScreen(this.gameComponents, 0, 0);
            tutorial = new TutorialPage(this.gameComponents, 0, 0);
            // Insertion order does not matter here, because Update and Draw look entries up by
            // enum value rather than by enumeration order.
            gameComponents.Add(UIConstants.ComponentName.StartScreen, start);
            gameComponents.Add(UIConstants.ComponentName.MainGameScreen, gameScreen);
            gameComponents.Add(UIConstants.ComponentName.MainMenu, menu);
            gameComponents.Add(UIConstants.ComponentName.GameOverScreen, gameOverScreen);
            gameComponents.Add(UIConstants.ComponentName.CreditPage, creditPage);
            gameComponents.Add(UIConstants.ComponentName.StoryScreen, story);
            gameComponents.Add(UIConstants.ComponentName.Tutorial, tutorial);
            

            // The game screen starts hidden. The start screen marks itself active in its
            // constructor, and the menu is shown after content loads.
            this.gameScreen.Hide();



            
            // base.Initialize triggers LoadContent, so the screens must already be in the
            // dictionary here for them to load their assets.
            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // Every screen loads its assets here, whether or not it is currently visible.
            foreach (OurGameComponent g in gameComponents.Values)
            {
                g.LoadContent(Content);
            }
            font = Content.Load<SpriteFont>("Kootenay");
            song = Content.Load<Song>(@"Sounds\cupidsrevenge");
            // The song starts once and then loops for as long as the game runs.
            MediaPlayer.Play(song);
            MediaPlayer.IsRepeating = true;
            // The menu becomes active while the start screen is still active. StartScreen has the
            // higher enum value, so it is drawn over the menu and is asked about input first.
            menu.Show();
            
          
           

        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

      
        /// <summary>
        /// In Update, we will loop through the gameComponents, from the last one the first one,
        /// and give the game component a change to handle keyboard, mouse, and controller input. 
        /// We break after handling input. This means that screens or buttons on top of others
        /// will be hit first, and will have a chance to handle the input, before something on top of
        /// them handles inputs. 
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {

            // While the window is unfocused, no input is read and no screen updates, but
            // base.Update still runs.
            if (this.IsActive) //do not do anything if the game is not active.
            {
                if (Exit == true)
                {
                    base.Exit();
                }
                // Back on the first pad quits at once, whatever screen is showing.
                if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
                    base.Exit();
                controllers[0].Update(gameTime, GamePad.GetState(PlayerIndex.One));
                controllers[1].Update(gameTime, GamePad.GetState(PlayerIndex.Two));
                controllers[2].Update(gameTime, GamePad.GetState(PlayerIndex.Three));
                controllers[3].Update(gameTime, GamePad.GetState(PlayerIndex.Four));
                // One keyboard snapshot per frame is shared by every screen in the passes below.
                keyboardState.Update(gameTime);

                int i;
                // The keyboard pass counts down from Count-1, visiting Tutorial (6) first and
                // MainGameScreen (0) last. The first active screen that returns true ends the
                // pass.
                for (i = this.gameComponents.Count - 1; i >= 0; i--)
                {
                    if (this.gameComponents[(UIConstants.ComponentName)i].IsActive())
                    {
                        if (this.gameComponents[(UIConstants.ComponentName)i].HandleKeyboard(this.keyboardState))
                        {
                            break;
                        }
                    }

                }
                for (i = this.gameComponents.Count - 1; i >= 0; i--)
                {
                    // The controller pass uses the same order, but it is skipped entirely while
                    // ActiveController is -1.
                    if (this.gameComponents[(UIConstants.ComponentName)i].IsActive() && ClientGame.ActiveController != -1)
                    {
                        if (this.gameComponents[(UIConstants.ComponentName)i].HandleControllers(this.controllers, gameTime))
                        {
                            break;
                        }
                    }

                }
                // Every active screen is updated in the same top-down order, with no early stop.
                for (i = this.gameComponents.Count - 1; i >= 0; i--)
                {
                    if (this.gameComponents[(UIConstants.ComponentName)i].IsActive())
                    {
                        this.gameComponents[(UIConstants.ComponentName)i].Update(gameTime);
                    }

                }

                MouseState m = Mouse.GetState();
                // The strict bounds drop the cursor when it sits at x or y 0 or beyond the client
                // area, so no screen gets mouse input in that case.
                if (m.X > 0 && m.Y > 0 && m.X < (Window.ClientBounds.Width) && m.Y < (Window.ClientBounds.Height))
                {
                    for (i = this.gameComponents.Count - 1; i >= 0; i--)
                    {
                        // A screen must both contain the point and be active. A hidden screen over
                        // the point does not block the screens beneath it.
                        if (this.gameComponents[(UIConstants.ComponentName)i].Contains(m.X, m.Y))
                        {
                            if (this.gameComponents[(UIConstants.ComponentName)i].IsActive())
                            {
                                if (this.gameComponents[(UIConstants.ComponentName)i].HandleMouse(m.X, m.Y, this.previousLeftMouseState, this.previousRightMouseState, m))
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                // The buttons are saved every active frame, even with the cursor outside. Screens
                // judge a click as Pressed last frame and Released now.
                this.previousLeftMouseState = m.LeftButton;
                this.previousRightMouseState = m.RightButton;

            }
            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            // The backbuffer is cleared each frame before any screen draws.
            GraphicsDevice.Clear(Color.CornflowerBlue);

            //this is the draw of all game components. 
            for (int i = 0; i < this.gameComponents.Count; i++)
            {
                // Screens are drawn from MainGameScreen (0) up to Tutorial (6), so higher names
                // paint over lower ones, matching the reversed input order in Update.
                if (this.gameComponents[(UIConstants.ComponentName)i].IsActive())
                {
                    this.gameComponents[(UIConstants.ComponentName)i].Draw(spriteBatch);
                }
            }
            spriteBatch.Begin();
            spriteBatch.End();
            base.Draw(gameTime);
        }
        
    }
}
