// Stand-in for XNA's GamerServices (sign-in and marketplace services), which MonoGame does not
// have and which is not rebuilt here. It only lets the game's code run: the component does
// nothing, and Guide always answers that the game is a trial (unpaid).
namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game)
        {
        }
    }

    public static class Guide
    {
        public static bool IsTrialMode
        {
            get { return true; }
        }
    }
}
