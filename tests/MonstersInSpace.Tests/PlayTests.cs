/*
 * Plays level 1 in the shared game with the keyboard-driven virtual pad and checks the outcomes in
 * Game1's private fields. Level1 queues one step that resets the choices earlier tests may have
 * changed and restarts level 1 through the title. It can also move the scroll position so the test
 * starts among monsters, and it takes an extra setup action run in that same step. Tests that
 * chase a target read the ship's and the target's positions in one step, then hold Up or Down for
 * a few frames, and repeat up to a set number of rounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Xunit;
using static MonstersInSpace.Tests.GameHost;

namespace MonstersInSpace.Tests
{
    /// <summary>Flying level 1 with the virtual pad: shooting, moving, bombs, losing ships, pause, upgrades, game over.</summary>
    public class PlayTests
    {
        readonly GameHost host = Get();

        static int Int(Game1 g, string name) => Get<int>(g, name);

        // Level 1 as START begins it, with the fast gun and the big orange bomb; then, where
        // a test needs its monsters, the view is moved on to scroll position x.
        void Level1(float x = 0, Action<Game1> more = null) => host.Do(g =>
        {
            // The menu tests leave gun and bomb types at 1 and may change difficulty, so these are
            // zeroed first to make every test start alike.
            Set(g, "difficulty", 0); Set(g, "guntype", 0); Set(g, "bombtype", 0);
            Set(g, "level", 0); Call(g, "InitLevel");
            Set(g, "level", 1); Call(g, "InitLevel");
            // Moving progress skips ahead in the level: 5000 reaches the first monsters, 34000 the
            // kamikazes.
            Set(g, "progress", new Vector2(x, 0));
            more?.Invoke(g);
        });

        [Fact]
        public void HoldingAFiresAndEachMonsterAShotDestroysAddsItsPoints()
        {
            List<MSprite> monsters = null;
            Level1(5000, g =>
            {
                // No pick-up drops, so the score is the kills' alone.
                Set(g, "upgradecount", 100000);
                // References are taken before firing, so monsters that have already left both
                // lists can still be checked afterwards for HP below zero and Trash.
                monsters = Sprites(g).Concat(Get<List<MSprite>>(g, "Other")).Where(m => m.isamonster).ToList();
            });
            // The first 10 frames of fire must already show a shot of kind shoot1, and then 400
            // more frames give the kills time to add up.
            Assert.True(host.Run(g => Sprites(g).Any(m => m.B == Behavior.shoot1), 10, Z));
            host.Hold(400, Z);
            var (score, killed) = host.Run(g => (Int(g, "score"), monsters.Where(m => m.HP < 0 && m.Trash).ToList()));
            Assert.NotEmpty(killed);
            Assert.Equal(killed.Sum(m => m.Treasure()), score);
        }

        [Fact]
        public void TheStickMovesTheShipAndTheTriggersLaunchTheBomb()
        {
            Level1();
            float y = host.Run(g => Ship(g).L.Y, 5);
            // Ten frames of stick must move the ship more than 40 units, first up and then down
            // from where it settled.
            Assert.True(host.Run(g => Ship(g).L.Y, 10, Up) < y - 40);
            y = host.Run(g => Ship(g).L.Y, 5);
            Assert.True(host.Run(g => Ship(g).L.Y, 10, Down) > y + 40);

            // The right trigger launches at once.
            Assert.True(host.Run(g => Sprites(g).Any(m => m.B == Behavior.bomb1 || m.B == Behavior.explosion1), 5, S));
            host.Hold(60);
            // The left trigger, held, arms the bomb and holds the ship still; let go, it launches.
            y = host.Run(g => Ship(g).L.Y);
            // Up is held along with the left trigger so the next line can show that the armed bomb
            // keeps the ship still.
            Assert.True(host.Run(g => Get<bool>(g, "bombdeploy") && !Sprites(g).Any(m => m.B == Behavior.bomb1), 10, A, Up));
            Assert.Equal(y, host.Run(g => Ship(g).L.Y));
            Assert.True(host.Run(g => Sprites(g).Any(m => m.B == Behavior.bomb1), 3));
        }

        [Fact]
        public void AHitTakesTheShieldFirstThenAShipAndTheShipComesBackInvulnerable()
        {
            // The kamikazes of level 1 dive at the ship; a spent shield upgrade guards it.
            Level1(34000, g => { Set(g, "shield", 1); Set(g, "upgrades", 1); Set(g, "usedupgrades", 1); });
            int ships = host.Run(g => Int(g, "ships"));
            bool shipBeforeShield = false;
            // The predicate runs every frame, so it catches any frame where a ship was lost while
            // shield was still above zero.
            Assert.True(host.Until(g => { shipBeforeShield |= Int(g, "ships") < ships && Int(g, "shield") > 0; return Int(g, "ships") < ships; }, 1500));
            Assert.False(shipBeforeShield);
            Assert.True(host.Run(g => Int(g, "shield") == 0 && Int(g, "upgrades") == 0 && Get<double>(g, "invulnerable") > 0 && Ship(g) != null));
        }

        [Fact]
        public void StartPausesAndStartOrBResumesAndMainMenuLeavesTheLevel()
        {
            Level1();
            host.Press(Enter);
            // Start opens a pause menu of codes 81 to 83 with the cursor on 82, the resume item.
            Assert.True(host.Run(g => Get<bool>(g, "pause") && Int(g, "menuselect") == 82));
            Assert.True(host.Run(g => new[] { 81, 82, 83 }.All(c => Sprites(g).Any(m => m.B == Behavior.menu && m.HP == c))));
            // Nothing moves while paused.
            Vector2 at = host.Run(g => Get<Vector2>(g, "progress"));
            Assert.Equal(at, host.Run(g => Get<Vector2>(g, "progress"), 20));
            host.Press(Enter);
            Assert.False(host.Run(g => Get<bool>(g, "pause")));
            Assert.NotEqual(at, host.Run(g => Get<Vector2>(g, "progress"), 5));
            Assert.False(host.Run(g => Sprites(g).Any(m => m.B == Behavior.menu)));
            host.Press(Enter);
            host.Press(X);
            Assert.False(host.Run(g => Get<bool>(g, "pause")));
            host.Press(Enter);
            // Code 81 is MAIN MENU, and A on it leaves the level for the title with PLAY selected.
            host.Press(Up);
            Assert.Equal(81, host.Run(g => Int(g, "menuselect")));
            host.Press(Z);
            Assert.Equal((0, 1), host.Run(g => (Int(g, "level"), Int(g, "menuselect"))));
        }

        [Fact]
        public void APickUpFillsTheUpgradeBarAndTheBumpersAndBSpendIt()
        {
            // The next kill drops a pick-up.
            Level1(5000, g => Set(g, "upgradecount", 1));
            // With upgradecount set to 1, the next kill drops a pick-up; HoldUntilDrop fires until
            // one shows.
            Assert.True(HoldUntilDrop());
            // Fly onto it.
            for (int i = 0; i < 300 && host.Run(g => Int(g, "upgrades")) == 0; i++)
            {
                int key = host.Run(g =>
                {
                    MSprite up = Sprites(g).FirstOrDefault(m => m.B == Behavior.upgrade), ship = Ship(g);
                    if (up == null || ship == null) return 0;
                    float dy = up.L.Y - ship.L.Y;
                    // Only Y is steered: the ship moves up or down until it is within 8 units of
                    // the pick-up's height, and the scroll carries it onto the pick-up.
                    return Math.Abs(dy) < 8 ? 0 : dy < 0 ? Up : Down;
                });
                if (key == 0) host.Hold(2); else host.Hold(2, key);
            }
            Assert.Equal(1, host.Run(g => Int(g, "upgrades")));
            // W is the right bumper and moves the bar's selection to 1; Q moves it back to 0, the
            // gun, and B then spends the upgrade there.
            Assert.Equal(1, host.Run(g => Int(g, "GUISelect"), 3, W));
            host.Hold(12);
            Assert.Equal(0, host.Run(g => Int(g, "GUISelect"), 3, Q));
            host.Hold(12);
            host.Hold(3, X);
            Assert.Equal((1, 1), host.Run(g => (Int(g, "gunupgrade"), Int(g, "usedupgrades"))));
        }

        bool HoldUntilDrop()
        {
            for (int i = 0; i < 100; i++)
                if (host.Run(g => Sprites(g).Any(m => m.B == Behavior.upgrade) || Int(g, "upgrades") > 0, 5, Z)) return true;
            return false;
        }

        [Fact]
        public void LosingTheLastShipEndsTheGameAndAHighScoreIsSavedUnderThePlayersName()
        {
            int score = 0;
            Level1(34000, g =>
            {
                // With no ships left in reserve, the next hit from the kamikazes ends the game.
                Set(g, "ships", 0);
                score = Get<int[]>(g, "HighScores")[0] + 10;
                Set(g, "score", score);
            });
            Assert.True(host.Until(g => Ship(g) == null, 1500));
            Assert.Equal(score, host.Run(g => Get<int[]>(g, "HighScores")[0]));
            host.Until(g => Get<double>(g, "gameoverdelay") == 0);
            host.Hold(3, Z);
            Assert.Equal(0, host.Run(g => Int(g, "level")));

            // The file is read on the game's thread from the isolated store, which GameHost placed
            // under its own data folder.
            byte[] saved = host.Run(g =>
            {
                using var store = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication();
                using var f = store.OpenFile("scores.dat", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                var b = new byte[20];
                f.ReadExactly(b);
                return b;
            });
            // No gamer is ever signed in, so the entry carries the game's name for the first pad,
            // padded with a zero byte to 12 bytes.
            Assert.Equal("Controller1\0", System.Text.Encoding.ASCII.GetString(saved, 0, 12));
            // Bytes 16 to 19 hold the score most significant first: bytes 0, 0, 4, 176 give 4 ×
            // 256 + 176 = 1200.
            Assert.Equal(score, ((saved[16] * 256 + saved[17]) * 256 + saved[18]) * 256 + saved[19]);
        }
    }
}
