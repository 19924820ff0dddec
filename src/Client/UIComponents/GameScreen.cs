/*
 * Runs the main play screen of a side-scrolling shooter. A hero, steered by keyboard and mouse or
 * by a game controller, fires arrows and grenades at scrolling targets and at enemies that spawn
 * over time. The input handlers only set the aim, move the hero, and queue projectiles or powers.
 * Update advances every timer, then spawns, moves, collides and removes objects in one fixed
 * order. Draw paints the parallax layers, sprites, hero and status bars from the same shared
 * lists. LoadContent must run before drawing and Initialize before each game, and while paused all
 * input goes to the pause screen and Update leaves the world untouched.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using BaseXNAProject.Client.Enemies;
using BaseXNAProject.Client.UIComponents.Input;
using BaseXNAProject.Constants;
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;

namespace BaseXNAProject.Client.UIComponents
{
    /// <summary>
    /// Owns every object in play. Other code can reach the public lists, while the hero, score,
    /// charge and power timers are changed only by the handlers and by Update below.
    /// </summary>
    class GameScreen : OurGameComponent
    {
        /// <summary>
        /// Size of the play area, taken from the window; length is the width. Both are used to keep
        /// the hero inside the screen and to answer Contains.
        /// </summary>
        private int length;
        private int height;
        /// <summary>
        /// Created once and kept across games; while pause is set it receives all input and is
        /// drawn over the game.
        /// </summary>
        PauseScreen pauseScreen;
        /// <summary>
        /// Last right-stick aim, with Y pointing up as the stick reports it. It also steers grenade
        /// throws and the hero's facing in Draw, and starts as (1, 0) so the hero first faces
        /// right.
        /// </summary>
        private Vector2 controllerAiming;

        private Texture2D anticupid;
        private Texture2D arrow;
        
        /// <summary>
        /// Last cursor position, kept so Draw can turn the hero toward it.
        /// </summary>
        private int MouseX;
        private int MouseY;
        /// <summary>
        /// Unit vector from the hero's centre to the cursor with Y flipped to point up, or zero
        /// when the cursor sits on the centre. Arrow code negates Y again to get screen velocity.
        /// </summary>
        public Vector2 mouseDirection;

        public List<Target> targets;
        private Texture2D target;

        public List<Arrow> arrows;
        public List<Arrow> enemyArrows;
        public List<Grenade> grenades;
        public List<Grenade> explodedGrenades;
        public List<Shuriken> shurikens;
        public List<HealthPickup> healthPickups;

        public List<Texture2D> grenadeExplosions;

        /// <summary>
        /// Horizontal offsets of the three parallax layers; each runs from 0 down to
        /// -BackgroundSize and then wraps back to 0.
        /// </summary>
        private float backgroundscroll;
        private float foregroundscroll;
        private float midgroundscroll;

        /// <summary>
        /// Index of the tile each layer draws at its offset. The following tile, taken modulo 8, is
        /// drawn one BackgroundSize to its right.
        /// </summary>
        private int cloudBackgroundNumber;
        private int foregroundNumber;
        private int midgroundNumber;

        private SpriteFont font;
        
        /// <summary>
        /// Points from hits only. Seconds survived come from timerScore and are added to this
        /// wherever the score is shown or reported.
        /// </summary>
        private int score;
        /// <summary>
        /// Charge spent on powers and grenades. Each arrow hit on a target adds 1, capped at 10,
        /// and the bar draws one tear per point.
        /// </summary>
        private int powerupBar;
       
        private Texture2D dot;
        /// <summary>
        /// Static, so a single generator is shared by spawning and target placement.
        /// </summary>
        public static Random rand = new Random();

        /// <summary>
        /// Milliseconds until the next target and the next enemy wave. Starting at -1 makes both
        /// due on the first unpaused Update.
        /// </summary>
        private int targetSpawnTimer = -1;
        private int enemySpawnTimer = -1;

        public List<Texture2D> cloudBackground;
        public List<Texture2D> foreground;
        public List<Texture2D> midground;

        Hero hero;
        /// <summary>
        /// Milliseconds left on each purchased power; a positive value means it is active. Both
        /// keep counting down below zero, and only the sign is tested.
        /// </summary>
        int passThroughPower;
        int spreadShotPower;

        /// <summary>
        /// Static current world scroll in pixels per Update; Initialize sets it to 4.
        /// </summary>
        public static float scrollSpeed;

        /// <summary>
        /// Enemy textures keyed by type, filled in LoadContent; Draw reads it only for seekers.
        /// </summary>
        public Dictionary<EnemyType, Texture2D> enemyPictures;

        /// <summary>
        /// Milliseconds of unpaused play while the game runs. It drives the per-second score, the
        /// spawn rate, assassin waves and the trial time limit.
        /// </summary>
        private int timer;
        private int heartbeattimer;

        public List<Explosion> explosions;
        public List<Enemy> Enemies;

        /// <summary>
        /// Milliseconds since the last arrow was fired; ShootArrow requires more than 166.
        /// </summary>
        private int cooldown;

        private Texture2D backhand;
        private Texture2D bow;

        private Texture2D spear;
        private Texture2D shuriken;

        private Texture2D assassinHold;
        private Texture2D assassinThrow;
        private Texture2D spearmanChasing;
        private Texture2D spearmanAttacking;

        private SoundEffect bowSound;
        private Texture2D tear;

        private Texture2D spreadshoticon;
        private Texture2D passthroughicon;

        private Texture2D timericon;

        private SoundEffect shurikenSound;

        private Texture2D explosion1;
        private Texture2D explosion2;

        private Texture2D healthheart;
        private Texture2D healthbar;
        private Texture2D powerbar;
        private Texture2D scorebar;

        private Texture2D enemyarrow;

        private List<birdtrees> birdtrees;

        private Texture2D birds;
        private Texture2D birdtree;
        private Texture2D bench;
        private Texture2D squirrels;

        private Texture2D bowman;

        private Texture2D heartbomb;

        private Texture2D passthroughshot;

        private Texture2D hurtcupid;

        private SoundEffect thud;

        private SoundEffect heartbeat;
        private SoundEffect flatline;

        private bool gameover;

        /// <summary>
        /// Number of assassins spawned so far; another one is due for each full 20000 ms of timer.
        /// </summary>
        private int assassinSpawn;

        /// <summary>
        /// Whole seconds of play, recomputed from timer at the start of every Update.
        /// </summary>
        public int timerScore;

        private Texture2D enemybow;

        /// <summary>
        /// Milliseconds until the next health pickup. It starts at 0, so the first pickup appears
        /// on the first unpaused Update that has elapsed time.
        /// </summary>
        private int healthPickupTimer;

        private bool pause;
        private Texture2D grenade;
        private Texture2D grenadeExplosion;
        /// <summary>
        /// True from the moment the right trigger passes 0.75 with enough charge until it drops
        /// below 0.25. While it is true, the right stick aims a grenade instead of firing arrows.
        /// </summary>
        private bool InGrenadeAimingMode;
        private Texture2D healthPickup;
        private SoundEffect explosionsound;
        private Texture2D grenadeicon;

        private Texture2D bowhurt;
        private Texture2D backhandhurt;
        private Texture2D LBumper;
        private Texture2D RBumper;
        private Texture2D RTrigger;


        /// <summary>
        /// Creates only what outlives a single game: the texture lists that LoadContent fills, the
        /// enemy texture table and the pause screen. The gameplay lists stay null until Initialize
        /// runs.
        /// </summary>
        public GameScreen(Dictionary<UIConstants.ComponentName, OurGameComponent> gameComponents, int xLoc, int yLoc) :
            base(xLoc,yLoc, gameComponents)
        {
            active = true;
            length = UIConstants.WindowWidth;
            height = UIConstants.WindowHeight;

            enemyPictures = new Dictionary<EnemyType, Texture2D>();
            cloudBackground = new List<Texture2D>();
            midground = new List<Texture2D>();
            foreground = new List<Texture2D>();


            birdtrees = new List<birdtrees>();

            pauseScreen = new PauseScreen(gameComponents, 0, 0);
        }

        /// <summary>
        /// Resets everything for a new game. It must run before the first Update, Draw or input
        /// call, because those read the lists created here. The final AddTarget needs targets and
        /// birdtrees to exist already, so it comes last.
        /// </summary>
        public void Initialize()
        {
            timerScore = 0;
            score = 0;
            gameover = false;

            birdtrees = new List<birdtrees>();
            explosions = new List<Explosion>();
            passThroughPower = 0;
            spreadShotPower = 0;
            timer = 0;
            assassinSpawn = 0;
            // Starting above the 166 ms threshold in ShootArrow lets the very first shot fire at
            // once.
            cooldown = 501;

            hero = new Hero(30, 200);

            Enemies = new List<Enemy>();

            scrollSpeed = 4;

            powerupBar = 0;
            
            targets = new List<Target>();
            arrows = new List<Arrow>();
            grenades = new List<Grenade>();
            enemyArrows = new List<Arrow>();
            shurikens = new List<Shuriken>();
            healthPickups = new List<HealthPickup>();
            controllerAiming = new Vector2(1, 0);
            explodedGrenades = new List<Grenade>();
            pause = false;
            AddTarget();
        }

        /// <summary>
        /// Picks one of three waves with equal chance: three Unmoving enemies at once, one Shooter,
        /// or one Spearman. Where they appear is left to their own constructors.
        /// </summary>
        void SpawnEnemy()
        {
            switch (rand.Next(3))
            {
                case 0:
                    Enemies.Add(new Unmoving());
                    Enemies.Add(new Unmoving());
                    Enemies.Add(new Unmoving());
                    break;
                case 1:
                    Enemies.Add(new Shooter());
                    break;
                case 2:
                    Enemies.Add(new Spearman());
                    break;
            }
        }

        /// <summary>
        /// rand.Next(3) returns 0, 1 or 2, so the default branch is never taken. The x position
        /// starts the target off screen to the right, between one and one and a half window widths.
        /// With a 1280-wide window, rand.Next(1280)/2 adds 0 to 639, giving 1280 to 1919.
        /// </summary>
        void AddTarget()
        {
            switch (rand.Next(3))
            {
                case 0:
                    targets.Add(new Target(UIConstants.WindowWidth + rand.Next(UIConstants.WindowWidth) / 2, TargetType.bench));
                    break;
                case 1:
                    targets.Add(new Target(UIConstants.WindowWidth + rand.Next(UIConstants.WindowWidth) / 2, TargetType.squirrels));
                    break;
                case 2:
                    Target newtarget = new Target(UIConstants.WindowWidth + rand.Next(UIConstants.WindowWidth) / 2, TargetType.birds);
                    targets.Add(newtarget);
                    // The tree uses the same -97, -198 offset that Draw uses for the birds sprite,
                    // so the two images line up. Update then scrolls both at scrollSpeed.
                    birdtrees.Add(new birdtrees(newtarget.xLoc - 97, newtarget.yLoc - 198));
                    break;
                default:
                    break;
            }
            
        }
        /// <summary>
        /// Inclusive on all four edges, so a point exactly on the right or bottom border counts as
        /// inside.
        /// </summary>
        public override bool Contains(int x, int y)
        {
            return x >= xLoc && x <= xLoc + length &&
                y >= yLoc && y <= yLoc + height;
        }

        /// <summary>
        /// Aims at the cursor and fires while the left button is held, with the shot rate set by
        /// ShootArrow's cooldown. It throws a grenade when the right button is released with enough
        /// charge, and always reports the mouse as handled.
        /// </summary>
        public override bool HandleMouse(int x, int y, ButtonState leftPrevious, ButtonState rightPrevious, MouseState currentState)
        {
            if (pause)
            {
                pauseScreen.HandleMouse(x, y, leftPrevious, rightPrevious, currentState);
                return true;
            }
            MouseX = x;
            MouseY = y;

            // Y is taken as hero minus mouse, so a cursor above the hero gives a positive Y.
            Vector2 heroVector = new Vector2(hero.xLoc + hero.width / 2, hero.yLoc + hero.height / 2);
            mouseDirection = new Vector2(MouseX - heroVector.X, heroVector.Y - MouseY);

            // If the cursor sits exactly on the hero's centre, the vector is zero, which Normalize
            // would turn into NaN components, so it stays zero and no arrow is fired along it.
            if (mouseDirection != Vector2.Zero)
                mouseDirection.Normalize();

            // Testing the held state rather than a press edge gives automatic fire, paced by the
            // cooldown in ShootArrow.
            if(currentState.LeftButton == ButtonState.Pressed && mouseDirection != Vector2.Zero)
            {
                ShootArrow(mouseDirection);
            }

            // Pressed last frame and released now, so one click throws exactly one grenade.
            if(rightPrevious == ButtonState.Pressed && currentState.RightButton == ButtonState.Released)
            {
                if(powerupBar >= GameConstants.GrenadeCost)
                {
                    powerupBar -= GameConstants.GrenadeCost;
                    // The grenade gets the Y-up aim and the hero's centre; with the cursor on the
                    // centre that aim is zero.
                    grenades.Add(new Grenade(mouseDirection, (int)heroVector.X, (int)heroVector.Y));
                }
            }

            return true;
        }

        /// <summary>
        /// Fires only when more than 166 ms have passed since the last shot, then resets the
        /// cooldown. Pass-through doubles the speed from 10 to 20 px per update and marks the
        /// arrows as passing. Spread shot adds two arrows π/8 (22.5 degrees) either side of the
        /// first. Both powers can combine, and the Y of direction points up, so it is negated for
        /// screen velocity.
        /// </summary>
        public void ShootArrow(Vector2 direction)
        {
            if(cooldown > 166)
            {
                PlaySound(GameConstants.Sound.Bow);
                if (spreadShotPower > 0)
                {
                    if (passThroughPower > 0)
                    {
                        Arrow arrow;
                        arrows.Add(arrow = new Arrow((int)(hero.xLoc + hero.width / 2), (int)(hero.yLoc + hero.height / 2), 20 * direction.X, -20 * direction.Y, true));
                        // The side arrows take their angle from the first arrow's atan rather than
                        // from direction, so they fan out around whatever angle Arrow computed.
                        // Scaling cos and sin by the same 20 keeps them at the first arrow's
                        // speed.
                        arrows.Add(new Arrow((int)(hero.xLoc + hero.width / 2), (int)(hero.yLoc + hero.height / 2), 20*(float)(Math.Cos(arrow.atan + Math.PI / 8)), 20 * (float)(Math.Sin(arrow.atan + Math.PI / 8)), true));
                        arrows.Add(new Arrow((int)(hero.xLoc + hero.width / 2), (int)(hero.yLoc + hero.height / 2), 20 * (float)(Math.Cos(arrow.atan - Math.PI / 8)), 20 * (float)(Math.Sin(arrow.atan - Math.PI / 8)), true));
                    }
                    else
                    {
                        Arrow arrow;
                        arrows.Add(arrow = new Arrow((int)(hero.xLoc + hero.width / 2), (int)(hero.yLoc + hero.height / 2), 10 * direction.X, -10 * direction.Y, false));
                        arrows.Add(new Arrow((int)(hero.xLoc + hero.width / 2), (int)(hero.yLoc + hero.height / 2), 10 * (float)(Math.Cos(arrow.atan + Math.PI / 8)), 10 * (float)(Math.Sin(arrow.atan + Math.PI / 8)), false));
                        arrows.Add(new Arrow((int)(hero.xLoc + hero.width / 2), (int)(hero.yLoc + hero.height / 2), 10 * (float)(Math.Cos(arrow.atan - Math.PI / 8)), 10 * (float)(Math.Sin(arrow.atan - Math.PI / 8)), false));
                    }
                }
                else if(passThroughPower > 0)
                {
                    arrows.Add(new Arrow((int)(hero.xLoc + hero.width/2), (int)(hero.yLoc + hero.height/ 2), 20 * direction.X, -20 * direction.Y, true));
                }
                else
                {
                    arrows.Add(new Arrow((int)(hero.xLoc + hero.width/2), (int)(hero.yLoc + hero.height/2), 10 * direction.X, -10 * direction.Y, false));
                }

                cooldown = 0;
            }
        }

        /// <summary>
        /// Moves the hero 7 px per call in the held WASD directions. On the frame a key goes down,
        /// Q buys pass-through, E buys spread shot and Space pauses. GetKeysOfInterest is called
        /// before KeysDown and KeysOnDown are read.
        /// </summary>
        public override bool HandleKeyboard(OurKeyboardState keyboardState)
        {
            if (pause)
            {
                pauseScreen.HandleKeyboard(keyboardState);
                return true;
            }
            keyboardState.GetKeysOfInterest();

            int deltaX = 0;
            int deltaY = 0;
            // Opposite keys cancel each other: holding W and S together leaves deltaY at 0.
            foreach (var key in keyboardState.KeysDown)
            {
                if(key == Keys.W)
                {
                    deltaY--;
                }
                if(key == Keys.S)
                {
                    deltaY++;
                }
                if(key == Keys.A)
                {
                    deltaX--;
                }
                if(key == Keys.D)
                {
                    deltaX++;
                }
            }

            foreach (var key in keyboardState.KeysOnDown)
            {
                if(key == Keys.Q)
                {
                    // Buying a power while it is still running resets its timer to full rather
                    // than adding to it, and the cost is still paid.
                    if(powerupBar >= GameConstants.PassThroughCost)
                    {
                        powerupBar -= GameConstants.PassThroughCost;
                        passThroughPower = GameConstants.PassThroughActiveTime;
                    }
                }
                if (key == Keys.E)
                {
                    if (powerupBar >= GameConstants.SpreadShotCost)
                    {
                        if(powerupBar >= GameConstants.SpreadShotCost)
                        {
                            powerupBar -= GameConstants.SpreadShotCost;
                            spreadShotPower = GameConstants.SpreadShotActiveTime;
                        }
                    }
                }
                if(key == Keys.Space)
                {
                    Pause();
                }
            }

            // The zero check also keeps Normalize away from a zero vector. Normalizing makes
            // diagonal speed equal to straight speed: W+D gives (1, -1), which normalizes to about
            // (0.707, -0.707), times 7 ≈ (4.95, -4.95).
            if (deltaX != 0 || deltaY != 0)
            {
                Vector2 move = new Vector2(deltaX, deltaY);
                move.Normalize();
                move *= 7;

                // Keeps the whole hero box on screen: yLoc stays between 0 and height minus
                // hero.height, and xLoc likewise with length.
                hero.yLoc = Math.Min(height - hero.height, Math.Max(0, hero.yLoc + move.Y));
                hero.xLoc = Math.Min(length - hero.width, Math.Max(0, hero.xLoc + move.X));
            }

            return false;
        }

        /// <summary>
        /// Reads only the controller at ClientGame.ActiveController. The right trigger arms a
        /// grenade, the right stick fires arrows, the left stick moves the hero, Start pauses, and
        /// the bumpers buy powers. The gap between the 0.75 and 0.25 trigger thresholds means a
        /// half-pulled trigger neither arms nor throws.
        /// </summary>
        public override bool HandleControllers(OurControllerState[] controllers, GameTime gameTime)
        {
            if (pause)
            {
                pauseScreen.HandleControllers(controllers, gameTime);
                return true;
            }
            int activeController = ClientGame.ActiveController;
            // Arming pays the grenade cost once. On later frames, while the trigger stays pulled,
            // the stick only updates the aim shown by the preview in Draw.
            if (controllers[activeController].RightTrigger > 0.75)
            {
                if (!InGrenadeAimingMode && powerupBar >= GameConstants.GrenadeCost)
                {
                    InGrenadeAimingMode = true;
                    powerupBar -= GameConstants.GrenadeCost;
                }
                else
                {
                    controllerAiming = new Vector2(controllers[activeController].RightThumbStick.X, controllers[activeController].RightThumbStick.Y);
                }
            }
            // The stick is read again at release, so the throw goes where the stick points at that
            // moment. A centred stick throws with zero aim.
            if (InGrenadeAimingMode && controllers[activeController].RightTrigger <= 0.25)
            {
                Vector2 heroVector = new Vector2(hero.xLoc + hero.width / 2, hero.yLoc + hero.height / 2);
                controllerAiming = new Vector2(controllers[activeController].RightThumbStick.X, controllers[activeController].RightThumbStick.Y);
                grenades.Add(new Grenade(controllerAiming, (int)heroVector.X, (int)heroVector.Y));
                InGrenadeAimingMode = false;
            }
            // LengthSquared above 0.75 means the stick is pushed beyond about 0.87 of its range,
            // so a stick near rest does not fire. No arrows fire while a grenade is being aimed.
            if (controllers[activeController].RightThumbStick.LengthSquared() > .75 && !InGrenadeAimingMode)
            {
                controllerAiming = new Vector2(controllers[activeController].RightThumbStick.X,
                controllers[activeController].RightThumbStick.Y);

                controllerAiming.Normalize();

                ShootArrow(controllerAiming);
            }

            // Stick Y is positive upward while screen y grows downward, so it is negated. There is
            // no normalizing, so speed scales with deflection, up to 7 px per axis per call.
            Vector2 move = new Vector2(controllers[activeController].LeftThumbStick.X, -controllers[activeController].LeftThumbStick.Y);
            move *= 7;

            hero.yLoc = Math.Min(height - hero.height, Math.Max(0, hero.yLoc + move.Y));
            hero.xLoc = Math.Min(length - hero.width, Math.Max(0, hero.xLoc + move.X));

            // Start acts when released (OnUp), while the bumpers act when pressed (OnDown).
            if (controllers[activeController].ButtonStates[(int)OurButton.Start].State == LocalInputState.OnUp)
            {
                Pause();
            }
            if (controllers[activeController].ButtonStates[(int)OurButton.LeftBumper].State == LocalInputState.OnDown)
            {
                if(powerupBar >= GameConstants.PassThroughCost)
                {
                    powerupBar -= GameConstants.PassThroughCost;
                    passThroughPower = GameConstants.PassThroughActiveTime;
                }
            }
            if (controllers[activeController].ButtonStates[(int)OurButton.RightBumper].State == LocalInputState.OnDown)
            {
                if(powerupBar >= GameConstants.SpreadShotCost)
                {
                    if (powerupBar >= GameConstants.SpreadShotCost)
                    {
                        powerupBar -= GameConstants.SpreadShotCost;
                        spreadShotPower = GameConstants.SpreadShotActiveTime;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Paints back to front in one sprite batch, so the draw order is the layering. The order
        /// is the three parallax layers, explosions, trees, targets, pickups, grenades, enemies,
        /// arrows, shurikens, the grenade preview, the hero, and the HUD. The pause screen is drawn
        /// after the batch ends, on top of everything.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();

            // Draw moving background
            spriteBatch.Draw(cloudBackground[cloudBackgroundNumber],
              new Vector2(backgroundscroll, 0),
              Color.White);

            // Each layer draws two tiles side by side, the second at offset + BackgroundSize. The
            // next index wraps modulo 8 from the last texture back to the first, so the strip has
            // no gap while the offset runs down to -BackgroundSize.
            int temp = (cloudBackgroundNumber + 1) % 8;

            spriteBatch.Draw(cloudBackground[temp],
                new Vector2(backgroundscroll + UIConstants.BackgroundSize, 0),
                Color.White);

            // Draw midground and foreground
            spriteBatch.Draw(midground[midgroundNumber],
                new Vector2(midgroundscroll, 0),
                Color.White);

            temp = (midgroundNumber + 1) % 8;

            spriteBatch.Draw(midground[temp],
                new Vector2(midgroundscroll + UIConstants.BackgroundSize, 0),
                Color.White);

            spriteBatch.Draw(foreground[foregroundNumber],
               new Vector2(foregroundscroll, 0),
               Color.White);

            temp = (foregroundNumber + 1) % 8;

            spriteBatch.Draw(foreground[temp],
                new Vector2(foregroundscroll + UIConstants.BackgroundSize, 0),
                Color.White); 

            for (int i = 0; i < explosions.Count; i++)
            {
                if (explosions[i].IsGrenade)
                {
                    // The frame index is lifeTime/40. Update removes an explosion once lifeTime
                    // reaches 200, which keeps the index in 0..4, and grenadeExplosions holds 5
                    // frames.
                    int index = explosions[i].lifeTime/40;
                    // The 150x150 source is stretched to 300x300. ExplodeGrenade placed the
                    // explosion 150 px up and left of the grenade's centre, so the blast is
                    // centred on it.
                    spriteBatch.Draw(grenadeExplosions[index], new Rectangle(explosions[i].xLoc, explosions[i].yLoc, 300, 300), new Rectangle(0, 0, 150, 150), Color.White);
                } else if(explosions[i].lifeTime < 100)
                {
                    // Normal explosions are stored at a centre point, and the (100, 100) origin of
                    // the 200x200 source centres the sprite there. explosion1 shows for the first
                    // 100 ms, then explosion2.
                    spriteBatch.Draw(explosion1, new Vector2(explosions[i].xLoc, explosions[i].yLoc), new Rectangle(0, 0, 200, 200), Color.White, 0, new Vector2(100, 100), 1, 0, 0);
                }else
                {
                    spriteBatch.Draw(explosion2, new Vector2(explosions[i].xLoc, explosions[i].yLoc), new Rectangle(0, 0, 200, 200), Color.White, 0, new Vector2(100, 100), 1, 0, 0);
                }
            }

            for (int i = 0; i < birdtrees.Count; i++)
            {
                spriteBatch.Draw(birdtree, new Vector2(birdtrees[i].xLoc, birdtrees[i].yLoc), Color.White);
            }

            // Draw targets
            for (int i = 0; i < targets.Count; i++)
            {
                switch (targets[i].type)
                {
                    case TargetType.bench:
                        spriteBatch.Draw(bench, new Vector2(targets[i].xLoc - 17, targets[i].yLoc - 20), Color.White);
                        break;
                    case TargetType.squirrels:
                        spriteBatch.Draw(squirrels, new Vector2(targets[i].xLoc, targets[i].yLoc), Color.White);
                        break;
                    case TargetType.birds:
                        spriteBatch.Draw(birds, new Vector2(targets[i].xLoc - 97, targets[i].yLoc - 198), Color.White);
                        break;
                }
            }

            for (int i = 0; i < healthPickups.Count; i++)
            {
                spriteBatch.Draw(healthPickup, new Vector2(healthPickups[i].xLoc, healthPickups[i].yLoc), Color.White);
            }

            for(int i = 0; i < grenades.Count; i++)
            {
                spriteBatch.Draw(grenade, new Vector2(grenades[i].xLoc, grenades[i].yLoc), Color.White);
            }

            // Draw Enemies
            for (int i = 0; i < Enemies.Count; i++)
            {
                switch (Enemies[i].type)
                {
                    case EnemyType.unmoving:
                        spriteBatch.Draw(heartbomb, new Vector2(Enemies[i].xLoc, Enemies[i].yLoc), Color.White);
                        break;
                    case EnemyType.shooter:
                        // A shooter is mirrored to face left unless the hero lies to its right
                        // (towardsHero.X > 0). Its bow is rotated by the shooter's atan around the
                        // bow's own centre, placed at the enemy's centre.
                        var effects = SpriteEffects.FlipHorizontally;
                        if(Enemies[i].towardsHero.X > 0)
                        {
                            effects = SpriteEffects.None;
                        }
                        spriteBatch.Draw(bowman, new Rectangle((int)(Enemies[i].xLoc - Enemies[i].xDrawOffset), (int)(Enemies[i].yLoc - Enemies[i].yDrawOffset), 200, 200), new Rectangle(0, 0, 200, 200), Color.White, 0, new Vector2(0, 0), effects, 0);
                        spriteBatch.Draw(enemybow, new Rectangle((int)(Enemies[i].xLoc + Enemies[i].width/2), (int)(Enemies[i].yLoc + Enemies[i].height/2), 200, 200), new Rectangle(0, 0, 200, 200), Color.White, ((Shooter)Enemies[i]).atan, new Vector2(100, 100), 0, 0);
                        break;
                    case EnemyType.spearman:
                        var spriteeffects = SpriteEffects.FlipHorizontally;
                        if (Enemies[i].towardsHero.X > 0)
                        {
                            spriteeffects = SpriteEffects.None;
                        }
                        // A spearman shows the attacking pose while attackcooldown is under 300
                        // and the chasing pose otherwise; assassins below follow the same rule
                        // with 100x100 sprites.
                        if (((Spearman)Enemies[i]).attackcooldown < 300)
                        {
                            spriteBatch.Draw(spearmanAttacking, new Rectangle((int)(Enemies[i].xLoc - Enemies[i].xDrawOffset), (int)(Enemies[i].yLoc - Enemies[i].yDrawOffset), 200, 200), new Rectangle(0, 0, 200, 200), Color.White, 0, new Vector2(0, 0), spriteeffects, 0);
                        }
                        else
                        {
                            spriteBatch.Draw(spearmanChasing, new Rectangle((int)(Enemies[i].xLoc - Enemies[i].xDrawOffset), (int)(Enemies[i].yLoc - Enemies[i].yDrawOffset), 200, 200), new Rectangle(0, 0, 200, 200), Color.White, 0, new Vector2(0, 0), spriteeffects, 0);
                        }
                        break;
                    case EnemyType.assassin:
                        var spriteeffect = SpriteEffects.FlipHorizontally;
                        if (Enemies[i].towardsHero.X > 0)
                        {
                            spriteeffect = SpriteEffects.None;
                        }
                        if (((Assassin)Enemies[i]).attackcooldown < 300)
                        {
                            spriteBatch.Draw(assassinThrow, new Rectangle((int)(Enemies[i].xLoc - Enemies[i].xDrawOffset), (int)(Enemies[i].yLoc - Enemies[i].yDrawOffset), 100, 100), new Rectangle(0, 0, 100, 100), Color.White, 0, new Vector2(0, 0), spriteeffect, 0);
                        }
                        else
                        {
                            spriteBatch.Draw(assassinHold, new Rectangle((int)(Enemies[i].xLoc - Enemies[i].xDrawOffset), (int)(Enemies[i].yLoc - Enemies[i].yDrawOffset), 100, 100), new Rectangle(0, 0, 100, 100), Color.White, 0, new Vector2(0, 0), spriteeffect, 0);
                        }
                        break;
                    case EnemyType.seeker:
                        // A seeker is drawn with its origin at the middle of its 50x50 source, so
                        // xLoc, yLoc is its centre. IntersectsCharacter shifts the seeker's box by
                        // 25 for this reason.
                        spriteBatch.Draw(enemyPictures[Enemies[i].type], new Vector2(Enemies[i].xLoc, Enemies[i].yLoc), new Rectangle(0,0,50,50), Color.White, (float)((Seeker)Enemies[i]).atan, new Vector2(25, 25), 1, 0, 0);
                        break;
                }             
            }

            // Draw Arrow
            for (int i = 0; i < arrows.Count; i++)
            {
                // Spear is tested first, so a spear is drawn as a spear even if passThroughArrow
                // is set. All three kinds rotate by atan around their own centre.
                if(arrows[i] is Spear)
                {
                   
                        spriteBatch.Draw(spear, new Vector2(arrows[i].xLoc, arrows[i].yLoc),
                           new Rectangle(0, 0, arrows[i].width, arrows[i].height), Color.White, arrows[i].atan,
                           new Vector2(arrows[i].width / 2, arrows[i].height / 2), 1, 0, 0);
                    
                    
                    
                }else if(arrows[i].passThroughArrow)
                {
                    spriteBatch.Draw(passthroughshot, new Vector2(arrows[i].xLoc, arrows[i].yLoc),
                       new Rectangle(0, 0, arrows[i].width, arrows[i].height), Color.White, arrows[i].atan,
                       new Vector2(arrows[i].width / 2, arrows[i].height / 2), 1, 0, 0);
                }else
                {
                    spriteBatch.Draw(arrow, new Vector2(arrows[i].xLoc, arrows[i].yLoc),
                        new Rectangle(0, 0, arrows[i].width, arrows[i].height), Color.White, arrows[i].atan,
                        new Vector2(arrows[i].width / 2, arrows[i].height / 2), 1, 0, 0);
                }
              
            }

            for (int i = 0; i < enemyArrows.Count; i++)
            {
                if(enemyArrows[i] is Spear)
                {
                    // Enemy spears with negative xMovement are drawn mirrored top to bottom before
                    // rotation; the hero's spears above are never flipped.
                    if(enemyArrows[i].xMovement < 0)
                    {
                        spriteBatch.Draw(spear, new Vector2(enemyArrows[i].xLoc, enemyArrows[i].yLoc), new Rectangle(0, 0, enemyArrows[i].width, enemyArrows[i].height), Color.White, enemyArrows[i].atan,
                            new Vector2(enemyArrows[i].width / 2, enemyArrows[i].height / 2), 1, SpriteEffects.FlipVertically, 0);
                    }else
                    {
                        spriteBatch.Draw(spear, new Vector2(enemyArrows[i].xLoc, enemyArrows[i].yLoc), new Rectangle(0, 0, enemyArrows[i].width, enemyArrows[i].height), Color.White, enemyArrows[i].atan,
                            new Vector2(enemyArrows[i].width / 2, enemyArrows[i].height / 2), 1, 0, 0);
                    }
                }else
                {
                    // Enemy arrows use a fixed 50x26 source with a centre of (25, 13) instead of
                    // the arrow's own width and height.
                    spriteBatch.Draw(enemyarrow, new Vector2(enemyArrows[i].xLoc, enemyArrows[i].yLoc),
                  new Rectangle(0, 0, 50, 26), Color.White, enemyArrows[i].atan,
                  new Vector2(25, 13), 1, 0, 0);
                }
                 
            }

            // Draw Shurikens
            for (int i = 0; i < shurikens.Count; i++)
            {
                // Shurikens use a square width-by-width source and spin by the rotation that
                // Update advances.
                spriteBatch.Draw(shuriken, new Vector2(shurikens[i].xLoc, shurikens[i].yLoc),
                    new Rectangle(0, 0, shurikens[i].width, shurikens[i].width), Color.White, (float)shurikens[i].rotation,
                    new Vector2(shurikens[i].width / 2, shurikens[i].width / 2), 1, 0, 0);
            }

            // Previews the throw as 50 dots from the hero's centre. Each step moves 7.5 times the
            // current velocity (0.5 * 15), and vertical velocity grows by 0.05 per step, bending
            // the path downward. Example with aim (1, 0): x advances 22.5 px per dot, truncated to
            // whole pixels, and the y step starts at 0 and grows by 0.375 px each dot.
            if (InGrenadeAimingMode)
            {
                float xVelocity = controllerAiming.X * 3;
                // Stick Y points up, so it is negated for screen space, and vertical speed is
                // scaled by 2 against 3 for horizontal.
                float yVelocity = -controllerAiming.Y * 2;
                float x = hero.xLoc + hero.width / 2;
                float y = hero.yLoc + hero.height / 2;
                for (int i = 0; i < 50; i++)
                {
                    spriteBatch.Draw(dot, new Rectangle((int)x, (int)y, 3, 3), Color.Black);
                    x = (int)(x + .5 * xVelocity * 15);
                    y = (int)(y + .5 * yVelocity * 15);
                    yVelocity += 0.05f;
                }
            }
            // Atan of the slope only covers -π/2 to π/2, so aims to the left get the same tilt as
            // their mirror image; the FlipHorizontally set below supplies the left-facing half. Y
            // is negated because both aim vectors are Y-up while sprite rotation is in screen
            // space.
            double temprotation;
            if(ClientGame.ActiveController == -1)
            {
                temprotation = Math.Atan(-mouseDirection.Y / mouseDirection.X);

            }else
            {
                temprotation = Math.Atan(-controllerAiming.Y / controllerAiming.X);
                // A centred stick gives 0/0, which makes Atan return NaN, so the angle is replaced
                // with π/2.
                if(controllerAiming.X == 0 && controllerAiming.Y == 0)
                {
                    temprotation = Math.PI / 2;
                }
            }
            SpriteEffects faceDirection = SpriteEffects.None;
            // An ActiveController of -1 means mouse play here. Facing comes from the sign of the
            // stick's X, or from the cursor's side of the hero's centre.
            if(ClientGame.ActiveController != -1)
            {
                if(controllerAiming.X < 0)
                {
                    faceDirection = SpriteEffects.FlipHorizontally;
                }
            }else
            {
                if(MouseX - (hero.xLoc + hero.width /2) < 0)
                {
                    faceDirection = SpriteEffects.FlipHorizontally;
                }
            }
            // hurt is set to 500 ms by each hit and counts down in Update, and while it is
            // positive the flinch sprites are used. The arm is drawn first, then the body, then
            // the bow, so the bow ends up on top. The arm and bow shift by +ArrowOffsetXDraw when
            // facing left and by -ArrowOffsetXDraw when facing right.
            if (hero.hurt > 0)
            {

                if (faceDirection == SpriteEffects.FlipHorizontally)
                {

                    spriteBatch.Draw(backhandhurt, new Rectangle((int)(hero.xLoc+GameConstants.ArrowOffsetXDraw  + hero.width / 2), (int)(hero.yLoc - GameConstants.ArrowOffsetYDraw + hero.height / 2), 200, 200), new Rectangle(0, 0, 200, 200), Color.White, (float)temprotation, new Vector2(100, 100), faceDirection, 0);
                }
                else
                {

                    spriteBatch.Draw(backhandhurt, new Rectangle((int)(hero.xLoc - GameConstants.ArrowOffsetXDraw + hero.width / 2), (int)(hero.yLoc - GameConstants.ArrowOffsetYDraw + hero.height / 2), 200, 200), new Rectangle(0, 0, 200, 200), Color.White, (float)temprotation, new Vector2(100, 100), 0, 0);

                }
                spriteBatch.Draw(hurtcupid, new Rectangle((int)hero.DrawLocX, (int)hero.DrawLocY, 200, 200), new Rectangle(0, 0, 200, 200), Color.White, 0, new Vector2(0, 0), faceDirection, 0);
            }
            else
            {
                if (faceDirection == SpriteEffects.FlipHorizontally)
                {
                    
                    spriteBatch.Draw(backhand, new Rectangle((int)(hero.xLoc+GameConstants.ArrowOffsetXDraw  + hero.width / 2), (int)(hero.yLoc - GameConstants.ArrowOffsetYDraw + hero.height / 2), 200, 200), new Rectangle(0, 0, 200, 200), Color.White, (float)temprotation, new Vector2(100, 100), faceDirection, 0);
                }
                else
                {

                    spriteBatch.Draw(backhand, new Rectangle((int)(hero.xLoc - GameConstants.ArrowOffsetXDraw + hero.width / 2), (int)(hero.yLoc - GameConstants.ArrowOffsetYDraw + hero.height / 2), 200, 200), new Rectangle(0, 0, 200, 200), Color.White, (float)temprotation, new Vector2(100, 100), 0, 0);

                }
                spriteBatch.Draw(anticupid, new Rectangle((int)hero.DrawLocX, (int)hero.DrawLocY, 200, 200), new Rectangle(0, 0, 200, 200), Color.White, 0, new Vector2(0, 0), faceDirection, 0);
            }
            
            if (faceDirection == SpriteEffects.FlipHorizontally)
            {
                if (hero.hurt > 0)
                {
                    spriteBatch.Draw(bowhurt, new Rectangle((int)(hero.xLoc+GameConstants.ArrowOffsetXDraw  + hero.width / 2), (int)(hero.yLoc - GameConstants.ArrowOffsetYDraw + hero.height / 2), 200, 200), new Rectangle(0, 0, 200, 200), Color.White, (float)temprotation, new Vector2(100, 100), faceDirection, 0);
                }
                else
                {
                    spriteBatch.Draw(bow, new Rectangle((int)(hero.xLoc + GameConstants.ArrowOffsetXDraw + hero.width / 2), (int)(hero.yLoc - GameConstants.ArrowOffsetYDraw + hero.height / 2), 200, 200), new Rectangle(0, 0, 200, 200), Color.White, (float)temprotation, new Vector2(100, 100), faceDirection, 0);
                }
                
            }
            else
            {
                if(hero.hurt > 0)
                {
                    spriteBatch.Draw(bowhurt, new Rectangle((int)(hero.xLoc - GameConstants.ArrowOffsetXDraw + hero.width / 2), (int)(hero.yLoc - GameConstants.ArrowOffsetYDraw + hero.height / 2), 200, 200), new Rectangle(0, 0, 200, 200), Color.White, (float)temprotation, new Vector2(100, 100), faceDirection, 0);
                }else
                {
                    spriteBatch.Draw(bow, new Rectangle((int)(hero.xLoc - GameConstants.ArrowOffsetXDraw + hero.width / 2), (int)(hero.yLoc - GameConstants.ArrowOffsetYDraw + hero.height / 2), 200, 200), new Rectangle(0, 0, 200, 200), Color.White, (float)temprotation, new Vector2(100, 100), faceDirection, 0);
                }
                
            }
            

            // Draw bars
            spriteBatch.Draw(scorebar, new Vector2(0,95), Color.White);
            // The shown score adds survival seconds to hit points, the same sum handed to the
            // game-over screen.
            spriteBatch.DrawString(font, "Score: " + (score + timerScore), new Vector2(3, 98), Color.White);
            spriteBatch.Draw(healthbar, new Vector2(0, 0), Color.White);
            spriteBatch.Draw(powerbar, new Vector2(0, 60), Color.White);
            // One heart per hp, 57 px apart. One tear per charge point, 25 px apart, so with the
            // full 10 points the last tear starts at x = 228.
            for(int i = 0; i < hero.hp; i++)
            {
                spriteBatch.Draw(healthheart, new Vector2(5 + 57 * i, 5), Color.White);
            }
            for (int i = 0; i < powerupBar; i++)
            {
                spriteBatch.Draw(tear, new Vector2(3 + 25 * i, 64), Color.White);
            }        

            // Icon bar

            int drawHeight;

            if (passThroughPower > 0)
            {
                // The fraction of power time left sets the overlay height. With half of
                // PassThroughActiveTime left, drawHeight is 30, drawn from y = 30 to 60 with the
                // matching lower part of the source, so the overlay shrinks from the top as the
                // power runs down.
                drawHeight = (int)(60f * passThroughPower / GameConstants.PassThroughActiveTime);
                spriteBatch.Draw(timericon, new Rectangle(0 + 300, 60 - drawHeight, 60, drawHeight), new Rectangle(0, 60 - drawHeight, 60, drawHeight), Color.White);
            }

            Color color;

            // Each icon is drawn in full colour with its controller hint when the charge covers
            // its cost, and otherwise in half-transparent grey.
            if(powerupBar >= GameConstants.PassThroughCost)
            {
                color = Color.White;
                spriteBatch.Draw(LBumper, new Rectangle(0 + 300, 60, 60, 25), Color.White);
            }else
            {
                color = new Color(125, 125, 125, 125);
            }

            spriteBatch.Draw(passthroughicon, new Vector2(300, 0),
               color);

           

            if (spreadShotPower > 0)
            {
                drawHeight = (int)(60f * spreadShotPower / GameConstants.SpreadShotActiveTime);
                spriteBatch.Draw(timericon, new Rectangle(0 + 360, 60 - drawHeight, 60, drawHeight), new Rectangle(0, 60 - drawHeight, 60, drawHeight), Color.White);
            }

            if(powerupBar >= GameConstants.SpreadShotCost)
            {
                color = Color.White;
                spriteBatch.Draw(RBumper, new Rectangle(0 + 360, 60, 60, 25), Color.White);
            }else
            {
                color = new Color(125, 125, 125, 125);
            }

            spriteBatch.Draw(spreadshoticon, new Vector2(360, 0),
                color);

            if(powerupBar >= GameConstants.GrenadeCost)
            {
                color = Color.White;
                // The trigger hint sits at x = 480, just right of the grenade icon at 420.
                spriteBatch.Draw(RTrigger, new Rectangle(480, 0, 31, 60), Color.White);
            }else
            {
                color = new Color(125, 125, 125, 125);
            }

            spriteBatch.Draw(grenadeicon, new Vector2(420, 0),
                color);


            spriteBatch.End();

            // Drawn after End, so the pause screen paints over the finished frame.
            if (pause)
            {
                pauseScreen.Draw(spriteBatch);
            }
        }

        /// <summary>
        /// Loads every asset. It must run only once: enemyPictures.Add throws on a key that is
        /// already present, and the layer lists would grow further. Each layer has eight tiles,
        /// matching the modulo 8 used in Draw and Update. The five grenade frames match the
        /// lifeTime/40 index in Draw.
        /// </summary>
        public override void LoadContent(ContentManager Content)
        {
            hurtcupid = Content.Load<Texture2D>("hurtflinch");
            anticupid = Content.Load<Texture2D>("AntiCupid");
            bow = Content.Load<Texture2D>("Bow");
            bowhurt = Content.Load<Texture2D>("Bowhurt");

            backhand = Content.Load<Texture2D>("backhand");
            backhandhurt = Content.Load<Texture2D>("backhandhurt");

            arrow = Content.Load<Texture2D>("arrowpoint");
            spear = Content.Load<Texture2D>("spear");
            shuriken = Content.Load<Texture2D>("shuriken");
            target = Content.Load<Texture2D>("target");
            tear = Content.Load<Texture2D>("tear");
            font = Content.Load<SpriteFont>("Kootenay");
            explosion1 = Content.Load<Texture2D>("explosion1");
            explosion2 = Content.Load<Texture2D>("explosion2");
            dot = Content.Load<Texture2D>("UIGraphics\\BoxBorder");

            spreadshoticon = Content.Load<Texture2D>("UIGraphics\\spreadshoticon");
            passthroughicon = Content.Load<Texture2D>("UIGraphics\\passthroughicon");
            grenadeicon = Content.Load<Texture2D>("UIGraphics\\grenadeicon");
            timericon = Content.Load<Texture2D>("UIGraphics\\usage");

            enemyPictures.Add(EnemyType.unmoving, Content.Load<Texture2D>("Enemies\\unmoving"));
            enemyPictures.Add(EnemyType.seeker, Content.Load<Texture2D>("Enemies\\seeker"));
            enemyPictures.Add(EnemyType.shooter, Content.Load<Texture2D>("Enemies\\shooter"));
            spearmanChasing = Content.Load<Texture2D>("Enemies\\SpearmanChasing");
            spearmanAttacking = Content.Load<Texture2D>("Enemies\\SpearmanAttacking");
            assassinHold = Content.Load<Texture2D>("Enemies\\AssassinHold");
            assassinThrow = Content.Load<Texture2D>("Enemies\\AssassinThrow");

            cloudBackground.Add(Content.Load<Texture2D>("background1"));
            cloudBackground.Add(Content.Load<Texture2D>("background2"));
            cloudBackground.Add(Content.Load<Texture2D>("background3"));
            cloudBackground.Add(Content.Load<Texture2D>("background4"));
            cloudBackground.Add(Content.Load<Texture2D>("background5"));
            cloudBackground.Add(Content.Load<Texture2D>("background6"));
            cloudBackground.Add(Content.Load<Texture2D>("background7"));
            cloudBackground.Add(Content.Load<Texture2D>("background8"));

            midground.Add(Content.Load<Texture2D>("midground1"));
            midground.Add(Content.Load<Texture2D>("midground2"));
            midground.Add(Content.Load<Texture2D>("midground3"));
            midground.Add(Content.Load<Texture2D>("midground4"));
            midground.Add(Content.Load<Texture2D>("midground5"));
            midground.Add(Content.Load<Texture2D>("midground6"));
            midground.Add(Content.Load<Texture2D>("midground7"));
            midground.Add(Content.Load<Texture2D>("midground8"));

            foreground.Add(Content.Load<Texture2D>("foreground1"));
            foreground.Add(Content.Load<Texture2D>("foreground2"));
            foreground.Add(Content.Load<Texture2D>("foreground3"));
            foreground.Add(Content.Load<Texture2D>("foreground4"));
            foreground.Add(Content.Load<Texture2D>("foreground5"));
            foreground.Add(Content.Load<Texture2D>("foreground6"));
            foreground.Add(Content.Load<Texture2D>("foreground7"));
            foreground.Add(Content.Load<Texture2D>("foreground8"));

            bowSound = Content.Load<SoundEffect>("Sounds\\bowsound");
            shurikenSound = Content.Load<SoundEffect>("Sounds\\shurikensound");

            healthheart = Content.Load<Texture2D>("healthheart");
            healthbar = Content.Load<Texture2D>("healthbar");
            powerbar = Content.Load<Texture2D>("powerbar");
            scorebar = Content.Load<Texture2D>("scorebar");

            enemyarrow = Content.Load<Texture2D>("enemyarrow");

            birds = Content.Load<Texture2D>("birds");
            birdtree = Content.Load<Texture2D>("birdtree");

            bench = Content.Load<Texture2D>("bench");
            squirrels = Content.Load<Texture2D>("squirrels");

            bowman = Content.Load<Texture2D>("bowman");

            heartbomb = Content.Load<Texture2D>("heartbomb");

            passthroughshot = Content.Load<Texture2D>("passthroughshot");

            thud = Content.Load<SoundEffect>("Sounds\\thud");

            heartbeat = Content.Load<SoundEffect>("Sounds\\heartbeats");
            flatline = Content.Load<SoundEffect>("Sounds\\flatline");

            explosionsound = Content.Load<SoundEffect>("Sounds\\explosion");

            enemybow = Content.Load<Texture2D>("enemybow");

            grenade = Content.Load<Texture2D>("grenade");
            grenadeExplosion = Content.Load<Texture2D>("grenadeexplosion");

            healthPickup = Content.Load<Texture2D>("healthpickup");

            grenadeExplosions = new List<Texture2D>();
            grenadeExplosions.Add(Content.Load<Texture2D>("Grenade_Explosion_1"));
            grenadeExplosions.Add(Content.Load<Texture2D>("Grenade_Explosion_2"));
            grenadeExplosions.Add(Content.Load<Texture2D>("Grenade_Explosion_3"));
            grenadeExplosions.Add(Content.Load<Texture2D>("Grenade_Explosion_4"));
            grenadeExplosions.Add(Content.Load<Texture2D>("Grenade_Explosion_5"));

            pauseScreen.LoadContent(Content);

            LBumper = Content.Load<Texture2D>("UIGraphics\\xboxController\\LeftShoulder");
            RBumper = Content.Load<Texture2D>("UIGraphics\\xboxController\\RightShoulder");
            RTrigger = Content.Load<Texture2D>("UIGraphics\\xboxController\\RightTrigger");

        }

        /// <summary>
        /// active gates Update: while it is false, the timers still tick but nothing else happens.
        /// </summary>
        public override void Show()
        {
            active = true;
        }
        public override void Hide()
        {
            active = false;
        }

        /// <summary>
        /// Ticks the timers, checks for game over, and while play runs spawns, moves, collides,
        /// scrolls and removes objects. The order matters. Grenades exploding this frame apply
        /// their blast through explodedGrenades before it is cleared, and dead enemies are removed
        /// last, so kills from any earlier step, including touch, arrows and blasts, are all
        /// collected.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            timerScore = timer / 1000;

            // The cooldown, heartbeat and spawn timers count down even while paused or inactive. A
            // long pause leaves the spawns overdue, so each fires once right after play resumes
            // and then resets to its full interval.
            cooldown += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
            // The powers the player paid for only run down while the level is not paused.
            if (!pause)
            {
                passThroughPower -= (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                spreadShotPower -= (int)gameTime.ElapsedGameTime.TotalMilliseconds;
            }
            heartbeattimer -= (int)gameTime.ElapsedGameTime.TotalMilliseconds;
            targetSpawnTimer -= (int)gameTime.ElapsedGameTime.TotalMilliseconds;
            enemySpawnTimer -= (int)gameTime.ElapsedGameTime.TotalMilliseconds;
            healthPickupTimer -= (int)gameTime.ElapsedGameTime.TotalMilliseconds;
            if (!active)
            {
                return;
            }

            // The game ends when hp reaches 0 or, in trial mode, after 45000 ms of play. The
            // gameover flag makes the score handoff and Show happen only once, and it also stops
            // the gameplay below while drawing continues.
            if(hero.hp <= 0 || (ClientGame.IsTrialMode && timer > 45000))
            {
                if (!gameover)
                {
                    gameover = true;
                    ((GameOverScreen)GameComponents[UIConstants.ComponentName.GameOverScreen]).SetScore(score + timerScore, timer <= 0);
                    GameComponents[UIConstants.ComponentName.GameOverScreen].Show();
                }

            }

            // The world advances only while the hero lives, the game is unpaused, and it is not
            // over.
            if (hero.hp > 0 && !pause && !gameover)
            {
                if(healthPickupTimer < 0)
                {
                    healthPickupTimer = 10000;
                    healthPickups.Add(new HealthPickup());
                }

                if(targetSpawnTimer < 0)
                {
                    targetSpawnTimer = 3000;
                    AddTarget();
                }
                if(enemySpawnTimer < 0)
                {
                    if (ClientGame.IsTrialMode)
                    {
                        // The enemy interval shrinks by 1 s for each 20 s of play, down to a floor
                        // of 1 s. In normal play it starts at 6000 ms; at timer 45000, 45000/20000
                        // = 2 gives 4000 ms, and from 100000 on it stays at 1000. Trial mode
                        // starts at 3000 and reaches 1000 after 40000.
                        enemySpawnTimer = Math.Max(1, (3 - timer / 20000)) * 1000;
                    }
                    else
                    {
                        enemySpawnTimer = Math.Max(1, (6 - timer / 20000)) * 1000;
                    }
                    SpawnEnemy();
                }

                // One assassin per full 20 s of play: at timer 20000, 1 > 0 spawns the first and
                // the count becomes 1. If several thresholds have passed, only one assassin is
                // added per Update.
                if(assassinSpawn < timer/20000)
                {
                    assassinSpawn += 1;
                    Enemies.Add(new Assassin());
                }

                // hurt and timer advance only during active play; hurt can go negative, and Draw
                // tests only its sign.
                hero.hurt -= (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                timer += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                // Update Enemies

                for (int i = 0; i < Enemies.Count; i++)
                {
                    // DoAction receives the hero, the projectile lists and the sounds, so an enemy
                    // can act and add enemy arrows or shurikens. An enemy touching the hero deals
                    // its touchDamage and is marked dead, to be removed with an explosion at the
                    // end of Update.
                    Enemies[i].DoAction(gameTime, hero, enemyArrows, shurikens, bowSound, shurikenSound);
                    if (IntersectsCharacter(Enemies[i]))
                    {
                        DamageCharacter(Enemies[i].touchDamage);
                        Enemies[i].dead = true;
                    }
                }

                for (int i = 0; i < targets.Count; i++)
                {
                    targets[i].xLoc -= scrollSpeed;
                    // Targets and pickups scroll at scrollSpeed and are dropped once x falls below
                    // -250. The index steps back after RemoveAt so that the item shifted into slot
                    // i is not skipped.
                    if (targets[i].xLoc < -250)
                    {
                        targets.RemoveAt(i);
                        i--;
                    }

                }

                for(int i = 0; i < healthPickups.Count; i++)
                {
                    healthPickups[i].xLoc -= scrollSpeed;
                    if(healthPickups[i].xLoc < -250)
                    {
                        healthPickups.RemoveAt(i);
                        i--;
                    }
                }

                // Update shurikens
                for (int i = 0; i < shurikens.Count; i++)
                {
                    shurikens[i].xLoc += shurikens[i].xMovement;
                    shurikens[i].yLoc += shurikens[i].yMovement;

                    // Rotation grows by π per 100 ms of elapsed time, a full turn every 200 ms,
                    // regardless of frame rate.
                    shurikens[i].rotation += Math.PI * gameTime.ElapsedGameTime.TotalMilliseconds / 100.0;

                    // A shuriken that hits deals 1 damage and is consumed. One that misses is
                    // culled once it is a sprite's width outside the window and still moving away,
                    // since it flies straight and can never come back.
                    if (shurikens[i].Intersects(hero))
                    {
                        DamageCharacter(1);
                        shurikens.RemoveAt(i);
                        i--;
                    }
                    else if ((shurikens[i].xLoc < -shurikens[i].width && shurikens[i].xMovement < 0) || (shurikens[i].xLoc > UIConstants.WindowWidth + shurikens[i].width && shurikens[i].xMovement > 0) ||
                        (shurikens[i].yLoc < -shurikens[i].width && shurikens[i].yMovement < 0) || (shurikens[i].yLoc > UIConstants.WindowHeight + shurikens[i].width && shurikens[i].yMovement > 0))
                    {
                        shurikens.RemoveAt(i);
                        i--;
                    }
                }

                for (int i = 0; i < birdtrees.Count; i++)
                {
                    // Trees scroll at the same speed as the targets, so each tree stays aligned
                    // with its birds.
                    birdtrees[i].xLoc -= scrollSpeed;
                }
                for(int i = 0; i < grenades.Count; i++)
                {
                    // Grenades move first, then three passes explode them: fuse expired (timer <=
                    // 0), touching an enemy, touching a target. Each pass removes the grenade
                    // right after it explodes and breaks out of the inner loop, so a grenade
                    // explodes at most once.
                    grenades[i].Move(gameTime);
                }

                for (int i = 0; i < grenades.Count; i++)
                {
                    if(grenades[i].timer <= 0)
                    {
                        ExplodeGrenade(grenades[i]);
                        grenades.RemoveAt(i);
                        i--;
                    }
                }

                for(int i = 0; i < grenades.Count; i++)
                {
                    for(int j = 0; j < Enemies.Count;j++)
                    {
                        if (Intersects(grenades[i], Enemies[j]))
                        {
                            ExplodeGrenade(grenades[i]);
                            grenades.RemoveAt(i);
                            i--;
                            break;
                        }
                    }
                }

                for(int i = 0; i < grenades.Count; i++)
                {
                    for(int j = 0; j < targets.Count; j++)
                    {
                        if (Intersects(grenades[i], targets[j]))
                        {
                            ExplodeGrenade(grenades[i]);
                            grenades.RemoveAt(i);
                            i--;
                            break;
                        }
                    }
                }

                // Applies each blast from this frame once. Targets within range score 1 and leave
                // an explosion, and enemies within range are marked dead. Unlike arrow hits, blast
                // hits add no charge. Clearing the list afterwards keeps the next frame from
                // applying the same blasts again.
                for(int i = 0; i < explodedGrenades.Count; i++)
                {
                    for(int j = 0; j < targets.Count; j++)
                    {
                        if (ExplosionIntersects(explodedGrenades[i],  targets[j]))
                        {
                            score += 1;
                            explosions.Add(new Explosion((int)(targets[j].xLoc + targets[j].width / 2), (int)(targets[j].yLoc + targets[j].height / 2), false));
                            targets.RemoveAt(j);
                            j--;
                        }
                    }
                    for(int j = 0; j < Enemies.Count; j++)
                    {
                        if (ExplosionIntersects(explodedGrenades[i],  Enemies[j]))
                        {
                            Enemies[j].dead = true;
                        }
                    }
                }

                explodedGrenades.Clear();

                // Update Arrows
                for (int i = 0; i < arrows.Count; i++)
                {
                    // A spear moves forward for the first 150 ms of its lifeSpan, back along the
                    // same path after that, and is removed once lifeSpan passes 300. lifeSpan is
                    // advanced after the checks, so each check sees the value from the previous
                    // update.
                    if(arrows[i] is Spear)
                    {
                        Spear temp = (Spear)arrows[i];
                        if(temp.lifeSpan < 150)
                        {
                            arrows[i].xLoc += arrows[i].xMovement;
                            arrows[i].yLoc += arrows[i].yMovement;
                        }
                        else
                        {
                            arrows[i].xLoc -= arrows[i].xMovement;
                            arrows[i].yLoc -= arrows[i].yMovement;
                        }
                        if(temp.lifeSpan > 300)
                        {
                            arrows.RemoveAt(i);
                            i--;
                        }
                        temp.lifeSpan += (int)gameTime.ElapsedGameTime.TotalMilliseconds;

                    }else
                    {
                        arrows[i].xLoc += arrows[i].xMovement;
                        arrows[i].yLoc += arrows[i].yMovement;

                        // A normal arrow is removed once its point xLoc, yLoc leaves the window.
                        if (OutOfBounds(arrows[i].xLoc, arrows[i].yLoc))
                        {
                            arrows.RemoveAt(i);
                            i--;
                        }
                    }
                }

                // Arrow Enemy Collide
                for(int i = 0; i < arrows.Count; i++)
                {
                    // A normal arrow is used up by the first enemy it hits. A pass-through arrow
                    // also kills that enemy outright after TakeDamage and stays in flight, but the
                    // break limits it to one enemy per update.
                    for(int j = 0; j < Enemies.Count; j++)
                    {
                        if (arrows[i].Intersects(Enemies[j]))
                        {
                            Enemies[j].TakeDamage(arrows[i]);
                            if (!arrows[i].passThroughArrow)
                            {
                                PlaySound(GameConstants.Sound.Thud);
                                arrows.RemoveAt(i);
                                i--;
                                break;
                            }else
                            {
                                Enemies[j].dead = true;
                                break;
                            }
                        }
                    }
                }

                for(int i = 0; i < explosions.Count; i++)
                {
                    // Explosions drift left by the whole-pixel scroll speed so they stay with the
                    // scenery.
                    explosions[i].xLoc -= (int)scrollSpeed;
                    explosions[i].lifeTime += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                    // Normal explosions switch from explosion1 to explosion2 at 100 ms, and all
                    // explosions are removed at 200 ms. Draw indexes grenadeExplosions by
                    // lifeTime/40, so 200/40 = 5 would overrun the five frames; the check here
                    // uses >= 200, which removes an explosion before that index is drawn.
                    if(explosions[i].lifeTime >= 200)
                    {
                        explosions.RemoveAt(i);
                        i--;
                    }
                }

                // Update Enemy Arrows
                for (int i = 0; i < enemyArrows.Count; i++)
                {
                    // Enemy spears follow the same forward, back and 300 ms rule as the hero's
                    // spears above.
                    if (enemyArrows[i] is Spear)
                    {
                        Spear temp = (Spear)enemyArrows[i];
                        if (temp.lifeSpan < 150)
                        {
                            enemyArrows[i].xLoc += enemyArrows[i].xMovement;
                            enemyArrows[i].yLoc += enemyArrows[i].yMovement;
                        }
                        else
                        {
                            enemyArrows[i].xLoc -= enemyArrows[i].xMovement;
                            enemyArrows[i].yLoc -= enemyArrows[i].yMovement;
                        }
                        if (temp.lifeSpan > 300)
                        {
                            enemyArrows.RemoveAt(i);
                            i--;
                        }
                        temp.lifeSpan += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
                    }
                    else
                    {
                        enemyArrows[i].xLoc += enemyArrows[i].xMovement;
                        enemyArrows[i].yLoc += enemyArrows[i].yMovement;

                        if (OutOfBounds(enemyArrows[i].xLoc, enemyArrows[i].yLoc))
                        {
                            enemyArrows.RemoveAt(i);
                            i--;
                        }
                    }
                }

                // Arrow Character Collide
                for (int i = 0; i < enemyArrows.Count; i++)
                {
                    // Each enemy arrow touching the hero deals 1 damage and is used up.
                    if (enemyArrows[i].Intersects(hero))
                    {
                        DamageCharacter(1);
                        enemyArrows.RemoveAt(i);
                        i--;
                    }
                }

                for(int i = 0; i < healthPickups.Count; i++)
                {
                    if (IntersectsCharacter(healthPickups[i]))
                    {
                        healthPickups.RemoveAt(i);
                        i--;
                        // A pickup sets hp to 5 whatever its current value.
                        hero.hp = 5;
                    }
                }

                // Target Arrows Collider
                for (int i = 0; i < targets.Count; i++)
                {
                    for (int j = 0; j < arrows.Count; j++)
                    {
                        // After a hit removes target i and steps i back, possibly to -1, the
                        // remaining arrows are still tested in this inner loop, so the bounds
                        // check keeps the index valid. Each hit scores 1, leaves an explosion and
                        // adds 1 charge up to 10; pass-through arrows stay in flight.
                        if (i < targets.Count && i >= 0 && arrows[j].Intersects(targets[i]))
                        {
                            score += 1;
                            explosions.Add(new Explosion((int)(targets[i].xLoc + targets[i].width / 2), (int)(targets[i].yLoc + targets[i].height / 2), false));
                            targets.RemoveAt(i);
                            i--;
                            
                            if (!arrows[j].passThroughArrow)
                            {
                                arrows.RemoveAt(j);
                                j--;
                                PlaySound(GameConstants.Sound.Thud);
                            }
                            powerupBar = Math.Min(10, powerupBar + 1);
                        }
                    }
                }

                
                // Parallax: with scrollSpeed 4, the clouds move 2 px, the midground 3 and the
                // foreground 4 per update. When an offset passes -BackgroundSize it returns to 0
                // and the index advances, so the tile that was second takes the first slot at the
                // same place. Any overshoot, at most one step, is dropped.
                backgroundscroll -= scrollSpeed - 2;

                if (backgroundscroll < -UIConstants.BackgroundSize)
                {
                    backgroundscroll = 0;
                    cloudBackgroundNumber = (cloudBackgroundNumber + 1) % 8;
                }

                midgroundscroll -= scrollSpeed - 1;

                if (midgroundscroll < -UIConstants.BackgroundSize)
                {
                    midgroundscroll = 0;
                    midgroundNumber = (midgroundNumber + 1) % 8;
                }
                foregroundscroll -= scrollSpeed;

                if (foregroundscroll < -UIConstants.BackgroundSize)
                {
                    foregroundscroll = 0;
                    foregroundNumber = (foregroundNumber + 1) % 8;
                }

                for(int i = 0; i < Enemies.Count; i++)
                {
                    // Enemies marked dead by touch, arrows or blasts are removed here, each
                    // leaving an explosion at its centre. Only Unmoving ones add a point when
                    // removed this way.
                    if (Enemies[i].dead)
                    {
                        if(Enemies[i].type == EnemyType.unmoving)
                        {
                            score += 1;
                        }
                        explosions.Add(new Explosion((int)(Enemies[i].xLoc + Enemies[i].width / 2f), (int)(Enemies[i].yLoc + Enemies[i].height / 2f), false));
                        Enemies.RemoveAt(i);
                        i--;
                    }
                }

            }
        }

        /// <summary>
        /// Plays only when SoundOn is set, at SoundLevel volume with no pitch shift and centred
        /// pan; any other sound value is ignored.
        /// </summary>
        private void PlaySound(GameConstants.Sound sound)
        {
            if (GameConstants.SoundOn)
            {
                switch (sound)
                {
                    case GameConstants.Sound.Thud:
                        thud.Play(GameConstants.SoundLevel, 0.0f, 0.0f);
                        break;
                    case GameConstants.Sound.Bow:
                        bowSound.Play(GameConstants.SoundLevel, 0.0f, 0.0f);
                        break;
                    case GameConstants.Sound.Explosion:
                        explosionsound.Play(GameConstants.SoundLevel, 0.0f, 0.0f);
                        break;
                    default:
                        break;
                }
                
            }

        }

        /// <summary>
        /// Axis-aligned box overlap. The comparisons use &gt;=, so boxes that only touch along an
        /// edge do not count.
        /// </summary>
        private bool Intersects(Grenade grenade, Target that)
        {
            float thisLeft = grenade.xLoc;
            float thisRight = grenade.xLoc + grenade.width;
            float thisTop = grenade.yLoc;
            float thisBottom = grenade.yLoc + grenade.height;

            //Get Information on the object that called IntersectsMethod
            float thatLeft = that.xLoc;
            float thatRight = that.xLoc + that.width;
            float thatTop = that.yLoc;
            float thatBottom = that.yLoc + that.height;

            return !(thisLeft >= thatRight || thisRight <= thatLeft ||
                thisTop >= thatBottom || thisBottom <= thatTop);
        }

        /// <summary>
        /// The same box overlap as above, between a grenade and an enemy.
        /// </summary>
        private bool Intersects(Grenade grenade, Enemy that)
        {
            float thisLeft = grenade.xLoc;
            float thisRight = grenade.xLoc + grenade.width;
            float thisTop = grenade.yLoc;
            float thisBottom = grenade.yLoc + grenade.height;

            //Get Information on the object that called IntersectsMethod
            float thatLeft = that.xLoc;
            float thatRight = that.xLoc + that.width;
            float thatTop = that.yLoc;
            float thatBottom = that.yLoc + that.height;

            return !(thisLeft >= thatRight || thisRight <= thatLeft ||
                thisTop >= thatBottom || thisBottom <= thatTop);
        }

        /// <summary>
        /// The blast hits when any of the enemy's four box corners lies closer than 150 px to the
        /// grenade's centre, since 22500 = 150²; squared distances avoid a square root. Example: a
        /// top-left corner 100 px left of and 100 px above the centre gives 10000 + 10000 = 20000
        /// &lt; 22500, a hit. Only the corners are tested, not the edges or the interior.
        /// </summary>
        private bool ExplosionIntersects(Grenade grenade, Enemy that)
        {
            float thatLeft, thatRight, thatTop, thatBottom;

            float grenadeCenterX = grenade.xLoc + grenade.width / 2;
            float grenadeCenterY = grenade.yLoc + grenade.height / 2;

            thatLeft = that.xLoc;
            thatRight = that.xLoc + that.width;
            thatTop = that.yLoc;
            thatBottom = that.yLoc + that.height;

            float DistanceSquared1 = (grenadeCenterX - thatLeft) * (grenadeCenterX - thatLeft) + (grenadeCenterY - thatTop) * (grenadeCenterY - thatTop);
            float DistanceSquared2 = (grenadeCenterX - thatRight) * (grenadeCenterX - thatRight) + (grenadeCenterY - thatTop) * (grenadeCenterY - thatTop);
            float DistanceSquared3 = (grenadeCenterX - thatLeft) * (grenadeCenterX - thatLeft) + (grenadeCenterY - thatBottom) * (grenadeCenterY - thatBottom);
            float DistanceSquared4 = (grenadeCenterX - thatRight) * (grenadeCenterX - thatRight) + (grenadeCenterY - thatBottom) * (grenadeCenterY - thatBottom);

            return (DistanceSquared1 < 22500 || DistanceSquared2 < 22500 || DistanceSquared3 < 22500 || DistanceSquared4 < 22500);
        }

        /// <summary>
        /// The same corner-distance blast test, applied to a target.
        /// </summary>
        private bool ExplosionIntersects(Grenade grenade, Target that)
        {
            float thatLeft, thatRight, thatTop, thatBottom;

            float grenadeCenterX = grenade.xLoc + grenade.width / 2;
            float grenadeCenterY = grenade.yLoc + grenade.height / 2;
            //Get Information on the object that called IntersectsMethod
            thatLeft = that.xLoc;
            thatRight = that.xLoc + that.width;
            thatTop = that.yLoc;
            thatBottom = that.yLoc + that.height;

            float DistanceSquared1 = (grenadeCenterX - thatLeft) * (grenadeCenterX - thatLeft) + (grenadeCenterY - thatTop) * (grenadeCenterY - thatTop);
            float DistanceSquared2 = (grenadeCenterX - thatRight) * (grenadeCenterX - thatRight) + (grenadeCenterY - thatTop) * (grenadeCenterY - thatTop);
            float DistanceSquared3 = (grenadeCenterX - thatLeft) * (grenadeCenterX - thatLeft) + (grenadeCenterY - thatBottom) * (grenadeCenterY - thatBottom);
            float DistanceSquared4 = (grenadeCenterX - thatRight) * (grenadeCenterX - thatRight) + (grenadeCenterY - thatBottom) * (grenadeCenterY - thatBottom);

            return (DistanceSquared1 < 22500 || DistanceSquared2 < 22500 || DistanceSquared3 < 22500 || DistanceSquared4 < 22500);
        }

        /// <summary>
        /// Records the explosion 150 px up and left of the grenade's centre, so its 300 px sprite
        /// is centred there. It queues the grenade in explodedGrenades so its blast is applied
        /// later in the same Update, and plays the sound.
        /// </summary>
        private void ExplodeGrenade(Grenade grenade)
        {
            explosions.Add(new Explosion((int) (grenade.xLoc + grenade.width/2 - 150), (int) (grenade.yLoc + grenade.height/2 - 150), true));
            explodedGrenades.Add(grenade);
            PlaySound(GameConstants.Sound.Explosion);
        }

        /// <summary>
        /// Box overlap between the hero and a pickup, with the same edge rule as the other tests.
        /// </summary>
        private bool IntersectsCharacter(HealthPickup healthPickup)
        {
            float thisLeft = hero.xLoc;
            float thisRight = hero.xLoc + hero.width;
            float thisTop = hero.yLoc;
            float thisBottom = hero.yLoc + hero.height;

            //Get Information on the object that called IntersectsMethod
            float thatLeft = healthPickup.xLoc;
            float thatRight = healthPickup.xLoc + healthPickup.width;
            float thatTop = healthPickup.yLoc;
            float thatBottom = healthPickup.yLoc + healthPickup.height;

            return !(thisLeft >= thatRight || thisRight <= thatLeft ||
                thisTop >= thatBottom || thisBottom <= thatTop);
        }

        /// <summary>
        /// hp is floored at 0 and the 500 ms flinch restarts. There is no check on hurt, so several
        /// hits in one frame, or during a flinch, all count.
        /// </summary>
        private void DamageCharacter(int damage)
        {
            hero.hp = Math.Max(0, hero.hp - damage);
            hero.hurt = 500;
        }

        /// <summary>
        /// A seeker's stored position is its centre (see Draw), so its box is shifted 25 px up and
        /// left; every other enemy uses xLoc, yLoc as the top-left corner.
        /// </summary>
        private bool IntersectsCharacter(Enemy enemy)
        {
            float thisLeft = hero.xLoc;
            float thisRight = hero.xLoc + hero.width;
            float thisTop = hero.yLoc;
            float thisBottom = hero.yLoc + hero.height;

            float thatLeft, thatRight, thatTop, thatBottom;
            switch (enemy.type)
            {
                case EnemyType.seeker:
                    thatLeft = enemy.xLoc - 25;
                    thatRight = enemy.xLoc + enemy.width - 25;
                    thatTop = enemy.yLoc - 25;
                    thatBottom = enemy.yLoc + enemy.height - 25;
                    break;
                default:
                    //Get Information on the object that called IntersectsMethod
                    thatLeft = enemy.xLoc;
                    thatRight = enemy.xLoc + enemy.width;
                    thatTop = enemy.yLoc;
                    thatBottom = enemy.yLoc + enemy.height;
                    break;
            }


            return !(thisLeft >= thatRight || thisRight <= thatLeft ||
                thisTop >= thatBottom || thisBottom <= thatTop);
        }

        /// <summary>
        /// Box overlap between the hero and a target, with the same edge rule.
        /// </summary>
        private bool IntersectsCharacter(Target target)
        {
            //Get Information on the object that calls the Intersects method
            float thisLeft = hero.xLoc;
            float thisRight = hero.xLoc + hero.width;
            float thisTop = hero.yLoc;
            float thisBottom = hero.yLoc + hero.height;

            //Get Information on the object that called IntersectsMethod
            float thatLeft = target.xLoc;
            float thatRight = target.xLoc + target.width;
            float thatTop = target.yLoc;
            float thatBottom = target.yLoc + target.height;

            return !(thisLeft >= thatRight || thisRight <= thatLeft ||
                thisTop >= thatBottom || thisBottom <= thatTop);
        }

        /// <summary>
        /// Tests a single point against the window; points exactly on the border count as inside.
        /// </summary>
        public bool OutOfBounds(float x, float y)
        {
            return x < 0 || y < 0 || x > UIConstants.WindowWidth || y > UIConstants.WindowHeight;
        }

        /// <summary>
        /// Only clears the flag, so input and Update return to the game; the pause screen's own
        /// visibility is not changed here.
        /// </summary>
        internal void UnPause()
        {
            pause = false;
        }

        /// <summary>
        /// Sets the flag and shows the pause screen. From then on, input goes to the pause screen
        /// and Update skips gameplay.
        /// </summary>
        internal void Pause()
        {
            pause = true;
            pauseScreen.Show();
        }
    }
}
