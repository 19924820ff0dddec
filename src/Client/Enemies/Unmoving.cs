using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using BaseXNAProject.Constants;
using BaseXNAProject.Client.UIComponents;

namespace BaseXNAProject.Client.Enemies
{
    /// <summary>
    /// Drifts left with the scroll while bobbing up and down.
    /// </summary>
    class Unmoving : Enemy
    {
        bool down;
        int num;

        public Unmoving()
            : base(EnemyType.unmoving)
        {
            hp = 5;
            touchDamage = 2;
            width = 50;
            height = 50;
            // Spawns up to one window width past the right edge, which staggers several spawns.
            xLoc = UIConstants.WindowWidth + GameScreen.rand.Next(UIConstants.WindowWidth - 50);
        }
        public override void DoAction(GameTime gametime, Hero hero, List<Arrow> arrows, List<Shuriken> shurikens,
            SoundEffect bow, SoundEffect shuriken)
        {
            this.xLoc -= GameScreen.scrollSpeed;

            // num tracks the offset from the starting height in steps of 3. Direction flips once
            // it passes plus or minus 100, so the bob spans about 200 pixels.
            if (down)
            {
                yLoc += 3;
                num += 3;
            }
            else
            {
                yLoc -= 3;
                num -= 3;
            }
            if (num > 100)
            {
                down= false;
            }
            if (num < -100)
            {
                down =true;
            }
        }

        
    }
}
