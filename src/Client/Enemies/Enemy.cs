using System;
using System.Collections.Generic;
using System.Linq;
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
    /// Base for all enemies. Each subclass sets hp, touch damage and size, and moves itself in
    /// DoAction every frame.
    /// </summary>
    public abstract class Enemy
    {
        public Vector2 towardsHero;
        public float xDrawOffset;
        public float yDrawOffset;
        public float xLoc;
        public float yLoc;
        public int hp;
        public EnemyType type;
        public int touchDamage;
        public bool dead;
        public float width;
        public float height;
        public List<Arrow> arrowsHit;

        public abstract void DoAction(GameTime gameTime, Hero hero, List<Arrow> arrows, List<Shuriken> shurikens, 
            SoundEffect bow, SoundEffect shuriken);

        public Enemy()
        {

        }
        public Enemy(EnemyType type)
        {
            
            // Starts just off the right edge of the window. yLoc is capped 100 pixels above the
            // bottom.
            xLoc = UIConstants.WindowWidth + 50;
            yLoc = GameScreen.rand.Next(UIConstants.WindowHeight - 100);

            this.type = type;
            arrowsHit = new List<Arrow>();
        }

        internal void TakeDamage(Arrow arrow)
        {
            // A pass-through arrow can overlap the same enemy on many frames. Recording each arrow
            // keeps it to one point of damage.
            if (!arrowsHit.Contains(arrow))
            {
                arrowsHit.Add(arrow);
                hp--;
                // Uses <= so an enemy that starts with 0 hp or less dies on its first hit.
                if (hp <= 0)
                {
                    dead = true;
                }
            }
        }

        public void PlaySound(SoundEffect sound)
        {
            if (GameConstants.SoundOn)
            {
                sound.Play(GameConstants.SoundLevel, 0, 0);
            }
        }

        

        
    }
}
