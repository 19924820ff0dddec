using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using BaseXNAProject.Constants;

namespace BaseXNAProject.Client.UIComponents
{
    /// <summary>
    /// Base for each screen or overlay. Components share one dictionary keyed by ComponentName, so
    /// any component can show or hide any other by name.
    /// </summary>
    public abstract class OurGameComponent
    {
        public int xLoc;
        public int yLoc;
        protected bool active;
        protected int keyboardCooldown;
        protected Dictionary<UIConstants.ComponentName, OurGameComponent> GameComponents;

        public abstract bool Contains(int x, int y);
        public abstract bool HandleMouse(int x, int y, ButtonState leftPrevious, ButtonState rightPrevious, MouseState currentState);
        public virtual bool HandleKeyboard(Input.OurKeyboardState keyboardState)
        {
            return false;
        }
        public abstract bool HandleControllers(Input.OurControllerState[] controllers, GameTime gameTime);
        public virtual void Update(GameTime gameTime)
        {

        }
        public abstract void Draw(SpriteBatch spriteBatch);
        public abstract void LoadContent(ContentManager Content);
        public OurGameComponent()
        {

        }


        public OurGameComponent(int xLoc, int yLoc, Dictionary<UIConstants.ComponentName, OurGameComponent> gameComponents)
        {
            this.xLoc = xLoc;
            this.yLoc = yLoc;
            GameComponents = gameComponents;
        }

        public abstract void Show();
        public abstract void Hide();
        /// <summary>
        /// Flips visibility through the subclass's own Show and Hide, so any extra work those do
        /// still runs.
        /// </summary>
        public virtual void Toggle()
        {
            if (active)
            {
                Hide();
            }
            else
            {
                Show();
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException if the name was never registered in the shared dictionary.
        /// </summary>
        public void ToggleComponent(UIConstants.ComponentName componentToActivate)
        {
            GameComponents[componentToActivate].Toggle();
        }

        public bool IsActive()
        {
            return active;
        }


    }
    
}
