using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace BaseXNAProject.Client
{
    /// <summary>
    /// A thrown star with a position, a per-frame movement, and a 45 by 45 size.
    /// </summary>
    public class Shuriken
    {
        public float xLoc;
	    public float yLoc;
	    public float xMovement;
	    public float yMovement;
        public double rotation;

        public int width = 45;
        public int height = 45;
 
        /// <summary>
        /// Constructor for Shuriken
        /// </summary>
        /// <param name="xLoc"></param>
        /// <param name="yLoc"></param>
        /// <param name="xMovement"></param>
        /// <param name="yMovement"></param>
        public Shuriken(int xLoc, int yLoc, float xMovement, float yMovement)
        {
            this.width = 45;
            this.height = 45;
            this.xLoc = xLoc;
            this.yLoc = yLoc;
            this.xMovement = xMovement;
            this.yMovement = yMovement;
        }
        /// <summary>
        /// Used to check if the hero has been hit. Based upon our current location.
        /// </summary>
        /// <param name="hero"></param>
        /// <returns></returns>
        internal bool Intersects(Hero hero)
        {
            //hit the left of the hero. 
            if (xLoc < hero.xLoc)
            {
                //if we are above the hero then we need to check if we hit it in that circle or not. 
                if (yLoc < hero.yLoc)
                {
                    // Above and left: distance to the top-left corner; a point 9 left and 12 above
                    // is exactly 15 away and counts as a hit.
                    return ((xLoc - hero.xLoc) * (xLoc - hero.xLoc) + (yLoc - hero.yLoc) * (yLoc - hero.yLoc)) <= 15 * 15;
                }
                else if (yLoc < hero.yLoc + hero.height)
                {
                    return ((xLoc - hero.xLoc) * (xLoc - hero.xLoc)) <= 15 * 15;
                }
                else //below the bottom then check if we hit below the hero.
                {
                    return ((xLoc - hero.xLoc) * (xLoc - hero.xLoc) + (yLoc - (hero.yLoc + hero.height)) * (yLoc - (hero.yLoc + hero.height))) <= 15 * 15;
                }
            }
            else if (xLoc < hero.xLoc + hero.width) //vertical lines.
            {
                if (yLoc < hero.yLoc) //We check if the shuriken is above the hero.
                {
                    return ((yLoc - hero.yLoc) * (yLoc - hero.yLoc)) <= 15 * 15;
                }
                else if (yLoc < hero.yLoc + hero.height) //we check if the shuriken height is between the top and bottom of the hero.
                {
                    // A point strictly inside the rectangle always counts as a hit.
                    return true; //it is inside the hero.
                }
                else //if not then it is below the hero.
                {
                    return ((yLoc - (hero.yLoc + hero.height)) * (yLoc - (hero.yLoc + hero.height))) <= 15 * 15;
                }
            }
            else //assume its a hit on the right side.
            {
                if (yLoc < hero.yLoc)
                {
                    return ((xLoc - (hero.xLoc + hero.width)) * (xLoc - (hero.xLoc + hero.width)) + (yLoc - hero.yLoc) * (yLoc - hero.yLoc)) <= 15 * 15;
                }
                else if (yLoc < hero.yLoc + hero.height)
                {
                    return ((xLoc - (hero.xLoc + hero.width)) * (xLoc - (hero.xLoc + hero.width))) <= 15 * 15;
                }
                else
                {
                    // Below and right: distance to the bottom-right corner, still within the 15
                    // radius.
                    return ((xLoc - (hero.xLoc + hero.width)) * (xLoc - (hero.xLoc + hero.width)) + (yLoc - (hero.yLoc + hero.height)) * (yLoc - (hero.yLoc + hero.height))) <= 15 * 15;
                }
            }
        }
    }
}
