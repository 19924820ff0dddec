/*
 * Drives an enemy that closes in on the hero at 5 units per call until their centres are within
 * 150 units. It then stops and throws a spear at the hero whenever more than 1000 ms have built
 * up.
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
	class Spearman : Enemy
	{
		bool down;
		int num;
		public int attackcooldown;

		public Spearman() :
			base(EnemyType.spearman)
		{
			hp = 5;
			touchDamage = 2;
			width = 48;
			height = 70;
			xDrawOffset = 77;
			yDrawOffset = 64;
		}

		public override void DoAction(GameTime gameTime, Hero hero, List<Arrow> arrows, List<Shuriken> shurikens, SoundEffect bow, SoundEffect shuriken)
		{
			attackcooldown += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
			towardsHero = new Vector2(hero.xLoc + hero.width / 2 - (xLoc + width / 2), hero.yLoc + hero.height / 2 - (yLoc + height / 2));
			// Distance is read before Normalize, which scales the vector to length 1.
			float lengthToHero = towardsHero.Length();
			towardsHero.Normalize();
			if (lengthToHero > 150)
			{
				xLoc += towardsHero.X * 5;
				yLoc += towardsHero.Y * 5;
				return;
			}
			if (attackcooldown > 1000)
			{
				// The spear starts 20 units below the centre and goes into the arrow list.
				arrows.Add(new Spear((int)(xLoc + width / 2), (int)(yLoc + height / 2 + 20), 5*towardsHero.X, 5*towardsHero.Y, false));
				PlaySound(shuriken);

				attackcooldown = 0;
			}
		}
	}
}
