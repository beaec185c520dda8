using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace MonstersInSpace.Tests
{
    /// <summary>
    /// Ending the program ends its game, so these run the built program as its own process, on a
    /// display of their own, and press its keys there with xdotool as a player would.
    /// </summary>
    public class ExitTests
    {
        static string Run(string file, string args, string display)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { RedirectStandardOutput = true, Environment = { ["DISPLAY"] = display } });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output.Trim();
        }

        static void WithGame(Action<Process, Action<string>> play)
        {
            // Xvfb picks a free display and writes its number.
            using var xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -screen 0 1280x1024x24") { RedirectStandardOutput = true, RedirectStandardError = true });
            string display = ":" + xvfb.StandardOutput.ReadLine();
            var info = new ProcessStartInfo(Path.Combine(AppContext.BaseDirectory, "MonstersInSpace")) { WorkingDirectory = Path.GetTempPath() };
            info.Environment["DISPLAY"] = display;
            info.Environment["ALSOFT_DRIVERS"] = "null";
            info.Environment["XDG_DATA_HOME"] = GameHost.Store;
            using var game = Process.Start(info);
            try
            {
                string window = Run("timeout", "60 xdotool search --sync --onlyvisible --pid " + game.Id, display).Split('\n')[0];
                Assert.NotEqual("", window);
                Run("xdotool", "windowfocus --sync " + window, display);
                play(game, key =>
                {
                    Run("xdotool", "keydown " + key, display);
                    Thread.Sleep(300);
                    Run("xdotool", "keyup " + key, display);
                    Thread.Sleep(700);
                });
            }
            finally
            {
                if (!game.HasExited) game.Kill();
                Run("kill", xvfb.Id.ToString(), display);
                xvfb.WaitForExit();
            }
        }

        [Fact]
        public void EscapeEndsTheProgram()
        {
            WithGame((game, press) =>
            {
                Thread.Sleep(3000);
                Assert.False(game.HasExited);
                press("Escape");
                Assert.True(game.WaitForExit(10000));
                Assert.Equal(0, game.ExitCode);
            });
        }

        [Fact]
        public void ExitOnTheTitleMenuEndsTheProgram()
        {
            WithGame((game, press) =>
            {
                // Start leaves PRESS START once the logo is gone, B leaves any screen Start opened
                // by mistake; then down to EXIT and choose it.
                for (int tries = 0; tries < 10 && !game.HasExited; tries++)
                {
                    Thread.Sleep(1000);
                    press("Return");
                    Thread.Sleep(1000);
                    press("x");
                    Thread.Sleep(1000);
                    for (int i = 0; i < 4; i++) press("Down");
                    press("Return");
                    game.WaitForExit(3000);
                }
                Assert.True(game.HasExited);
                Assert.Equal(0, game.ExitCode);
            });
        }
    }
}
