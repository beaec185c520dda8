/*
 * Builds the game scene for the current value of level by clearing and refilling the shared
 * Sprites list, then replacing the looping track held in Sounds. Case -1 builds the press-start
 * screen and case 0 builds the title menu with the high-score rows. Cases 1 to 7 each lay out one
 * stage: background layers first, then scenery, enemies and boss parts at fixed world coordinates,
 * and the player ship last. Case 8 builds a short stage with a single sign sprite. Every case
 * resets the weapon timers afterwards. A final pass then moves qualifying non-boss sprites that
 * sit beyond X 3000 into the Other list, skipping the last twenty entries and a few entries just
 * below each boss.
 */
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace MonstersInSpace
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Reads level, difficulty, shipcolor and volume and rewrites Sprites, Sounds, Other,
        /// progress, bomb3layer and the weapon timers. A level value with no case leaves Sprites
        /// and Sounds untouched, but the timer reset and the final Other pass still run. The enemy
        /// loops step by 400 - difficulty*100 or 600 - difficulty*100, so difficulty must stay
        /// below 4 for those steps to remain positive.
        /// </summary>
        protected void InitLevel()
        {
            // playerstart is one scratch position reused for every placement. Many placements
            // change only X or only Y, so the other coordinate keeps whatever the previous
            // placement left there.
            Vector2 playerstart = Vector2.Zero;
            // progress is zeroed for every case. Only the two menu cases give it a non-zero value
            // afterwards, and only on a widescreen adapter.
            progress = Vector2.Zero;
            // The boss-music flag is cleared on every rebuild, so a new stage never inherits the
            // flag from the stage before it.
            bossmusic = false;

            // Each case builds its scene from an empty Sprites list. A stage's result therefore
            // depends only on level, difficulty and shipcolor, not on what was on screen before.
            switch (level)
            {
                // Unlike the other cases, this case does not stop or clear Sounds, and it does not
                // set bomb3layer, which keeps its previous value.
                case -1: // main menu
                    Sprites.Clear();
                    // On a widescreen adapter the menu is shifted by (-48, 48) through progress.
                    // Otherwise progress stays at the zero set above.
                    if (GraphicsAdapter.DefaultAdapter.IsWideScreen) { progress.X = -48; progress.Y = 48; }
                    // The backdrop starts 128 units left of the origin, the same position the
                    // title menu uses for its backdrop.
                    playerstart.X = -128; playerstart.Y = 0;
                    Sprites.Add(new MSprite(T_L1Back2, Vector2.Zero, playerstart, Behavior.move3, true, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X = 32; playerstart.Y = 64;
                    // The start-menu sprite is the second entry added, which is why the next line
                    // can reach it as Sprites[1].
                    Sprites.Add(new MSprite(T_StartMenu, Vector2.Zero, playerstart, Behavior.menu, false, 0, 0, Vector2.Zero, Color.White));
                    // S on the start-menu sprite is set to 0.9. The title menu sets the same value
                    // on the same sprite.
                    Sprites[1].S = 0.9f;
                    playerstart.X = 375; playerstart.Y = 550;
                    // The id 91 passed here is the same value stored in menuselect below, so this
                    // single entry is the one that begins selected.
                    AddMenu("PRESS START", playerstart, 91, 0.5f);
                    playerstart.X = -48; playerstart.Y = -64;
                    // The splash sprite is placed at (-48, -64), above and left of the origin.
                    Sprites.Add(new MSprite(T_RalmeNo1, Vector2.Zero, playerstart, Behavior.splashscreen, false, 0, 0, Vector2.Zero, Color.White));
                    // The splash is reached as the last element instead of by a fixed index, so
                    // this line does not depend on how many entries AddMenu placed in Sprites.
                    Sprites[Sprites.Count - 1].S = 1.1f;
                    // menuselect matches the id given to the PRESS START entry.
                    menuselect = 91;
                    // Sounds is not cleared in this case, so Sounds[0] is this new menu loop only
                    // when the list was empty on entry.
                    Sounds.Add(S_Menu.CreateInstance());
                    Sounds[0].IsLooped = true;
                    // The menu loop starts playing at volume 0. The title menu, by contrast,
                    // starts the same sound at the stored volume.
                    Sounds[0].Volume = 0f;
                    Sounds[0].Play();
                    break;
                case 0: // title menu
                    // SaveScores runs before anything else in this case, ahead of the loop below
                    // that reads HighHandles and HighScores to build the score rows.
                    SaveScores();
                    Sprites.Clear();
                    // The backdrop and start-menu sprite are rebuilt exactly as in the press-start
                    // case, so index 1 again holds the start-menu sprite.
                    playerstart.X = -128; playerstart.Y = 0;
                    Sprites.Add(new MSprite(T_L1Back2, Vector2.Zero, playerstart, Behavior.move3, true, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X = 32; playerstart.Y = 64;
                    Sprites.Add(new MSprite(T_StartMenu, Vector2.Zero, playerstart, Behavior.menu, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites[1].S = 0.9f;
                    // The five entries form a staircase, each 35 units left of and 35 units below
                    // the previous one: PLAY at (750,450), OPTIONS at (715,485), CREDITS at
                    // (680,520), INSTRUCTIONS at (645,555) and EXIT at (610,590).
                    playerstart.X = 750; playerstart.Y = 450;
                    // Ids 1 to 5 identify the five entries. menuselect is set to 1 further down,
                    // so PLAY starts selected.
                    AddMenu("PLAY", playerstart, 1, 0.25f);
                    playerstart.X -= 35; playerstart.Y += 35;
                    AddMenu("OPTIONS", playerstart, 2, 0.25f);
                    playerstart.X -= 35; playerstart.Y += 35;
                    AddMenu("CREDITS", playerstart, 3, 0.25f);
                    playerstart.X -= 35; playerstart.Y += 35;
                    AddMenu("INSTRUCTIONS", playerstart, 4, 0.25f);
                    playerstart.X -= 35; playerstart.Y += 35;
                    AddMenu("EXIT", playerstart, 5, 0.25f);
                    // One pass per high-score row, for rows 0 to 4. Each row adds a name entry and
                    // a score entry, both with id 0, and follows the same -35/+35 staircase as the
                    // menu items.
                    for (int i = 0; i < 5; i++)
                    {
                        string s = string.Empty;
                        // The name for row i goes at (350 - 35i, 450 + 35i). For example, row 2
                        // lands at (280, 520).
                        playerstart.X = (350 - 35 * i); playerstart.Y = (450 + 35 * i);
                        int j = 0;
                        // The name is read from HighHandles[i, j] one code at a time. Reading
                        // stops at the first value that is zero or negative, or after 15
                        // characters, so an empty first slot gives an empty name.
                        while (HighHandles[i,j] > 0 && j < 15)
                        {
                            // Each stored integer is cast straight to a char, so HighHandles holds
                            // character codes.
                            s += (char)HighHandles[i,j];
                            j++;
                        }
                        AddMenu(s, playerstart, 0, 0.2f);
                        // The score column starts 50 units left of the name, at (300 - 35i, 450 +
                        // 35i), before it is moved further left for each digit.
                        playerstart.X = (300 - 35 * i); playerstart.Y = (450 + 35 * i);
                        // The string starts as "0" and digits are prepended to it, so a stored
                        // score of zero or below shows as "0".
                        s = "0";
                        j = HighScores[i];
                        // Digits are peeled from the low end and placed in front. For 305 the
                        // string goes "0" to "50" to "050" to "3050", so the text ends in the
                        // extra zero it started with.
                        while (j > 0)
                        {
                            int digit = j % 10;
                            // Adding 48 to a digit from 0 to 9 gives the character codes for '0'
                            // to '9'.
                            s = (char)(digit + 48) + s;
                            // For each prepended digit, the start position moves left by that
                            // digit glyph's width times 0.16. Longer scores therefore start
                            // further left while their right end stays near the column's anchor.
                            playerstart.X -= T_Numbers[digit].Width * 0.16f;
                            j /= 10;
                        }
                        AddMenu(s, playerstart, 0, 0.2f);
                    }
                    // menuselect 1 matches the PLAY id. menudelay is set to half a second, using
                    // the same unit type as the other delay fields.
                    menuselect = 1;
                    menudelay = 0.5;
                    // The widescreen offset is applied again here because progress may have been
                    // changed since it was zeroed at the top of the method.
                    if (GraphicsAdapter.DefaultAdapter.IsWideScreen) { progress.X = -48; progress.Y = 48; } else progress = Vector2.Zero;
                    // From here on, everything a run changes is reset, so a game started from this
                    // menu begins with no upgrades, no score, no shield and no bomb in flight.
                    gunupgrade = 0;
                    bombupgrade = 0;
                    usedupgrades = 0;
                    speedupgrade = 0;
                    score = 0;
                    upgrades = 0;
                    // upgradecount restarts at 5 while upgrades and usedupgrades restart at 0.
                    upgradecount = 5;
                    miniship = false;
                    shield = 0;
                    // Difficulty 0 starts with 14 ships and any other difficulty starts with 9.
                    ships = (difficulty == 0) ? 14 : 9;
                    invulnerable = 0;
                    bombdeploy = false;
                    GUISelect = 0;
                    pause = false;
                    up = false;
                    // Every instance left from the previous scene is stopped and disposed before
                    // the list is cleared, so none keeps playing and none is left undisposed. The
                    // stage cases use the same sequence.
                    foreach (SoundEffectInstance S in Sounds)
                    {
                        S.Stop();
                        S.Dispose();
                    }
                    Sounds.Clear();
                    Sounds.Add(S_Menu.CreateInstance());
                    Sounds[0].IsLooped = true;
                    // Here the menu loop plays at the stored volume, unlike the silent start in
                    // the press-start case.
                    Sounds[0].Volume = volume;
                    Sounds[0].Play();
                    break;
                case 1: // level 1
                    // menuselect 0 selects no menu entry during a stage. Every stage case sets it
                    // this way.
                    menuselect = 0;
                    Sprites.Clear();

                    // The three backgrounds at the origin use move3, move2 and move1, one behavior
                    // per layer, each in its own list slot.
                    Sprites.Add(new MSprite(T_L1Back2, Vector2.Zero, Vector2.Zero, Behavior.move3, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L1Back3, Vector2.Zero, Vector2.Zero, Behavior.move2, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L1Back4, Vector2.Zero, Vector2.Zero, Behavior.move1, true, 0, 0, Vector2.Zero, Color.White));

                    // The second row of backgrounds sits one band of 1024 below the first, with a
                    // transition image as its first layer.
                    playerstart.Y = 1024;
                    Sprites.Add(new MSprite(T_L1Trans, Vector2.Zero, playerstart, Behavior.move3, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L1Back3, Vector2.Zero, playerstart, Behavior.move2, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L1Back4, Vector2.Zero, playerstart, Behavior.move1, true, 0, 0, Vector2.Zero, Color.White));

                    // The third row, 2048 down, reuses the level 2 background images.
                    playerstart.Y = 2048;
                    Sprites.Add(new MSprite(T_L2Back1, Vector2.Zero, playerstart, Behavior.move5, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L2Back2, Vector2.Zero, playerstart, Behavior.move4, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L2Back4, Vector2.Zero, playerstart, Behavior.move2, true, 0, 0, Vector2.Zero, Color.White));

                    // bomb3layer is the index of the first sprite after the background rows, 9 in
                    // this stage. It is set before any scenery or enemy is added.
                    bomb3layer = Sprites.Count;

                    // star 1
                    playerstart.X = 1766; playerstart.Y = 512;
                    // Three sign sprites, each with the flicker behavior, sit at X 1766, 2520 and
                    // 3390, all well before the first wave of enemies at 6000.
                    Sprites.Add(new MSprite(T_Sign1, SignCenter, playerstart, Behavior.flicker, false, 0, 0, Vector2.Zero, Color.White));

                    // star 2
                    playerstart.X = 2520; playerstart.Y = 724;
                    Sprites.Add(new MSprite(T_Sign2, SignCenter, playerstart, Behavior.flicker, false, 0, 0, Vector2.Zero, Color.White));

                    // star 3
                    playerstart.X = 3390; playerstart.Y = 300;
                    Sprites.Add(new MSprite(T_Sign3, SignCenter, playerstart, Behavior.flicker, false, 0, 0, Vector2.Zero, Color.White));

                    // star 4
                    playerstart.X = 10990; playerstart.Y = 256;
                    // The star helpers receive a position, a flag and an angle-like value of 0,
                    // 90, 180 or 270. The flag and value vary per star, so each placement keeps
                    // its own pair.
                    AddSmallStar(playerstart, true, 180);
                    playerstart.X = 11358; playerstart.Y = 536;
                    AddSmallStar(playerstart, false, 0);
                    playerstart.X = 12138; playerstart.Y = 144;
                    AddSmallStar(playerstart, true, 90);
                    playerstart.X = 12786; playerstart.Y = 703;
                    AddSmallStar(playerstart, false, 0);
                    playerstart.X = 13144; playerstart.Y = 388;
                    AddSmallStar(playerstart, true, 180);
                    playerstart.X = 13924; playerstart.Y = 816;
                    AddSmallStar(playerstart, false, 90);
                    playerstart.X = 15552; playerstart.Y = 768;
                    AddSmallStar(playerstart, true, 0);
                    playerstart.X = 16020; playerstart.Y = 284;
                    // Medium and big stars are mixed in further along, first at X 16020 and later
                    // at 23178 for the big ones.
                    AddMediumStar(playerstart, false, 180);
                    playerstart.X = 16748; playerstart.Y = 584;
                    AddMediumStar(playerstart, true, 0);

                    playerstart.X = 17024; playerstart.Y = 924;
                    AddSmallStar(playerstart, false, 270);
                    playerstart.X = 17800; playerstart.Y = 488;
                    AddSmallStar(playerstart, false, 270);
                    playerstart.X = 17970; playerstart.Y = 192;
                    AddMediumStar(playerstart, false, 0);
                    playerstart.X = 18156; playerstart.Y = 816;
                    AddSmallStar(playerstart, false, 270);
                    playerstart.X = 18484; playerstart.Y = 264;
                    AddSmallStar(playerstart, false, 90);
                    playerstart.X = 18932; playerstart.Y = 748;
                    AddMediumStar(playerstart, true, 180);
                    playerstart.X = 19672; playerstart.Y = 452;
                    AddMediumStar(playerstart, false, 180);
                    playerstart.X = 20356; playerstart.Y = 648;
                    AddSmallStar(playerstart, true, 180);
                    playerstart.X = 21366; playerstart.Y = 368;
                    AddSmallStar(playerstart, false, 180);
                    playerstart.X = 21728; playerstart.Y = 694;
                    AddSmallStar(playerstart, true, 0);
                    playerstart.X = 22508; playerstart.Y = 256;
                    AddSmallStar(playerstart, false, 90);
                    playerstart.X = 23178; playerstart.Y = 576;
                    AddBigStar(playerstart, true, 180);
                    playerstart.X = 24334; playerstart.Y = 356;
                    AddBigStar(playerstart, false, 180);
                    playerstart.X = 25140; playerstart.Y = 819;
                    AddSmallStar(playerstart, true, 90);
                    playerstart.X = 25714; playerstart.Y = 394;
                    AddBigStar(playerstart, false, 0);
                    playerstart.X = 26570; playerstart.Y = 658;
                    AddBigStar(playerstart, true, 270);
                    playerstart.X = 27600; playerstart.Y = 264;
                    AddSmallStar(playerstart, false, 90);
                    playerstart.X = 28304; playerstart.Y = 788;
                    AddSmallStar(playerstart, true, 90);
                    playerstart.X = 28780; playerstart.Y = 460;
                    AddMediumStar(playerstart, false, 180);
                    playerstart.X = 29516; playerstart.Y = 760;
                    AddMediumStar(playerstart, true, 180);
                    playerstart.X = 29970; playerstart.Y = 268;
                    AddMediumStar(playerstart, false, 180);
                    playerstart.X = 30632; playerstart.Y = 826;
                    AddSmallStar(playerstart, false, 90);
                    playerstart.X = 31216; playerstart.Y = 502;
                    AddMediumStar(playerstart, true, 0);
                    playerstart.X = 32400; playerstart.Y = 776;
                    AddMediumStar(playerstart, false, 180);
                    playerstart.X = 32802; playerstart.Y = 412;
                    AddSmallStar(playerstart, true, 270);
                    playerstart.X = 33220; playerstart.Y = 254;
                    AddMediumStar(playerstart, false, 180);
                    playerstart.X = 33802; playerstart.Y = 696;
                    AddSmallStar(playerstart, true, 90);

                    // wavefighters
                    for (int i = 6000; i < 10500; i += 75)
                    {
                        // Sixty fighters from X 6000 to 10425, spaced 75 apart. The down-moving
                        // row starts at Y 256 and rises by (i - 6000)/9 in integer steps, so the
                        // last one sits at 256 + 4425/9 = 747.
                        playerstart.X = i; playerstart.Y = 256 + (i - 6000) / 9;
                        // The value 15 + difficulty*5 gives 15 at difficulty 0 and 20 at
                        // difficulty 1. The same formula is used for the wave fighters in every
                        // stage.
                        Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.wavedown, false, 15 + difficulty * 5, 0, Vector2.Zero, Color.White));
                        // The up-moving row mirrors the down row across the middle band, starting
                        // at Y 768 and falling by the same step.
                        playerstart.Y = 768 - (i - 6000) / 9;
                        // Mirrored fighters appear only for i above 7500, so the first twenty
                        // columns have a single fighter. This gives 39 extra sprites and 99 wave
                        // fighters in all.
                        if (i > 7500) Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.waveup, false, 15 + difficulty * 5, 0, Vector2.Zero, Color.White));
                    }

                    // follower fighters
                    for (int i = 11500; i < 40500; i += 1500)
                    {
                        // Twenty follower fighters at Y 512, from X 11500 to 40000 in steps of
                        // 1500, each with the value 300.
                        playerstart.X = i; playerstart.Y = 512;
                        Sprites.Add(new MSprite(T_FollowEnemyYellow, FollowEnemyCenter, playerstart, Behavior.followy, false, 300, 0, Vector2.Zero, Color.White));
                    }

                    // kamikaze
                    for (int i = 34500; i < 42000; i += (400 - difficulty * 100))
                    {
                        // The pair spacing shrinks with difficulty: 400 at difficulty 0, 300 at 1,
                        // 200 at 2. At difficulty 0 that gives 19 pairs, at X 34500 through 41700.
                        // Y = i % 512 + 256 keeps the first of each pair between 256 and 767.
                        playerstart.X = i; playerstart.Y = i % 512 + 256;
                        Sprites.Add(new MSprite(T_KamikazeEnemyYellow, KamikazeEnemyCenter, playerstart, Behavior.kamikaze, false, 50, 0, Vector2.Zero, Color.White));
                        // The second kamikaze of each pair is mirrored across Y 512. For i =
                        // 34500, i % 512 = 196, so the pair sits at Y 452 and 572.
                        playerstart.Y = 1024 - playerstart.Y;
                        Sprites.Add(new MSprite(T_KamikazeEnemyYellow, KamikazeEnemyCenter, playerstart, Behavior.kamikaze, false, 50, 0, Vector2.Zero, Color.White));
                    }

                    // boss1
                    playerstart.X = 43300; playerstart.Y = 512;
                    // All six boss parts share the anchor (43300, 512). Their different center
                    // vectors and behaviors set them apart.
                    Sprites.Add(new MSprite(T_Boss1, Boss1Center, playerstart, Behavior.boss1, false, 0, 0, Vector2.Zero, Color.White));
                    // The three target parts carry difficulty-scaled values: the middle one gets
                    // 1200 + 450 per difficulty step, and the top and bottom ones get 400 + 150
                    // each.
                    Sprites.Add(new MSprite(T_Boss1MidTarget, Boss1MidTargetCenter, playerstart, Behavior.boss1midtarget, false, 1200 + difficulty * 450, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss1TopWing, Boss1TopWingCenter, playerstart, Behavior.boss1topwing, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss1TopTarget, Boss1TopTargetCenter, playerstart, Behavior.boss1toptarget, false, 400 + difficulty * 150, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss1BottomWing, Boss1BottomWingCenter, playerstart, Behavior.boss1bottomwing, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss1BottomTarget, Boss1BottomTargetCenter, playerstart, Behavior.boss1bottomtarget, false, 400 + difficulty * 150, 0, Vector2.Zero, Color.White));
                    // The two warning shots sit 210 left of the anchor, one 105 above and one 105
                    // below, at (43090, 407) and (43090, 617).
                    playerstart.X -= 210; playerstart.Y -= 105;
                    Sprites.Add(new MSprite(T_Boss1Shot, Boss1ShotCenter, playerstart, Behavior.boss1laserwarn, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.Y += 210;
                    Sprites.Add(new MSprite(T_Boss1Shot, Boss1ShotCenter, playerstart, Behavior.boss1laserwarn, false, 0, 0, Vector2.Zero, Color.White));

                    // player ship
                    playerstart.X = 64;
                    playerstart.Y = 512;
                    // The player ship is added after every enemy, so it lands among the last
                    // twenty entries, which the closing pass never moves to Other. The ship
                    // texture is picked by shipcolor.
                    Sprites.Add(new MSprite(T_Ships[shipcolor], ShipCenter, playerstart, Behavior.player, false, 0, 0, Vector2.Zero, Color.White));

                    // music
                    foreach (SoundEffectInstance S in Sounds)
                    {
                        S.Stop();
                        S.Dispose();
                    }
                    Sounds.Clear();
                    // The stage loop is created before its volume and looping are set, and only
                    // then started, so it begins at the stored volume.
                    Sounds.Add(S_Level1.CreateInstance());
                    Sounds[0].Volume = volume;
                    Sounds[0].IsLooped = true;
                    Sounds[0].Play();
                    break;
                case 2: // level 2
                    menuselect = 0;
                    Sprites.Clear();

                    // Five background layers at the origin, with move5 through move1 assigned from
                    // the first layer to the last.
                    Sprites.Add(new MSprite(T_L2Back1, Vector2.Zero, Vector2.Zero, Behavior.move5, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L2Back2, Vector2.Zero, Vector2.Zero, Behavior.move4, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L2Back3, Vector2.Zero, Vector2.Zero, Behavior.move3, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L2Back4, Vector2.Zero, Vector2.Zero, Behavior.move2, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L2Back5, Vector2.Zero, Vector2.Zero, Behavior.move1, true, 0, 0, Vector2.Zero, Color.White));

                    playerstart.X = 0;
                    playerstart.Y = 1024;
                    // Only the transition image fills the band at Y 1024 in this stage. The level
                    // 3 layers follow at 2048.
                    Sprites.Add(new MSprite(T_L2Trans, Vector2.Zero, playerstart, Behavior.move5, true, 0, 0, Vector2.Zero, Color.White));

                    playerstart.Y = 2048;
                    Sprites.Add(new MSprite(T_L3Back1, Vector2.Zero, playerstart, Behavior.move5, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L3Back2, Vector2.Zero, playerstart, Behavior.move4, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L3Back3, Vector2.Zero, playerstart, Behavior.move3, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L3Back4, Vector2.Zero, playerstart, Behavior.move2, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L3Back5, Vector2.Zero, playerstart, Behavior.move1, true, 0, 0, Vector2.Zero, Color.White));

                    // Eleven background sprites precede this point, so bomb3layer is 11.
                    bomb3layer = Sprites.Count;

                    // star 1
                    playerstart.X = 6250; playerstart.Y = 360;
                    // Stars here are mostly small ones, with three medium stars at X 25360, 34650
                    // and 37350.
                    AddSmallStar(playerstart, true, 90);
                    playerstart.X = 7900; playerstart.Y = 150;
                    AddSmallStar(playerstart, false, 270);
                    playerstart.X = 9280; playerstart.Y = 225;
                    AddSmallStar(playerstart, false, 0);
                    playerstart.X = 10600; playerstart.Y = 405;
                    AddSmallStar(playerstart, true, 270);
                    playerstart.X = 11740; playerstart.Y = 678;
                    AddSmallStar(playerstart, true, 90);
                    playerstart.X = 11980; playerstart.Y = 165;
                    AddSmallStar(playerstart, false, 0);
                    playerstart.X = 12460; playerstart.Y = 300;
                    AddSmallStar(playerstart, true, 270);
                    playerstart.X = 13750; playerstart.Y = 300;
                    AddSmallStar(playerstart, false, 180);
                    playerstart.X = 15190; playerstart.Y = 210;
                    AddSmallStar(playerstart, true, 90);
                    playerstart.X = 15700; playerstart.Y = 489;
                    AddSmallStar(playerstart, false, 0);
                    playerstart.X = 23950; playerstart.Y = 270;
                    AddSmallStar(playerstart, true, 0);
                    playerstart.X = 24520; playerstart.Y = 210;
                    AddSmallStar(playerstart, false, 180);
                    playerstart.X = 25360; playerstart.Y = 294;
                    AddMediumStar(playerstart, false, 270);
                    playerstart.X = 25960; playerstart.Y = 189;
                    AddSmallStar(playerstart, true, 90);
                    playerstart.X = 26500; playerstart.Y = 360;
                    AddSmallStar(playerstart, false, 0);
                    playerstart.X = 27460; playerstart.Y = 180;
                    AddSmallStar(playerstart, true, 90);
                    playerstart.X = 30910; playerstart.Y = 189;
                    AddSmallStar(playerstart, false, 270);
                    playerstart.X = 31510; playerstart.Y = 360;
                    AddSmallStar(playerstart, true, 180);
                    playerstart.X = 32050; playerstart.Y = 240;
                    AddSmallStar(playerstart, false, 90);
                    playerstart.X = 34650; playerstart.Y = 180;
                    AddMediumStar(playerstart, true, 0);
                    playerstart.X = 37350; playerstart.Y = 180;
                    AddMediumStar(playerstart, false, 270);

                    // wavefighters
                    for (int i = 2000; i < 6500; i += 60)
                    {
                        // Unlike level 1, the Y offset is i/9 rather than (i - 2000)/9. At the
                        // first column, X 2000, the down-moving fighter already sits at Y 256 +
                        // 222 = 478, and by X 6440 it reaches 256 + 715 = 971.
                        playerstart.X = i; playerstart.Y = 256 + i / 9;
                        Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.wavedown, false, 15 + difficulty * 5, 0, Vector2.Zero, Color.White));
                        playerstart.Y = 768 - i / 9;
                        // Mirrored fighters start after X 3000. Their Y is 768 - i/9, which drops
                        // to 53 at the last column.
                        if (i > 3000) Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.waveup, false, 15 + difficulty * 5, 0, Vector2.Zero, Color.White));
                    }

                    // kamikaze
                    for (int i = 16000; i < 24000; i += (400 - difficulty * 100))
                    {
                        // Each column holds two kamikazes in separate 256-high bands: i % 256 +
                        // 256 gives 256 to 511 and i % 256 + 512 gives 512 to 767. For i = 16000,
                        // 16000 % 256 = 128, so the pair sits at Y 384 and 640.
                        playerstart.X = i; playerstart.Y = i % 256 + 256;
                        Sprites.Add(new MSprite(T_KamikazeEnemyYellow, KamikazeEnemyCenter, playerstart, Behavior.kamikaze, false, 50, 0, Vector2.Zero, Color.White));
                        playerstart.Y = i % 256 + 512;
                        Sprites.Add(new MSprite(T_KamikazeEnemyYellow, KamikazeEnemyCenter, playerstart, Behavior.kamikaze, false, 50, 0, Vector2.Zero, Color.White));
                    }

                    // miniboss2
                    for (int i = 29000; i < 35000; i += 1500)
                    {
                        // Four top-row minibosses at Y 128 (X 29000, 30500, 32000, 33500), each
                        // with the value 1300 + 460 per difficulty step.
                        playerstart.X = i; playerstart.Y = 128;
                        Sprites.Add(new MSprite(T_MiniBoss2, MiniBoss2Center, playerstart, Behavior.miniboss2, false, 1300 + 460 * difficulty, 0, Vector2.Zero, Color.White));
                    }
                    for (int i = 28000; i < 36000; i += 1750)
                    {
                        // Five bottom-row minibosses at Y 896 (X 28000, 29750, 31500, 33250,
                        // 35000), staggered against the top row.
                        playerstart.X = i; playerstart.Y = 896;
                        Sprites.Add(new MSprite(T_MiniBoss2, MiniBoss2Center, playerstart, Behavior.miniboss2, false, 1300 + 460 * difficulty, 0, Vector2.Zero, Color.White));
                    }

                    // follower fighters
                    for (int i = 40000; i < 43500; i += 1500)
                    {
                        // Three followers at X 40000, 41500 and 43000, with the value 400 here
                        // instead of the 300 used in level 1.
                        playerstart.X = i; playerstart.Y = 512;
                        Sprites.Add(new MSprite(T_FollowEnemyYellow, FollowEnemyCenter, playerstart, Behavior.followy, false, 400, 0, Vector2.Zero, Color.White));
                    }

                    // mini kamikaze
                    for (int i = 43000; i < 43500; i += (400 - difficulty * 100))
                    {
                        // At difficulty 0 only two kamikazes fit between 43000 and 43500 (X 43000
                        // and 43400). At difficulty 2 there are three.
                        playerstart.X = i; playerstart.Y = i % 512 + 256;
                        Sprites.Add(new MSprite(T_KamikazeEnemyYellow, KamikazeEnemyCenter, playerstart, Behavior.kamikaze, false, 50, 0, Vector2.Zero, Color.White));
                    }

                    // clouds
                    playerstart.Y = 900;
                    // The cloud band runs along Y 900. Small clouds are spaced 265 apart, starting
                    // from X 150.
                    playerstart.X = 150;
                    // Every fourth cloud, where i % 4 is 1, uses the second cloud image. In this
                    // first run, only those with i above 16 (17, 21, 25, 29, 33) also get a base
                    // and a gun.
                    for (int i = 0; i < 36; i++)
                    {
                        if (i % 4 == 1)
                        {
                            Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                            if (i > 16)
                            {
                                // The base and gun share the cloud's position and both carry the
                                // value 44.
                                Sprites.Add(new MSprite(T_Base, FBase1Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                                Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));
                            }
                        }
                        else
                        {
                            Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        // After 36 clouds, X has advanced to 150 + 36*265 = 9690.
                        playerstart.X += 265;
                    }
                    // A big cloud sits 100 higher at Y 800, halfway into the next gap: 9690 + 132
                    // = 9822, close to the midpoint between 9690 and 9955.
                    playerstart.Y = 800;
                    playerstart.X += 132;
                    // Big clouds always come with a base and a gun, using one of three base center
                    // vectors.
                    Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase3Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));

                    // Adding 265*2 - 132 takes X from 9822 to 10220, which is 9690 + 2*265. The
                    // big cloud therefore replaces two small-cloud slots and the small row resumes
                    // on its 265 grid.
                    playerstart.X += (265 * 2 - 132);
                    playerstart.Y = 900;
                    // In a run of four clouds, only i = 1 meets i % 4 == 1, so each such run has
                    // exactly one cloud with a base and a gun.
                    for (int i = 0; i < 4; i++)
                    {
                        if (i % 4 == 1)
                        {
                            Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Base, FBase1Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));
                        }
                        else
                        {
                            Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 265;
                    }
                    playerstart.Y = 800;
                    playerstart.X += 132;
                    Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase2Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2 - 132);
                    playerstart.Y = 900;
                    for (int i = 0; i < 4; i++)
                    {
                        if (i % 4 == 1)
                        {
                            Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Base, FBase1Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));
                        }
                        else
                        {
                            Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 265;
                    }
                    playerstart.Y = 800;
                    playerstart.X += 132;
                    Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase2Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));

                    // Two big clouds in a row are kept two slots apart (265*2) with no small
                    // clouds between them.
                    playerstart.X += (265 * 2);
                    Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase3Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2 - 132);
                    playerstart.Y = 900;
                    // Runs of 4, 12 and finally 56 small clouds alternate with one or more big
                    // clouds. The layout stays on the 265 grid because every big-cloud stretch
                    // ends with the same +265*2 - 132 correction.
                    for (int i = 0; i < 12; i++)
                    {
                        if (i % 4 == 1)
                        {
                            Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Base, FBase1Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));
                        }
                        else
                        {
                            Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 265;
                    }
                    playerstart.Y = 800;
                    playerstart.X += 132;
                    Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase3Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2 - 132);
                    playerstart.Y = 900;
                    for (int i = 0; i < 4; i++)
                    {
                        if (i % 4 == 1)
                        {
                            Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Base, FBase1Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));
                        }
                        else
                        {
                            Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 265;
                    }
                    playerstart.Y = 800;
                    playerstart.X += 132;
                    Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase2Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2 - 132);
                    playerstart.Y = 900;
                    for (int i = 0; i < 4; i++)
                    {
                        if (i % 4 == 1)
                        {
                            Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Base, FBase1Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));
                        }
                        else
                        {
                            Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 265;
                    }
                    playerstart.Y = 800;
                    playerstart.X += 132;
                    Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase2Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2 - 132);
                    playerstart.Y = 900;
                    for (int i = 0; i < 4; i++)
                    {
                        if (i % 4 == 1)
                        {
                            Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Base, FBase1Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));
                        }
                        else
                        {
                            Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 265;
                    }
                    playerstart.Y = 800;
                    playerstart.X += 132;
                    Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase2Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2);
                    Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase3Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2);
                    Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase3Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2 - 132);
                    playerstart.Y = 900;
                    for (int i = 0; i < 12; i++)
                    {
                        if (i % 4 == 1)
                        {
                            Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Base, FBase1Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));
                        }
                        else
                        {
                            Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 265;
                    }
                    playerstart.Y = 800;
                    playerstart.X += 132;
                    Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase3Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2);
                    Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase2Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2);
                    Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase2Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2 - 132);
                    playerstart.Y = 900;
                    for (int i = 0; i < 4; i++)
                    {
                        if (i % 4 == 1)
                        {
                            Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Base, FBase1Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));
                        }
                        else
                        {
                            Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 265;
                    }
                    playerstart.Y = 800;
                    playerstart.X += 132;
                    Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase3Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2);
                    Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase3Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2 - 132);
                    playerstart.Y = 900;
                    // The final 56-cloud run ends with X one slot past its last cloud, and that
                    // value places the boss.
                    for (int i = 0; i < 56; i++)
                    {
                        if (i % 4 == 1)
                        {
                            Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Base, FBase1Center, playerstart, Behavior.fbase, false, 44, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, Vector2.Zero, Color.White));
                        }
                        else
                        {
                            Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 265;
                    }

                    // boss2
                    playerstart.X -= 100;
                    // The boss anchor is 100 units behind the end of the cloud band, at the
                    // vertical middle, Y 512.
                    playerstart.Y = 512; 
                    // The eleven boss parts share this one anchor. The central target has the
                    // value 4000 + 1500 per difficulty step, and each of the eight teeth has 800 +
                    // 300.
                    Sprites.Add(new MSprite(T_Boss2TopWing, Boss2TopWingCenter, playerstart, Behavior.boss2topwing, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss2BottomWing, Boss2BottomWingCenter, playerstart, Behavior.boss2bottomwing, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss2Target, Boss2TargetCenter, playerstart, Behavior.boss2target, false, 4000 + difficulty * 1500, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss2TopTooth, Boss2TopToothCenter, playerstart, Behavior.boss2tooth1, false, 800 + difficulty * 300, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss2TopTooth, Boss2TopToothCenter, playerstart, Behavior.boss2tooth2, false, 800 + difficulty * 300, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss2TopTooth, Boss2TopToothCenter, playerstart, Behavior.boss2tooth3, false, 800 + difficulty * 300, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss2TopTooth, Boss2TopToothCenter, playerstart, Behavior.boss2tooth4, false, 800 + difficulty * 300, 0, Vector2.Zero, Color.White));
                    // Teeth 1 to 4 use the top-tooth image and center, and teeth 5 to 8 use the
                    // bottom-tooth pair. The behaviors boss2tooth1 to boss2tooth8 tell them apart.
                    Sprites.Add(new MSprite(T_Boss2BottomTooth, Boss2BottomToothCenter, playerstart, Behavior.boss2tooth5, false, 800 + difficulty * 300, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss2BottomTooth, Boss2BottomToothCenter, playerstart, Behavior.boss2tooth6, false, 800 + difficulty * 300, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss2BottomTooth, Boss2BottomToothCenter, playerstart, Behavior.boss2tooth7, false, 800 + difficulty * 300, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss2BottomTooth, Boss2BottomToothCenter, playerstart, Behavior.boss2tooth8, false, 800 + difficulty * 300, 0, Vector2.Zero, Color.White));

                    // player ship
                    playerstart.X = 64;
                    playerstart.Y = 512;
                    // The player starts at (64, 512) in every stage.
                    Sprites.Add(new MSprite(T_Ships[shipcolor], ShipCenter, playerstart, Behavior.player, false, 0, 0, Vector2.Zero, Color.White));

                    foreach (SoundEffectInstance S in Sounds)
                    {
                        S.Stop();
                        S.Dispose();
                    }
                    Sounds.Clear();
                    // Level 2 swaps in its own loop with the same stop, dispose, clear and create
                    // sequence as the other stages.
                    Sounds.Add(S_Level2.CreateInstance());
                    Sounds[0].Volume = volume;
                    Sounds[0].IsLooped = true;
                    Sounds[0].Play();
                    break;
                case 3: // level 3
                    menuselect = 0;
                    Sprites.Clear();

                    // The first block is five level 3 layers, one transition layer and one level 4
                    // layer, 7 entries in all. Eight water layers are inserted among them further
                    // down.
                    Sprites.Add(new MSprite(T_L3Back1, Vector2.Zero, Vector2.Zero, Behavior.move5, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L3Back2, Vector2.Zero, Vector2.Zero, Behavior.move4, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L3Back3, Vector2.Zero, Vector2.Zero, Behavior.move3, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L3Back4, Vector2.Zero, Vector2.Zero, Behavior.move2, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L3Back5, Vector2.Zero, Vector2.Zero, Behavior.move1, true, 0, 0, Vector2.Zero, Color.White));

                    playerstart.X = 0;
                    playerstart.Y = 1024;
                    Sprites.Add(new MSprite(T_L3Trans, Vector2.Zero, playerstart, Behavior.move5, true, 0, 0, Vector2.Zero, Color.White));

                    playerstart.Y = 2048;
                    Sprites.Add(new MSprite(T_L4Back1, Vector2.Zero, playerstart, Behavior.move5, true, 0, 0, Vector2.Zero, Color.White));

                    // bomb3layer is 7 here. It is raised by 8 after the water layers are inserted
                    // at the front of the list.
                    bomb3layer = Sprites.Count;

                    // wavefighters
                    for (int i = 2000; i < 8000; i += 100)
                    {
                        // Fighters are spaced 100 apart here, from X 2000 to 7900, giving 60
                        // columns. The offset (i - 2000)/9 starts at 0.
                        playerstart.X = i; playerstart.Y = 256 + (i - 2000) / 9;
                        Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.wavedown, false, 15 + difficulty * 5, 0, Vector2.Zero, Color.White));
                        playerstart.Y = 768 - (i - 2000) / 9;
                        // Mirrored fighters appear only past X 4000, giving 39 of them.
                        if (i > 4000) Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.waveup, false, 15 + difficulty * 5, 0, Vector2.Zero, Color.White));
                    }

                    // kamikaze
                    for (int i = 4000; i < 55000; i += (600 - difficulty * 100))
                    {
                        // There is a single kamikaze per column here, spaced 600 - difficulty*100
                        // apart from X 4000 up to 55000. At difficulty 0 that is 85 sprites.
                        playerstart.X = i; playerstart.Y = i % 512 + 256;
                        Sprites.Add(new MSprite(T_KamikazeEnemyYellow, KamikazeEnemyCenter, playerstart, Behavior.kamikaze, false, 50, 0, Vector2.Zero, Color.White));
                    }

                    // trees
                    playerstart.X = 128; playerstart.Y = 900;
                    // Trees stand along Y 900, 245 apart, from X 128. After 32 trees, X is 128 +
                    // 32*245 = 7968.
                    for (int i = 0; i < 32; i++)
                    {
                        Sprites.Add(new MSprite(T_Tree, TreeCenter, playerstart, Behavior.tree, false, 0, 0, Vector2.Zero, Color.White));
                        playerstart.X += 245;
                    }
                    // A volcano sits 295 past the last tree at Y 690, and the next tree starts 512
                    // after it. Each volcano thus takes an 807 gap instead of the usual 245.
                    playerstart.X += 295; playerstart.Y = 690;
                    Sprites.Add(new MSprite(T_Volcano1, VolcanoCenter, playerstart, Behavior.volcano, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X += 512; playerstart.Y = 900;
                    for (int i = 0; i < 17; i++)
                    {
                        Sprites.Add(new MSprite(T_Tree, TreeCenter, playerstart, Behavior.tree, false, 0, 0, Vector2.Zero, Color.White));
                        if (i == 4)
                        {
                            // A worm is four sprites at one tree's position: a head with the value
                            // 100, two links with plink3 and plink2, and a last link that uses the
                            // tree behavior.
                            Sprites.Add(new MSprite(T_WormHead, WormHeadCenter, playerstart, Behavior.phead, false, 100, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_WormLink, WormLink3Center, playerstart, Behavior.plink3, false, 0, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_WormLink, WormLink2Center, playerstart, Behavior.plink2, false, 0, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_WormLink, WormLinkCenter, playerstart, Behavior.tree, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 245;
                    }
                    playerstart.X += 295; playerstart.Y = 690;
                    Sprites.Add(new MSprite(T_Volcano1, VolcanoCenter, playerstart, Behavior.volcano, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X += 512; playerstart.Y = 900;
                    for (int i = 0; i < 15; i++)
                    {
                        Sprites.Add(new MSprite(T_Tree, TreeCenter, playerstart, Behavior.tree, false, 0, 0, Vector2.Zero, Color.White));
                        playerstart.X += 245;
                    }
                    playerstart.X += 295; playerstart.Y = 690;
                    Sprites.Add(new MSprite(T_Volcano1, VolcanoCenter, playerstart, Behavior.volcano, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X += 512; playerstart.Y = 900;
                    for (int i = 0; i < 12; i++)
                    {
                        Sprites.Add(new MSprite(T_Tree, TreeCenter, playerstart, Behavior.tree, false, 0, 0, Vector2.Zero, Color.White));
                        // In this run of 12 trees, worms stand at trees 3, 6 and 9.
                        if (i == 3 || i == 6 || i == 9)
                        {
                            Sprites.Add(new MSprite(T_WormHead, WormHeadCenter, playerstart, Behavior.phead, false, 100, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_WormLink, WormLink3Center, playerstart, Behavior.plink3, false, 0, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_WormLink, WormLink2Center, playerstart, Behavior.plink2, false, 0, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_WormLink, WormLinkCenter, playerstart, Behavior.tree, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 245;
                    }
                    playerstart.X += 295; playerstart.Y = 690;
                    Sprites.Add(new MSprite(T_Volcano1, VolcanoCenter, playerstart, Behavior.volcano, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X += 512; playerstart.Y = 900;
                    for (int i = 0; i < 69; i++)
                    {
                        Sprites.Add(new MSprite(T_Tree, TreeCenter, playerstart, Behavior.tree, false, 0, 0, Vector2.Zero, Color.White));
                        // The test order is irrelevant. Six trees in this run of 69 carry a worm:
                        // 19, 31, 36, 56, 59 and 62.
                        if (i == 19 || i == 31 || i == 36 || i == 62 || i == 59 || i == 56)
                        {
                            Sprites.Add(new MSprite(T_WormHead, WormHeadCenter, playerstart, Behavior.phead, false, 100, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_WormLink, WormLink3Center, playerstart, Behavior.plink3, false, 0, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_WormLink, WormLink2Center, playerstart, Behavior.plink2, false, 0, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_WormLink, WormLinkCenter, playerstart, Behavior.tree, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 245;
                    }
                    playerstart.X += 295; playerstart.Y = 690;
                    Sprites.Add(new MSprite(T_Volcano1, VolcanoCenter, playerstart, Behavior.volcano, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X += 512; playerstart.Y = 900;
                    for (int i = 0; i < 24; i++)
                    {
                        Sprites.Add(new MSprite(T_Tree, TreeCenter, playerstart, Behavior.tree, false, 0, 0, Vector2.Zero, Color.White));
                        playerstart.X += 245;
                    }
                    playerstart.X += 295; playerstart.Y = 690;
                    Sprites.Add(new MSprite(T_Volcano1, VolcanoCenter, playerstart, Behavior.volcano, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X += 512; playerstart.Y = 900;
                    // The last run of 47 trees ends the strip. There are 216 trees and 6 volcanoes
                    // in all, so X ends at 128 + 216*245 + 6*807 = 57890.
                    for (int i = 0; i < 47; i++)
                    {
                        Sprites.Add(new MSprite(T_Tree, TreeCenter, playerstart, Behavior.tree, false, 0, 0, Vector2.Zero, Color.White));
                        if (i == 19 || i == 24 || i == 35 || i == 41)
                        {
                            Sprites.Add(new MSprite(T_WormHead, WormHeadCenter, playerstart, Behavior.phead, false, 100, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_WormLink, WormLink3Center, playerstart, Behavior.plink3, false, 0, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_WormLink, WormLink2Center, playerstart, Behavior.plink2, false, 0, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_WormLink, WormLinkCenter, playerstart, Behavior.tree, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 245;
                    }

                    // water
                    playerstart.Y = 800;
                    // The water sprite is appended at the end of the tree strip, at Y 800 and X
                    // 57890, with the notmove behavior.
                    Sprites.Add(new MSprite(T_Water, Vector2.Zero, playerstart, Behavior.notmove, true, 0, 0, Vector2.Zero, Color.White));
                    playerstart.Y = 0;
                    // move1x is the unit vector along X. It turns the fixed offsets below into
                    // pure horizontal shifts.
                    Vector2 move1x = Vector2.Zero; move1x.X = 1;
                    // Since Y is 0, each water layer's X is the end-of-strip X scaled by 1/8, 1/4,
                    // 1/2 or 3/4, then moved left by 13, 60, 53 or 46. With X 57890 the first one
                    // starts at 7236.25 - 13 = 7223.25.
                    Sprites.Insert(2, new MSprite(T_L3Water1, Vector2.Zero, playerstart / 8 - move1x * 13, Behavior.move4, true, 0, 0, Vector2.Zero, Color.White));
                    // The inserts run in rising index order, so each one counts the earlier
                    // inserts. The four first-water copies end at indices 2, 4, 6 and 8, each
                    // right after the level 3 layer with the same move behavior (move4, move3,
                    // move2, move1).
                    Sprites.Insert(4, new MSprite(T_L3Water1, Vector2.Zero, playerstart / 4 - move1x * 60, Behavior.move3, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Insert(6, new MSprite(T_L3Water1, Vector2.Zero, playerstart / 2 - move1x * 53, Behavior.move2, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Insert(8, new MSprite(T_L3Water1, Vector2.Zero, playerstart * 3 / 4 - move1x * 46, Behavior.move1, true, 0, 0, Vector2.Zero, Color.White));
                    // The other four water images fill indices 9 to 12, straight after the move1
                    // copy. This pushes the transition and level 4 layers to indices 13 and 14.
                    Sprites.Insert(9, new MSprite(T_L3Water2, Vector2.Zero, playerstart / 8 - move1x * 13, Behavior.move4, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Insert(10, new MSprite(T_L3Water3, Vector2.Zero, playerstart / 4 - move1x * 60, Behavior.move3, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Insert(11, new MSprite(T_L3Water4, Vector2.Zero, playerstart / 2 - move1x * 53, Behavior.move2, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Insert(12, new MSprite(T_L3Water5, Vector2.Zero, playerstart * 3 / 4 - move1x * 46, Behavior.move1, true, 0, 0, Vector2.Zero, Color.White));
                    // Eight sprites were inserted ahead of the first non-background sprite, so
                    // bomb3layer moves from 7 to 15 to keep pointing at it.
                    bomb3layer += 8;

                    // boss3
                    playerstart.Y = 0;
                    // The boss anchor is 1000 beyond the end of the tree strip, at (58890, 512).
                    playerstart.X += 1000; playerstart.Y = 512;
                    // The bottom part has the value 3000 + 1200 per difficulty step and the top
                    // part 1200 + 450. The two needles each have 32 + 12.
                    Sprites.Add(new MSprite(T_Boss3Bottom, Boss3BottomCenter, playerstart, Behavior.boss3bottom, false, 3000 + 1200 * difficulty, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss3Top, Boss3TopCenter, playerstart, Behavior.boss3top, false, 1200 + 450 * difficulty, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_BossRNeedle, BossNeedleCenter, playerstart, Behavior.bossrneedle, false, 32 + 12 * difficulty, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_BossLNeedle, BossNeedleCenter, playerstart, Behavior.bosslneedle, false, 32 + 12 * difficulty, 0, Vector2.Zero, Color.White));

                    // clouds
                    playerstart.Y = 124;
                    // The level 3 cloud band hangs from the top at Y 124, unlike the ground band
                    // at Y 900 in level 2. Its small clouds carry no bases.
                    playerstart.X = 150;
                    for (int i = 0; i < 40; i++)
                    {
                        if (i % 4 == 1)
                        {
                            Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else
                        {
                            Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 265;
                    }
                    // Big clouds sit 100 below the small row, at Y 224. Their bases and guns get
                    // 180 as the seventh argument, where level 2 passes 0, and use the FBase4 and
                    // FBase5 centers.
                    playerstart.Y = 224;
                    playerstart.X += 132;
                    Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase4Center, playerstart, Behavior.fbase, false, 44, 180, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2);
                    Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase5Center, playerstart, Behavior.fbase, false, 44, 180, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, Vector2.Zero, Color.White));

                    // The same +265*2 - 132 correction as in level 2 returns the small row to its
                    // 265 grid after each stretch of big clouds.
                    playerstart.X += (265 * 2 - 132);
                    playerstart.Y = 124;
                    for (int i = 0; i < 8; i++)
                    {
                        if (i % 4 == 1)
                        {
                            Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else
                        {
                            Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 265;
                    }
                    playerstart.Y = 224;
                    playerstart.X += 132;
                    Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase4Center, playerstart, Behavior.fbase, false, 44, 180, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2);
                    Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase5Center, playerstart, Behavior.fbase, false, 44, 180, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2);
                    Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase4Center, playerstart, Behavior.fbase, false, 44, 180, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2);
                    Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase5Center, playerstart, Behavior.fbase, false, 44, 180, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2 - 132);
                    playerstart.Y = 124;
                    // Runs of 8, 44, 12, 20, 8, 12 and finally 120 small clouds alternate with
                    // stretches of one to five big clouds.
                    for (int i = 0; i < 44; i++)
                    {
                        if (i % 4 == 1)
                        {
                            Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else
                        {
                            Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 265;
                    }
                    playerstart.Y = 224;
                    playerstart.X += 132;
                    Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase4Center, playerstart, Behavior.fbase, false, 44, 180, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2);
                    Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase5Center, playerstart, Behavior.fbase, false, 44, 180, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2 - 132);
                    playerstart.Y = 124;
                    for (int i = 0; i < 12; i++)
                    {
                        if (i % 4 == 1)
                        {
                            Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else
                        {
                            Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 265;
                    }
                    playerstart.Y = 224;
                    playerstart.X += 132;
                    Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase4Center, playerstart, Behavior.fbase, false, 44, 180, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2);
                    Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase4Center, playerstart, Behavior.fbase, false, 44, 180, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, Vector2.Zero, Color.White));
                    playerstart.X += (265 * 2);
                    Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase5Center, playerstart, Behavior.fbase, false, 44, 180, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, Vector2.Zero, Color.White));
                    playerstart.X += (265 * 2);
                    Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase4Center, playerstart, Behavior.fbase, false, 44, 180, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, Vector2.Zero, Color.White));
                    playerstart.X += (265 * 2);
                    Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase5Center, playerstart, Behavior.fbase, false, 44, 180, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, Vector2.Zero, Color.White));
                    playerstart.X += (265 * 2);
                    Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase5Center, playerstart, Behavior.fbase, false, 44, 180, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2 - 132);
                    playerstart.Y = 124;
                    for (int i = 0; i < 20; i++)
                    {
                        if (i % 4 == 1)
                        {
                            Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else
                        {
                            Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 265;
                    }
                    playerstart.Y = 224;
                    playerstart.X += 132;
                    Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase5Center, playerstart, Behavior.fbase, false, 44, 180, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2);
                    Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase4Center, playerstart, Behavior.fbase, false, 44, 180, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2 - 132);
                    playerstart.Y = 124;
                    for (int i = 0; i < 8; i++)
                    {
                        if (i % 4 == 1)
                        {
                            Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else
                        {
                            Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 265;
                    }
                    playerstart.Y = 224;
                    playerstart.X += 132;
                    Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase4Center, playerstart, Behavior.fbase, false, 44, 180, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2 - 132);
                    playerstart.Y = 124;
                    for (int i = 0; i < 12; i++)
                    {
                        if (i % 4 == 1)
                        {
                            Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else
                        {
                            Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 265;
                    }
                    playerstart.Y = 224;
                    playerstart.X += 132;
                    Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase4Center, playerstart, Behavior.fbase, false, 44, 180, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2);
                    Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.bcloud, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Base, FBase5Center, playerstart, Behavior.fbase, false, 44, 180, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, Vector2.Zero, Color.White));

                    playerstart.X += (265 * 2 - 132);
                    playerstart.Y = 124;
                    // The closing run of 120 clouds carries the band well past the boss at 58890.
                    for (int i = 0; i < 120; i++)
                    {
                        if (i % 4 == 1)
                        {
                            Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else
                        {
                            Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        playerstart.X += 265;
                    }

                    // player
                    playerstart.X = 64;
                    playerstart.Y = 512;
                    // The player ship is added last, after the cloud band, at the usual start
                    // position.
                    Sprites.Add(new MSprite(T_Ships[shipcolor], ShipCenter, playerstart, Behavior.player, false, 0, 0, Vector2.Zero, Color.White));

                    foreach (SoundEffectInstance S in Sounds)
                    {
                        S.Stop();
                        S.Dispose();
                    }
                    Sounds.Clear();
                    // Level 3 uses its own loop, set up the same way as the other stages.
                    Sounds.Add(S_Level3.CreateInstance());
                    Sounds[0].Volume = volume;
                    Sounds[0].IsLooped = true;
                    Sounds[0].Play();
                    break;
                case 4: // level 4
                    menuselect = 0;
                    Sprites.Clear();

                    // Five level 4 layers, a transition layer and four level 5 layers make 10
                    // background entries.
                    Sprites.Add(new MSprite(T_L4Back1, Vector2.Zero, Vector2.Zero, Behavior.move5, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L4Back2, Vector2.Zero, Vector2.Zero, Behavior.move4, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L4Back3, Vector2.Zero, Vector2.Zero, Behavior.move3, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L4Back4, Vector2.Zero, Vector2.Zero, Behavior.move2, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L4Back5, Vector2.Zero, Vector2.Zero, Behavior.move1, true, 0, 0, Vector2.Zero, Color.White));

                    playerstart.X = 0;
                    playerstart.Y = 1024;
                    Sprites.Add(new MSprite(T_L4Trans, Vector2.Zero, playerstart, Behavior.move5, true, 0, 0, Vector2.Zero, Color.White));

                    playerstart.Y = 2048;
                    Sprites.Add(new MSprite(T_L5Back1, Vector2.Zero, playerstart, Behavior.move5, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L5Back2, Vector2.Zero, playerstart, Behavior.move4, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L5Back3, Vector2.Zero, playerstart, Behavior.move3, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L5Back4, Vector2.Zero, playerstart, Behavior.move2, true, 0, 0, Vector2.Zero, Color.White));

                    // bomb3layer is 10, the first index after those background rows.
                    bomb3layer = Sprites.Count;

                    // water
                    playerstart.X = 0; playerstart.Y = 0;
                    // The water sprite sits at the origin with the notmove behavior and is added
                    // right after the background rows.
                    Sprites.Add(new MSprite(T_Water, Vector2.Zero, playerstart, Behavior.notmove, true, 0, 0, Vector2.Zero, Color.White));

                    // menace
                    playerstart.X = -1000;
                    // Fish, seahorse and lobster sprites all start at X -1000, behind the player's
                    // start, at Y 512.
                    playerstart.Y = 512;
                    Sprites.Add(new MSprite(T_ChaseFish, Vector2.Zero, playerstart, Behavior.chasefish, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_ChaseHorse, Vector2.Zero, playerstart, Behavior.chasehorse, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_ChaseLobster, Vector2.Zero, playerstart, Behavior.chaselobster, false, 0, 0, Vector2.Zero, Color.White));

                    // wavefighters
                    for (int i = 2000; i < 6500; i += 60)
                    {
                        // With the offset (i - 2000)/6 the fighters spread faster than with /9. By
                        // X 6440 the down row reaches 256 + 740 = 996 and the mirrored row falls
                        // to 28.
                        playerstart.X = i; playerstart.Y = 256 + (i - 2000) / 6;
                        Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.wavedown, false, 15 + difficulty * 5, 0, Vector2.Zero, Color.White));
                        playerstart.Y = 768 - (i - 2000) / 6;
                        if (i > 3000) Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.waveup, false, 15 + difficulty * 5, 0, Vector2.Zero, Color.White));
                    }

                    // corals 1
                    playerstart.X = 7275; playerstart.Y = 1024 - Coral4Center.Y;
                    // Each coral's Y is 1024 minus that coral's own center Y, so each coral image
                    // sits at a height set by its own center.
                    Sprites.Add(new MSprite(T_Coral4, Coral4Center, playerstart, Behavior.coral4, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X = 13850; playerstart.Y = 1024 - Coral1Center.Y;
                    Sprites.Add(new MSprite(T_Coral1, Coral1Center, playerstart, Behavior.coral1, false, 0, 0, Vector2.Zero, Color.White));
                    // Only X changes here, so this coral reuses the Coral1 height from the
                    // previous placement.
                    playerstart.X = 15150;
                    Sprites.Add(new MSprite(T_Coral1, Coral1Center, playerstart, Behavior.coral1, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X = 17350; playerstart.Y = 1024 - Coral2Center.Y;
                    Sprites.Add(new MSprite(T_Coral2, Coral2Center, playerstart, Behavior.coral2, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X = 18450; playerstart.Y = 1024 - Coral3Center.Y;
                    Sprites.Add(new MSprite(T_Coral3, Coral3Center, playerstart, Behavior.coral3, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X = 21200; playerstart.Y = 1024 - Coral2Center.Y;
                    Sprites.Add(new MSprite(T_Coral2, Coral2Center, playerstart, Behavior.coral2, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.Y = 1024 - Coral2Center.Y;
                    playerstart.X = 24050;
                    Sprites.Add(new MSprite(T_Coral2, Coral2Center, playerstart, Behavior.coral2, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X = 25200; playerstart.Y = 1024 - Coral3Center.Y;
                    Sprites.Add(new MSprite(T_Coral3, Coral3Center, playerstart, Behavior.coral3, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X = 26150; playerstart.Y = 1024 - Coral4Center.Y;
                    Sprites.Add(new MSprite(T_Coral4, Coral4Center, playerstart, Behavior.coral4, false, 0, 0, Vector2.Zero, Color.White));
                    // X alone changes again, and the Coral4 height carries over from the coral
                    // placed just before.
                    playerstart.X = 31200; 
                    Sprites.Add(new MSprite(T_Coral4, Coral4Center, playerstart, Behavior.coral4, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X = 36075; playerstart.Y = 1024 - Coral2Center.Y;
                    Sprites.Add(new MSprite(T_Coral2, Coral2Center, playerstart, Behavior.coral2, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X = 37050; playerstart.Y = 1024 - Coral3Center.Y;
                    Sprites.Add(new MSprite(T_Coral3, Coral3Center, playerstart, Behavior.coral3, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X = 38050; playerstart.Y = 1024 - Coral4Center.Y;
                    Sprites.Add(new MSprite(T_Coral4, Coral4Center, playerstart, Behavior.coral4, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X = 40025; playerstart.Y = 1024 - Coral3Center.Y;
                    Sprites.Add(new MSprite(T_Coral3, Coral3Center, playerstart, Behavior.coral3, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X = 41650; playerstart.Y = 1024 - Coral1Center.Y;
                    Sprites.Add(new MSprite(T_Coral1, Coral1Center, playerstart, Behavior.coral1, false, 0, 0, Vector2.Zero, Color.White));
                    // The last coral reuses the Coral1 height set just before it.
                    playerstart.X = 43150;
                    Sprites.Add(new MSprite(T_Coral1, Coral1Center, playerstart, Behavior.coral1, false, 0, 0, Vector2.Zero, Color.White));
                    
                    // Epicbubble
                    playerstart.Y = 1100;
                    // All eleven bubbles start at Y 1100, past the 1024 line, each with the value
                    // 5.
                    playerstart.X = 14500;
                    Sprites.Add(new MSprite(T_Bubble, BubbleCenter, playerstart, Behavior.bubble, false, 5, 0, Vector2.Zero, Color.White));
                    playerstart.X = 18000;
                    Sprites.Add(new MSprite(T_Bubble, BubbleCenter, playerstart, Behavior.bubble, false, 5, 0, Vector2.Zero, Color.White));
                    playerstart.X = 24725;
                    Sprites.Add(new MSprite(T_Bubble, BubbleCenter, playerstart, Behavior.bubble, false, 5, 0, Vector2.Zero, Color.White));
                    playerstart.X = 25650;
                    Sprites.Add(new MSprite(T_Bubble, BubbleCenter, playerstart, Behavior.bubble, false, 5, 0, Vector2.Zero, Color.White));
                    playerstart.X = 36650;
                    Sprites.Add(new MSprite(T_Bubble, BubbleCenter, playerstart, Behavior.bubble, false, 5, 0, Vector2.Zero, Color.White));
                    playerstart.X = 37500;
                    Sprites.Add(new MSprite(T_Bubble, BubbleCenter, playerstart, Behavior.bubble, false, 5, 0, Vector2.Zero, Color.White));
                    playerstart.X = 40500;
                    Sprites.Add(new MSprite(T_Bubble, BubbleCenter, playerstart, Behavior.bubble, false, 5, 0, Vector2.Zero, Color.White));
                    playerstart.X = 40800;
                    Sprites.Add(new MSprite(T_Bubble, BubbleCenter, playerstart, Behavior.bubble, false, 5, 0, Vector2.Zero, Color.White));
                    playerstart.X = 42150;
                    Sprites.Add(new MSprite(T_Bubble, BubbleCenter, playerstart, Behavior.bubble, false, 5, 0, Vector2.Zero, Color.White));
                    playerstart.X = 42350;
                    Sprites.Add(new MSprite(T_Bubble, BubbleCenter, playerstart, Behavior.bubble, false, 5, 0, Vector2.Zero, Color.White));
                    playerstart.X = 42550;
                    Sprites.Add(new MSprite(T_Bubble, BubbleCenter, playerstart, Behavior.bubble, false, 5, 0, Vector2.Zero, Color.White));
                    
                    // fish school
                    for (int i = 8500; i < 9500; i += 80)
                    {
                        // Thirteen school fish from X 8500 to 9460. Their Y is (2i) % 512 + 256:
                        // for i = 8500, 17000 % 512 = 104, giving Y 360, and the next one gives
                        // 520.
                        playerstart.X = i; playerstart.Y = (i * 2) % 512 + 256;
                        Sprites.Add(new MSprite(T_FlyFish, FlyFishCenter, playerstart, Behavior.schoolfish, false, 80, 0, Vector2.Zero, Color.White));
                    }
                    
                    // boss 4
                    playerstart.X = 9750; playerstart.Y = 512;
                    // A big fish with the value 3200 + 1200 per difficulty step sits 250 past the
                    // first school. The second big fish at 28350 has the same spacing from its
                    // school.
                    Sprites.Add(new MSprite(T_BigFish, BigFishCenter, playerstart, Behavior.bigfish, false, 3200 + 1200 * difficulty, 0, Vector2.Zero, Color.White));
                    
                    // swordfish
                    for (int i = 13000; i < 25000; i += 400)
                    {
                        // Thirty swimming fish 400 apart from X 13000. Their Y is (10i) % 768 +
                        // 128, which stays between 128 and 895. For i = 13000 that is 208 + 128 =
                        // 336.
                        playerstart.X = i; playerstart.Y = ((i * 10) % 768) + 128;
                        Sprites.Add(new MSprite(T_SwimFish, SwimFishCenter, playerstart, Behavior.swimfish, false, 200, 0, Vector2.Zero, Color.White));
                    }
                    
                    // fish school
                    for (int i = 27000; i < 28000; i += 80)
                    {
                        playerstart.X = i; playerstart.Y = (i * 2) % 512 + 256;
                        Sprites.Add(new MSprite(T_FlyFish, FlyFishCenter, playerstart, Behavior.schoolfish, false, 80, 0, Vector2.Zero, Color.White));
                    }
                    
                    // boss 5
                    playerstart.X = 28350; playerstart.Y = 512;
                    Sprites.Add(new MSprite(T_BigFish, BigFishCenter, playerstart, Behavior.bigfish, false, 3200 + 1200 * difficulty, 0, Vector2.Zero, Color.White));
                    
                    // swordfish
                    for (int i = 32000; i < 42000; i += 300)
                    {
                        // The second swimming-fish run is denser, 300 apart, with 34 fish between
                        // X 32000 and 41900.
                        playerstart.X = i; playerstart.Y = ((i * 10) % 768) + 128;
                        Sprites.Add(new MSprite(T_SwimFish, SwimFishCenter, playerstart, Behavior.swimfish, false, 200, 0, Vector2.Zero, Color.White));
                    }
                    
                    // fish school
                    for (int i = 42000; i < 43000; i += 80)
                    {
                        playerstart.X = i; playerstart.Y = (i * 2) % 512 + 256;
                        Sprites.Add(new MSprite(T_FlyFish, FlyFishCenter, playerstart, Behavior.schoolfish, false, 80, 0, Vector2.Zero, Color.White));
                    }
                    
                    // boss 3
                    playerstart.X = 43750; playerstart.Y = 512;
                    // The eight boss parts share the anchor (43750, 512). The head target has the
                    // value 2400 + 900 per difficulty step and the tail target 800 + 300. The
                    // links and the hook have the value 0.
                    Sprites.Add(new MSprite(T_Boss4Head, Boss4HeadCenter, playerstart, Behavior.boss4head, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss4Link, Boss4LinkCenter, playerstart, Behavior.boss4head2, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss4Target, Boss4TargetCenter, playerstart, Behavior.boss4headtarget, false, 2400 + 900 * difficulty, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss4Target, Boss4TargetCenter, playerstart, Behavior.boss4tailtarget, false, 800 + 300 * difficulty, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss4Link, Boss4LinkCenter, playerstart, Behavior.boss4tail2, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss4Link, Boss4LinkCenter, playerstart, Behavior.boss4tail3, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss4Link, Boss4LinkCenter, playerstart, Behavior.boss4tail4, false, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Boss4Hook, Boss4HookCenter, playerstart, Behavior.boss4hook, false, 0, 0, Vector2.Zero, Color.White));

                    // player
                    playerstart.X = 64;
                    playerstart.Y = 512;
                    // The player ship is added at (64, 512), as in the other stages.
                    Sprites.Add(new MSprite(T_Ships[shipcolor], ShipCenter, playerstart, Behavior.player, false, 0, 0, Vector2.Zero, Color.White));

                    // playerstart is set to (64, 1200) after the ship is added. Nothing later in
                    // this case reads it.
                    playerstart.X = 64;
                    playerstart.Y = 1200;
                    foreach (SoundEffectInstance S in Sounds)
                    {
                        S.Stop();
                        S.Dispose();
                    }
                    Sounds.Clear();
                    // Level 4 uses its own loop, set up the same way as the other stages.
                    Sounds.Add(S_Level4.CreateInstance());
                    Sounds[0].Volume = volume;
                    Sounds[0].IsLooped = true;
                    Sounds[0].Play();
                    break;
                case 5: // level 5

                    menuselect = 0;
                    Sprites.Clear();

                    // Level 5 has four layers at the origin and starts at move4 rather than move5.
                    Sprites.Add(new MSprite(T_L5Back1, Vector2.Zero, Vector2.Zero, Behavior.move4, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L5Back2, Vector2.Zero, Vector2.Zero, Behavior.move3, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L5Back3, Vector2.Zero, Vector2.Zero, Behavior.move2, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L5Back4, Vector2.Zero, Vector2.Zero, Behavior.move1, true, 0, 0, Vector2.Zero, Color.White));

                    playerstart.X = 0;
                    playerstart.Y = 1024;
                    Sprites.Add(new MSprite(T_L5Trans, Vector2.Zero, playerstart, Behavior.move4, true, 0, 0, Vector2.Zero, Color.White));

                    // Only four layers plus the transition come first, so bomb3layer is 5.
                    bomb3layer = Sprites.Count;

                    // lava
                    for (int i = 0; i < 265; i++)
                    {
                        // There are 265 fire columns 192 apart, from X 80 to 264*192 + 80 = 50768.
                        // Each column has one fire at Y 960 and one at Y 64.
                        playerstart.X = i * 192 + 80; playerstart.Y = 960;
                        // Bottom fires at columns 76 to 184 use fire3 with the value (i - 75)*5,
                        // which climbs from 5 to 545. A few fixed columns instead get fire2 or
                        // fire3 with the value 1000. All other columns use plain fire with the
                        // value 0.
                        if (i == 80 || i == 95 || i == 105 || i == 110 || i == 115 || i == 125)
                            Sprites.Add(new MSprite(T_Fire[0], FireCenter, playerstart, Behavior.fire2, false, 1000, 0, Vector2.Zero, Color.White));
                        else if (i == 90 || i == 100 || i == 120 || i == 130)
                            Sprites.Add(new MSprite(T_Fire[0], FireCenter, playerstart, Behavior.fire3, false, 1000, 0, Vector2.Zero, Color.White));
                        else if (i > 75 && i < 185)
                            Sprites.Add(new MSprite(T_Fire[0], FireCenter, playerstart, Behavior.fire3, false, (i - 75) * 5, 0, Vector2.Zero, Color.White));
                        else
                            Sprites.Add(new MSprite(T_Fire[0], FireCenter, playerstart, Behavior.fire, false, 0, 0, Vector2.Zero, Color.White));
                        // The top row uses the third fire image. Its special columns are a
                        // different set from the bottom row's: fire2 at 95, 100, 120 and 130, and
                        // fire3 with the value 1000 at 85, 105, 110, 115 and 125. Column 85, for
                        // example, gets the value 1000 on top and 50 on the bottom.
                        playerstart.Y = 64;
                        if (i == 95 || i == 100 || i == 120 || i == 130)
                            Sprites.Add(new MSprite(T_Fire[2], FireCenter, playerstart, Behavior.fire2, false, 1000, 0, Vector2.Zero, Color.White));
                        else if (i == 85 || i == 105 || i == 110 || i == 115 || i == 125)
                            Sprites.Add(new MSprite(T_Fire[2], FireCenter, playerstart, Behavior.fire3, false, 1000, 0, Vector2.Zero, Color.White));
                        else if (i > 75 && i < 185)
                            Sprites.Add(new MSprite(T_Fire[2], FireCenter, playerstart, Behavior.fire3, false, (i - 75) * 5, 0, Vector2.Zero, Color.White));
                        else
                            Sprites.Add(new MSprite(T_Fire[2], FireCenter, playerstart, Behavior.fire, false, 0, 0, Vector2.Zero, Color.White));
                    }

                    // wavefighters
                    for (int i = 2000; i < 6500; i += 60)
                    {
                        // These wave fighters match the level 4 pattern exactly, including the /6
                        // spread.
                        playerstart.X = i; playerstart.Y = 256 + (i - 2000) / 6;
                        Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.wavedown, false, 15 + difficulty * 5, 0, Vector2.Zero, Color.White));
                        playerstart.Y = 768 - (i - 2000) / 6;
                        if (i > 3000) Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.waveup, false, 15 + difficulty * 5, 0, Vector2.Zero, Color.White));
                    }

                    // kamikaze
                    for (int i = 30000; i < 35000; i += 600)
                    {
                        // Nine kamikazes, 600 apart, from X 30000 to 34800. This spacing does not
                        // change with difficulty.
                        playerstart.X = i; playerstart.Y = i % 512 + 256;
                        Sprites.Add(new MSprite(T_KamikazeEnemyYellow, KamikazeEnemyCenter, playerstart, Behavior.kamikaze, false, 50, 0, Vector2.Zero, Color.White));
                    }

                    // boss 6
                    playerstart.X = 8000; playerstart.Y = 512;
                    // Each snake is a pair: a target with the value 240 + 90 per difficulty step
                    // and a snake body, both at the same point. Pairs stand at X 8000, 11000,
                    // 13000, 36500 and 37000.
                    Sprites.Add(new MSprite(T_Boss5Target, Boss5TargetCenter, playerstart, Behavior.snaketarget, false, 240 + 90 * difficulty, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Snake, SnakeCenter, playerstart, Behavior.snake, false, 0, 0, Vector2.Zero, Color.White));

                    playerstart.X = 11000;
                    Sprites.Add(new MSprite(T_Boss5Target, Boss5TargetCenter, playerstart, Behavior.snaketarget, false, 240 + 90 * difficulty, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Snake, SnakeCenter, playerstart, Behavior.snake, false, 0, 0, Vector2.Zero, Color.White));

                    playerstart.X = 13000;
                    Sprites.Add(new MSprite(T_Boss5Target, Boss5TargetCenter, playerstart, Behavior.snaketarget, false, 240 + 90 * difficulty, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Snake, SnakeCenter, playerstart, Behavior.snake, false, 0, 0, Vector2.Zero, Color.White));

                    playerstart.X = 36500;
                    Sprites.Add(new MSprite(T_Boss5Target, Boss5TargetCenter, playerstart, Behavior.snaketarget, false, 240 + 90 * difficulty, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Snake, SnakeCenter, playerstart, Behavior.snake, false, 0, 0, Vector2.Zero, Color.White));

                    playerstart.X = 37000;
                    Sprites.Add(new MSprite(T_Boss5Target, Boss5TargetCenter, playerstart, Behavior.snaketarget, false, 240 + 90 * difficulty, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_Snake, SnakeCenter, playerstart, Behavior.snake, false, 0, 0, Vector2.Zero, Color.White));

                    playerstart.X = 52000; playerstart.Y = 512;
                    // The final boss target at (52000, 512) has the value 1600 + 600 per
                    // difficulty step. Its wings sit 40 units behind it, at Y 432 and 592.
                    Sprites.Add(new MSprite(T_Boss5Target, Boss5TargetCenter, playerstart, Behavior.boss5target, false, 1600 + 600 * difficulty, 0, Vector2.Zero, Color.White));
                    playerstart.X -= 40; playerstart.Y -= 80;
                    Sprites.Add(new MSprite(T_Boss5TWing, Boss5TWingCenter, playerstart, Behavior.boss5twing, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.Y += 160;
                    Sprites.Add(new MSprite(T_Boss5BWing, Boss5BWingCenter, playerstart, Behavior.boss5bwing, false, 0, 0, Vector2.Zero, Color.White));

                    // player ship
                    playerstart.X = 64;
                    playerstart.Y = 512;
                    // The player ship is added at (64, 512), as in the other stages.
                    Sprites.Add(new MSprite(T_Ships[shipcolor], ShipCenter, playerstart, Behavior.player, false, 0, 0, Vector2.Zero, Color.White));

                    foreach (SoundEffectInstance S in Sounds)
                    {
                        S.Stop();
                        S.Dispose();
                    }
                    Sounds.Clear();
                    // Level 5 uses its own loop, set up the same way as the other stages.
                    Sounds.Add(S_Level5.CreateInstance());
                    Sounds[0].Volume = volume;
                    Sounds[0].IsLooped = true;
                    Sounds[0].Play();
                    break;
                case 6: // level6

                    menuselect = 0;
                    Sprites.Clear();

                    playerstart.X = 1600; playerstart.Y = 512;
                    // One spinning background at (1600, 512) is the only backdrop here, so
                    // bomb3layer becomes 1.
                    Sprites.Add(new MSprite(T_L6Back, L6BackCenter, playerstart, Behavior.spin, false, 0, 0, Vector2.Zero, Color.White));

                    bomb3layer = Sprites.Count;

                    // wavefighters
                    for (int i = 2000; i < 6500; i += 60)
                    {
                        // Same fighter pattern as levels 4 and 5.
                        playerstart.X = i; playerstart.Y = 256 + (i - 2000) / 6;
                        Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.wavedown, false, 15 + difficulty * 5, 0, Vector2.Zero, Color.White));
                        playerstart.Y = 768 - (i - 2000) / 6;
                        if (i > 3000) Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.waveup, false, 15 + difficulty * 5, 0, Vector2.Zero, Color.White));
                    }

                    // kamikaze
                    for (int i = 14000; i < 60000; i += 500)
                    {
                        // Ninety-two kamikazes, 500 apart, from X 14000 to 59500, with Y taken
                        // from i % 512 + 256.
                        playerstart.X = i; playerstart.Y = i % 512 + 256;
                        Sprites.Add(new MSprite(T_KamikazeEnemyYellow, KamikazeEnemyCenter, playerstart, Behavior.kamikaze, false, 50, 0, Vector2.Zero, Color.White));
                    }

                    // edges
                    for (int i = 0; i < 80; i++)
                    {
                        // The tunnel has 80 columns, 482 apart, from X 6850 to 44928. Each pass
                        // first resets X to its column, so the wire, ring and base offsets below
                        // never pile up across columns.
                        playerstart.X = 6850 + i * 482;
                        // Every i from 0 to 79 lands in exactly one branch below, so each column
                        // adds exactly one top edge and one bottom edge, 160 in all. Columns 46 to
                        // 79 all take this branch, at Y 100 and 924.
                        if (i < 3 || i == 7 || i == 44 || i > 45)
                        {
                            playerstart.Y = 100;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge1, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - 100;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge3, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else if (i < 7 || i == 8 || i == 45)
                        {
                            // Columns 3 to 6, 8 and 45 keep the 100/924 heights but use edge2 and
                            // edge4.
                            playerstart.Y = 100;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge2, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - 100;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge4, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else if (i == 9 || i == 11)
                        {
                            // From column 9 the tunnel narrows. Each branch picks a top Y and a
                            // bottom Y, and those heights act as the tunnel walls.
                            playerstart.Y = 160;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge2, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - 160;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge4, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else if (i == 10)
                        {
                            playerstart.Y = 160;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge1, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - 160;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge3, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else if (i == 12)
                        {
                            playerstart.Y = 220;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge1, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - 220;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge3, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else if (i == 13)
                        {
                            playerstart.Y = 220;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge2, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - 220;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge4, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else if (i == 14 || i == 15 || i == 16 || i == 17 || i == 18 || i == 26)
                        {
                            // Columns 14 to 18 and 26 sit at 280 and 744, using the edge2 and
                            // edge4 behaviors.
                            playerstart.Y = 280;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge2, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - 280;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge4, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else if (i == 19 || i == 25 || i == 27)
                        {
                            playerstart.Y = 280;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge1, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - 280;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge3, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else if (i == 20 || i == 22 || i == 24 || i == 28 || i == 31)
                        {
                            playerstart.Y = 340;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge1, false, 0, 0, Vector2.Zero, Color.White));
                            // This branch is not symmetric: the top edge sits at 340 but the
                            // bottom one at 1024 - 220 = 804.
                            playerstart.Y = 1024 - 220;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge3, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else if (i == 21 || i == 23 || i == 29 || i == 30)
                        {
                            playerstart.Y = 400;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge1, false, 0, 0, Vector2.Zero, Color.White));
                            // The top edge drops to 400 while the bottom stays at 864.
                            playerstart.Y = 1024 - 160;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge3, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else if (i == 32)
                        {
                            playerstart.Y = 400;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge1, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - 280;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge3, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else if (i == 33)
                        {
                            playerstart.Y = 400;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge1, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - 340;
                            // Column 33 pairs edge1 at the top with edge4 at 684 on the bottom.
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge4, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else if (i == 34 || i == 35 || i == 36)
                        {
                            playerstart.Y = 460;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge1, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - 280;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge4, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else if (i == 37)
                        {
                            playerstart.Y = 400;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge1, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - 220;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge4, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else if (i == 38)
                        {
                            playerstart.Y = 340;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge1, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - 160;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge4, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else if (i == 39)
                        {
                            playerstart.Y = 280;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge1, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - 160;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge4, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else if (i == 40)
                        {
                            playerstart.Y = 220;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge1, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - 220;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge4, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else if (i == 41)
                        {
                            playerstart.Y = 280;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge1, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - 280;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge4, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else if (i == 42)
                        {
                            playerstart.Y = 220;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge1, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - 220;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge4, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        else if (i == 43)
                        {
                            playerstart.Y = 160;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge1, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - 160;
                            Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge4, false, 0, 0, Vector2.Zero, Color.White));
                        }

                        // After the edge branch, playerstart.Y holds the bottom edge's Y. The
                        // first wire is placed 60 above that and 100 left of the column, and the
                        // second at its mirror. At column 14 that gives X 13498 and Y 684 and 340.
                        if (i == 14 || i == 16)
                        {
                            playerstart.Y -= 60;
                            playerstart.X -= 100;
                            Sprites.Add(new MSprite(T_Wires, WiresCenter, playerstart, Behavior.wires1, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - playerstart.Y;
                            Sprites.Add(new MSprite(T_Wires, WiresCenter, playerstart, Behavior.wires3, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        // Columns 15, 40 and 41 use the wires2 and wires4 pair. At column 40 the
                        // bottom edge is at 804, so the wires go at Y 744 and 280.
                        if (i == 15 || i == 40 || i == 41)
                        {
                            playerstart.Y -= 60;
                            playerstart.X -= 100;
                            Sprites.Add(new MSprite(T_Wires, WiresCenter, playerstart, Behavior.wires2, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 1024 - playerstart.Y;
                            Sprites.Add(new MSprite(T_Wires, WiresCenter, playerstart, Behavior.wires4, false, 0, 0, Vector2.Zero, Color.White));
                        }

                        // rings
                        if (i == 18 || i == 21 || i == 23 || i == 27 || i == 30 || i == 35)
                        {
                            // Ring sets sit 150 left of the column at Y 512. None of these ring
                            // columns is also a wire column, so X here is column X - 150. At
                            // column 18 that is 15526 - 150 = 15376.
                            playerstart.Y = 512; playerstart.X -= 150;
                            // The three rings have the values 200, 150 and 100, and the legs have
                            // 0.
                            Sprites.Add(new MSprite(T_Boss6Ring3, Boss6Ring3Center, playerstart, Behavior.boss6ring3, false, 200, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Boss6Ring2, Boss6Ring2Center, playerstart, Behavior.boss6ring2, false, 150, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Boss6Ring1, Boss6Ring1Center, playerstart, Behavior.boss6ring1, false, 100, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Boss6Legs, Boss6LegsCenter, playerstart, Behavior.boss6legs, false, 0, 0, Vector2.Zero, Color.White));
                            // Two fliers go 3000 units earlier than each ring, at Y 412 and 612.
                            // For column 18 that is X 12376.
                            playerstart.X -= 3000; playerstart.Y = 412;
                            Sprites.Add(new MSprite(T_Flier, FlierCenter, playerstart, Behavior.flier, false, 400, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 612;
                            Sprites.Add(new MSprite(T_Flier, FlierCenter, playerstart, Behavior.flier, false, 400, 0, Vector2.Zero, Color.White));
                        }

                        if (i == 47)
                        {
                            playerstart.Y = 512; playerstart.X -= 150;
                            // Column 47 holds the last ring set, with the value 800 on each ring.
                            // Its fliers sit 3000 earlier, at X 26354.
                            Sprites.Add(new MSprite(T_Boss6Ring3, Boss6Ring3Center, playerstart, Behavior.boss6ring3, false, 800, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Boss6Ring2, Boss6Ring2Center, playerstart, Behavior.boss6ring2, false, 800, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Boss6Ring1, Boss6Ring1Center, playerstart, Behavior.boss6ring1, false, 800, 0, Vector2.Zero, Color.White));
                            Sprites.Add(new MSprite(T_Boss6Legs, Boss6LegsCenter, playerstart, Behavior.boss6legs, false, 0, 0, Vector2.Zero, Color.White));
                            playerstart.X -= 3000; playerstart.Y = 412;
                            Sprites.Add(new MSprite(T_Flier, FlierCenter, playerstart, Behavior.flier, false, 400, 0, Vector2.Zero, Color.White));
                            playerstart.Y = 612;
                            Sprites.Add(new MSprite(T_Flier, FlierCenter, playerstart, Behavior.flier, false, 400, 0, Vector2.Zero, Color.White));
                        }

                        // big bases
                        if (i == 2 || i == 7 || i == 10 || i == 44)
                        {
                            // Big bases stand on the bottom edge at columns 2, 7, 10 and 44. At
                            // column 2 the bottom edge is at (7814, 924), so the base goes at
                            // (8055, 954) and its gun 68 right and 170 up, at (8123, 784).
                            playerstart.Y += 30; playerstart.X += 241;
                            Sprites.Add(new MSprite(T_BigBase, BigBaseCenter, playerstart, Behavior.bigbase, false, 100, 0, Vector2.Zero, Color.White));
                            playerstart.X += 68; playerstart.Y -= 170;
                            Sprites.Add(new MSprite(T_BigGun, BigGunCenter, playerstart, Behavior.biggun, false, 0, -90, Vector2.Zero, Color.White));
                            // The upper pair mirrors the lower one across the line Y = 512: the
                            // gun's 784 becomes 240, and 170 above that, at 70, goes the upper
                            // base, the mirror of 954. X steps back 68 to the base's column.
                            playerstart.Y = 1024 - playerstart.Y; playerstart.Y -= 170; playerstart.X -= 68;
                            Sprites.Add(new MSprite(T_BigBase, BigBaseUCenter, playerstart, Behavior.bigbase, false, 100, 0, Vector2.Zero, Color.White));
                            // The upper base is the sprite just added, and it gets the
                            // FlipVertically value on SE.
                            Sprites[Sprites.Count - 1].SE = SpriteEffects.FlipVertically;
                            playerstart.X += 68; playerstart.Y += 170;
                            // The upper gun is placed 170 below the upper base, at (8123, 240),
                            // the mirror of the lower gun.
                            Sprites.Add(new MSprite(T_BigGun, BigGunCenter, playerstart, Behavior.biggun, false, 0, -90, Vector2.Zero, Color.White));
                        }
                    }

                    // player
                    playerstart.X = 64;
                    playerstart.Y = 512;
                    // The player ship is added at (64, 512), as in the other stages.
                    Sprites.Add(new MSprite(T_Ships[shipcolor], ShipCenter, playerstart, Behavior.player, false, 0, 0, Vector2.Zero, Color.White));

                    foreach (SoundEffectInstance S in Sounds)
                    {
                        S.Stop();
                        S.Dispose();
                    }
                    Sounds.Clear();
                    // Level 6 uses its own loop, set up the same way as the other stages.
                    Sounds.Add(S_Level6.CreateInstance());
                    Sounds[0].Volume = volume;
                    Sounds[0].IsLooped = true;
                    Sounds[0].Play();
                    break;
                case 7: // level7
                    menuselect = 0;
                    Sprites.Clear();

                    // Level 7 has three backgrounds: a strobe layer and two scrolling layers
                    // tinted to 75% white.
                    Sprites.Add(new MSprite(T_L7Back1, Vector2.Zero, Vector2.Zero, Behavior.strobe, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L7Back2, Vector2.Zero, Vector2.Zero, Behavior.move2, true, 0, 0, Vector2.Zero, Color.White * 0.75f));
                    Sprites.Add(new MSprite(T_L7Back3, Vector2.Zero, Vector2.Zero, Behavior.move1, true, 0, 0, Vector2.Zero, Color.White * 0.75f));

                    // bomb3layer is 3, the index after the three backgrounds.
                    bomb3layer = Sprites.Count;

                    // random enemies
                    for (int i = 3000; i < 10000; i += 119)
                    {
                        // The five "random" sections are built purely from arithmetic on i, so the
                        // same layout comes out on every call. The base point is (i, 17i % 1024).
                        Vector2 move = Vector2.Zero; playerstart.X = i; playerstart.Y = (i * 17) % 1024;
                        // move.X is i % 8 - 5, in the range -5 to 2. move.Y is i % 3 - 1, in the
                        // range -1 to 1. Each placed sprite receives move as its eighth argument.
                        move.X = (i % 8) - 5;
                        move.Y = (i % 3) - 1;
                        // The start is pushed back along move by i/4.2 times each component. For i
                        // = 3119: move is (2, 1), the base is (3119, 799), and the start becomes
                        // about (1633.8, 56.4).
                        playerstart.X -= move.X * i / 4.2f;
                        playerstart.Y -= move.Y * i / 4.2f;
                        // Only the residues listed below add a sprite; residues 2 and 10 add
                        // nothing. For i = 3119, 3119 % 13 = 12, so an edge2 sprite is added at
                        // that start.
                        switch (i % 13)
                        {
                            case 0:
                                // Kamikazes here get i % 360 as the seventh argument, so each
                                // one's value lies between 0 and 359.
                                Sprites.Add(new MSprite(T_KamikazeEnemyYellow, KamikazeEnemyCenter, playerstart, Behavior.kamikaze, false, 50, i % 360, move, Color.White));
                                break;
                            case 1:
                                Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge1, false, 0, 0, move, Color.White));
                                break;
                            case 12:
                                Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge2, false, 0, 0, move, Color.White));
                                break;
                            case 3:
                                Sprites.Add(new MSprite(T_Edge, EdgeCenter, playerstart, Behavior.edge3, false, 0, 0, move, Color.White));
                                break;
                            case 5:
                                // The base carries move, and its gun is offset 68 right and 170 up
                                // from it and carries the same move.
                                Sprites.Add(new MSprite(T_BigBase2, BigBase2Center, playerstart, Behavior.bigbase, false, 100, 0, move, Color.White));
                                playerstart.X += 68; playerstart.Y -= 170;
                                Sprites.Add(new MSprite(T_BigGun, BigGunCenter, playerstart, Behavior.biggun, false, 0, -90, move, Color.White));
                                break;
                            case 8:
                                Sprites.Add(new MSprite(T_BigBase2, BigBase2Center, playerstart, Behavior.bigbase, false, 100, 0, move, Color.White));
                                // In this case the flipped base has its gun 170 below rather than
                                // above.
                                Sprites[Sprites.Count - 1].SE = SpriteEffects.FlipVertically;
                                playerstart.X += 68; playerstart.Y += 170;
                                Sprites.Add(new MSprite(T_BigGun, BigGunCenter, playerstart, Behavior.biggun, false, 0, -90, move, Color.White));
                                break;
                            case 7:
                                // The four wire cases add a sprite only for even i, so about half
                                // of those residues produce nothing.
                                if (i % 2 == 0) Sprites.Add(new MSprite(T_Wires, WiresCenter, playerstart, Behavior.wires1, false, 0, 0, move, Color.White));
                                break;
                            case 6:
                                if (i % 2 == 0) Sprites.Add(new MSprite(T_Wires, WiresCenter, playerstart, Behavior.wires2, false, 0, 0, move, Color.White));
                                break;
                            case 9:
                                if (i % 2 == 0) Sprites.Add(new MSprite(T_Wires, WiresCenter, playerstart, Behavior.wires3, false, 0, 0, move, Color.White));
                                break;
                            case 4:
                                if (i % 2 == 0) Sprites.Add(new MSprite(T_Wires, WiresCenter, playerstart, Behavior.wires4, false, 0, 0, move, Color.White));
                                break;
                            case 11:
                                // Fliers here have the value 320 + 120 per difficulty step.
                                Sprites.Add(new MSprite(T_Flier, FlierCenter, playerstart, Behavior.flier, false, 320 + 120 * difficulty, 0, move, Color.White));
                                break;
                        }
                    }

                    // The second section, from X 10000 to 18000, switches on i % 37, so only the
                    // listed residues out of 37 add anything. It mixes fire, snakes, fighters and
                    // fliers.
                    for (int i = 10000; i < 18000; i += 119)
                    {
                        Vector2 move = Vector2.Zero; playerstart.X = i; playerstart.Y = (i * 17) % 1024;
                        move.X = (i % 8) - 5;
                        move.Y = (i % 3) - 1;
                        playerstart.X -= move.X * i / 4.2f;
                        playerstart.Y -= move.Y * i / 4.2f;
                        switch (i % 37)
                        {
                            case 0:
                                Sprites.Add(new MSprite(T_KamikazeEnemyYellow, KamikazeEnemyCenter, playerstart, Behavior.kamikaze, false, 50, i % 360, move, Color.White));
                                break;
                            case 1:
                                // Fire sprites have move.Y cleared after the start was already
                                // shifted by it, and Y is reduced by % 1024. C#'s % keeps the sign
                                // of the left side, so a negative Y stays negative.
                                move.Y = 0;
                                playerstart.Y = playerstart.Y % 1024;
                                Sprites.Add(new MSprite(T_Fire[0], FireCenter, playerstart, Behavior.fire, false, 0, i % 360, move, Color.White));
                                break;
                            case 12:
                                move.Y = 0;
                                playerstart.Y = playerstart.Y % 1024;
                                Sprites.Add(new MSprite(T_Fire[1], FireCenter, playerstart, Behavior.fire, false, 0, i % 360, move, Color.White));
                                break;
                            case 3:
                                move.Y = 0;
                                playerstart.Y = playerstart.Y % 1024;
                                Sprites.Add(new MSprite(T_Fire[2], FireCenter, playerstart, Behavior.fire, false, 0, i % 360, move, Color.White));
                                break;
                            case 10:
                                move.Y = 0;
                                playerstart.Y = playerstart.Y % 1024;
                                Sprites.Add(new MSprite(T_Fire[3], FireCenter, playerstart, Behavior.fire, false, 0, i % 360, move, Color.White));
                                break;
                            case 5:
                                if (i % 2 == 0)
                                {
                                    // Snake pairs appear only for even i, and both sprites carry
                                    // the same move.
                                    Sprites.Add(new MSprite(T_Boss5Target, Boss5TargetCenter, playerstart, Behavior.snaketarget, false, 240 + 90 * difficulty, 0, move, Color.White));
                                    Sprites.Add(new MSprite(T_Snake, SnakeCenter, playerstart, Behavior.snake, false, 0, 0, move, Color.White));
                                }
                                break;
                            case 6:
                                // This fire2 keeps its vertical move and its Y is not reduced. Its
                                // sixth argument is i % 1000, so the value depends on where the
                                // column falls.
                                Sprites.Add(new MSprite(T_Fire[1], FireCenter, playerstart, Behavior.fire2, false, (i % 1000), i % 360, move, Color.White));
                                break;
                            case 7:
                                move.Y = 0;
                                playerstart.Y = playerstart.Y % 1024;
                                Sprites.Add(new MSprite(T_Fire[0], FireCenter, playerstart, Behavior.fire2, false, (i % 1000), i % 360, move, Color.White));
                                break;
                            case 8:
                                // The wave direction follows move.Y: a positive value gives
                                // wavedown, and 0 or -1 gives waveup. These fighters use a flat 15
                                // that does not grow with difficulty.
                                if (move.Y > 0) Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.wavedown, false, 15, i % 360, move, Color.White));
                                else Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.waveup, false, 15, i % 360, move, Color.White));
                                break;
                            case 9:
                                move.Y = 0;
                                playerstart.Y = playerstart.Y % 1024;
                                Sprites.Add(new MSprite(T_Fire[2], FireCenter, playerstart, Behavior.fire2, false, (i % 1000), i % 360, move, Color.White));
                                break;
                            case 4:
                                move.Y = 0;
                                playerstart.Y = playerstart.Y % 1024;
                                Sprites.Add(new MSprite(T_Fire[3], FireCenter, playerstart, Behavior.fire2, false, (i % 1000), i % 360, move, Color.White));
                                break;
                            case 11:
                                move.Y = 0;
                                // For a non-negative Y, (Y % 512) + 256 keeps the flier between
                                // 256 and 767.
                                playerstart.Y = (playerstart.Y % 512) + 256;
                                Sprites.Add(new MSprite(T_Flier, FlierCenter, playerstart, Behavior.flier, false, 320 + 120 * difficulty, 0, move, Color.White));
                                break;
                        }
                    }

                    // The third section, from X 18000 to 26000, reuses level 4 sprites: chase
                    // fish, corals, bubbles and fish.
                    for (int i = 18000; i < 26000; i += 119)
                    {
                        Vector2 move = Vector2.Zero; playerstart.X = i; playerstart.Y = (i * 17) % 1024;
                        move.X = (i % 8) - 5;
                        move.Y = (i % 3) - 1;
                        playerstart.X -= move.X * i / 4.2f;
                        playerstart.Y -= move.Y * i / 4.2f;
                        switch (i % 37)
                        {
                            case 0:
                                Sprites.Add(new MSprite(T_KamikazeEnemyYellow, KamikazeEnemyCenter, playerstart, Behavior.kamikaze, false, 50, i % 360, move, Color.White));
                                break;
                            case 1:
                                // The chase fish gets Vector2.Zero as its second argument, as in
                                // level 4, along with this section's move.
                                Sprites.Add(new MSprite(T_ChaseFish, Vector2.Zero, playerstart, Behavior.chasefish, false, 0, i % 360, move, Color.White));
                                break;
                            case 4:
                                Sprites.Add(new MSprite(T_Coral3, Coral3Center, playerstart, Behavior.coral3, false, 0, 0, move, Color.White));
                                break;
                            case 5:
                                Sprites.Add(new MSprite(T_Coral4, Coral4Center, playerstart, Behavior.coral4, false, 0, 0, move, Color.White));
                                break;
                            case 7:
                                Sprites.Add(new MSprite(T_Coral1, Coral1Center, playerstart, Behavior.coral1, false, 0, 0, move, Color.White));
                                break;
                            case 8:
                                if (move.Y > 0) Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.wavedown, false, 15, i % 360, move, Color.White));
                                else Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.waveup, false, 15, i % 360, move, Color.White));
                                break;
                            case 11:
                                move.Y = 0;
                                // Bubbles start at Y 1100, like the level 4 bubbles, with move.Y
                                // cleared.
                                playerstart.Y = 1100;
                                Sprites.Add(new MSprite(T_Bubble, BubbleCenter, playerstart, Behavior.bubble, false, 5, 0, move, Color.White));
                                break;
                            case 13:
                                // School fish come in pairs mirrored across Y 512 and share one
                                // move.
                                Sprites.Add(new MSprite(T_FlyFish, FlyFishCenter, playerstart, Behavior.schoolfish, false, 80, i % 360, move, Color.White));
                                playerstart.Y = 1024 - playerstart.Y;
                                Sprites.Add(new MSprite(T_FlyFish, FlyFishCenter, playerstart, Behavior.schoolfish, false, 80, i % 360, move, Color.White));
                                break;
                            case 14:
                                move.Y = 0;
                                playerstart.Y = playerstart.Y % 1024;
                                Sprites.Add(new MSprite(T_SwimFish, SwimFishCenter, playerstart, Behavior.swimfish, false, 200, i % 360, move, Color.White));
                                break;
                            case 15:
                                if (i % 2 == 0)
                                {
                                    move.Y = 0;
                                    playerstart.Y = playerstart.Y % 1024;
                                    // Big fish appear only for even i here, with the value 800 +
                                    // 300 per difficulty step instead of level 4's 3200 + 1200.
                                    Sprites.Add(new MSprite(T_BigFish, BigFishCenter, playerstart, Behavior.bigfish, false, 800 + 300 * difficulty, 0, move, Color.White));
                                }
                                break;
                        }
                    }
                    // The fourth section, from X 26000 to 34000, reuses level 3 and level 2
                    // scenery: trees, volcanoes, worms and clouds.
                    for (int i = 26000; i < 34000; i += 119)
                    {
                        Vector2 move = Vector2.Zero; playerstart.X = i; playerstart.Y = (i * 17) % 1024;
                        move.X = (i % 8) - 5;
                        move.Y = (i % 3) - 1;
                        playerstart.X -= move.X * i / 4.2f;
                        playerstart.Y -= move.Y * i / 4.2f;
                        switch (i % 37)
                        {
                            case 0:
                                Sprites.Add(new MSprite(T_KamikazeEnemyYellow, KamikazeEnemyCenter, playerstart, Behavior.kamikaze, false, 50, i % 360, move, Color.White));
                                break;
                            case 1:
                                Sprites.Add(new MSprite(T_Tree, TreeCenter, playerstart, Behavior.tree, false, 0, i % 360, move, Color.White));
                                break;
                            case 12:
                                // Volcanoes appear only for odd i.
                                if (i % 2 == 1) Sprites.Add(new MSprite(T_Volcano1, VolcanoCenter, playerstart, Behavior.volcano, false, 0, 0, move, Color.White));
                                break;
                            case 5:
                                // The four-part worm matches the level 3 worm, with every part
                                // carrying the same move.
                                Sprites.Add(new MSprite(T_WormHead, WormHeadCenter, playerstart, Behavior.phead, false, 100, 0, move, Color.White));
                                Sprites.Add(new MSprite(T_WormLink, WormLink3Center, playerstart, Behavior.plink3, false, 0, 0, move, Color.White));
                                Sprites.Add(new MSprite(T_WormLink, WormLink2Center, playerstart, Behavior.plink2, false, 0, 0, move, Color.White));
                                Sprites.Add(new MSprite(T_WormLink, WormLinkCenter, playerstart, Behavior.tree, false, 0, 0, move, Color.White));
                                break;
                            case 8:
                                if (move.Y > 0) Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.wavedown, false, 15, i % 360, move, Color.White));
                                else Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.waveup, false, 15, i % 360, move, Color.White));
                                break;
                            case 6:
                                Sprites.Add(new MSprite(T_Tree, TreeCenter, playerstart, Behavior.tree, false, 0, i % 360, move, Color.White));
                                break;
                            case 7:
                                Sprites.Add(new MSprite(T_WormHead, WormHeadCenter, playerstart, Behavior.phead, false, 100, 0, move, Color.White));
                                Sprites.Add(new MSprite(T_WormLink, WormLink3Center, playerstart, Behavior.plink3, false, 0, 0, move, Color.White));
                                Sprites.Add(new MSprite(T_WormLink, WormLink2Center, playerstart, Behavior.plink2, false, 0, 0, move, Color.White));
                                Sprites.Add(new MSprite(T_WormLink, WormLinkCenter, playerstart, Behavior.tree, false, 0, 0, move, Color.White));
                                break;
                            case 11:
                                // The cloud's seventh argument is 180 when i % 360 is above 180,
                                // and 0 otherwise.
                                Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, (i % 360 > 180) ? 180 : 0, move, Color.White));
                                break;
                            case 4:
                                Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, (i % 360 > 180) ? 180 : 0, move, Color.White));
                                break;
                            case 13:
                                // This fish uses the flyfish behavior, unlike the schoolfish
                                // behavior of the level 4 schools.
                                Sprites.Add(new MSprite(T_FlyFish, FlyFishCenter, playerstart, Behavior.flyfish, false, 80, i % 360, move, Color.White));
                                break;
                            case 14:
                                Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.bcloud, false, 0, 0, move, Color.White));
                                // These bases follow the level 3 pattern, with the FBase4 and
                                // FBase5 centers and 180 as the seventh argument.
                                Sprites.Add(new MSprite(T_Base, FBase4Center, playerstart, Behavior.fbase, false, 44, 180, move, Color.White));
                                Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, move, Color.White));
                                break;
                            case 15:
                                Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.bcloud, false, 0, 0, move, Color.White));
                                Sprites.Add(new MSprite(T_Base, FBase5Center, playerstart, Behavior.fbase, false, 44, 180, move, Color.White));
                                Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 180, move, Color.White));
                                break;
                        }
                    }
                    // The fifth section, from X 34000 to 42000, reuses level 1 and level 2 pieces:
                    // stars, followers and cloud bases.
                    for (int i = 34000; i < 42000; i += 119)
                    {
                        Vector2 move = Vector2.Zero; playerstart.X = i; playerstart.Y = (i * 17) % 1024;
                        move.X = (i % 8) - 5;
                        move.Y = (i % 3) - 1;
                        playerstart.X -= move.X * i / 4.2f;
                        playerstart.Y -= move.Y * i / 4.2f;
                        switch (i % 37)
                        {
                            case 0:
                                Sprites.Add(new MSprite(T_KamikazeEnemyYellow, KamikazeEnemyCenter, playerstart, Behavior.kamikaze, false, 50, i % 360, move, Color.White));
                                break;
                            case 1:
                                // This star helper call takes move as a fourth argument, unlike
                                // the three-argument calls in level 1.
                                AddSmallStar(playerstart, true, i % 360, move);
                                break;
                            case 12:
                                AddSmallStar(playerstart, false, i % 360, move);
                                break;
                            case 3:
                                AddSmallStar(playerstart, true, i % 360, move);
                                break;
                            case 5:
                                AddMediumStar(playerstart, false, i % 360, move);
                                break;
                            case 8:
                                if (move.Y > 0) Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.wavedown, false, 15, i % 360, move, Color.White));
                                else Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.waveup, false, 15, i % 360, move, Color.White));
                                break;
                            case 7:
                                // The follower ignores the computed start and move. It is placed
                                // at (i, 512) with Vector2.Zero, like the level 1 followers.
                                playerstart.X = i; playerstart.Y = 512;
                                Sprites.Add(new MSprite(T_FollowEnemyYellow, FollowEnemyCenter, playerstart, Behavior.followy, false, 400, 0, Vector2.Zero, Color.White));
                                break;
                            case 6:
                                Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.scloud, false, 0, 0, move, Color.White));
                                Sprites.Add(new MSprite(T_Base, FBase1Center, playerstart, Behavior.fbase, false, 44, 0, move, Color.White));
                                Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, move, Color.White));
                                break;
                            case 4:
                                Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, (i % 360 > 180) ? 180 : 0, move, Color.White));
                                break;
                            case 11:
                                Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.scloud, false, 0, (i % 360 > 180) ? 180 : 0, move, Color.White));
                                break;
                            case 13:
                                // Big stars appear only for even i.
                                if (i % 2 == 0) AddBigStar(playerstart, true, i % 360, move);
                                break;
                            case 14:
                                Sprites.Add(new MSprite(T_Cloud1, Cloud1Center, playerstart, Behavior.bcloud, false, 0, 0, move, Color.White));
                                Sprites.Add(new MSprite(T_Base, FBase2Center, playerstart, Behavior.fbase, false, 44, 0, move, Color.White));
                                Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, move, Color.White));
                                break;
                            case 15:
                                Sprites.Add(new MSprite(T_Cloud2, Cloud2Center, playerstart, Behavior.bcloud, false, 0, 0, move, Color.White));
                                Sprites.Add(new MSprite(T_Base, FBase3Center, playerstart, Behavior.fbase, false, 44, 0, move, Color.White));
                                Sprites.Add(new MSprite(T_Gun, GunCenter, playerstart, Behavior.gun, false, 44, 0, move, Color.White));
                                break;
                        }
                    }
                    // Four small stars at X 43000 and 44000, at Y 256 and 768, close the random
                    // stretch before the last fighter wave.
                    playerstart.X = 43000; playerstart.Y = 256;
                    AddSmallStar(playerstart, true, 0);
                    playerstart.Y = 768;
                    AddSmallStar(playerstart, false, 0);
                    playerstart.X = 44000; playerstart.Y = 256;
                    AddSmallStar(playerstart, false, 90);
                    playerstart.Y = 768;
                    AddSmallStar(playerstart, true, 90);

                    // wavefighters
                    for (int i = 45000; i < 49500; i += 60)
                    {
                        // The final wave starts at X 45000 and uses the /6 spread measured from
                        // that point.
                        playerstart.X = i; playerstart.Y = 256 + (i - 45000) / 6;
                        Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.wavedown, false, 15 + difficulty * 5, 0, Vector2.Zero, Color.White));
                        playerstart.Y = 768 - (i - 45000) / 6;
                        if (i > 46000) Sprites.Add(new MSprite(T_WaveEnemyYellow, WaveEnemyCenter, playerstart, Behavior.waveup, false, 15 + difficulty * 5, 0, Vector2.Zero, Color.White));
                    }

                    // boss
                    playerstart.X = 52000; playerstart.Y = 512;
                    // The boss body sits at (52000, 512). Each later part is placed further left
                    // by the stated steps, reaching X 51800, 51708, 51663, 51573, 51498, 51463 and
                    // 51418.
                    Sprites.Add(new MSprite(T_Boss7Body, Boss7BodyCenter, playerstart, Behavior.boss7body, false, 0, 0, Vector2.Zero, Color.White));
                    playerstart.X -= 200;
                    // The central target has the value 2400 + 900 per difficulty step. The two
                    // side targets at Y 226 and 798 have 320 + 120 each.
                    Sprites.Add(new MSprite(T_Boss7Target, Boss7TargetCenter, playerstart, Behavior.boss7target, false, 2400 + 900 * difficulty, 0, Vector2.Zero, Color.White));
                    playerstart.X -= 92; playerstart.Y = 226;
                    Sprites.Add(new MSprite(T_Boss7Target, Boss7TargetCenter, playerstart, Behavior.boss7target, false, 320 + 120 * difficulty, 0, Vector2.Zero, Color.White));
                    playerstart.Y = 798;
                    Sprites.Add(new MSprite(T_Boss7Target, Boss7TargetCenter, playerstart, Behavior.boss7target, false, 320 + 120 * difficulty, 0, Vector2.Zero, Color.White));
                    playerstart.X -= 45; playerstart.Y = 100;
                    // The chain links come in mirrored pairs across Y 512 (100/924, 63/961,
                    // 120/904, 220/804). Their values grow along the chain: 30, 60, 90 and 120.
                    Sprites.Add(new MSprite(T_Boss7Link, Boss7LinkCenter, playerstart, Behavior.boss7link, false, 30, 0, Vector2.Zero, Color.White));
                    playerstart.Y = 1024 - 100;
                    Sprites.Add(new MSprite(T_Boss7Link, Boss7LinkCenter, playerstart, Behavior.boss7link, false, 30, 0, Vector2.Zero, Color.White));
                    playerstart.X -= 90; playerstart.Y = 63;
                    Sprites.Add(new MSprite(T_Boss7Link, Boss7LinkCenter, playerstart, Behavior.boss7link, false, 60, 0, Vector2.Zero, Color.White));
                    playerstart.Y = 1024 - 63;
                    Sprites.Add(new MSprite(T_Boss7Link, Boss7LinkCenter, playerstart, Behavior.boss7link, false, 60, 0, Vector2.Zero, Color.White));
                    playerstart.X -= 75; playerstart.Y = 120;
                    Sprites.Add(new MSprite(T_Boss7Link, Boss7LinkCenter, playerstart, Behavior.boss7link, false, 90, 0, Vector2.Zero, Color.White));
                    playerstart.Y = 1024 - 120;
                    Sprites.Add(new MSprite(T_Boss7Link, Boss7LinkCenter, playerstart, Behavior.boss7link, false, 90, 0, Vector2.Zero, Color.White));
                    playerstart.X -= 35; playerstart.Y = 220;
                    Sprites.Add(new MSprite(T_Boss7Link, Boss7LinkCenter, playerstart, Behavior.boss7link, false, 120, 0, Vector2.Zero, Color.White));
                    playerstart.Y = 1024 - 220;
                    Sprites.Add(new MSprite(T_Boss7Link, Boss7LinkCenter, playerstart, Behavior.boss7link, false, 120, 0, Vector2.Zero, Color.White));
                    playerstart.X -= 45; playerstart.Y = 355;
                    // The two claws close the chain at Y 355 and 669, each with the value 150.
                    Sprites.Add(new MSprite(T_Boss7TClaw, Boss7TClawCenter, playerstart, Behavior.boss7tclaw, false, 150, 0, Vector2.Zero, Color.White));
                    playerstart.Y = 1024 - 355;
                    Sprites.Add(new MSprite(T_Boss7BClaw, Boss7BClawCenter, playerstart, Behavior.boss7bclaw, false, 150, 0, Vector2.Zero, Color.White));

                    // player
                    playerstart.X = 64;
                    playerstart.Y = 512;
                    // The player ship is added at (64, 512), as in the other stages.
                    Sprites.Add(new MSprite(T_Ships[shipcolor], ShipCenter, playerstart, Behavior.player, false, 0, 0, Vector2.Zero, Color.White));

                    foreach (SoundEffectInstance S in Sounds)
                    {
                        S.Stop();
                        S.Dispose();
                    }
                    Sounds.Clear();
                    // Level 7 uses its own loop, set up the same way as the other stages.
                    Sounds.Add(S_Level7.CreateInstance());
                    Sounds[0].Volume = volume;
                    Sounds[0].IsLooped = true;
                    Sounds[0].Play();
                    break;
                // A short stage: the level 1 backgrounds, one sign and the player ship, five
                // sprites in all. That is too few for the closing pass below to examine any entry.
                case 8: // killtest
                    menuselect = 0;
                    Sprites.Clear();

                    Sprites.Add(new MSprite(T_L1Back2, Vector2.Zero, Vector2.Zero, Behavior.move3, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L1Back3, Vector2.Zero, Vector2.Zero, Behavior.move2, true, 0, 0, Vector2.Zero, Color.White));
                    Sprites.Add(new MSprite(T_L1Back4, Vector2.Zero, Vector2.Zero, Behavior.move1, true, 0, 0, Vector2.Zero, Color.White));

                    // bomb3layer is 3, just past the three backgrounds.
                    bomb3layer = Sprites.Count;

                    playerstart.X = 2000; playerstart.Y = 512;
                    // The single sign sits at (2000, 512) with the killsign behavior.
                    Sprites.Add(new MSprite(T_KillSign, KillSignCenter, playerstart, Behavior.killsign, false, 0, 0, Vector2.Zero, Color.White));

                    // player
                    playerstart.X = 64;
                    playerstart.Y = 512;
                    Sprites.Add(new MSprite(T_Ships[shipcolor], ShipCenter, playerstart, Behavior.player, false, 0, 0, Vector2.Zero, Color.White));

                    foreach (SoundEffectInstance S in Sounds)
                    {
                        S.Stop();
                        S.Dispose();
                    }
                    Sounds.Clear();
                    // This stage reuses the level 1 loop.
                    Sounds.Add(S_Level1.CreateInstance());
                    Sounds[0].Volume = volume;
                    Sounds[0].IsLooped = true;
                    Sounds[0].Play();
                    break;
            }

            // The weapon timers and laser flag are reset after every case, including the menus.
            // shot3delay restarts at 1 while the others restart at 0.
            shot1delay = 0;
            shot2delay = 0;
            shot3delay = 1;
            laseron = false;
            bomb1delay = 0d;
            bomb2delay = 0d;

            // Other is emptied first, so after this method it holds only sprites moved out of this
            // scene.
            Other.Clear();
            // ontime counts down the entries still shielded after the most recent boss.
            int ontime = 0;
            // The scan runs from the end toward the front and starts 21 from the end, so the last
            // twenty entries are never moved. The player ship, added last in every stage, is among
            // them. With fewer than 21 sprites the loop does not run.
            for (int i = Sprites.Count - 21; i >= 0; i--)
            {
                // After a boss sets ontime to 10, the next nine indices visited below it still see
                // ontime above zero and stay in Sprites. The tenth index below is eligible again.
                if (ontime > 0) ontime--;
                // A sprite moves only if it is not a boss, its C is non-zero, its V is zero, its
                // L.X is above 3000, and its B is not boss6legs, biggun or bigbase.
                if (ontime == 0 && !Sprites[i].isaboss && 
                    Sprites[i].C != Vector2.Zero && Sprites[i].V == Vector2.Zero && Sprites[i].L.X > 3000 &&
                    Sprites[i].B != Behavior.boss6legs && Sprites[i].B != Behavior.biggun && Sprites[i].B != Behavior.bigbase
                    )
                {
                    // Inserting each moved sprite at the front of Other while scanning downward
                    // keeps Other in the same relative order the sprites had in Sprites.
                    Other.Insert(0, Sprites[i]);
                    Sprites.RemoveAt(i);
                }
                // Whenever the entry now at index i is a boss, ontime is reset to 10, which
                // shields the next nine indices below it.
                if (Sprites[i].isaboss) ontime = 10;
            }
        }
    }
}
