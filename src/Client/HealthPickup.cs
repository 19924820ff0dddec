using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using BaseXNAProject.Constants;
using BaseXNAProject.Client.Enemies;
using BaseXNAProject.Client.UIComponents;

namespace BaseXNAProject.Client
{
    class HealthPickup
    {
        public int width;
        public int height;
        public float xLoc;
        public float yLoc;

        
        public HealthPickup()
        {
            
            width = 50;
            height = 50;
            // Spawns one to two window widths to the right of the screen, so the pickup scrolls in
            // rather than appearing on screen.
            xLoc = UIConstants.WindowWidth + width + UIComponents.GameScreen.rand.Next(UIConstants.WindowWidth);
            // Next excludes its upper bound, so the whole 50 pixel pickup always fits inside the
            // window height.
            yLoc = UIComponents.GameScreen.rand.Next(UIConstants.WindowHeight - height);

        }

    }
}
