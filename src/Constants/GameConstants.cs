using System;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace BaseXNAProject.Constants
{
  class GameConstants
  {

    public GameConstants()
    {

    }

    /// <summary>
    /// Costs are in the game's own units and active times in milliseconds.
    /// </summary>
    public static int PassThroughCost = 5;
    public static int SpreadShotCost = 5;
    public static int PassThroughActiveTime = 5000;
    public static int SpreadShotActiveTime = 3000;
    public static int GrenadeCost = 3;

    public static bool MusicOn = true;
    public static bool SoundOn = true;
    public static float SoundLevel = .3f;

    public static int ArrowOffsetXDraw = 24; //how much to offset the arrow picture to the right.
    public static int ArrowOffsetYDraw = 0; //how much to offset the arrow picture to the up.
    public static int ArrowOffsetX = 15; //how much to offset the arrow's xloc when an arrow is created that is negative.
    public static int ArrowOffsetY = 11; //how much to offset the arrow's yloc when an arrow is created that is positive.
    /// <summary>
    /// Length of the (15, 11) offset vector, about 18.6.
    /// </summary>
    public static double ArrowOffsetDistance = Math.Sqrt(ArrowOffsetX * ArrowOffsetX + ArrowOffsetY * ArrowOffsetY);
    public static double ArrowOffsetRadian = 0.93811447294695156; 

    public enum Sound
    {
      Thud,
      Bow,
      Explosion
    }
  }
}
