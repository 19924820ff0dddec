/*
 * A single-line text entry, drawn as a stretched border outline with an optional label above it.
 * On key-down events it appends the names of typed keys to its text, and it returns true when
 * Enter is pressed. GetAndClearText hands over the text and empties the box. Mouse input always
 * passes through to screens below.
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

namespace BaseXNAProject.Client.UIComponents.UIPieces
{
    class TextBox : OurGameComponent
    {
        private SpriteFont font;
        private Texture2D border;
        private string textString;
        private int length;
        private int height;
        private string label;

        public TextBox(Dictionary<UIConstants.ComponentName, OurGameComponent> gameComponents, int xLoc, int yLoc, int length, string label)
            : base(xLoc, yLoc, gameComponents)
        {
            this.length = length;
            // The fixed 40-unit height is used by Contains and by the bottom and side border
            // lines.
            height = 40;
            this.textString = "";
            this.label = label;
            active = true;
        }
        public override bool Contains(int x, int y)
        {
            return (x >= xLoc) && x <= (xLoc + length) && y >= yLoc && y <= yLoc + height;
        }

        public override bool HandleMouse(int x, int y, ButtonState leftPrevious, ButtonState rightPrevious, MouseState currentState)
        {
            return false;
            
        }

        public override bool HandleKeyboard(OurKeyboardState keyboardState)
        {
            keyboardState.GetKeysOfInterest();
            // Keys are taken in list order. Enter returns at once, so keys listed after it this
            // frame are dropped, while those before it are kept.
            foreach (Keys k in keyboardState.KeysOnDown)
            {
                if (k == Keys.Enter)
                {
                    return true;
                }
                if (this.IsTypingCharacter(k))
                {
                    // The appended text comes from KeyNames, indexed by the key's numeric code.
                    this.textString += keyboardState.KeyNames[(int)k];
                }
            }
            // Returning false lets ClientGame offer the keyboard to the next active screen below.
            return false;


        }

        private bool IsTypingCharacter(Keys k)
        {
            // The accepted keys are Space, OemPeriod, and every key whose numeric code lies from
            // D0 through Z inclusive.
            if (k == Keys.Space)
            {
                return true;
            }
            else if ((k >= Keys.D0 && k <= Keys.Z) || (k == Keys.OemPeriod))
            {
                return true;
            }
            else
                return false;

        }

        public override void Draw(Microsoft.Xna.Framework.Graphics.SpriteBatch spriteBatch)
        {
            if (active)
            {
                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend);
                spriteBatch.DrawString(font, textString, new Vector2(xLoc, yLoc), Color.White);
                // The border texture is scaled by (length, 1) for the top and bottom edges at yLoc
                // and yLoc + 40. It is scaled by (1, height) for the left and right edges at xLoc
                // and xLoc + length.
                spriteBatch.Draw(border, new Vector2(xLoc, yLoc), null, Color.White, 0,
                    new Vector2(0, 0), new Vector2(length, 1), SpriteEffects.None, 0);
                spriteBatch.Draw(border, new Vector2(xLoc, yLoc + height), null, Color.White, 0,
                        new Vector2(0, 0), new Vector2(length, 1), SpriteEffects.None, 0);
                 spriteBatch.Draw(border, new Vector2(xLoc, yLoc), null, Color.White, 0,
                        new Vector2(0, 0), new Vector2(1, height), SpriteEffects.None, 0);
                spriteBatch.Draw(border, new Vector2(xLoc + length, yLoc), null, Color.White, 0,
                        new Vector2(0, 0), new Vector2(1, height), SpriteEffects.None, 0);
                if (label != "")
                {
                    // The label sits 40 units, one box height, above the box; an empty label draws
                    // nothing.
                    spriteBatch.DrawString(font, label, new Vector2(xLoc, yLoc - 40), Color.White);
                }
                spriteBatch.End();
            }
        }

        public override void LoadContent(ContentManager Content)
        {
            font = Content.Load<SpriteFont>("Kootenay");  
            border = Content.Load<Texture2D>(@"UIGraphics\BoxBorder");
        }

        public override void Show()
        {
            this.active = true;
        }

        public override void Hide()
        {
            this.active = false;
        }

        public string GetAndClearText()
        {
            // The text is kept before clearing, so the caller receives the old contents.
            string toReturn = this.textString;
            this.textString = "";
            return toReturn;
        }

        public override bool HandleControllers(BaseXNAProject.Client.UIComponents.Input.OurControllerState[] controllers, GameTime gameTime)
        {
            // This always returns true, so controller input stops here and never reaches screens
            // below while this box is active.
            return true;
        }
    }
}
