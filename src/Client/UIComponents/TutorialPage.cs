/*
 * Shows a full-window tutorial image with a single "Back to Main Menu" entry below it. Picking
 * that entry by mouse, keyboard or controller shows the main menu from the shared component
 * dictionary and hides this page. The page starts inactive, and LoadContent must run before Draw
 * because it loads the image and sets the menu's only entry.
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
	class TutorialPage : OurGameComponent
	{
		private int length;
		private int height;


		Menu menu;

		SpriteFont font;
		Texture2D tutorial;
		public TutorialPage(Dictionary<UIConstants.ComponentName, OurGameComponent> gameComponents, int xLoc, int yLoc)
			: base(xLoc, yLoc, gameComponents)
		{
			active = false;
			length = UIConstants.WindowWidth;
			height = UIConstants.WindowHeight;
			// The menu's y of 660 is fixed; only its x follows xLoc, placed 200 left of the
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
			// Only id 0 acts; any other value leaves the page as it is.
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
			// The image is drawn at the origin at its own size, not scaled to the window.
			spriteBatch.Draw(tutorial, Vector2.Zero, Color.White);


			// The batch is ended before menu.Draw receives the same SpriteBatch, since XNA rejects
			// a second Begin on an open batch.
			spriteBatch.End();
			menu.Draw(spriteBatch);
		}

		public override void LoadContent(ContentManager Content)
		{
			font = Content.Load<SpriteFont>("Kootenay");
			tutorial = Content.Load<Texture2D>("tutorial");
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
