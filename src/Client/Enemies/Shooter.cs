/*
 * Drives an enemy that first walks toward a random spot near the right of the window, then bobs up
 * and down there. While bobbing it fires an arrow at the hero whenever more than 1000 ms have
 * built up. Movement is a fixed 3 units per call, not scaled by frame time.
 */
using Microsoft.Xna.Framework;
using System;
using BaseXNAProject.Client.UIComponents;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;
using BaseXNAProject.Constants;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BaseXNAProject.Client.Enemies
{
	class Shooter : Enemy
	{
		private float targetxLoc;
		private float targetyLoc;
		bool down;
		int num;
		public float atan;

		private int shotcooldown;
		public Shooter() :
			base(EnemyType.shooter)
		{
			hp = 5;
			xDrawOffset = 72;
			yDrawOffset = 67;
			touchDamage = 2;
			width = 52;
			height = 86;
			// Target x falls in [WindowWidth/2, WindowWidth - 50) and target y in [100,
			// WindowHeight - 100).
			targetxLoc = UIConstants.WindowWidth/2 + GameScreen.rand.Next(UIConstants.WindowWidth / 2-50);
			targetyLoc = 100 + GameScreen.rand.Next(UIConstants.WindowHeight-200);

		}

		public override void DoAction(GameTime gameTime, Hero hero, List<Arrow> arrows, List<Shuriken> shurikens, SoundEffect bow, SoundEffect shuriken)
		{
			shotcooldown += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
			towardsHero = new Vector2(hero.xLoc + hero.width / 2 - (xLoc + width / 2), hero.yLoc + hero.height / 2 - (yLoc + height / 2));
			// The angle is taken before Normalize, and a negative X adds π so the angle also
			// covers targets to the left.
			atan = (float)Math.Atan(towardsHero.Y / towardsHero.X);
			if (towardsHero.X < 0)
			{
				atan += (float)(Math.PI);
			}
			towardsHero.Normalize();
			// Walking happens only while the left edge is more than 10 units right of targetxLoc,
			// and a walking shooter neither bobs nor fires because of the early return.
			if (xLoc - targetxLoc > 10)
			{
				Vector2 towardstarget = new Vector2(targetxLoc - (xLoc + width / 2), targetyLoc - (yLoc + height / 2));
				towardstarget.Normalize();
				xLoc += towardstarget.X*3;
				yLoc += towardstarget.Y*3;
				return;
			}
			if (down)
			{
				yLoc+=3;
				num+=3;
			}
			else
			{
				yLoc-=3;
				num-=3;
			}
			// num tracks the bob offset; starting upward it runs 0, -3, ... -102 and then flips,
			// so the swing is about ±102 units.
			if (num > 100)
			{
				down = false;
			}
			if (num < -100)
			{
				down = true;
			}
			if (shotcooldown > 1000)
			{
				arrows.Add(new Arrow((int)(xLoc + width / 2), (int)(yLoc + height / 2), 7*towardsHero.X, 7*towardsHero.Y,false));
				PlaySound(bow);

				shotcooldown = 0;
			}
		}
	}
}
