/*
 * Builds a target at a given x, taking a fixed size from its type and a random height from the
 * game screen's shared random source.
 */
namespace BaseXNAProject.Client
{
  public class Target
  {
    public int width;
    public int height;
    public float xLoc;
    public float yLoc;
    public TargetType type;
    public Target(float xLoc, TargetType type)
    {
      this.type = type;
      switch (type)
      { 
        case TargetType.bench:
          width = 87;
          height = 90;
          // Next(140) gives 0 to 139, so with a bench height of 90 yLoc lands between 490 and 629
          // and the bottom edge between 580 and 719.
          yLoc = 580 - height + UIComponents.GameScreen.rand.Next(140);
          break;
        case TargetType.squirrels:
          width = 45;
          height = 30;
          yLoc = 580 - height + UIComponents.GameScreen.rand.Next(140);
          break;
        case TargetType.birds:
          width = 65;
          height = 92;
          yLoc = 490 - height + UIComponents.GameScreen.rand.Next(140);
          break;
      }
      
      this.xLoc = xLoc;
    }
  }
}
