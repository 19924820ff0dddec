/*
 * Shows a full-window end-of-game overlay with the final score, trial-mode notes and a three-entry
 * menu, and sends the menu's choice to other screens in the shared component dictionary. Each
 * input handler passes its input to the menu, reads and clears the menu's selection, then acts on
 * it. Replay shows and reinitializes the main game screen, Main Menu swaps the two screens, and
 * Exit sets the game's exit flag. SetScore stores the score that Draw prints. Every handler
 * returns true.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace BaseXNAProject.Client.UIComponents
{
  class GameOverScreen : OurGameComponent
  {
    private bool survived;
    int length, height;
    UIPieces.Menu menu;
    Texture2D dot;
    SpriteFont font;

    int score;

    /// <summary>
    /// Starts hidden, and the menu is placed 300 pixels below the top and 80 pixels left of the
    /// window's horizontal middle.
    /// </summary>
    public GameOverScreen(Dictionary<Constants.UIConstants.ComponentName, OurGameComponent> gameComponents, int xLoc, int yLoc)
        : base(xLoc, yLoc, gameComponents)
    {
      active = false;
      length = Constants.UIConstants.WindowWidth;
      height = Constants.UIConstants.WindowHeight;
      menu = new UIPieces.Menu(gameComponents, xLoc + length / 2 - 80, yLoc + 300, Color.White);

    }

    public override bool Contains(int x, int y)
    {
      return x >= xLoc && x <= xLoc + length && y >= yLoc && y <= yLoc + height;
    }

    public override bool HandleMouse(int x, int y, Microsoft.Xna.Framework.Input.ButtonState leftPrevious, Microsoft.Xna.Framework.Input.ButtonState rightPrevious, Microsoft.Xna.Framework.Input.MouseState currentState)
    {
      menu.HandleMouse(x, y, leftPrevious, rightPrevious, currentState);
      int selected = menu.GetAndClearSelected();
      // When nothing was picked the menu returns -1, which matches no case, so nothing happens.
      HandleSelection(selected);
      return true;
    }

    private void HandleSelection(int i)
    {
      switch (i)
      {
        case 0:
          // The game screen is shown and reinitialized before this screen hides itself, and the
          // cast requires that dictionary entry to be a GameScreen.
          GameComponents[Constants.UIConstants.ComponentName.MainGameScreen].Show();
          ((GameScreen)GameComponents[Constants.UIConstants.ComponentName.MainGameScreen]).Initialize();
          Hide();
          break;
        case 1:
          GameComponents[Constants.UIConstants.ComponentName.MainMenu].Show();
          GameComponents[Constants.UIConstants.ComponentName.MainGameScreen].Hide();
          Hide();
          break;
        case 2:
          ClientGame.Exit = true;
          break;
      }
    }

    public override bool HandleKeyboard(Input.OurKeyboardState keyboardState)
    {
      menu.HandleKeyboard(keyboardState);
      int selected = menu.GetAndClearSelected();
      HandleSelection(selected);
      return true;
    }

    public override void Draw(SpriteBatch spriteBatch)
    {
      spriteBatch.Begin();
      // Half-transparent black (alpha 125) over the whole window dims the game beneath it.
      spriteBatch.Draw(dot, new Rectangle(0, 0, length, height), new Color(0, 0, 0, 125));

      if (ClientGame.IsTrialMode)
      {
        spriteBatch.DrawString(font, "Trial Mode has a 45 second time limit.", new Vector2((length - font.MeasureString("Trial Mode has a 45 second time limit.").X) / 2, 120), Color.White);
        spriteBatch.DrawString(font, "If you enjoy the game, please purchase to support us!", new Vector2((length - font.MeasureString("If you enjoy the game, please purchase to support us!").X) / 2, 160), Color.White);
      }
      // Centers the text at (window width minus measured width) / 2, so widths of 800 and 200 give
      // x = 300.
      spriteBatch.DrawString(font, "Final Score: " + score, new Vector2((length - font.MeasureString("Final Score: " + score).X)/2, 200), Color.White);
      spriteBatch.End();
      // The menu is drawn after End because its Draw begins its own batch.
      menu.Draw(spriteBatch);
    }

    public override void LoadContent(ContentManager Content)
    {
      font = Content.Load<SpriteFont>("Kootenay");
      dot = Content.Load<Texture2D>("UIGraphics\\BoxBorder");
      menu.LoadContent(Content);
      // Ids 0, 1 and 2 are the cases in HandleSelection; this must come after menu.LoadContent
      // because the menu measures its texts with its font.
      menu.SetCurrentMenu(new List<int> { 0, 1, 2 }, new List<string>() { "Replay", "Main Menu", "Exit" });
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

    public override bool HandleControllers(Input.OurControllerState[] controllers, GameTime gameTime)
    {
      menu.HandleControllers(controllers, gameTime);
      int selected = menu.GetAndClearSelected();
      HandleSelection(selected);
      return true;
    }
  }
}
