/*
 * An Arrow with a 100 by 26 box whose start point is pushed five movement steps ahead. For a
 * movement of (4, 0), it starts 20 units right of the given x.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace BaseXNAProject.Client
{
    class Spear : Arrow
    {
        public int lifeSpan;
        public Spear(int xLoc, int yLoc, float xMovement, float yMovement, bool passThroughArrow)
            : base(xLoc, yLoc, xMovement, yMovement, passThroughArrow)
        {
            height = 26;
            width = 100;
            this.xLoc = xLoc + (xMovement * 5);
            this.yLoc = yLoc + (yMovement * 5);
            
        }
    }
}
