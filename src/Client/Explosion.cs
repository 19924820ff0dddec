/*
 * Plain data for one explosion: its position, whether a grenade caused it, and a lifeTime counter
 * that starts at zero.
 */
namespace BaseXNAProject.Client
{
    public class Explosion
    {
        public int lifeTime;
        public int xLoc;
        public int yLoc;
        public bool IsGrenade;

        public Explosion(int xLoc, int yLoc, bool IsGrenade)
        {
            this.xLoc = xLoc;
            this.yLoc = yLoc;
            this.IsGrenade = IsGrenade;
        }
    }
}
