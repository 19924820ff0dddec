/*
 * An enemy that, on each DoAction call, moves three units straight toward the hero's centre and
 * stores its heading in radians in atan.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using BaseXNAProject.Client;

namespace BaseXNAProject.Client.Enemies
{
    class Seeker : Enemy
    {
        public double atan;
        public Seeker()
            : base(EnemyType.seeker)
        {
            // The seeker has five hit points, deals two touch damage, and uses a 50 by 50 box.
            hp = 5;
            touchDamage = 2;
            this.width = 50;
            this.height = 50;
        }

        public override void DoAction(Microsoft.Xna.Framework.GameTime gameTime, Hero hero, List<Arrow> arrows, List<Shuriken> shurikens, SoundEffect bow, SoundEffect shuriken)
        {
            Vector2 v = new Vector2(hero.xLoc + (hero.width / 2) - xLoc, hero.yLoc + (hero.height / 2) - yLoc);
            v.Normalize();
            v *= 3;
            xLoc += v.X;
            yLoc += v.Y;

            // Atan alone spans -π/2 to π/2, so π is added when moving left. For a step of (-3, 0),
            // this gives atan(-0) + π = π. When v.X is 0, Atan of ±infinity gives ±π/2.
            atan = Math.Atan(v.Y / v.X);
            if (v.X < 0)
                atan = Math.PI + atan;
        }
    }
}
