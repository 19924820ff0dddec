using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using BaseXNAProject.Constants;
using BaseXNAProject.Client.Enemies;

namespace BaseXNAProject.Client
{
    internal class birdtrees
    {
        public float xLoc;
        public float yLoc;

      

        public birdtrees(float xLoc, float yLoc)
        {
            this.xLoc = xLoc;
            this.yLoc = yLoc;
        }

    }
    public class Arrow
    {
        

        public float xLoc;
        public float yLoc;
        public float xMovement;
        public float yMovement;
        public float atan;
        public bool passThroughArrow;
        public int width = 50;
        public int height = 11;

       

        public Arrow(int xLoc, int yLoc, float xMovement, float yMovement, bool passThroughArrow)
        {
            width = 50;
            height = 26;
            this.passThroughArrow = passThroughArrow;

            this.xMovement = xMovement;
            this.yMovement = yMovement;
            // Atan only returns angles in (-pi/2, pi/2), so leftward shots get pi added to face
            // the right way. A zero xMovement divides to infinity and gives pi/2.
            atan = (float)Math.Atan(yMovement / xMovement);
            if (xMovement < 0)
            {
                atan += (float)Math.PI;
            }

            double angle;
            // Moves the spawn point a fixed distance from the given position along the aim angle
            // plus an offset. For leftward shots the angle is mirrored, so the offset stays on the
            // same side of the hero.
            if (xMovement > 0)
            {
                angle = atan + GameConstants.ArrowOffsetRadian;
                this.xLoc = xLoc + (int)(Math.Cos(angle) * GameConstants.ArrowOffsetDistance);
                this.yLoc = yLoc + (int)(Math.Sin(angle) * GameConstants.ArrowOffsetDistance);
            }
            else
            {
                angle = (float)Math.Atan(yMovement / -xMovement) + GameConstants.ArrowOffsetRadian;
                this.xLoc = xLoc - (int)(Math.Cos(angle) * GameConstants.ArrowOffsetDistance);
                this.yLoc = yLoc + (int)(Math.Sin(angle) * GameConstants.ArrowOffsetDistance);
            }

            // The draw offset is subtracted or added on x depending on facing, so the sprite
            // origin lines up either way.
            if (xMovement > 0)
            {
                this.xLoc -= GameConstants.ArrowOffsetXDraw;
                this.yLoc -= GameConstants.ArrowOffsetYDraw;
            }
            else
            {
                this.xLoc += GameConstants.ArrowOffsetXDraw;
                this.yLoc -= GameConstants.ArrowOffsetYDraw;
            }

        }



        /// <summary>
        /// Closest point on segment AB to the circle centre. The projection is clamped to [0,1] so
        /// the test stops at the ends. Y is flipped on both vectors and flipped back when the point
        /// is rebuilt. A zero-length segment divides by zero.
        /// </summary>
        public bool Intersects(Vector2 ball, int radius, Vector2 PointA, Vector2 PointB)
        {
            Vector2 ballD = new Vector2(ball.X - PointA.X, PointA.Y - ball.Y);
            Vector2 boxD = new Vector2(PointB.X - PointA.X, PointA.Y - PointB.Y);

            float boxLen = boxD.X * boxD.X + boxD.Y * boxD.Y;
            float dotCalc = calculateDot(ballD, boxD);
            float param = Math.Max(0, Math.Min(1, dotCalc / boxLen));

            Vector2 int1 = new Vector2(PointA.X + param * boxD.X, PointA.Y - param * boxD.Y);
            Vector2 bint1 = int1 - ball;

            // Compares squared lengths, which avoids a square root. For example, a distance of 3,4
            // gives 25, and that hits for a radius of 5.
            float distance = calculateDot(bint1, bint1);
            return distance <= radius * radius;
        }
        float calculateDot(Vector2 x, Vector2 y)
        {
            return x.X * y.X + x.Y * y.Y;
        }
        /// <summary>
        /// Approximates the arrow by three points: the centre and half an arrow length either way
        /// along its direction. This catches glancing hits that the centre alone would miss.
        /// </summary>
        public bool Intersects(Enemy enemy)
        {
            Vector2 p = new Vector2(xLoc, yLoc);
            Vector2 normalized = new Vector2(xMovement, yMovement);
            // Normalize on a zero vector yields NaN, so each arrow needs a nonzero movement.
            normalized.Normalize();
            Vector2 pLeft = new Vector2(xLoc - normalized.X * width / 2, yLoc - normalized.Y * width / 2);
            Vector2 pRight = new Vector2(xLoc + normalized.X * width / 2, yLoc + normalized.Y * width / 2);
            return Intersects(p, enemy) || Intersects(pLeft, enemy) || Intersects(pRight, enemy);
        }
        public bool Intersects(Vector2 point, Enemy enemy)
        {
            EnemyType enemyType = enemy.type;
            
            // Seeker positions are treated as 25 pixels to the right of and below the box's
            // top-left corner, so the box is shifted back by 25 to match.
            if(enemyType == EnemyType.seeker)
                return point.X <= enemy.xLoc - 25 + enemy.width && point.X >= enemy.xLoc - 25 &&
                        point.Y <= enemy.yLoc - 25 + enemy.height && point.Y >= enemy.yLoc - 25;

            return point.X <= enemy.xLoc + enemy.width && point.X >= enemy.xLoc &&
                        point.Y <= enemy.yLoc + enemy.height && point.Y >= enemy.yLoc;

        }
        public bool Intersects(Hero hero)
        {
            Vector2 p = new Vector2(xLoc, yLoc);

            Vector2 normalized = new Vector2(xMovement, yMovement);
            normalized.Normalize();
            Vector2 pLeft = new Vector2(xLoc - normalized.X * width / 2, yLoc - normalized.Y * width / 2);
            Vector2 pRight = new Vector2(xLoc + normalized.X * width / 2, yLoc + normalized.Y * width / 2);
            return Intersects(p, hero) || Intersects(pLeft, hero) || Intersects(pRight, hero);
        }
        protected bool Intersects(Vector2 point, Hero hero)
        {
            return point.X <= hero.xLoc + hero.width && point.X >= hero.xLoc &&
                        point.Y <= hero.yLoc + hero.height && point.Y >= hero.yLoc;

        }
        
        

        
        public bool Intersects(Target target)
        {
            Vector2 p = new Vector2(xLoc, yLoc);

            Vector2 normalized = new Vector2(xMovement, yMovement);
            normalized.Normalize();
            Vector2 pLeft = new Vector2(xLoc - normalized.X * width / 2, yLoc - normalized.Y * width / 2);
            Vector2 pRight = new Vector2(xLoc + normalized.X * width / 2, yLoc + normalized.Y * width / 2);
            return Intersects(p, target) || Intersects(pLeft, target) || Intersects(pRight, target);
        }
        protected bool Intersects(Vector2 point, Target target)
        {
            return point.X <= target.xLoc + target.width && point.X >= target.xLoc &&
                        point.Y <= target.yLoc + target.height && point.Y >= target.yLoc;

        }
    }
}
