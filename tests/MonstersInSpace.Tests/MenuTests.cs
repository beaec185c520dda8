/*
 * Drives the title side of the game through the one shared GameHost, so each test first puts the
 * game where it needs it by setting level and calling InitLevel on the game's thread. It then
 * moves with Press, which waits until the menu takes input before tapping a key on the virtual
 * pad: Z is A, X is B, Enter is Start, and the arrows are the stick. Results are read back through
 * reflection: menuselect is the cursor's code, and a screen counts as open when a menu sprite
 * carries that screen's code in HP.
 */
using System.Linq;
using Xunit;
using static MonstersInSpace.Tests.GameHost;

namespace MonstersInSpace.Tests
{
    /// <summary>The attract screen, the title menu and the screens it opens, driven by the virtual pad.</summary>
    public class MenuTests
    {
        readonly GameHost host = Get();

        /// <summary>
        /// Each helper is a Func that Run executes on the game's thread, where the private fields
        /// are read between frames.
        /// </summary>
        static int Level(Game1 g) => Get<int>(g, "level");
        static int Selected(Game1 g) => Get<int>(g, "menuselect");
        /// <summary>
        /// Menu items and labels are sprites of kind menu whose HP holds their code, so this is
        /// true if at least one sprite with that code exists.
        /// </summary>
        static bool Shows(Game1 g, int code) => Sprites(g).Any(m => m.B == Behavior.menu && m.HP == code);

        // The title menu, as the game reaches it after a game over.
        void Title() => host.Do(g => { Set(g, "level", 0); Call(g, "InitLevel"); });

        /// <summary>
        /// Level -1 is the attract screen, 0 the title menu; item codes 1 to 5 run from PLAY down
        /// to EXIT.
        /// </summary>
        [Fact]
        public void StartOnPressStartOpensTheTitleMenuWithPlaySelectedAndTheScores()
        {
            // Calling InitLevel with -1 puts the logo frames back, so the first Press meets them
            // whatever an earlier test left.
            host.Do(g => { Set(g, "level", -1); Call(g, "InitLevel"); });
            // Start does nothing while a logo frame is still up.
            host.Press(Enter);
            Assert.Equal(-1, host.Run(Level));
            // The logo goes away on its own; this waits up to 1000 drawn frames for it.
            Assert.True(host.Until(g => !Sprites(g).Any(m => m.B == Behavior.splashscreen), 1000));
            host.Press(Enter);
            Assert.Equal(0, host.Run(Level));
            Assert.Equal(1, host.Run(Selected));
            Assert.True(host.Run(g => Enumerable.Range(1, 5).All(c => Shows(g, c))));
            // The score table: the five scores' glyphs stand below the menu as unselectable labels.
            int[] scores = host.Run(g => Get<int[]>(g, "HighScores"));
            Assert.Equal(5, scores.Length);
            // The lower bound is each score's digit count plus one: a score of 1200 counts 5
            // glyphs, and a table of five zeros counts 10.
            Assert.True(host.Run(g => Sprites(g).Count(m => m.B == Behavior.menu && m.HP == 0) >= scores.Sum(s => (s + "0").Length)));
        }

        [Fact]
        public void TheStickMovesThroughTheTitleMenuAndAOrStartOpensEachScreenThatBLeaves()
        {
            Title();
            host.Press(Down);
            Assert.Equal(2, host.Run(Selected));
            host.Press(Down); host.Press(Down); host.Press(Down);
            Assert.Equal(5, host.Run(Selected));
            // Past EXIT there is no item: the cursor stays.
            host.Press(Down);
            Assert.Equal(5, host.Run(Selected));
            host.Press(Up); host.Press(Up); host.Press(Up); host.Press(Up);
            Assert.Equal(1, host.Run(Selected));

            // PLAY opens the play setup on the ship row, and B comes back to PLAY.
            host.Press(Z);
            // A on PLAY lands on code 11, the ship row, and that screen also shows 14, the row
            // that starts the game.
            Assert.Equal(11, host.Run(Selected));
            Assert.True(host.Run(g => Shows(g, 14)));
            host.Press(X);
            Assert.Equal(1, host.Run(Selected));
            Assert.True(host.Run(g => Shows(g, 5)));

            // Each screen opened with Start, and B back to the item it came from.
            (int item, int opens)[] screens = { (2, 101), (3, 61), (4, 201) };
            foreach (var (item, opens) in screens)
            {
                while (host.Run(Selected) < item) host.Press(Down);
                host.Press(Enter);
                Assert.True(host.Run(g => Shows(g, opens)), "screen " + opens);
                host.Press(X);
                Assert.Equal(item, host.Run(Selected));
                Assert.True(host.Run(g => Shows(g, 1)));
            }
            Assert.Equal(0, host.Run(Level));
        }

        [Fact]
        public void PlaySetupSetsShipGunAndBombAndStartBeginsLevelOne()
        {
            Title();
            // Title leaves the cursor on PLAY, so Start here opens the play setup on the ship row.
            host.Press(Enter);
            host.Press(Right); host.Press(Right);
            Assert.Equal(2, host.Run(g => Get<int>(g, "shipcolor")));
            host.Press(Down);
            Assert.Equal(12, host.Run(Selected));
            host.Press(Right); host.Press(Right);
            Assert.Equal(2, host.Run(g => Get<int>(g, "guntype")));
            host.Press(Left);
            Assert.Equal(1, host.Run(g => Get<int>(g, "guntype")));
            host.Press(Down);
            host.Press(Right);
            Assert.Equal(1, host.Run(g => Get<int>(g, "bombtype")));
            host.Press(Down);
            Assert.Equal(14, host.Run(Selected));
            host.Press(Enter);
            Assert.Equal(1, host.Run(Level));
            var ships = host.Run(g => Get<Microsoft.Xna.Framework.Graphics.Texture2D[]>(g, "T_Ships"));
            // Assert.Same checks that the player's sprite is drawn with the very texture at index
            // 2 of T_Ships, the colour chosen above.
            Assert.Same(ships[2], host.Run(g => Sprites(g).Single(m => m.B == Behavior.player).T));
            Assert.Equal((1, 1), host.Run(g => (Get<int>(g, "guntype"), Get<int>(g, "bombtype"))));
        }

        [Fact]
        public void OptionsSetDifficultyAndVolumesInEighths()
        {
            Title();
            host.Press(Down);
            host.Press(Enter);
            Assert.Equal(101, host.Run(Selected));
            host.Press(Right);
            Assert.Equal(1, host.Run(g => Get<int>(g, "difficulty")));
            host.Press(Down);
            host.Press(Left); host.Press(Left);
            // Each press changes the volume by an eighth, so two Lefts from 1 give 1 − 2 × 0.125 =
            // 0.75; the test relies on both volumes being 1, as its last line leaves them.
            Assert.Equal(0.75f, host.Run(g => Get<float>(g, "volume")));
            host.Press(Down);
            host.Press(Left);
            Assert.Equal(0.875f, host.Run(g => Get<float>(g, "fxvolume")));
            // Choosing a volume with A keeps it and the cursor on it.
            host.Press(Left);
            host.Press(Z);
            Assert.Equal(0.75f, host.Run(g => Get<float>(g, "fxvolume")));
            Assert.Equal(163, host.Run(Selected));
            host.Press(Down);
            Assert.Equal(104, host.Run(Selected));
            // Start on code 104 closes the options and puts the cursor back on OPTIONS, code 2.
            host.Press(Enter);
            Assert.Equal((0, 2), host.Run(g => (Level(g), Selected(g))));
            // HARD gives 9 ships to the next game, NORMAL 14.
            Assert.Equal(9, host.Run(g => Get<int>(g, "ships")));
            host.Press(Enter);
            Assert.Equal(111, host.Run(Selected));
            host.Press(Left);
            host.Press(Z);
            Assert.Equal(0, host.Run(g => Get<int>(g, "difficulty")));
            host.Press(X);
            Assert.Equal(14, host.Run(g => Get<int>(g, "ships")));
            // The game outlives this test, so the volumes go back to 1 for whichever test runs
            // next.
            host.Do(g => { Set(g, "volume", 1f); Set(g, "fxvolume", 1f); });
        }

        [Fact]
        public void CreditsAndInstructionsPagesLeadOnAndBack()
        {
            Title();
            host.Press(Down); host.Press(Down);
            host.Press(Enter);
            Assert.True(host.Run(g => Shows(g, 61)));
            host.Press(Enter);
            Assert.Equal(3, host.Run(Selected));
            Assert.True(host.Run(g => Shows(g, 1)));

            host.Press(Down);
            host.Press(Enter);
            Assert.Equal(201, host.Run(Selected));
            host.Press(Enter);
            // Start moves from the first instructions page, 201, to the next one, 221, and removes
            // the first.
            Assert.True(host.Run(g => Shows(g, 221) && !Shows(g, 201)));
            host.Press(Right);
            Assert.Equal(221, host.Run(Selected));
            host.Press(Z);
            Assert.True(host.Run(g => Shows(g, 201) && Shows(g, 191)));
            host.Press(Left);
            host.Press(Enter);
            Assert.Equal(4, host.Run(Selected));
            Assert.True(host.Run(g => Shows(g, 1)));
        }
    }
}
