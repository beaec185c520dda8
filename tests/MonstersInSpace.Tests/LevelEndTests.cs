using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;
using static MonstersInSpace.Tests.GameHost;

namespace MonstersInSpace.Tests
{
    /// <summary>Bosses end their levels, level 8 (after level 7) is the won game, LeftAlt draws the shapes.</summary>
    public class LevelEndTests
    {
        readonly GameHost host = Get();


        [Fact]
        public void DestroyingTheBossStartsTheNextLevelWithTheBonusAdded()
        {
            // Level 6, the view moved to just before its last ring set, the boss.
            host.Do(g =>
            {
                Set(g, "difficulty", 0); Set(g, "guntype", 0);
                Set(g, "level", 0); Call(g, "InitLevel");
                Set(g, "level", 6); Call(g, "InitLevel");
                float boss = Get<List<MSprite>>(g, "Other").Concat(Sprites(g)).Where(m => m.B == Behavior.boss6ring1).Max(m => m.L.X);
                Set(g, "progress", new Vector2(boss - 1600, 0));
            });
            // Fly level with the nearest ring's centre and fire.
            int score = 0;
            for (int i = 0; i < 1000 && host.Run(g => Get<int>(g, "level")) == 6; i++)
            {
                int key = host.Run(g =>
                {
                    MSprite ship = Ship(g);
                    MSprite ring = Sprites(g).Where(m => m.isaboss).OrderBy(m => m.L.X).FirstOrDefault();
                    if (ship == null || ring == null) return 0;
                    if (Get<int>(g, "level") == 6) score = Get<int>(g, "score");
                    float dy = ring.L.Y - (ship.L.Y + 11);
                    return Math.Abs(dy) < 6 ? 0 : dy < 0 ? Up : Down;
                });
                host.Hold(3, key == 0 ? new[] { Z } : new[] { Z, key });
            }
            Assert.Equal(7, host.Run(g => Get<int>(g, "level")));
            int after = host.Run(g => Get<int>(g, "score"));
            Assert.True(after >= score + 1000, $"score {score} then {after}");
        }

        [Fact]
        public void AfterLevelSevenTheWonGameShowsTheTableAndALeadsToTheTitle()
        {
            int score = 0;
            host.Do(g =>
            {
                Set(g, "level", 0); Call(g, "InitLevel");
                // A score above the table's top, whatever earlier games left in it.
                score = Get<int[]>(g, "HighScores")[0] + 10;
                Set(g, "score", score); Set(g, "level", 8); Call(g, "InitLevel");
            });
            // No boss: the ship departs at once and ends the game at the sign, entering its score.
            Assert.True(host.Until(g => Ship(g) == null, 1500));
            Assert.Equal(8, host.Run(g => Get<int>(g, "level")));
            // The departing ship earned the boss bonus on the way.
            Assert.Equal(score + 1000, host.Run(g => Get<int[]>(g, "HighScores")[0]));
            host.Until(g => Get<double>(g, "gameoverdelay") == 0);
            host.Hold(3, Z);
            Assert.Equal(0, host.Run(g => Get<int>(g, "level")));
        }

        [Fact]
        public void HoldingLeftAltDrawsTheCollisionShapes()
        {
            host.Do(g => { Set(g, "level", 0); Call(g, "InitLevel"); Set(g, "level", 1); Call(g, "InitLevel"); });
            // Paused, the scene stands still; the ship's first box has a corner mark at its Min.
            host.Press(Enter);
            Func<Game1, (Color[], int)> frame = g =>
            {
                var data = new Color[g.GraphicsDevice.PresentationParameters.BackBufferWidth * g.GraphicsDevice.PresentationParameters.BackBufferHeight];
                g.GraphicsDevice.GetBackBufferData(data);
                Vector2 at = (Ship(g).BB[0].Min - Get<Vector2>(g, "progress")) * Get<float>(g, "scale");
                return (data, (int)at.Y * g.GraphicsDevice.PresentationParameters.BackBufferWidth + (int)at.X);
            };
            var (before, corner) = host.Run(frame, 3);
            var (held, _) = host.Run(frame, 3, LeftAlt);
            var (after, _) = host.Run(frame, 3);
            Assert.Equal(before, after);
            Assert.NotEqual(before[corner], held[corner]);
            host.Press(Enter);
        }
    }
}
