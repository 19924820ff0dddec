/*
 * Shows a full-window credits screen: Draw writes white centred headings with black lines under
 * them, then draws the one-entry menu. Mouse, keyboard and controller input all go to that menu,
 * and its selected id is read and cleared. Id 0 shows the main menu from the shared component
 * dictionary and hides this page. LoadContent must run before Draw, since it loads the font and
 * fills in the menu's only entry.
 */
using System.Collections.Generic;
using BaseXNAProject.Client.UIComponents.Input;
using BaseXNAProject.Client.UIComponents.UIPieces;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using BaseXNAProject.Constants;

namespace BaseXNAProject.Client.UIComponents
{
	class CreditPage : OurGameComponent
	{
		private int length;
		private int height;


		Menu menu;

		SpriteFont font;
		public CreditPage(Dictionary<UIConstants.ComponentName, OurGameComponent> gameComponents, int xLoc, int yLoc)
			: base(xLoc, yLoc, gameComponents)
		{
			active = false;
			length = UIConstants.WindowWidth;
			height = UIConstants.WindowHeight;
			// The menu's y of 660 is absolute; only its x follows xLoc, placed 200 left of the
			// window's centre.
			menu = new Menu(gameComponents, xLoc + length / 2 - 200, 660,Color.White);
		}

		public override bool Contains(int x, int y)
		{
			// The bounds are inclusive, so the hit area is one pixel wider and taller than length
			// and height.
			return x >= xLoc && x <= xLoc + length && y >= yLoc && y <= yLoc + height;
		}

		public override bool HandleMouse(int x, int y, ButtonState leftPrevious, ButtonState rightPrevious,
			MouseState currentState)
		{
			menu.HandleMouse(x, y, leftPrevious, rightPrevious, currentState);
			int selected = menu.GetAndClearSelected();
			HandleSelection(selected);
			return true;
		}

		private void HandleSelection(int i)
		{
			// Only id 0 acts; any other id falls through and leaves the page as it is.
			switch (i)
			{
				case 0:
					GameComponents[UIConstants.ComponentName.MainMenu].Show();
					Hide();
					break;
			}
		}

		public override bool HandleKeyboard(OurKeyboardState keyboardState)
		{
			menu.HandleKeyboard(keyboardState);
			int selected = menu.GetAndClearSelected();
			HandleSelection(selected);
			return true;
		}

		public override void Draw(SpriteBatch spriteBatch)
		{
			spriteBatch.Begin();
			// Headings are centred as x = (length - text width) / 2; with a 1280-wide window and a
			// 200-wide string, x is 540.
			spriteBatch.DrawString(font,"Credits ",new Vector2((length - font.MeasureString("Credits ").X)/2,20),Color.White);

			int y = 50;
			spriteBatch.DrawString(font, "Programmer", new Vector2((length - font.MeasureString("Programmer").X) / 2, y), Color.White);
			y += 35;
			spriteBatch.DrawString(font, "Alex Doe ", new Vector2((200), y), Color.Black);
			y += 35;

			spriteBatch.DrawString(font, "Artists", new Vector2((length - font.MeasureString("Artists").X) / 2, y), Color.White);
			y += 35;
			spriteBatch.DrawString(font, "Sam Roe", new Vector2((200), y), Color.Black);
			y += 35;
			spriteBatch.DrawString(font, "Music", new Vector2((length - font.MeasureString("Music").X) / 2, y), Color.White);
			y += 35;
			spriteBatch.DrawString(font, "Song - Cupid's Revenge: Robin Hale(NightOwlSounds) www.robinhale.example", new Vector2((200), y), Color.Black);

			// Each line moves y down 35, but the music entry gets an 80-unit gap below it before
			// the sound list.
			y += 80;
			spriteBatch.DrawString(font, "This game uses these sounds from freesound:", new Vector2((200), y), Color.Black);
			y += 35;
			spriteBatch.DrawString(font, "31arrow shot.wav by soundmakerone (http://freesound.org/people/soundmakerone/)", new Vector2((200), y), Color.Black);
			y += 35;
			spriteBatch.DrawString(font, "arrow_whoosh.ogg by soundmakertwo (http://freesound.org/people/soundmakertwo/)", new Vector2((200), y), Color.Black);
			y += 35;
			spriteBatch.DrawString(font, "Heavy Thud by Soundmakerthree http://freesound.org/people/soundmakerthree/", new Vector2((200), y), Color.Black);
		


			// The batch is ended before menu.Draw receives the same SpriteBatch, since XNA throws
			// if Begin is called on a batch that is already begun.
			spriteBatch.End();
			menu.Draw(spriteBatch);
		}

		public override void LoadContent(ContentManager Content)
		{
			font = Content.Load<SpriteFont>("Kootenay");
			menu.LoadContent(Content);
			menu.SetCurrentMenu(new List<int> { 0 }, new List<string> { "Back to Main Menu" });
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
			menu.HandleControllers(controllers, gameTime);
			int selection = menu.GetAndClearSelected();
			HandleSelection(selection);
			return true;
		}
	}
}
