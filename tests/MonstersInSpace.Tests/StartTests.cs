using System.Linq;
using Xunit;
using static MonstersInSpace.Tests.GameHost;

namespace MonstersInSpace.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheGameStartsOnTheLogoThenThePressStartScreen()
        {
            GameHost host = Get();
            // The attract screen (level -1) holds the logo frames and the PRESS START item (code 91).
            Assert.True(host.Until(g => Get<int>(g, "level") == -1 && Sprites(g).Any(m => m.B == Behavior.menu && m.HP == 91)));
            Assert.True(host.Run(g => Get<int>(g, "menuselect") == 91));
        }
    }
}
