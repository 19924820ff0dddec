/*
 * Drives a running level through the Screens harness and checks hero movement, firing, powers,
 * grenades, scoring, enemy damage and pickups. Each test builds fresh screens, enters the level
 * with InLevel, then feeds keyboard, mouse or pad input one frame at a time. Results are read from
 * fields, private ones through Screens.Get and Set. Pad sections first set
 * ClientGame.ActiveController to 0, because Screens.Frame skips controller handling while it is
 * -1. Each Screens constructor seeds GameScreen.rand with the same value, so timed spawns repeat
 * from run to run.
 */
using BaseXNAProject.Client;
using BaseXNAProject.Client.Enemies;
using BaseXNAProject.Client.UIComponents;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace BaseXNAProject.Tests
{
    /// <summary>
    /// Sharing the "Game" collection keeps these tests from running in parallel with the other
    /// classes in it; they all change static ClientGame and GameConstants state.
    /// </summary>
    [Collection("Game")]
    public class LevelTests
    {
        /// <summary>
        /// Supplies the Game whose Content and GraphicsDevice each Screens loads from and draws
        /// with.
        /// </summary>
        private readonly GameFixture fixture;

        public LevelTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Builds a pad with the given sticks, no left trigger and no buttons; grenade tests press
        /// the right trigger with 1 and release it with 0.
        /// </summary>
        private static GamePadState Sticks(Vector2 left, Vector2 right, float rightTrigger = 0)
        {
            return new GamePadState(left, right, 0, rightTrigger, new Buttons[0]);
        }

        [Fact]
        public void HeroMovesWithWasdAndTheLeftStickInsideTheWindow()
        {
            Screens screens = new Screens(fixture).InLevel();
            Hero hero = Screens.Get<Hero>(screens.Game, "hero");
            screens.Hold(Keys.D, 2);
            // Two frames of D at 7 px a frame give 44, so the hero starts at x 30.
            Assert.Equal(44, hero.xLoc);
            // S is held by writing its key state directly so that it stays down together with A
            // and the step is diagonal.
            screens.Keyboard.KeyStates[(int)Keys.S].State = Client.UIComponents.Input.LocalInputState.Down;
            screens.Hold(Keys.A, 1);
            screens.Keyboard.KeyStates[(int)Keys.S].State = Client.UIComponents.Input.LocalInputState.Up;
            // A diagonal step keeps the 7 px speed, split as 7/√2 ≈ 4.95 on each axis: x 44 →
            // 39.05 and y 200 → 204.95.
            Assert.Equal(44 - 7 / System.Math.Sqrt(2), hero.xLoc, 3);
            Assert.Equal(200 + 7 / System.Math.Sqrt(2), hero.yLoc, 3);
            // Forty frames upward would go far past the top, so a y of 0 shows the hero is clamped
            // there.
            screens.Hold(Keys.W, 40);
            Assert.Equal(0, hero.yLoc);
            // Starting 3 px short of the right limit, a 7 px step to the right stops at 1280 - 59.
            hero.xLoc = 1280 - 59 - 3;
            screens.Hold(Keys.D, 1);
            Assert.Equal(1280 - 59, hero.xLoc);

            ClientGame.ActiveController = 0;
            // A full left stick moves the same 7 px as a key: 1221 → 1214.
            screens.Pad(0, Sticks(new Vector2(-1, 0), Vector2.Zero));
            Assert.Equal(1280 - 59 - 7, hero.xLoc);
            // A negative stick Y moves the hero down, scaled by how far the stick is pushed: 0.5 ×
            // 7 = 3.5 px from y 0.
            screens.Pad(0, Sticks(new Vector2(0, -0.5f), Vector2.Zero));
            Assert.Equal(3.5f, hero.yLoc);
        }

        [Fact]
        public void LeftButtonAndRightStickFireAtMostOncePer166Ms()
        {
            Screens screens = new Screens(fixture).InLevel();
            GameScreen game = screens.Game;
            // The first held frame fires at once; aimed at (600, 238), the arrow flies straight
            // right at 10 px a frame.
            screens.Frame(16, Screens.Mouse(600, 238, true, false));
            Assert.Single(game.arrows);
            Assert.Equal(10, game.arrows[0].xMovement, 3);
            Assert.Equal(0, game.arrows[0].yMovement, 3);
            // With the button still held, this 166 ms frame is not yet enough for a second arrow.
            screens.Frame(166, Screens.Mouse(600, 238, true, false));
            Assert.Single(game.arrows);
            // One more millisecond lets the held button fire again.
            screens.Frame(1, Screens.Mouse(600, 238, true, false));
            Assert.Equal(2, game.arrows.Count);
            // A released button fires nothing, however long the frame.
            screens.Frame(200, Screens.Mouse(600, 238, false, false));
            Assert.Equal(2, game.arrows.Count);

            ClientGame.ActiveController = 0;
            // Pushing the right stick up fires upward, so yMovement is -10; the 200 ms frame
            // clears the cooldown.
            screens.Pad(0, Sticks(Vector2.Zero, new Vector2(0, 1)), 200);
            Assert.Equal(3, game.arrows.Count);
            Assert.Equal(-10, game.arrows[2].yMovement, 3);
        }

        [Fact]
        public void PowersAreBoughtWithQEOrTheShouldersOnlyWhenTheBarHoldsTheirCost()
        {
            Screens screens = new Screens(fixture).InLevel();
            GameScreen game = screens.Game;
            // At 4 the bar is one short of a power's cost, so Q leaves both the bar and
            // passThroughPower untouched.
            Screens.Set(game, "powerupBar", 4);
            screens.Press(Keys.Q);
            Assert.Equal(4, Screens.Get<int>(game, "powerupBar"));
            Assert.True(Screens.Get<int>(game, "passThroughPower") <= 0);
            Screens.Set(game, "powerupBar", 5);
            // At 5, Q spends the whole bar.
            screens.Press(Keys.Q);
            Assert.Equal(0, Screens.Get<int>(game, "powerupBar"));
            Screens.Set(game, "powerupBar", 5);
            // E costs the same 5.
            screens.Press(Keys.E);
            Assert.Equal(0, Screens.Get<int>(game, "powerupBar"));
            // With both powers running, one click gives three arrows, all pass-through, and the
            // first moves at 20 px a frame instead of 10.
            screens.Frame(16, Screens.Mouse(600, 238, true, false));
            Assert.Equal(3, game.arrows.Count);
            Assert.All(game.arrows, arrow => Assert.True(arrow.passThroughArrow));
            Assert.Equal(20, game.arrows[0].xMovement, 3);

            // A fresh Screens resets ActiveController to -1, so the next line sets it again.
            Screens pads = new Screens(fixture).InLevel();
            ClientGame.ActiveController = 0;
            Screens.Set(pads.Game, "powerupBar", 5);
            // The left shoulder buys the same power as Q, and the right shoulder the same as E,
            // with the same cost check.
            pads.PadButton(Buttons.LeftShoulder);
            Assert.Equal(0, Screens.Get<int>(pads.Game, "powerupBar"));
            Assert.True(Screens.Get<int>(pads.Game, "passThroughPower") > 0);
            Screens.Set(pads.Game, "powerupBar", 4);
            pads.PadButton(Buttons.RightShoulder);
            Assert.Equal(4, Screens.Get<int>(pads.Game, "powerupBar"));
            Screens.Set(pads.Game, "powerupBar", 5);
            pads.PadButton(Buttons.RightShoulder);
            Assert.True(Screens.Get<int>(pads.Game, "spreadShotPower") > 0);
        }

        [Fact]
        public void GrenadeCostsThreeAndItsBlastTakesWhatIsWithinReach()
        {
            Screens screens = new Screens(fixture).InLevel();
            GameScreen game = screens.Game;
            Screens.Set(game, "powerupBar", 2);
            // A right click throws a grenade, which needs 3 in the bar; at 2 nothing is thrown.
            screens.Click(600, 238, true);
            Assert.Empty(game.grenades);
            Screens.Set(game, "powerupBar", 3);
            screens.Click(600, 238, true);
            Assert.Single(game.grenades);
            Assert.Equal(0, Screens.Get<int>(game, "powerupBar"));

            ClientGame.ActiveController = 0;
            Screens.Set(game, "powerupBar", 3);
            // Pressing the right trigger, aimed with the right stick, already takes the 3 from the
            // bar, but the grenade count stays at 1.
            screens.Pad(0, Sticks(Vector2.Zero, new Vector2(1, 0), 1));
            Assert.Equal(0, Screens.Get<int>(game, "powerupBar"));
            Assert.Single(game.grenades);
            // Releasing the trigger throws the second grenade.
            screens.Pad(0, Sticks(Vector2.Zero, new Vector2(1, 0), 0));
            Assert.Equal(2, game.grenades.Count);

            // A still grenade at (600, 300) bursts on its fuse with its centre at (612, 312).
            Screens blast = new Screens(fixture).InLevel();
            // A zero velocity keeps the grenade where it is placed.
            blast.Game.grenades.Add(new Grenade(Vector2.Zero, 600, 300));
            // Each pair is placed on either side of the blast's reach: near and inReach are inside
            // it, far and outOfReach are outside it.
            Target near = new Target(0, TargetType.squirrels) { xLoc = 612 - 149 - 45 + 4, yLoc = 312 };
            Target far = new Target(0, TargetType.squirrels) { xLoc = 612 + 150 + 4, yLoc = 312 };
            Enemy inReach = new Unmoving { xLoc = 612 + 100 + 4, yLoc = 312 + 3 };
            Enemy outOfReach = new Unmoving { xLoc = 612 + 200 + 4, yLoc = 312 + 3 };
            blast.Game.targets.AddRange(new[] { near, far });
            blast.Game.Enemies.AddRange(new[] { inReach, outOfReach });
            // 751 ms is enough for the fuse to run out in a single frame.
            blast.Frame(751);
            Assert.Empty(blast.Game.grenades);
            Assert.DoesNotContain(near, blast.Game.targets);
            Assert.Contains(far, blast.Game.targets);
            Assert.DoesNotContain(inReach, blast.Game.Enemies);
            Assert.Contains(outOfReach, blast.Game.Enemies);
            // One point for the destroyed target and one for the destroyed enemy.
            Assert.Equal(2, Screens.Get<int>(blast.Game, "score"));

            // A blast's picture is drawn for 200 ms: a frame that brings it to 200 ends it.
            blast.Game.explosions.Add(new Explosion(600, 300, true));
            blast.Frame(180);
            blast.Frame(20);
            // There is no assertion here, so the check is only that drawing the level straight
            // after the explosion has ended does not throw.
            blast.Game.Draw(new SpriteBatch(fixture.Game.GraphicsDevice));
        }

        [Fact]
        public void ArrowHitOnATargetScoresOneAndFillsThePowerBarUpToTen()
        {
            Screens screens = new Screens(fixture).InLevel();
            GameScreen game = screens.Game;
            // The second pass sets the bar to 10 beforehand, so the hit shows the bar staying at
            // 10 instead of going to 11.
            for (int hit = 1; hit <= 2; hit++)
            {
                Target target = new Target(600, TargetType.bench) { yLoc = 300 };
                game.targets.Add(target);
                // Moving right at 10 px from (620, 340), the arrow is already inside the bench, so
                // one frame removes both.
                game.arrows.Add(new Arrow(0, 0, 10, 0, false) { xLoc = 620, yLoc = 340 });
                screens.Frame();
                Assert.Empty(game.targets);
                Assert.Empty(game.arrows);
                Assert.Equal(hit, Screens.Get<int>(game, "score"));
                // The first hit takes the bar from 0 to 1; the second hit starts at 10 and stays
                // at 10.
                Assert.Equal(hit == 1 ? 1 : 10, Screens.Get<int>(game, "powerupBar"));
                Screens.Set(game, "powerupBar", 10);
            }
            // Aimed down and right, only the rear point is inside the bench, moved to 596..683.
            game.targets.Add(new Target(600, TargetType.bench) { yLoc = 300 });
            game.arrows.Add(new Arrow(0, 0, 10, 10, false) { xLoc = 690, yLoc = 395 });
            screens.Frame();
            Assert.Empty(game.targets);
        }

        [Fact]
        public void EnemiesSpawnOverTimeAndHurtTheHeroAndAPickupRefillsHealth()
        {
            Screens screens = new Screens(fixture).InLevel();
            GameScreen game = screens.Game;
            Hero hero = Screens.Get<Hero>(game, "hero");
            // The spawn comes on the frame after this 3000 ms one, not on it.
            Screens.Set(game, "enemySpawnTimer", 3000);
            screens.Frame(3000);
            Assert.Empty(game.Enemies);
            screens.Frame(1);
            Assert.NotEmpty(game.Enemies);
            game.Enemies.Clear();
            // Pushing the timer far off keeps timed spawns out of the damage checks that follow.
            Screens.Set(game, "enemySpawnTimer", 100000);

            // Placed overlapping the hero, the enemy touches it on the first frame: it costs 2 of
            // the 5 hp and the enemy is removed.
            game.Enemies.Add(new Unmoving { xLoc = 34, yLoc = 203 });
            screens.Frame();
            Assert.Equal(3, hero.hp);
            Assert.Empty(game.Enemies);
            // An enemy arrow and a spear each cost 1 hp and are removed when they hit.
            game.enemyArrows.Add(new Arrow(0, 0, 1, 0, false) { xLoc = 50, yLoc = 230 });
            screens.Frame();
            Assert.Equal(2, hero.hp);
            Assert.Empty(game.enemyArrows);
            game.enemyArrows.Add(new Spear(0, 0, 1, 0, false) { xLoc = 50, yLoc = 230 });
            screens.Frame();
            Assert.Equal(1, hero.hp);
            // Aimed down and right past the hero's bottom-right corner, the rear point is inside.
            game.enemyArrows.Add(new Arrow(0, 0, 1, 1, false) { xLoc = 99, yLoc = 286 });
            screens.Frame();
            Assert.Equal(0, hero.hp);
            // Starting from 1 hp, the pickup refills health to the full 5 instead of adding a
            // fixed amount.
            hero.hp = 1;
            game.healthPickups.Add(new HealthPickup { xLoc = 34, yLoc = 200 });
            screens.Frame();
            Assert.Equal(5, hero.hp);
            Assert.Empty(game.healthPickups);
            // A still shuriken at the hero's position costs 1 hp and is removed.
            game.shurikens.Add(new Shuriken(50, 230, 0, 0));
            screens.Frame();
            Assert.Equal(4, hero.hp);
            Assert.Empty(game.shurikens);

            // Each game has its first assassin once its own timer passes 20000 ms, and
            // Initialize starts the next game, as Replay does.
            for (int round = 0; round < 2; round++)
            {
                // Each round sets the level's timer to 20000, so the frame that follows passes it.
                Screens.Set(game, "enemySpawnTimer", 100000);
                Screens.Set(game, "timer", 20000);
                screens.Frame();
                Assert.Contains(game.Enemies, enemy => enemy.type == EnemyType.assassin);
                // Initialize resets the level, so the second round shows the assassin comes again
                // in a new game.
                game.Initialize();
            }
        }
    }
}
