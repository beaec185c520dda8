using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Xna.Framework;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MonstersInSpace.Tests
{
    /// <summary>
    /// The one Game1 of the test run (MonoGame allows one per process). It runs through Run() on
    /// its own thread, joined as Program.Main joins it (with the virtual controller), and this
    /// component hands it the tests' steps: SDL key events to hold for so many drawn frames, then
    /// a read of the game's state, all on the game's thread.
    /// </summary>
    public sealed class GameHost : DrawableGameComponent
    {
        public const int Enter = 13, Escape = 27, A = 'a', S = 's', Q = 'q', W = 'w', X = 'x', Z = 'z';
        public const int Right = 0x4000004F, Left = 0x40000050, Down = 0x40000051, Up = 0x40000052, LeftAlt = 0x400000E2;

        [DllImport("libSDL2-2.0.so.0")] static extern int SDL_PushEvent(byte[] e);
        [DllImport("libc")] static extern int setenv(string name, string value, int overwrite);

        sealed class Step
        {
            public int[] Keys; public int Frames; public Func<Game1, bool> Until; public Func<Game1, object> Then;
            public TaskCompletionSource<object> Done = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
        }

        static readonly object gate = new object();
        static GameHost instance;
        readonly ConcurrentQueue<Step> steps = new ConcurrentQueue<Step>();
        Step current;
        bool fresh;

        /// <summary>What the first frame the game drew showed: its level, menu code and sprites' kinds.</summary>
        public (int Level, int MenuSelect, List<(Behavior, int)> Sprites) FirstFrame { get; private set; }

        public static string Store { get; } = Path.Combine(Path.GetTempPath(), "monstersinspace-tests-" + Environment.ProcessId);

        GameHost(Game game) : base(game) { UpdateOrder = int.MaxValue; DrawOrder = int.MaxValue; }

        public static GameHost Get()
        {
            lock (gate)
            {
                if (instance != null) return instance;
                // Scores go to the isolated store under this folder, not the player's own.
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Store);
                // OpenAL reads the process's own environment: with no sound device it needs the null driver.
                setenv("ALSOFT_DRIVERS", "null", 0);
                var ready = new ManualResetEventSlim();
                var thread = new Thread(() =>
                {
                    using (Game1 game = new Game1())
                    {
                        game.Components.Add(new VirtualController(game));
                        instance = new GameHost(game);
                        game.Components.Add(instance);
                        ready.Set();
                        game.Run();
                    }
                });
                thread.IsBackground = true;
                thread.Start();
                ready.Wait();
                return instance;
            }
        }

        /// <summary>Holds the keys for the given number of drawn frames, then returns what read gives.</summary>
        public T Run<T>(Func<Game1, T> read, int frames = 0, params int[] keys) =>
            (T)Queue(new Step { Keys = keys, Frames = frames, Then = g => read(g) });

        public void Do(Action<Game1> act, int frames = 0, params int[] keys) =>
            Queue(new Step { Keys = keys, Frames = frames, Then = g => { act(g); return null; } });

        public void Hold(int frames, params int[] keys) => Do(g => { }, frames, keys);

        /// <summary>Waits (at most maxFrames drawn frames) until the condition holds on the game's thread.</summary>
        public bool Until(Func<Game1, bool> condition, int maxFrames = 600) =>
            (bool)Queue(new Step { Keys = new int[0], Frames = maxFrames, Until = condition, Then = g => condition(g) });

        /// <summary>A menu press: waits until the menu takes input, taps the key, lets it go.</summary>
        public void Press(int key)
        {
            Until(g => Get<double>(g, "menudelay") == 0 && Get<bool>(g, "up"));
            Hold(3, key);
            Hold(3);
        }

        object Queue(Step step)
        {
            steps.Enqueue(step);
            if (!step.Done.Task.Wait(TimeSpan.FromSeconds(120))) throw new TimeoutException("the game did not finish a step");
            return step.Done.Task.Result;
        }

        public override void Update(GameTime gameTime)
        {
            // Game1.Update clears drawlast when it has run a frame's logic: the next Draw draws.
            if (!Get<bool>(Game, "drawlast")) fresh = true;
        }

        public override void Draw(GameTime gameTime)
        {
            if (!fresh) return;
            fresh = false;
            var game = (Game1)Game;
            if (FirstFrame.Sprites == null)
                FirstFrame = (Get<int>(game, "level"), Get<int>(game, "menuselect"), Sprites(game).ConvertAll(m => (m.B, m.HP)));
            if (current == null)
            {
                if (!steps.TryDequeue(out current)) return;
                Push(current.Keys, true);
            }
            bool done;
            try { done = current.Frames-- <= 0 || (current.Until != null && current.Until(game)); }
            catch (Exception e) { Finish(e, null); return; }
            if (!done) return;
            Push(current.Keys, false);
            try { Finish(null, current.Then(game)); }
            catch (Exception e) { Finish(e, null); }
        }

        void Finish(Exception e, object result)
        {
            Step s = current;
            current = null;
            if (e != null) s.Done.SetException(e); else s.Done.SetResult(result);
        }

        static void Push(int[] keys, bool down)
        {
            foreach (int key in keys)
            {
                var e = new byte[56];
                BitConverter.GetBytes(down ? 0x300 : 0x301).CopyTo(e, 0);
                e[12] = (byte)(down ? 1 : 0);
                BitConverter.GetBytes(key).CopyTo(e, 20);
                SDL_PushEvent(e);
            }
        }

        // Reflection on Game1's private members, which the tests read and set.
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        public static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
        public static void Set(object o, string name, object value) => o.GetType().GetField(name, Any).SetValue(o, value);
        public static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);
        public static List<MSprite> Sprites(Game1 g) => Get<List<MSprite>>(g, "Sprites");
        public static MSprite Ship(Game1 g) => Sprites(g).FirstOrDefault(m => m.B == Behavior.player || m.B == Behavior.playerdone);
    }
}
