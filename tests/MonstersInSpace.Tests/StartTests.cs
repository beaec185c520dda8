using Xunit;
using static MonstersInSpace.Tests.GameHost;

namespace MonstersInSpace.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheGameStartsOnTheLogoOverThePressStartScreen()
        {
            GameHost host = Get();
            // A step runs only after a frame is drawn, so the first one is recorded by then.
            host.Hold(1);
            var first = host.FirstFrame;
            // The attract screen (level -1): the logo frames over the PRESS START item (code 91).
            Assert.Equal(-1, first.Level);
            Assert.Equal(91, first.MenuSelect);
            Assert.Contains((Behavior.splashscreen, 0), first.Sprites);
            Assert.Contains((Behavior.menu, 91), first.Sprites);
        }
    }
}
