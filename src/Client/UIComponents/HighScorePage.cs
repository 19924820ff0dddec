/*
 * Draws a fixed credits screen with a one-item menu beneath it that leads back to the main menu.
 * Mouse, keyboard and controller input all take the same path: the handler forwards the input to
 * the menu, reads the selected id back from it and passes that id to HandleSelection, which acts
 * only on id 0. LoadContent must run before Draw, because the font and the menu's single entry are
 * set up there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using BaseXNAProject;
using BaseXNAProject.Client.UIComponents.Input;
using BaseXNAProject.Client.UIComponents.UIPieces;

namespace BaseXNAProject.Client.UIComponents
{
    class HighScorePage:OurGameComponent
    {
        private int length;
        private int height;
        private Menu menu;
        private SpriteFont font;
        public HighScorePage(Dictionary<Constants.UIConstants.ComponentName, OurGameComponent> gameComponents,  int xLoc, int yLoc) :base(xLoc, yLoc, gameComponents)
        {
            // A new page starts hidden; Show and Hide flip this flag.
            active = false;
            length = Constants.UIConstants.WindowWidth;
            height = Constants.UIConstants.WindowHeight;
            // The menu sits 200 pixels left of the page's horizontal centre at a fixed y of 660;
            // for example, with xLoc 0 and a window width of 1280, its x is 0 + 640 - 200 = 440.
            menu = new Menu(gameComponents, xLoc + length / 2 - 200, 660, Color.White);

        }
        public override bool Contains(int x, int y)
        {
            // Both edges are inclusive, so with xLoc 0 and length 100 both x = 0 and x = 100 count
            // as inside; the active flag is not checked here.
            return (x >= xLoc && x <= xLoc + length && y >= yLoc && y <= yLoc + height);
            
        }

        public override bool HandleMouse(int x, int y, ButtonState leftPrevious, ButtonState rightPrevious, MouseState currentState)
        {
            menu.HandleMouse(x, y, leftPrevious, rightPrevious, currentState);
            int select = menu.GetAndClearSelected();
            HandleSelection(select);
            // Always reports the mouse as handled, whatever the menu did with it.
            return true;
        }
        private void HandleSelection(int i)
        {

            // Only id 0, the "Back to Main Menu" entry set in LoadContent, has an action; any
            // other value read from the menu leaves the page as it is.
            switch (i)
            {
                case 0:
                    {
                        // The dictionary indexer throws KeyNotFoundException if no MainMenu
                        // component was registered; the main menu is shown before this page hides
                        // itself.
                        GameComponents[Constants.UIConstants.ComponentName.MainMenu].Show();
                        this.Hide();
                     }
                    break;
                default: break;
            }            
          
            
        }

        public override bool HandleKeyboard(OurKeyboardState keyboardState)
        {
            menu.HandleKeyboard(keyboardState);
            int select = menu.GetAndClearSelected();
            HandleSelection(select);
            return true;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            // Headings are centred by subtracting their measured width from the page width and
            // halving the result, e.g. a 200-pixel heading on a 1280-pixel page starts at x = 540;
            // the name and credit lines instead start at a fixed x of 200.
            spriteBatch.DrawString(font, "Credits ", new Vector2((length - font.MeasureString("Credits ").X) / 2, 20), Color.White);
            // Each line moves yy down 35 pixels, except for the larger 80-pixel gap before the
            // sound credits.
            int yy = 50;
            spriteBatch.DrawString(font, "Programmer", new Vector2((length - font.MeasureString("Programmer").X) / 2, yy), Color.White);
            yy += 35;
            spriteBatch.DrawString(font, "Alex Example ", new Vector2(200, yy), Color.Black);
            yy += 35;
            spriteBatch.DrawString(font, "Artists", new Vector2((length - font.MeasureString("Artists").X) / 2, yy), Color.White);
            yy += 35;
            spriteBatch.DrawString(font, "Sam Sample", new Vector2(200, yy), Color.Black);
            yy += 35;
            spriteBatch.DrawString(font, "Jordan Placeholder", new Vector2(200, yy), Color.Black);
            yy += 35;
            spriteBatch.DrawString(font, "QA, Asset Management", new Vector2((length - font.MeasureString("QA, Asset Management").X) / 2, yy), Color.White);
            yy += 35;
            spriteBatch.DrawString(font, "Casey Demo", new Vector2(200, yy), Color.Black);
            yy += 35;
            spriteBatch.DrawString(font, "Music", new Vector2((length - font.MeasureString("Music").X) / 2, yy), Color.White);
            yy += 35;
            spriteBatch.DrawString(font, "Song - Cupid's Revenge: Riley Composer(SampleArtist) www.composer.example", new Vector2(200, yy), Color.Black);
            yy += 80;
            spriteBatch.DrawString(font, "This game uses these sounds from freesound:", new Vector2(200, yy), Color.Black);
            yy += 35;
            spriteBatch.DrawString(font, "31arrow shot.wav by sounduser1 (http://freesound.org/people/sounduser1/)", new Vector2(200, yy), Color.Black);
            yy += 35;
            spriteBatch.DrawString(font, "arrow_whoosh.ogg by sounduser2 (http://freesound.org/people/sounduser2/)", new Vector2(200, yy), Color.Black);
            yy += 35;
            spriteBatch.DrawString(font, "Heavy Thud by sounduser3 http://freesound.org/people/sounduser3/", new Vector2(200, yy), Color.Black);
            yy += 35;
            spriteBatch.DrawString(font, "Heartbeats by sounduser4 http://freesound.org/people/sounduser4/", new Vector2(200, yy), Color.Black);
            yy += 35;
            spriteBatch.DrawString(font, "The Terror of Flatlining by sounduser5 http://freesound.org/people/sounduser5/", new Vector2(200, yy), Color.Black);
            
           
            
            

            
            spriteBatch.End();

            // The menu is drawn after this batch's End, outside its Begin/End pair, so its draw
            // calls come after the credits text.
            menu.Draw(spriteBatch);

        }
        public override void LoadContent(ContentManager Content)
        {

            font = Content.Load<SpriteFont>("Kootenay");
            menu.LoadContent(Content);
            // Gives the menu its only entry, id 0 labelled "Back to Main Menu", which is the id
            // HandleSelection acts on.
            menu.SetCurrentMenu(new List<int>(new int[] { 0 }), new List<String>(new String[] { "Back to Main Menu" }));
        }
        public override void Show()
        {
            active = true;
        }
        public override void Hide()
        {
            active = false;
        }

        /// <summary>
        /// Follows the same forward, read and dispatch pattern as the mouse and keyboard handlers,
        /// and likewise always returns true.
        /// </summary>
        public override bool HandleControllers(OurControllerState[] controllers,GameTime gameTime)
        {
            menu.HandleControllers(controllers, gameTime);
            int select = menu.GetAndClearSelected();
            HandleSelection(select);
            return true;
        }



    }
}
