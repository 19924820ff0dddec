/*
 * Drives an enemy that about every half second picks a heading 45 degrees to one side of the hero,
 * side chosen at random. It moves 10 units along that heading on every call, not scaled by frame
 * time, and throws a shuriken straight at the hero once more than 1800 ms have built up.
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
	class Assassin : Enemy
	{
		public int attackcooldown;
		int moveCoolDown;
		Vector2 moveDirection;

		public Assassin() :
			base(EnemyType.assassin)
		{
			hp = 5;
			// Starting above the 500 ms threshold makes the first DoAction call choose a heading
			// at once instead of standing still for half a second.
			moveCoolDown = 501;
			touchDamage = 4;
			width = 50;
			height = 73;
			xDrawOffset = 26;
			yDrawOffset = 15;
		}

		public override void DoAction(GameTime gameTime, Hero hero, List<Arrow> arrows, List<Shuriken> shurikens, SoundEffect bow, SoundEffect shuriken)
		{
			double atan = 0;
			attackcooldown += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
			moveCoolDown += (int)gameTime.ElapsedGameTime.TotalMilliseconds;

			towardsHero = new Vector2(hero.xLoc + hero.width / 2 - (xLoc + width / 2), hero.yLoc + hero.height / 2 - (yLoc + height / 2));
			towardsHero.Normalize();
			if (moveCoolDown > 500)
			{

				// Atan of Y/X only spans -π/2 to π/2, so a hero to the left gets π added; e.g.
				// towardsHero (-1, 0) gives π, and the random ±π/4 then yields 3π/4 or 5π/4.
				atan = Math.Atan(towardsHero.Y / towardsHero.X);
				if (towardsHero.X < 0)
				{
					atan += Math.PI;
				}
				if (GameScreen.rand.Next(2) == 0)
				{
					atan += Math.PI/4;
				}
				else
				{
					atan -= Math.PI/4;
				}
				
				moveDirection = new Vector2((float)Math.Cos(atan), (float)Math.Sin(atan));
				moveCoolDown = 0;
			}
			xLoc += moveDirection.X*10;
			yLoc += moveDirection.Y*10;

			if (attackcooldown > 1800)
			{
				shurikens.Add(new Shuriken((int)(xLoc + width / 2), (int)(yLoc + height / 2), 6 * towardsHero.X, 6 * towardsHero.Y));
				PlaySound(shuriken);
				attackcooldown = 0;
			}
		}
	}
}
