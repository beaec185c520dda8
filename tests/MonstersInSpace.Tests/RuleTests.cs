using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Xunit;
using static MonstersInSpace.Tests.GameHost;

namespace MonstersInSpace.Tests
{
    /// <summary>The rules the jobs rest on: collision shapes, points, movement, the score file.</summary>
    public class RuleTests
    {
        // A sprite whose shapes come from its kind, origin and place alone (no texture is read).
        static MSprite At(Behavior b, float x, float y, float cx = 2, float cy = 2, int degrees = 0)
        {
            var m = new MSprite(null, new Vector2(cx, cy), new Vector2(x, y), b, false, 10, degrees, Vector2.Zero, Color.White);
            m.UpdateBounding();
            return m;
        }

        [Fact]
        public void BoxesCollideOnlyWhereTheyOverlap()
        {
            // Boss 1's box runs from 68 behind to 120 ahead of it, 50 up and down.
            MSprite a = At(Behavior.boss1, 0, 0);
            Assert.True(a.Collides(At(Behavior.boss1, 187, 99)));
            Assert.False(a.Collides(At(Behavior.boss1, 189, 0)));
            Assert.False(a.Collides(At(Behavior.boss1, 0, 101)));
        }

        [Fact]
        public void CirclesCollideWithinTheSumOfTheirRadii()
        {
            // A gunshot with origin (32, 16) has a circle of radius 24.
            MSprite a = At(Behavior.gunshot, 0, 0, 32, 16);
            Assert.True(a.Collides(At(Behavior.gunshot, 47, 0, 32, 16)));
            Assert.False(a.Collides(At(Behavior.gunshot, 34, 34, 32, 16)));
        }

        [Fact]
        public void ACircleMeetsABoxByItsNearestPointNotItsCorner()
        {
            MSprite box = At(Behavior.boss1, 0, 0); // x -68..120, y -50..50
            Assert.True(box.Collides(At(Behavior.gunshot, 121, 0)));           // radius 2, past the right edge by 1
            Assert.True(At(Behavior.gunshot, 0, 0).Collides(box));              // inside
            Assert.False(box.Collides(At(Behavior.gunshot, 122, 52)));         // near the corner, outside it
            Assert.True(box.Collides(At(Behavior.gunshot, 121, 51)));
        }

        [Fact]
        public void AStarIsHitOnItsPointsWhichTurnWithIt()
        {
            // A small star (scale 0.25) with origin (220, 236): its five points lie 47 out, radius 8.
            MSprite star = At(Behavior.star1l, 0, 0, 220, 236);
            Assert.Equal(6, star.BS.Count);
            Assert.True(star.Collides(At(Behavior.gunshot, 0, -50)));   // the top point
            Assert.False(star.Collides(At(Behavior.gunshot, 50, 0)));   // between two points
            MSprite turned = At(Behavior.star1l, 0, 0, 220, 236, 90);
            Assert.True(turned.Collides(At(Behavior.gunshot, 50, 0)));
            Assert.False(turned.Collides(At(Behavior.gunshot, 0, -50)));
        }

        [Fact]
        public void ACoralOnTheFloorIsHitOnItsBranchesNotFarAboveThem()
        {
            // Level 4 stands this coral (origin 150, 100) on the floor at y 924; its first circle
            // lies at (50, 957) about its place, with a radius of a sixth of its origin's height.
            MSprite coral = At(Behavior.coral4, 0, 924, 150, 100);
            Assert.True(coral.Collides(At(Behavior.gunshot, 50, 940)));
            Assert.False(coral.Collides(At(Behavior.gunshot, 50, 824)));
        }

        [Fact]
        public void TheBottomWingOfBoss5IsHitWhereItMirrorsTheTopWing()
        {
            // Origin (105, 90): the top wing's first box spans y -63..8 about its place, the bottom's 63..-8 mirrored.
            Assert.True(At(Behavior.boss5twing, 0, 0, 105, 90).Collides(At(Behavior.gunshot, -30, -30)));
            MSprite bottom = At(Behavior.boss5bwing, 0, 0, 105, 90);
            Assert.All(bottom.BB, b => Assert.True(b.Min.Y < b.Max.Y));
            Assert.True(bottom.Collides(At(Behavior.gunshot, -30, 30)));
            Assert.True(bottom.Collides(At(Behavior.gunshot, 50, 20)));
            Assert.False(bottom.Collides(At(Behavior.gunshot, -30, -30)));
        }

        [Fact]
        public void PointsFollowTheKindAWaveHasBecome()
        {
            // Made below y 656, a waveup becomes waveup3 and is still worth 10.
            MSprite wave = At(Behavior.waveup, 0, 700);
            Assert.Equal(Behavior.waveup3, wave.B);
            Assert.Equal(10, wave.Treasure());
            Assert.Equal(50, At(Behavior.bigfish, 0, 0).Treasure());
            Assert.Equal(0, At(Behavior.boss1, 0, 0).Treasure());
        }

        [Fact]
        public void BehaveBouncesWavesInTheirBandAndDropsShotsOffScreen()
        {
            MSprite wave = At(Behavior.waveup, 1000, 79);
            wave.V = new Vector2(-0.5f, -10);
            wave.Behave(1, PlayerIndex.One, Vector2.Zero, 720, 480, 0.7f, 8);
            Assert.Equal(Behavior.wavedown, wave.B);
            Assert.Equal(10, wave.V.Y);
            Assert.Equal(79 + 10, wave.L.Y);

            MSprite shot = At(Behavior.shoot1c, 1480, 500);
            shot.Behave(1, PlayerIndex.One, Vector2.Zero, 720, 480, 0.7f, 8);
            Assert.True(shot.Trash);
            MSprite near = At(Behavior.shoot1c, 1400, 500);
            near.Behave(1, PlayerIndex.One, Vector2.Zero, 720, 480, 0.7f, 8);
            Assert.False(near.Trash);
            Assert.Equal(1432, near.L.X);
        }

        // LoadScores and SaveScores on the game's own arrays, on its thread.
        static void DeleteScores(Game1 g)
        {
            using var store = IsolatedStorageFile.GetUserStoreForApplication();
            if (store.FileExists("scores.dat")) store.DeleteFile("scores.dat");
            System.IO.File.Delete("scores.dat");
        }

        [Fact]
        public void ScoresSurviveASaveAndALoad()
        {
            var (scores, first) = Get().Run(g =>
            {
                int[] s = Get<int[]>(g, "HighScores");
                byte[,] h = Get<byte[,]>(g, "HighHandles");
                int[] keep = (int[])s.Clone();
                byte[,] keepNames = (byte[,])h.Clone();
                // A load, as at the game's start, then a save, as on the way back to the title.
                Call(g, "SaveScores");
                Call(g, "LoadScores");
                s[0] = 123456; s[4] = 70000;
                h[0, 0] = (byte)'Q'; h[0, 1] = 0;
                Call(g, "SaveScores");
                s[0] = s[4] = 0; h[0, 0] = 0;
                Call(g, "LoadScores");
                var result = ((int[])s.Clone(), (char)h[0, 0]);
                keep.CopyTo(s, 0); System.Array.Copy(keepNames, h, keepNames.Length);
                Call(g, "SaveScores");
                return result;
            });
            Assert.Equal(123456, scores[0]);
            Assert.Equal(70000, scores[4]);
            Assert.Equal('Q', first);
        }

        [Fact]
        public void WithNoScoreFileOrAShortOneTheDefaultTableStands()
        {
            int[] expected = { 20000, 16000, 12000, 8000, 4000 };
            foreach (byte[] file in new[] { null, new byte[] { 65, 66, 0, 0, 0, 0, 0, 0, 0, 0 } })
            {
                var (scores, name) = Get().Run(g =>
                {
                    DeleteScores(g);
                    if (file != null)
                        using (var store = IsolatedStorageFile.GetUserStoreForApplication())
                        using (var f = store.CreateFile("scores.dat")) f.Write(file);
                    Call(g, "LoadScores");
                    byte[,] h = Get<byte[,]>(g, "HighHandles");
                    return ((int[])Get<int[]>(g, "HighScores").Clone(), "" + (char)h[1, 0] + (char)h[1, 1] + (char)h[1, 2] + (char)h[1, 3]);
                });
                Assert.Equal(expected, scores);
                Assert.Equal("Jody", name);
            }
        }
    }
}
