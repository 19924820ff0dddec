/*
 * Holds a hero's position, size, hurt value and hit points, which start at five; the draw position
 * is the stored location shifted 70 left and 62 up.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BaseXNAProject.Client
{
  public class Hero
  {
    public float xLoc;
    public float yLoc;

    public int hp;

    public float DrawLocX { get { return xLoc - 70; } }
    public float DrawLocY { get { return yLoc - 62; } }

    public float width;
    public float height;

    public int hurt;
    
    

    public Hero(float xLoc, float yLoc)
    {
      hp = 5;
      width = 59;
      height = 76;
      this.xLoc = xLoc;
      this.yLoc = yLoc;
    }

  }
}
