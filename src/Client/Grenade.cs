/*
 * Holds a lobbed projectile: Move advances it by elapsed milliseconds, pulls its vertical speed
 * downward like gravity and counts its 750 ms timer toward zero.
 */
using Microsoft.Xna.Framework;
namespace BaseXNAProject.Client
{
	class Grenade
	{
		public float xLoc;
		public float yLoc;
		public float xVelocity;
		public float yVelocity;
		public int width=25;
		public int height=25;
		public double timer;

		public Grenade(Vector2 angleShot, int xLoc, int yLoc)
		{
			timer = 750;
			this.xLoc = xLoc;
			this.yLoc = yLoc;
			xVelocity = angleShot.X * 3;
			yVelocity = -angleShot.Y * 2;
		}

		public void Move(GameTime gameTime)
		{
			timer -= gameTime.ElapsedGameTime.TotalMilliseconds;
			// The int cast drops the fraction on every frame; e.g. xVelocity 3 over a 16 ms frame
			// adds 0.5 * 3 * 16 = 24.
			xLoc = (int)(xLoc + .5 * xVelocity * gameTime.ElapsedGameTime.TotalMilliseconds);
			yLoc = (int)(yLoc + .5 * yVelocity * gameTime.ElapsedGameTime.TotalMilliseconds);
			yVelocity += (float)gameTime.ElapsedGameTime.TotalMilliseconds/300;
		}
	}
}
