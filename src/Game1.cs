using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MonstersInSpace
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        // Defines the GraphicsDeviceManager object, which performs hardware-level rendering (2D/3D) only
        GraphicsDeviceManager graphics;

        // Defines the SpriteBatch object, which handles rendering of visual appearance in 2d mode
        SpriteBatch spriteBatch;

        // Variable that contains the size of all graphics (since the game was developed on a higher resolution)
        float scale;

        // Required to retrieve gamer's information
        PlayerIndex TehPlayer;

        #region Variables
        // List for the game's sprites generated during level play
        List<MSprite> Sprites;

        // Holds sprites of lower priority that are always drawn (extremely fast or time limited)
        List<MSprite> Other;

        // Holds a list of all the sounds that are playing during a level
        List<SoundEffectInstance> Sounds;

        // Which game level the player is on (0 for menu, 1 thru 7 for levels, 8 for passed level 7)
        int level;

        // Displays the progress as to how close you are to the boss (actually 3-4 seconds away at all times)
        Vector2 progress;

        // Various asteroid and monster generation timers (in seconds)
        double shot1delay, shot2delay, shot3delay, bomb1delay, bomb2delay, gundelay, biggundelay, drawdelay, bossdelay, boss2delay, boss3delay, boss7delay;

        // Keeps count of how many weapon upgrades and bomb upgrades you had (mostly for bonus points)
        int gunupgrade, bombupgrade;

        // Total points accumulated by gameplay
        int score;

        // Keeps track of the players remaining weapon upgrades in the GUI
        int upgrades, usedupgrades, upgradecount;

        // Current type of weapon (3 to 5 after upgrade)
        int guntype;

        // Whether you have the first or second upgrade bomb
        int bombtype;

        // If you had the second bomb upgrade, bomb3layer is the current size (layer out of 7)
        int bomb3layer;

        // Holds the direction after the X,Y movements are applied together
        Vector2 Bombdir;

        // Displays which option is selected in the end-of-level GUI menu
        int GUISelect;

        // Delay before usable (machine-gun type firing behavior results otherwise)
        double GUIDelay;

        // Different speeds allowed in the game (depend on speed upgrade, and if in miniship state)
        float[] speeds;

        // Keeps track of speed upgrades (makes game way too easy, so no drops of this item)
        int speedupgrade;

        // Shield status (2 level max upgrade)
        int shield;

        // Determines the small state of the ship
        bool miniship;

        // Big shot duration timer (used in boss levels)
        double bigshot;

        // Start menu selection
        int menuselect;

        // Wait delay for when control held too long
        double menudelay;

        // Current ship color
        int shipcolor;

        // Declares whether the player can deploy next bomb
        bool bombdeploy;

        // Determines if in boss or level music state, for changing songs
        bool bossmusic;

        // Total number of ships to start with (default is 3, easy is 5)
        int ships;

        // Column display counter which displays if invulnerable or not
        double invulnerable;

        // Various delays for monsters that appear during levels
        double volcanodelay, snakedelay, volcanocycle, plantdelay, bubbledelay;

        // Level 8 related monsters have a shorter delay before deadly
        double gameoverdelay;

        // Special state used only to draw stars behind other monsters
        bool drawlast;

        // Is true if player paused the game (for Zune, WindowsPhone 7, etc.)
        bool pause;

        // Determines whether to show subscreen or not at start
        bool up;

        // List of High Scores for the last 9 levels of the game
        int[] HighScores;

        // List of High Score player names
        byte[,] HighHandles;
        #endregion
        #region Assets
        // 2 levels of difficulty
        int difficulty;

        // Volume of background music (light and boss)
        float volume;

        // Sound fx volume
        float fxvolume;

        // In eye monster level, keeps track of the laser sound effect (1 second sounds)
        bool laseron;

        // and its duration count
        double lasersoundcount;
        #endregion

        #region Textures for Drawing (and a few more Variables)
        Texture2D T_L1Back2, T_L1Back3, T_L1Back4, T_L1Trans;
        /// <summary>
        /// Arrays of textures are indexed by a game-state value. The index must stay within the
        /// loaded length.
        /// </summary>
        Texture2D[] T_Ships;
        Texture2D T_Blast1, T_Blast2, T_Blast2U1, T_Blast3, T_Blast3U1, T_Blast3U2, T_Shot1Trail, T_Shot2Trail, T_Flash, T_MuzzleFlash, T_WaveEnemyYellow, T_Star, T_Base, T_Gun, T_Gunshot, T_FollowEnemyYellow, T_KamikazeEnemyYellow, T_Sign1, T_Sign2, T_Sign3, T_Boss1, T_Boss1MidTarget, T_Boss1TopWing, T_Boss1TopTarget, T_Boss1BottomWing, T_Boss1BottomTarget, T_BoundingCircle, T_BoundingPlus, T_Boss1Shot, T_L2Back1, T_L2Back2, T_L2Back3, T_L2Back4, T_L2Back5, T_L2Trans, T_L3Back1, T_L3Back2, T_L3Back3, T_L3Back4, T_L3Back5, T_L3Water1, T_L3Water2, T_L3Water3, T_L3Water4, T_L3Water5, T_L3Trans, T_L4Back1, T_L4Back2, T_L4Back3, T_L4Back4, T_L4Back5, T_L4Trans, T_L5Back1, T_L5Back2, T_L5Back3, T_L5Back4, T_L5Trans, T_L6Back, T_L7Back1, T_L7Back2, T_L7Back3, T_Cloud1, T_Cloud2, T_Boss2TopWing, T_Boss2BottomWing, T_Boss2Target, T_Boss2TopTooth, T_Boss2BottomTooth, T_Boss2Laser, T_Bomb1, T_Explosion1, T_Bomb2, T_Bomb2Trail, T_Bomb3, T_Explosion3, T_Particle3;
        Texture2D[] T_Numbers, T_Letters;
        Texture2D T_Space, T_Upgrade;
        Texture2D[] T_GUI;
        Texture2D T_GUIBox, T_GUIB, T_GUILB, T_GUIRB, T_Shield, T_StartMenu, T_Death, T_Instructions, T_MiniBoss2, T_BossLaserSmall, T_Tree, T_Volcano1, T_Volcano2, T_Lava, T_WormHead, T_WormLink, T_BubbleTrail, T_Water, T_Boss3Top, T_Boss3Bottom, T_BossLNeedle, T_BossRNeedle;
        Texture2D T_FlyFish, T_ChaseFish, T_ChaseHorse, T_ChaseLobster, T_Coral1, T_Coral2, T_Coral3, T_Coral4, T_Bubble, T_BigFish, T_BigBase, T_BigGun, T_BigShot, T_Boss4Head;
        Texture2D T_Boss4Target, T_Boss4Link, T_Boss4Hook, T_SwimFish, T_Snake, T_Boss5Target, T_Boss5TWing, T_Boss5BWing;
        Texture2D[] T_Fire;

        Texture2D T_Flier, T_Edge, T_Wires, T_Boss6Legs, T_Boss6Ring1, T_Boss6Ring2, T_Boss6Ring3;

        Texture2D T_Boss7Body, T_Boss7Target, T_Boss7Link, T_Boss7TClaw, T_Boss7BClaw;

        Texture2D T_BigBase2;

        Texture2D T_KillSign; // Switches to default behavior after boss levels
        Texture2D T_WhiteBack;
        Texture2D T_RalmeNo1, T_RalmeNo2, T_RalmeNo3;
        #endregion

        #region Centers
        /// <summary>
        /// Centers hold the pivot points passed when drawing each texture, so rotation and scaling
        /// happen around them.
        /// </summary>
        Vector2 ShipCenter, WaveEnemyCenter, Blast1Center, Blast2Center, Blast3Center, Blast3U1Center, Blast3U2Center, Shot1TrailCenter, Shot2TrailCenter, StarCenter;
        Vector2 FBase1Center, FBase2Center, FBase3Center, FBase4Center, FBase5Center;
        Vector2 Base1Center, Base2aCenter, Base2bCenter, Base3aCenter, Base3bCenter, Base3cCenter, GunCenter, GunshotCenter, FollowEnemyCenter, KamikazeEnemyCenter, SignCenter;
        Vector2 Boss1Center, Boss1MidTargetCenter, Boss1TopWingCenter, Boss1TopTargetCenter, Boss1BottomWingCenter, Boss1BottomTargetCenter, BoundingCircleCenter, BoundingPlusCenter, Boss1ShotCenter;
        Vector2 Cloud1Center, Cloud2Center;
        Vector2 Boss2TopWingCenter, Boss2BottomWingCenter, Boss2TargetCenter, Boss2TopToothCenter, Boss2BottomToothCenter, Boss2LaserCenter;
        Vector2 Bomb1Center, Explosion1Center, Bomb2Center, Bomb2TrailCenter, Bomb3Center, Explosion3Center, Particle3Center;
        Vector2[] NumberCenter, LetterCenter;
        Vector2 SpaceCenter, UpgradeCenter;
        Vector2[] GUICenter;
        Vector2 GUIBoxCenter, GUIBCenter, GUILBCenter, GUIRBCenter;
        Vector2 ShieldCenter, DeathCenter, MiniBoss2Center, BossLaserSmallCenter, TreeCenter, VolcanoCenter, LavaCenter, WormHeadCenter, WormLinkCenter, WormLink2Center, WormLink3Center, BubbleTrailCenter, Boss3TopCenter, Boss3BottomCenter, BossNeedleCenter;
        Vector2 FlyFishCenter, ChaseFishCenter, ChaseHorseCenter, ChaseLobsterCenter, Coral1Center, Coral2Center, Coral3Center, Coral4Center, BubbleCenter, BigFishCenter, BigBaseCenter, BigBaseUCenter, BigGunCenter, BigShotCenter, Boss4HeadCenter;
        Vector2 Boss4TargetCenter, Boss4LinkCenter, Boss4HookCenter;
        Vector2 SwimFishCenter;
        Vector2 FireCenter, SnakeCenter, Boss5TargetCenter, FlierCenter, Boss5BWingCenter, Boss5TWingCenter;
        Vector2 L6BackCenter, EdgeCenter, WiresCenter, Boss6LegsCenter, Boss6Ring1Center, Boss6Ring2Center, Boss6Ring3Center;
        Vector2 Boss7BodyCenter, Boss7TargetCenter, Boss7LinkCenter, Boss7TClawCenter, Boss7BClawCenter;

        Vector2 BigBase2Center;

        Vector2 KillSignCenter;
        #endregion

        #region Game Sounds
        // List of sounds used in the game (may have a different instance playing the same sound at the same time, such as laser or lava)
        SoundEffect S_Menu, S_Level1, S_Level2, S_Level3, S_Level4, S_Level5, S_Level6, S_Level7, S_Boss, S_BlackHole, S_BlastShot, S_BlastShot2, S_Bomb, S_EnemyHit, S_Laser, S_MenuNoise, S_MonsterDeath, S_Select, S_PlayerDeath;
        #endregion
        #region Game Methods
        // Constructor for initial setup of required information for XNA to get up and running
        public Game1()
        {
            // A helper to use the Xna graphical architecture features
            graphics = new GraphicsDeviceManager(this);

            // Add the games assets into the Content folder
            Content.RootDirectory = "Content";

            // Sets the screen size of the game, and what experience to show depending on what device is using the game (Xbox or Windows)
            if (GraphicsAdapter.DefaultAdapter.IsWideScreen == true) // XBox, PC with wide screen
            {
                // Screen width (1000 x 562, resize 720 x 480, scaler 0.9)
                graphics.PreferredBackBufferWidth = 1000;

                // Screen height
                graphics.PreferredBackBufferHeight = 562;

                // Scaler (10% smaller)
                scale = 0.9f;
            }
            else // Window's Phone, PC with traditional screen
            {
                // Screen width (1000 x 562, resize 720 x 480, scalar 0.7)
                graphics.PreferredBackBufferWidth = 720;

                // Screen height
                graphics.PreferredBackBufferHeight = 480;

                // Scaler (30% smaller)
                scale = 0.7f;
            }

            // Used to retrieve the gamer and if they are signed in or not
            this.Components.Add(new GamerServicesComponent(this));

            // Grab the player index (for the gamer tag and saved game purposes)
            try
            {
                // The indexer yields no gamer when nobody is signed in on controller one, and
                // gamer services may not be ready yet in the constructor. Any exception from
                // either case lands in the catch.
                TehPlayer = Gamer.SignedInGamers[PlayerIndex.One].PlayerIndex;
            }
            catch
            {
                // Falling back to controller one keeps TehPlayer valid for GetGamerName and
                // saving.
                TehPlayer = PlayerIndex.One;
            }
        }
        #endregion

        #region Support Methods
        // Converts a radian rotation angle to the vector it is pointing in
        Vector2 AngletoVector(float angle)
        {
            Vector2 place = Vector2.Zero;
            // Angle 0 gives (0, 1), which points down the screen since Y grows downward. Angle
            // pi/2 gives (-1, 0). The sign on Sin makes positive angles turn from down toward the
            // left.
            place.X = -(float)Math.Sin(angle);
            place.Y = (float)Math.Cos(angle);
            return place;
        }
        // Retrieves high scores from isolated storage (for both Xbox and Windows, or creates defaults if not there)
        void LoadScores()
        {
            System.IO.FileStream f = null;

            // Zeroing first means that if the load fails anywhere (no file, unreadable store),
            // every one of these entries falls through to the defaults below.
            for (int i = 0; i < 5; i++) HighScores[i] = 0;
            try // To load high scores
            {
                // The isolated store is tried first. If it throws, the file is opened from the
                // working directory instead. If that also throws, the outer catch swallows it.
                try // Xbox settings
                {
                    // The per-user application store keeps the scores apart for each user on the
                    // machine.
                    System.IO.IsolatedStorage.IsolatedStorageFile isf = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication();
                    f = isf.OpenFile("scores.dat", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                }
                catch // Windows Settings
                {
                    f = new System.IO.FileStream("scores.dat", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                }
                // Each record is read in name-then-score order. The file must have been written in
                // the same layout by SaveScores.
                for (int i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 16; j++) HighHandles[i, j] = (byte)f.ReadByte();
                    // Each entry is 16 name bytes followed by a 4-byte big-endian score. For
                    // example, the bytes 0, 0, 78, 32 give ((0*256 + 0)*256 + 78)*256 + 32 =
                    // 20000. At end of stream ReadByte returns -1, so a short file yields a wrong
                    // or negative score. Among the first five entries, a zero or negative score is
                    // replaced with a default below.
                    HighScores[i] = ((f.ReadByte() * 256 + f.ReadByte()) * 256 + f.ReadByte()) * 256 + f.ReadByte();
                }
                f.Dispose();
            }
            catch { }
            
            // Only entries with no positive score are reseeded, so loaded scores are never
            // overwritten.
            for (int i = 0; i < 5; i++)
                if (HighScores[i] <= 0) // Default high score setting
                {
                    // Gives 20000, 16000, 12000, 8000 and 4000 for entries 0 to 4.
                    HighScores[i] = 20000 - i * 4000;
                    if (HighScores[i] < 0) HighScores[i] = 0;
                    // Even and odd entries alternate between two default names.
                    switch (i % 2)
                    {
                        case 0: { HighHandles[i, 0] = Convert.ToByte('A'); HighHandles[i, 1] = Convert.ToByte('l'); HighHandles[i, 2] = Convert.ToByte('e'); HighHandles[i, 3] = Convert.ToByte('x'); break; }
                        case 1: { HighHandles[i, 0] = Convert.ToByte('J'); HighHandles[i, 1] = Convert.ToByte('o'); HighHandles[i, 2] = Convert.ToByte('d'); HighHandles[i, 3] = Convert.ToByte('y'); break; }
                    }
                    // A zero byte ends the four-letter name. Bytes 5 to 15 keep their previous
                    // contents.
                    HighHandles[i, 4] = Convert.ToByte('\0');
                }
        }

        // Saves high scores to isolated storage on both Xbox and Windows systems
        void SaveScores()
        {
            System.IO.FileStream f;
            try // Xbox settings
            {
                System.IO.IsolatedStorage.IsolatedStorageFile isf = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication();
                // OpenOrCreate does not truncate, so bytes past the last entry written here keep
                // whatever an older, longer file held.
                f = isf.OpenFile("scores.dat", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
            }
            catch // Windows settings
            {
                f = new System.IO.FileStream("scores.dat", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
            }
            // Writes the first five records, in the same name-then-score layout that LoadScores
            // reads.
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 16; j++) f.WriteByte(HighHandles[i, j]);
                int k = HighScores[i];
                // Writes the score as 4 bytes, big-endian, matching the order LoadScores reads
                // them back. For a non-negative k, k / 65536 / 256 is the top byte. For example,
                // 20000 is written as 0, 0, 78, 32.
                f.WriteByte((byte)(k / 65536 / 256 % 256));
                f.WriteByte((byte)(k / 65536 % 256));
                f.WriteByte((byte)(k / 256 % 256));
                f.WriteByte((byte)(k % 256));
            }
            // Disposing closes the stream and writes the buffered bytes to the file.
            f.Dispose();
        }

        // Retrieves the tag of the gamer for the name of the gamer for saving high score and displaying leader board entry
        string GetGamerName()
        {
            string gamerName = "";
            
            // A controller-based name is set first, so a name is returned even when no one is
            // signed in.
            switch (TehPlayer)
            {
                case PlayerIndex.One:
                    gamerName = "Controller1";
                    break;
                case PlayerIndex.Two:
                    gamerName = "Controller2";
                    break;
                case PlayerIndex.Three:
                    gamerName = "Controller3";
                    break;
                case PlayerIndex.Four:
                    gamerName = "Controller4";
                    break;
            }
            // If a signed-in gamer uses the same controller, their gamertag replaces the
            // controller name. When several match, the last one found wins.
            foreach (SignedInGamer g in Gamer.SignedInGamers)
            {
                if (g.PlayerIndex == TehPlayer)
                {
                    gamerName = g.Gamertag;
                }
            }
            return gamerName;
        }
        #endregion
    }
}
