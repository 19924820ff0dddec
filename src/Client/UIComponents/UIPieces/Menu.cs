/*
 * Draws a bordered vertical list of text choices with a selector mark and turns mouse, keyboard
 * and gamepad input into a chosen entry. SetCurrentMenu fills the list and sizes the box with the
 * loaded font, so LoadContent must run first. The input handlers move currentlySelected or set a
 * pending selection index. The owner reads that index through GetAndClearSelected, which maps it
 * to the caller's choice id and clears it. Rows are 32 pixels tall and start 5 pixels below the
 * top edge, both in drawing and in mouse hit testing.
 */
using System.Collections.Generic;
using BaseXNAProject.Client.UIComponents.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace BaseXNAProject.Client.UIComponents.UIPieces
{
  internal class Menu : OurGameComponent
  {
    /// <summary>
    /// Holds, for each of four controllers, the milliseconds since the stick last moved the cursor
    /// up or down.
    /// </summary>
    private int[] _upTimer;
    private int[] _downTimer;

    private SpriteFont _font;

    public int currentlySelected;
    private int numberOfChoices;
    private List<int> currentMenuChoices;
    private Texture2D border;
    private Texture2D selector;
    private int length;
    private int height;
    private List<string> menuChoiceStrings;
    private Color color;

    private int selection = -1;

    public Menu(Dictionary<Constants.UIConstants.ComponentName, OurGameComponent> gameComponents,
                int xLoc,
                int yLoc,
                Color color)
        : base(xLoc, yLoc, gameComponents)
    {
      _upTimer = new int[4];
      _downTimer = new int[4];

      // 1001 is above the 400 ms threshold, so the first stick push moves the cursor at once.
      for (int i = 0; i < 4; i++)
      {
        _upTimer[i] = 1001;
        _downTimer[i] = 1001;
      }
      active = true;
      this.color = color;
    }

    public override bool Contains(int x, int y)
    {
      return x >= xLoc && x <= xLoc + length && y >= yLoc && y <= yLoc + height ;
    }

    public override bool HandleMouse(int x, int y, ButtonState leftPrevious, ButtonState rightPrevious, MouseState currentState)
    {
      if (Contains(x, y) && leftPrevious == ButtonState.Pressed && currentState.LeftButton == ButtonState.Released)
      {
        // Picks the row from y, so y = yLoc + 70 gives 65 / 32 = row 2, then clamps the result to
        // 0..numberOfChoices-1. A click sets selection but leaves currentlySelected unchanged.
        selection = (y - (yLoc + 5)) / 32;
        selection = System.Math.Max(0, selection);
        selection = System.Math.Min(numberOfChoices - 1, selection);
      }

      return true;
    }

    public override bool HandleKeyboard(Input.OurKeyboardState keyboardState)
    {
      keyboardState.GetKeysOfInterest();

      foreach (Keys key in keyboardState.KeysOnDown)
      {
        // W moves up, S moves down and Space confirms the current row, with moves clamped to the
        // list's ends.
        if (key == Keys.W)
          currentlySelected = System.Math.Max(0, currentlySelected - 1);
        if (key == Keys.S)
          currentlySelected = System.Math.Min(numberOfChoices - 1, currentlySelected + 1);
        if (key == Keys.Space)
          selection = currentlySelected;
      }

      return true;
    }

    public override void Draw(SpriteBatch spriteBatch)
    {
      if (active)
      {
        spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
        // The four edges are one border texture stretched by a scale of length or height along
        // each side.
        spriteBatch.Draw(border, new Vector2(xLoc, yLoc), null, color, 0f, new Vector2(0, 0), new Vector2(length, 1), SpriteEffects.None, 0);
        spriteBatch.Draw(border, new Vector2(xLoc, yLoc + height), null, color, 0f, new Vector2(0, 0), new Vector2(length, 1), SpriteEffects.None, 0);
        spriteBatch.Draw(border, new Vector2(xLoc, yLoc), null, color, 0f, new Vector2(0, 0), new Vector2(1, height), SpriteEffects.None, 0);
        spriteBatch.Draw(border, new Vector2(xLoc + length, yLoc), null, color, 0f, new Vector2(0, 0), new Vector2(1, height), SpriteEffects.None, 0);
        // The selector and each text row use the same 32-pixel spacing as the mouse hit test, and
        // text starts 37 pixels in, past the selector.
        spriteBatch.Draw(selector, new Vector2(xLoc + 5, yLoc + 5 + currentlySelected * 32), color);
        for (int i = 0; i < numberOfChoices; i++)
        {
          spriteBatch.DrawString(_font, menuChoiceStrings[i], new Vector2(xLoc + 37, yLoc + 5 + i * 32), color);
        }
        spriteBatch.End();
      }
    }

    public override void LoadContent(ContentManager Content)
    {
      _font = Content.Load<SpriteFont>("Kootenay");
      border = Content.Load<Texture2D>("UIGraphics\\BoxBorder");
      selector = Content.Load<Texture2D>("UIGraphics\\menuselector");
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
    /// The box is 32 pixels per row plus 10 tall and widest text plus 42 wide, so three rows give a
    /// height of 106.
    /// </summary>
    public void SetCurrentMenu(List<int> selections, List<string> texts)
    {
      currentlySelected = 0;
      currentMenuChoices = selections;
      menuChoiceStrings = texts;
      numberOfChoices = currentMenuChoices.Count;
      height = 32 * numberOfChoices + 10;
      int maxLength = 0;
      foreach (string text in texts)
      {
        int temp = (int)_font.MeasureString(text).X;
        if (maxLength < temp)
          maxLength = temp;
      }
      length = maxLength + 32 + 10;
    }

    /// <summary>
    /// Returns the caller's id, not the row index, or -1 when nothing is pending, and clears the
    /// pick so it is reported only once.
    /// </summary>
    public int GetAndClearSelected()
    {
      int selectionHold = selection;
      selection = -1;
      if (selectionHold == -1)
        return -1;
      return currentMenuChoices[selectionHold];
    }

    public override bool HandleControllers(Input.OurControllerState[] controllers, GameTime gameTime)
    {
      // Reads only the active controller, whose number also indexes the four-entry timers.
      int controller = ClientGame.ActiveController;
      // A and Start confirm the choice on release (OnUp), not on press.
      if (controllers[controller].ButtonStates[(int)OurButton.A].State == LocalInputState.OnUp || controllers[controller].ButtonStates[(int)OurButton.Start].State == LocalInputState.OnUp)
      {
        selection = currentlySelected;
      }

      // Stick Y above 0.75 moves the cursor up a row and below -0.75 moves it down.
      bool stickUp = controllers[controller].LeftThumbStick.Y > .75;
      bool stickDown = controllers[controller].LeftThumbStick.Y < -.75;

      if (stickUp)
      {
        // While the stick is held, each frame adds its elapsed milliseconds until the total passes
        // 400, and then the next frame moves one row. At 16 ms frames that is a step about every
        // 27 frames.
        if (_upTimer[controller] > 400)
        {
          currentlySelected = System.Math.Max(0, currentlySelected - 1);
          _upTimer[controller] = 0;
        }
        else
          _upTimer[controller] += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
      }
      else
      {
        // Resetting to 501 makes the next push move at once.
        _upTimer[controller] = 501;
      }

      if (stickDown)
      {
        if (_downTimer[controller] > 400)
        {
          currentlySelected = System.Math.Min(numberOfChoices - 1, currentlySelected + 1);
          _downTimer[controller] = 0;
        }
        else
          _downTimer[controller] += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
      }
      else
      {
        _downTimer[controller] = 501;
      }

      return true;

    }
  }
}
