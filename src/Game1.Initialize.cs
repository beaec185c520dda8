using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace MonstersInSpace
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Game
    {
        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // Initialize variables
            Sprites = new List<MSprite>();
            Other = new List<MSprite>();
            Sounds = new List<SoundEffectInstance>();
            // Starts at -1 rather than 0, so no level is active until play begins.
            level = -1;
            progress = Vector2.Zero;
            // Unlike the other delays, this one starts at 1 instead of 0, so this shot is held
            // back at the start.
            shot3delay = 1;
            shot2delay = 0;
            shot1delay = 0;
            bomb1delay = 0;
            bomb2delay = 0;
            drawdelay = 0;
            gundelay = 0;
            biggundelay = 0;
            bossdelay = 0;
            boss2delay = 0;
            boss3delay = 0;
            boss7delay = 0;
            gunupgrade = 0;
            bombupgrade = 0;
            usedupgrades = 0;
            speedupgrade = 0;
            // Starts as (1, 1) rather than zero, so the bomb direction is never a zero vector at
            // the start.
            Bombdir = Vector2.One;
            score = 0;
            upgrades = 0;
            // Starts at 5 rather than 0, unlike the other upgrade counters.
            upgradecount = 5;
            GUISelect = 0;
            GUIDelay = 0;
            bombtype = 0;
            guntype = 0;
            miniship = false;
            // Speed values indexed by speedupgrade, so speedupgrade must stay within 0 to 2;
            // starting at 0 gives speed 8.
            speeds = new float[] { 8, 10, 12 };
            menuselect = 0;
            menudelay = 0;
            shipcolor = 0;
            bombdeploy = false;
            bossmusic = false;
            shield = 0;
            // Starting lives.
            ships = 14;
            difficulty = 0;
            // Both volumes start at full scale, 1.
            volume = 1f;
            fxvolume = 1f;
            invulnerable = 0;
            volcanodelay = 0;
            snakedelay = 0;
            plantdelay = 0;
            bubbledelay = 0;
            volcanocycle = 0;
            gameoverdelay = 0;
            pause = false;
            up = false;
            HighScores = new int[5];
            // One row per high-score slot, 16 bytes per row, matching the five entries in
            // HighScores.
            HighHandles = new byte[5, 16];
            laseron = false;
            lasersoundcount = 0;

            // Loads saved scores into HighScores and HighHandles, so both arrays must already be
            // allocated here; moving this above their creation would leave them null.
            LoadScores();

            // Runs last because base.Initialize triggers LoadContent and component setup, which
            // may read any of the state set above.
            base.Initialize();
        }
    }
}
