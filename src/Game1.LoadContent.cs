/*
 * Loads every texture and sound the game uses through the content manager into fields of the Game1
 * partial class. For most textures it also computes a matching Vector2 point, measured in pixels
 * from the texture's top-left corner. Most points are the texture's middle, taken as half its
 * width and height with integer division. Others are fixed pixel values, or offsets built from the
 * sizes of other textures, so those textures must already be loaded when the point is computed.
 * Arrays hold fire frames, ship variants, digits, letters and GUI icons, several with asset names
 * built from the loop index. Once every asset field is set, InitLevel runs as the final step.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MonstersInSpace
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Called by the framework once the graphics device exists. If an asset name does not match
        /// a built content item, Content.Load throws and the method stops at that line, so every
        /// later field stays unassigned and InitLevel is never reached.
        /// </summary>
        protected override void LoadContent()
        {
            // Built from the GraphicsDevice, which is available by the time LoadContent runs.
            spriteBatch = new SpriteBatch(GraphicsDevice);
        //back ground layers   
            T_L1Back2 = Content.Load<Texture2D>("Level1Layer1");
            // Level one loads three layer assets, Level1Layer1 through Level1Layer3, into
            // T_L1Back2 through T_L1Back4, so each field's number is one higher than its asset's
            // number.
            T_L1Back3 = Content.Load<Texture2D>("Level1Layer2");
            T_L1Back4 = Content.Load<Texture2D>("Level1Layer3");
            T_L1Trans = Content.Load<Texture2D>("Level1TransitionGradiant");
            T_L2Back1 = Content.Load<Texture2D>("Level2Layer1");
            T_L2Back2 = Content.Load<Texture2D>("Level2Layer2");
            T_L2Back3 = Content.Load<Texture2D>("Level2Layer3");
            T_L2Back4 = Content.Load<Texture2D>("Level2Layer4");
            T_L2Back5 = Content.Load<Texture2D>("Level2Layer5");
            T_L2Trans = Content.Load<Texture2D>("Level2Trans");
            T_L3Back1 = Content.Load<Texture2D>("Level3Layer1");
            T_L3Back2 = Content.Load<Texture2D>("Level3Layer2");
            T_L3Back3 = Content.Load<Texture2D>("Level3Layer3");
            T_L3Back4 = Content.Load<Texture2D>("Level3Layer4");
            T_L3Back5 = Content.Load<Texture2D>("Level3Layer5");
            // Level three loads five water layers alongside its five background layers and its
            // transition texture.
            T_L3Water1 = Content.Load<Texture2D>("Level3WaterLayer1");
            T_L3Water2 = Content.Load<Texture2D>("Level3WaterLayer2");
            T_L3Water3 = Content.Load<Texture2D>("Level3WaterLayer3");
            T_L3Water4 = Content.Load<Texture2D>("Level3WaterLayer4");
            T_L3Water5 = Content.Load<Texture2D>("Level3WaterLayer5");
            T_L3Trans = Content.Load<Texture2D>("Level3Trans");
            T_L4Back1 = Content.Load<Texture2D>("Level4Layer1");
            T_L4Back2 = Content.Load<Texture2D>("Level4Layer2");
            T_L4Back3 = Content.Load<Texture2D>("Level4Layer3");
            T_L4Back4 = Content.Load<Texture2D>("Level4Layer4");
            T_L4Back5 = Content.Load<Texture2D>("Level4Layer5");
            T_L4Trans = Content.Load<Texture2D>("Level4Trans");
            T_L5Back1 = Content.Load<Texture2D>("Level5Layer1");
            T_L5Back2 = Content.Load<Texture2D>("Level5Layer2");
            T_L5Back3 = Content.Load<Texture2D>("Level5Layer3");
            T_L5Back4 = Content.Load<Texture2D>("Level5Layer4");
            T_L5Trans = Content.Load<Texture2D>("Level5Trans");
            T_L6Back = Content.Load<Texture2D>("Level6Back");
            T_L7Back1 = Content.Load<Texture2D>("Level7Back1");
            T_L7Back2 = Content.Load<Texture2D>("Level7Back2");
            T_L7Back3 = Content.Load<Texture2D>("Level7Back3");
            // Width and Height are ints, so an odd size rounds down before it becomes a float; a
            // 1025-pixel-wide image gives X 512, not 512.5.
            L6BackCenter.X = T_L6Back.Width / 2;
            L6BackCenter.Y = T_L6Back.Height / 2;
            //Fire
            T_Fire = new Texture2D[4];
            // The four fire frames sit in one array so the frame can be picked by index.
            T_Fire[0] = Content.Load<Texture2D>("Fire");
            T_Fire[1] = Content.Load<Texture2D>("Fire2");
            T_Fire[2] = Content.Load<Texture2D>("Fire3");
            T_Fire[3] = Content.Load<Texture2D>("Fire4");
            // The point is computed from frame 0 only and shared by all four frames; it is the
            // middle of another frame only if that frame has the same size.
            FireCenter.X = T_Fire[0].Width / 2;
            FireCenter.Y = T_Fire[0].Height / 2;

            //Boss5
            T_Snake = Content.Load<Texture2D>("L5MB1");
            // A fixed pixel point rather than one computed from the texture size, so it does not
            // move if L5MB1 is resized.
            SnakeCenter.X = 60;
            SnakeCenter.Y = 144;

            T_Flier = Content.Load<Texture2D>("L5MB2");
            FlierCenter.X = T_Flier.Width / 2;
            FlierCenter.Y = T_Flier.Height / 2;

            T_Boss5Target = Content.Load<Texture2D>("Boss5Target");
            Boss5TargetCenter.X = T_Boss5Target.Width / 2;
            Boss5TargetCenter.Y = T_Boss5Target.Height / 2;

            T_Boss5TWing = Content.Load<Texture2D>("Boss5TWing");
            Boss5TWingCenter.X = T_Boss5TWing.Width / 2;
            Boss5TWingCenter.Y = T_Boss5TWing.Height / 2;

            T_Boss5BWing = Content.Load<Texture2D>("Boss5BWing");
            Boss5BWingCenter.X = T_Boss5BWing.Width / 2;
            Boss5BWingCenter.Y = T_Boss5BWing.Height / 2;

            //Main textures
            T_Ships = new Texture2D[5];
            // Builds the names PlayerShip0 through PlayerShip4; (char)(x + '0') gives a digit only
            // for x from 0 to 9, so a count above 10 would produce non-digit characters.
            for (int x = 0; x < 5; x++)
            {
                String name = "PlayerShip" + ((char)(x + '0'));
                T_Ships[x] = Content.Load<Texture2D>(name);
            }
            // All five ship textures share the point computed from ship 0.
            ShipCenter.X = T_Ships[0].Width / 2;
            ShipCenter.Y = T_Ships[0].Height / 2;

            T_Blast1 = Content.Load<Texture2D>("Blast1");
            Blast1Center.X = T_Blast1.Width / 2;
            Blast1Center.Y = T_Blast1.Height / 2;

            T_Blast2 = Content.Load<Texture2D>("Blast2");
            T_Blast2U1 = Content.Load<Texture2D>("Blast2U1");
            // Blast2U1 gets no point of its own; the only point here comes from T_Blast2.
            Blast2Center.X = T_Blast2.Width / 2;
            Blast2Center.Y = T_Blast2.Height / 2;

            T_Blast3 = Content.Load<Texture2D>("Blast3");
            Blast3Center.X = T_Blast3.Width / 2;
            Blast3Center.Y = T_Blast3.Height / 2;

            T_Blast3U1 = Content.Load<Texture2D>("Blast3U1");
            Blast3U1Center.X = T_Blast3U1.Width / 2;
            Blast3U1Center.Y = T_Blast3U1.Height / 2;

            T_Blast3U2 = Content.Load<Texture2D>("Blast3U2");
            Blast3U2Center.X = T_Blast3U2.Width / 2;
            Blast3U2Center.Y = T_Blast3U2.Height / 2;

            // Loaded without a point, like the other full-image textures further down.
            T_Flash = Content.Load<Texture2D>("Blast2Flash");

            T_WaveEnemyYellow = Content.Load<Texture2D>("Enemy1_Green");
            WaveEnemyCenter.X = T_WaveEnemyYellow.Width / 2;
            WaveEnemyCenter.Y = T_WaveEnemyYellow.Height / 2;

            T_Shot1Trail = Content.Load<Texture2D>("Shot1Trail");
            Shot1TrailCenter.X = T_Shot1Trail.Width / 2;
            Shot1TrailCenter.Y = T_Shot1Trail.Height / 2;

            T_Shot2Trail = Content.Load<Texture2D>("Shot2Trail");
            Shot2TrailCenter.X = T_Shot2Trail.Width / 2;
            Shot2TrailCenter.Y = T_Shot2Trail.Height / 2;

            T_Star = Content.Load<Texture2D>("StarLarge");
            StarCenter.X = T_Star.Width / 2;
            // The middle shifted 16 pixels downward.
            StarCenter.Y = T_Star.Height / 2 + 16;

            T_Base = Content.Load<Texture2D>("TurretBase");
            Base1Center.X = T_Base.Width / 2;
            // The point mixes two textures: X comes from the turret base width and Y from the star
            // height, so T_Star must be loaded before this line.
            Base1Center.Y = T_Star.Height / 10;

            // Negative X puts the point left of the texture's left edge. With a base width W of
            // 40, Base2a, Base1 and Base2b have X values of -40, 20 and 80, each pair 60 (1.5 W)
            // from the middle value.
            Base2aCenter.X = -T_Base.Width;
            Base2aCenter.Y = T_Star.Height / 7;

            Base2bCenter.X = 2 * T_Base.Width;
            Base2bCenter.Y = T_Star.Height / 7;

            // The three-base row spreads wider: with W 40, the X values are -80, 20 and 120.
            // Base3a and Base3c divide by 4f, a float, while Base3b divides by the int 4, so a
            // star height of 250 gives 62.5 for the outer two and 62 for the middle one.
            Base3aCenter.X = -T_Base.Width * 2;
            Base3aCenter.Y = T_Star.Height / 4f;

            Base3bCenter.X = T_Base.Width / 2;
            Base3bCenter.Y = T_Star.Height / 4;

            Base3cCenter.X = 3 * T_Base.Width;
            Base3cCenter.Y = T_Star.Height / 4f;

            T_Gun = Content.Load<Texture2D>("TurretGun");
            GunCenter.X = T_Gun.Width / 2;
            // Y is the full height, so the point is the bottom-middle of the gun texture.
            GunCenter.Y = T_Gun.Height;

            T_Gunshot = Content.Load<Texture2D>("TurretShot");
            GunshotCenter.X = T_Gunshot.Width / 2;
            GunshotCenter.Y = T_Gunshot.Height / 2;

            T_FollowEnemyYellow = Content.Load<Texture2D>("Enemy3_Yellow");
            // X is one third of the width, not one half, so a 90-pixel-wide texture gives X 30,
            // left of the middle.
            FollowEnemyCenter.X = T_FollowEnemyYellow.Width / 3;
            FollowEnemyCenter.Y = T_FollowEnemyYellow.Height / 2;

            T_KamikazeEnemyYellow = Content.Load<Texture2D>("Enemy2_Yellow");
            KamikazeEnemyCenter.X = T_KamikazeEnemyYellow.Width / 2;
            KamikazeEnemyCenter.Y = T_KamikazeEnemyYellow.Height / 2;


            T_Sign1 = Content.Load<Texture2D>("WarningSign1");
            T_Sign2 = Content.Load<Texture2D>("WarningSign2");
            T_Sign3 = Content.Load<Texture2D>("WarningSign3");
            // One point computed from WarningSign1 serves all three sign textures.
            SignCenter.X = T_Sign1.Width / 2;
            SignCenter.Y = T_Sign1.Height / 2;

            T_Boss1 = Content.Load<Texture2D>("Boss1Mid");
            Boss1Center.X = T_Boss1.Width / 2;
            Boss1Center.Y = T_Boss1.Height / 2;

            T_Boss1MidTarget = Content.Load<Texture2D>("Boss1MidTarget");
            // X comes from T_Boss1's width less 35, not from the target texture's own width, while
            // Y uses the target's own height.
            Boss1MidTargetCenter.X = T_Boss1.Width / 2 - 35;
            Boss1MidTargetCenter.Y = T_Boss1MidTarget.Height / 2;

            T_Boss1TopWing = Content.Load<Texture2D>("Boss1WingTop");
            // The point is 45 pixels in from the wing's right edge and 105 up from its bottom
            // edge.
            Boss1TopWingCenter.X = T_Boss1TopWing.Width - 45;
            Boss1TopWingCenter.Y = T_Boss1TopWing.Height - 105;

            T_Boss1TopTarget = Content.Load<Texture2D>("Boss1WingTopTarget");
            // X is 125 pixels in from the top wing texture's right edge; Y is 50 pixels above the
            // target's middle.
            Boss1TopTargetCenter.X = T_Boss1TopWing.Width - 125;
            Boss1TopTargetCenter.Y = T_Boss1TopTarget.Height / 2 - 50;

            T_Boss1BottomWing = Content.Load<Texture2D>("Boss1WingBottom");
            Boss1BottomWingCenter.X = T_Boss1BottomWing.Width - 45;
            // The bottom wing places Y at 105 pixels from its top edge, where the top wing
            // measures 105 from its bottom edge.
            Boss1BottomWingCenter.Y = 105;

            T_Boss1BottomTarget = Content.Load<Texture2D>("Boss1WingBottomTarget");
            // Uses the bottom wing width with the same 125 inset, and Y is 50 pixels below the
            // target's middle, the opposite offset to the top target.
            Boss1BottomTargetCenter.X = T_Boss1BottomWing.Width - 125;
            Boss1BottomTargetCenter.Y = T_Boss1BottomTarget.Height / 2 + 50;

            T_BoundingCircle = Content.Load<Texture2D>("BoundingCircle");
            BoundingCircleCenter.X = T_BoundingCircle.Width / 2;
            BoundingCircleCenter.Y = T_BoundingCircle.Height / 2;
            T_BoundingPlus = Content.Load<Texture2D>("BoundingPlus");
            BoundingPlusCenter.X = T_BoundingPlus.Width / 2;
            BoundingPlusCenter.Y = T_BoundingPlus.Height / 2;

            T_Boss1Shot = Content.Load<Texture2D>("Boss1Shot");
            Boss1ShotCenter.X = T_Boss1Shot.Width / 2;
            Boss1ShotCenter.Y = T_Boss1Shot.Height / 2;

            T_Cloud1 = Content.Load<Texture2D>("Cloud1");
            Cloud1Center.X = T_Cloud1.Width / 2;
            Cloud1Center.Y = T_Cloud1.Height / 2;

            T_Cloud2 = Content.Load<Texture2D>("Cloud2");
            Cloud2Center.X = T_Cloud2.Width / 2;
            Cloud2Center.Y = T_Cloud2.Height / 2;

            // These points depend on T_Base, T_Cloud1 and T_Cloud2, which must all be loaded by
            // here. With a base width of 40 and a Cloud1 height of 300, FBase2 becomes (85, 139).
            FBase1Center.X = T_Base.Width / 2 + 8;
            FBase1Center.Y = T_Cloud2.Height / 4 + 6;
            FBase2Center.X = T_Base.Width / 2 + 65;
            FBase2Center.Y = T_Cloud1.Height / 3 + 39;
            FBase3Center.X = T_Base.Width / 2 + 7;
            FBase3Center.Y = T_Cloud2.Height / 3 + 46;
            // FBase4 and FBase5 are derived from FBase2 and FBase3, so those must be assigned
            // first. With the numbers above, FBase4 is X -85 + 15 = -70 and Y 139 + 5 = 144.
            FBase4Center.X = -FBase2Center.X + 15;
            FBase4Center.Y = FBase2Center.Y + 5;
            FBase5Center.X = -FBase3Center.X - 30;
            FBase5Center.Y = FBase3Center.Y + 5;

            T_Boss2TopWing = Content.Load<Texture2D>("Boss2TopWing");
            // X 0 is the wing's left edge. Y is 30 pixels below the texture's bottom, so a height
            // of 120 gives 150.
            Boss2TopWingCenter.X = 0;
            Boss2TopWingCenter.Y = T_Boss2TopWing.Height+30;

            T_Boss2BottomWing = Content.Load<Texture2D>("Boss2BottomWing");
            Boss2BottomWingCenter.X = 0;
            // Y -30 is 30 pixels above the bottom wing's top edge, the opposite offset to the top
            // wing.
            Boss2BottomWingCenter.Y = -30;

            T_Boss2Target = Content.Load<Texture2D>("Boss2Target");
            // Integer math runs left to right, width times 2 and then divided by 3, so a width of
            // 100 gives 200 / 3 = 66 and X -66.
            Boss2TargetCenter.X = -(T_Boss2TopWing.Width * 2/3);
            Boss2TargetCenter.Y = T_Boss2Target.Height / 2;

            T_Boss2TopTooth = Content.Load<Texture2D>("Boss2GunTop");
            T_Boss2BottomTooth = Content.Load<Texture2D>("Boss2GunBottom");
            // The top tooth's point is its top-middle and the bottom tooth's is its bottom-middle.
            Boss2TopToothCenter.X = T_Boss2TopTooth.Width / 2;
            Boss2TopToothCenter.Y = 0;
            Boss2BottomToothCenter.X = T_Boss2BottomTooth.Width / 2;
            Boss2BottomToothCenter.Y = T_Boss2BottomTooth.Height;

            T_Boss2Laser = Content.Load<Texture2D>("BossLazer");
            Boss2LaserCenter.X = T_Boss2Laser.Width / 2;
            Boss2LaserCenter.Y = T_Boss2Laser.Height / 2;

            T_Bomb1 = Content.Load<Texture2D>("BasicBomb");
            Bomb1Center.X = T_Bomb1.Width / 2;
            Bomb1Center.Y = T_Bomb1.Height / 2;
            T_Explosion1 = Content.Load<Texture2D>("BasicBombExplosion");
            Explosion1Center.X = T_Explosion1.Width / 2;
            Explosion1Center.Y = T_Explosion1.Height / 2;

            T_Bomb2 = Content.Load<Texture2D>("SparkBomb");
            Bomb2Center.X = T_Bomb2.Width / 2;
            Bomb2Center.Y = T_Bomb2.Height / 2;
            T_Bomb2Trail = Content.Load<Texture2D>("SparkBombTrail");
            Bomb2TrailCenter.X = T_Bomb2Trail.Width / 2;
            Bomb2TrailCenter.Y = T_Bomb2Trail.Height / 2;

            T_Bomb3 = Content.Load<Texture2D>("GravityBomb");
            Bomb3Center.X = T_Bomb3.Width / 2;
            Bomb3Center.Y = T_Bomb3.Height / 2;
            T_Explosion3 = Content.Load<Texture2D>("GravityBombExplosion");
            Explosion3Center.X = T_Explosion3.Width / 2;
            Explosion3Center.Y = T_Explosion3.Height / 2;
            T_Particle3 = Content.Load<Texture2D>("GravityBombParticles");
            Particle3Center.X = T_Particle3.Width / 2;
            Particle3Center.Y = T_Particle3.Height / 2;

            // Digit glyphs are loaded from the names 0 through 9, and each gets its own point in a
            // parallel array of the same length.
            T_Numbers = new Texture2D[10];
            NumberCenter = new Vector2[10];
            for (int x = 0; x < 10; x++)
            {
                String name = "" + (char)(x + '0');
                T_Numbers[x] = Content.Load<Texture2D>(name);
                NumberCenter[x].X = T_Numbers[x].Width / 2;
                // Y is fixed at 51 for every digit instead of half its height, so glyphs of
                // different heights share one vertical reference.
                NumberCenter[x].Y = 51;
            }

            T_Letters = new Texture2D[26];
            LetterCenter = new Vector2[26];
            // Letters A through Z, built by adding the index to 'A'. The loop bound, 26, must
            // match both array sizes, or the loop runs past their ends.
            for (int x = 0; x < 26; x++)
            {
                String name = "" + (char)(x + 'A');
                T_Letters[x] = Content.Load<Texture2D>(name);
                LetterCenter[x].X = T_Letters[x].Width / 2;
                LetterCenter[x].Y = 51;
            }

            T_Space = Content.Load<Texture2D>("Space");
            SpaceCenter.X = T_Space.Width / 2;
            // The space glyph uses the same fixed Y of 51 as the digits and letters.
            SpaceCenter.Y = 51;

            T_Upgrade = Content.Load<Texture2D>("PickUP");
            UpgradeCenter.X = T_Upgrade.Width / 2;
            UpgradeCenter.Y = T_Upgrade.Height / 2;

            // Seven GUI icons whose index order is set here: 0 is Gun, through 6, ExtraShip.
            T_GUI = new Texture2D[7];
            T_GUI[0] = Content.Load<Texture2D>("Gun");
            T_GUI[1] = Content.Load<Texture2D>("Bombs");
            T_GUI[2] = Content.Load<Texture2D>("SpeedUp");
            T_GUI[3] = Content.Load<Texture2D>("Mini");
            T_GUI[4] = Content.Load<Texture2D>("ProtectiveShield");
            T_GUI[5] = Content.Load<Texture2D>("BigShot");
            T_GUI[6] = Content.Load<Texture2D>("ExtraShip");
            GUICenter = new Vector2[7];
            // The loop bound of 7 must stay equal to the length of both T_GUI and GUICenter.
            for (int x = 0; x < 7; x++)
            {
                GUICenter[x].X = T_GUI[x].Width / 2;
                GUICenter[x].Y = T_GUI[x].Height / 2;
            }

            T_GUIBox = Content.Load<Texture2D>("Box");
            GUIBoxCenter.X = T_GUIBox.Width / 2;
            GUIBoxCenter.Y = T_GUIBox.Height / 2;

            T_GUIB = Content.Load<Texture2D>("BButtons");
            GUIBCenter.X = T_GUIB.Width / 2;
            GUIBCenter.Y = T_GUIB.Height / 2;

            T_GUILB = Content.Load<Texture2D>("LBumperButtons");
            GUILBCenter.X = T_GUILB.Width / 2;
            GUILBCenter.Y = T_GUILB.Height / 2;

            T_GUIRB = Content.Load<Texture2D>("RBumperButtons");
            GUIRBCenter.X = T_GUIRB.Width / 2;
            GUIRBCenter.Y = T_GUIRB.Height / 2;

            T_Shield = Content.Load<Texture2D>("Shield");
            ShieldCenter.X = T_Shield.Width / 2;
            ShieldCenter.Y = T_Shield.Height / 2;

            // Both are loaded without a point.
            T_StartMenu = Content.Load<Texture2D>("StartMenu");
            T_Instructions = Content.Load<Texture2D>("InstuctionsScreen");

            T_Death = Content.Load<Texture2D>("Death");
            DeathCenter.X = T_Death.Width / 2;
            DeathCenter.Y = T_Death.Height / 2;

            T_MiniBoss2 = Content.Load<Texture2D>("BlockMiniBoss");
            MiniBoss2Center.X = T_MiniBoss2.Width / 2;
            MiniBoss2Center.Y = T_MiniBoss2.Height / 2;

            T_BossLaserSmall = Content.Load<Texture2D>("BossLaserSmall");
            BossLaserSmallCenter.X = T_BossLaserSmall.Width / 2;
            BossLaserSmallCenter.Y = T_BossLaserSmall.Height / 2;

            T_Tree = Content.Load<Texture2D>("Trees");
            TreeCenter.X = T_Tree.Width / 2;
            TreeCenter.Y = T_Tree.Height / 2;

            T_Volcano1 = Content.Load<Texture2D>("VolcanoNoLava");
            T_Volcano2 = Content.Load<Texture2D>("Volcano");
            VolcanoCenter.X = T_Volcano1.Width / 2;
            // X comes from the no-lava volcano and Y from the lava volcano, so the point is the
            // middle of both only if the two textures share their size.
            VolcanoCenter.Y = T_Volcano2.Height / 2;

            T_Lava = Content.Load<Texture2D>("FireBall");
            LavaCenter.X = T_Lava.Width / 2;
            LavaCenter.Y = T_Lava.Height / 2;

            T_WormLink = Content.Load<Texture2D>("WormFlowerBody");
            WormLinkCenter.X = T_WormLink.Width / 2;
            WormLinkCenter.Y = T_WormLink.Height / 2;

            // The three link points step down by one link height each: 1/2, 3/2 and 5/2 of it. A
            // link height of 40 gives Y 20, 60 and 100. Multiplying before dividing keeps
            // precision, so a height of 41 gives 61, not 60.
            WormLink2Center.X = T_WormLink.Width / 2;
            WormLink2Center.Y = (T_WormLink.Height*3) / 2;

            WormLink3Center.X = T_WormLink.Width / 2;
            WormLink3Center.Y = (T_WormLink.Height*5) / 2;

            T_WormHead = Content.Load<Texture2D>("WormFlowerHead");
            WormHeadCenter.X = T_WormHead.Width / 2;
            // The head continues the series at 7/2 of the link height, 140 for a height of 40. It
            // uses the link texture's height, not the head's own height.
            WormHeadCenter.Y = (T_WormLink.Height) * 7 /2;

            T_BubbleTrail = Content.Load<Texture2D>("BubbleTrail");
            BubbleTrailCenter.X = T_BubbleTrail.Width / 2;
            BubbleTrailCenter.Y = T_BubbleTrail.Height / 2;

            T_Water = Content.Load<Texture2D>("WaterClose");

            T_Boss3Top = Content.Load<Texture2D>("BugBossTop");
            Boss3TopCenter.X = T_Boss3Top.Width / 2;
            Boss3TopCenter.Y = T_Boss3Top.Height / 2;

            T_Boss3Bottom = Content.Load<Texture2D>("BugBossBottom");
            Boss3BottomCenter.X = T_Boss3Bottom.Width / 2;
            Boss3BottomCenter.Y = T_Boss3Bottom.Height / 2;

            T_BossRNeedle = Content.Load<Texture2D>("NeedleBack");
            T_BossLNeedle = Content.Load<Texture2D>("Needle");
            // Both needle textures share the point computed from NeedleBack.
            BossNeedleCenter.X = T_BossRNeedle.Width / 2;
            BossNeedleCenter.Y = T_BossRNeedle.Height / 2;

            T_FlyFish = Content.Load<Texture2D>("FlyFish");
            FlyFishCenter.X = T_FlyFish.Width/2;
            FlyFishCenter.Y = T_FlyFish.Height / 2;

            T_ChaseFish = Content.Load<Texture2D>("Level4MiniBossSmallLeft");
            ChaseFishCenter.X = T_ChaseFish.Width / 2;
            ChaseFishCenter.Y = T_ChaseFish.Height / 2;

            T_ChaseHorse = Content.Load<Texture2D>("Level4BossSmallLeft");
            ChaseHorseCenter.X = T_ChaseHorse.Width / 2;
            ChaseHorseCenter.Y = T_ChaseHorse.Height / 2;

            T_ChaseLobster = Content.Load<Texture2D>("Level7BossSmall");
            ChaseLobsterCenter.X = T_ChaseLobster.Width / 2;
            ChaseLobsterCenter.Y = T_ChaseLobster.Height / 2;

            T_Coral1 = Content.Load<Texture2D>("GroundGroup1");
            Coral1Center.X = T_Coral1.Width / 2;
            Coral1Center.Y = T_Coral1.Height / 2;

            T_Coral2 = Content.Load<Texture2D>("GroundGroup2");
            Coral2Center.X = T_Coral2.Width / 2;
            Coral2Center.Y = T_Coral2.Height / 2;

            T_Coral3 = Content.Load<Texture2D>("GroundGroup3");
            Coral3Center.X = T_Coral3.Width / 2;
            Coral3Center.Y = T_Coral3.Height / 2;

            T_Coral4 = Content.Load<Texture2D>("GroundGroup4");
            Coral4Center.X = T_Coral4.Width / 2;
            Coral4Center.Y = T_Coral4.Height / 2;

            T_Bubble = Content.Load<Texture2D>("Bubble");
            BubbleCenter.X = T_Bubble.Width / 2;
            BubbleCenter.Y = T_Bubble.Height / 2;

            T_BigFish = Content.Load<Texture2D>("Level4MiniBoss2");
            BigFishCenter.X = T_BigFish.Width / 2;
            BigFishCenter.Y = T_BigFish.Height / 2;

            T_BigBase = Content.Load<Texture2D>("CannonBottom");
            BigBaseCenter.X = T_BigBase.Width / 2;
            // The same base texture gets two points: bottom-middle here and top-middle in
            // BigBaseUCenter.
            BigBaseCenter.Y = T_BigBase.Height;
            BigBaseUCenter.X = T_BigBase.Width / 2;
            BigBaseUCenter.Y = 0;

            T_BigGun = Content.Load<Texture2D>("Cannon");
            BigGunCenter.X = T_BigGun.Width / 2;
            // 20 pixels above the cannon texture's bottom edge, centred across its width. The
            // cannon shot below uses the same form.
            BigGunCenter.Y = T_BigGun.Height-20;

            T_BigShot = Content.Load<Texture2D>("CannonShot");
            BigShotCenter.X = T_BigShot.Width / 2;
            BigShotCenter.Y = T_BigShot.Height-20;

            T_Boss4Head = Content.Load<Texture2D>("Level4BossBody");
            Boss4HeadCenter.X = T_Boss4Head.Width / 2;
            Boss4HeadCenter.Y = T_Boss4Head.Height / 2;

            T_Boss4Target = Content.Load<Texture2D>("Level4BossTarget");
            Boss4TargetCenter.X = T_Boss4Target.Width / 2;
            Boss4TargetCenter.Y = T_Boss4Target.Height / 2;

            T_Boss4Link = Content.Load<Texture2D>("Level4BossRing");
            Boss4LinkCenter.X = T_Boss4Link.Width / 2;
            Boss4LinkCenter.Y = T_Boss4Link.Height / 2;

            T_Boss4Hook = Content.Load<Texture2D>("Level4BossTail");
            Boss4HookCenter.X = T_Boss4Hook.Width / 2;
            Boss4HookCenter.Y = T_Boss4Hook.Height / 2;

            T_SwimFish = Content.Load<Texture2D>("SwimFish");
            SwimFishCenter.X = T_SwimFish.Width / 2;
            SwimFishCenter.Y = T_SwimFish.Height / 2;

            T_Edge = Content.Load<Texture2D>("Edge");
            EdgeCenter.X = T_Edge.Width / 2;
            EdgeCenter.Y = T_Edge.Height / 2;

            T_Wires = Content.Load<Texture2D>("GroupHanging");
            WiresCenter.X = T_Wires.Width / 2;
            WiresCenter.Y = T_Wires.Height / 2;

            T_Boss6Legs = Content.Load<Texture2D>("Boss6Legs");
            // A fixed pixel point, not derived from the texture size.
            Boss6LegsCenter.X = 278;
            Boss6LegsCenter.Y = 497;

            T_Boss6Ring1 = Content.Load<Texture2D>("Boss6Ring1");
            Boss6Ring1Center.X = T_Boss6Ring1.Width / 2;
            Boss6Ring1Center.Y = T_Boss6Ring1.Height / 2;

            T_Boss6Ring2 = Content.Load<Texture2D>("Boss6Ring2");
            Boss6Ring2Center.X = T_Boss6Ring2.Width / 2;
            Boss6Ring2Center.Y = T_Boss6Ring2.Height / 2;

            T_Boss6Ring3 = Content.Load<Texture2D>("Boss6Ring3");
            Boss6Ring3Center.X = T_Boss6Ring3.Width / 2;
            Boss6Ring3Center.Y = T_Boss6Ring3.Height / 2;

            T_Boss7Body = Content.Load<Texture2D>("Boss7Body");
            Boss7BodyCenter.X = T_Boss7Body.Width / 2;
            Boss7BodyCenter.Y = T_Boss7Body.Height / 2;

            T_Boss7Target = Content.Load<Texture2D>("Boss7Target");
            Boss7TargetCenter.X = T_Boss7Target.Width / 2;
            Boss7TargetCenter.Y = T_Boss7Target.Height / 2;

            T_Boss7Link = Content.Load<Texture2D>("Boss7Link");
            Boss7LinkCenter.X = T_Boss7Link.Width / 2;
            Boss7LinkCenter.Y = T_Boss7Link.Height / 2;

            T_Boss7TClaw = Content.Load<Texture2D>("Boss7TClaw");
            Boss7TClawCenter.X = T_Boss7TClaw.Width / 2;
            Boss7TClawCenter.Y = T_Boss7TClaw.Height / 2;

            T_Boss7BClaw = Content.Load<Texture2D>("Boss7BClaw");
            Boss7BClawCenter.X = T_Boss7BClaw.Width / 2;
            Boss7BClawCenter.Y = T_Boss7BClaw.Height / 2;

            T_BigBase2 = Content.Load<Texture2D>("BigBase2");
            BigBase2Center.X = T_BigBase2.Width / 2;
            BigBase2Center.Y = T_BigBase2.Height / 2;

            T_KillSign = Content.Load<Texture2D>("SpaceBillboard");
            KillSignCenter.X = T_KillSign.Width / 2;
            KillSignCenter.Y = T_KillSign.Height/2;

            // The white backdrop and the three logo frames are loaded without points.
            T_WhiteBack = Content.Load<Texture2D>("WhiteBack");

            T_RalmeNo1 = Content.Load<Texture2D>("LogoFrame1");
            T_RalmeNo2 = Content.Load<Texture2D>("LogoFrame2");
            T_RalmeNo3 = Content.Load<Texture2D>("LogoFrame3");

        //sounds
            S_Menu = Content.Load<SoundEffect>("Menu");
            S_Level1 = Content.Load<SoundEffect>("SpaceLevel1");
            S_Level2 = Content.Load<SoundEffect>("AtmosLevel2");
            S_Level3 = Content.Load<SoundEffect>("PlanetSurfaceLevel3");
            S_Level4 = Content.Load<SoundEffect>("WaterLevel4");
            S_Level5 = Content.Load<SoundEffect>("FireLevel5");
            S_Level6 = Content.Load<SoundEffect>("CoreLevel6");
            S_Level7 = Content.Load<SoundEffect>("EscapeLevel7");
            S_Boss = Content.Load<SoundEffect>("Boss");
            S_BlackHole = Content.Load<SoundEffect>("BlackHole");
            S_BlastShot = Content.Load<SoundEffect>("BlastShot");
            S_BlastShot2 = Content.Load<SoundEffect>("BlastShot2");
            S_Bomb = Content.Load<SoundEffect>("Bomb");
            S_EnemyHit = Content.Load<SoundEffect>("EnemyHit");
            S_Laser = Content.Load<SoundEffect>("Lazer");
            S_MenuNoise = Content.Load<SoundEffect>("MenuNoise");
            S_MonsterDeath = Content.Load<SoundEffect>("MonsterDeath");
            S_Select = Content.Load<SoundEffect>("Select");
            S_PlayerDeath = Content.Load<SoundEffect>("PlayerDeath");



            // Runs only after every texture, point and sound above is assigned, so any of those
            // fields it reads are ready. Calling it earlier would leave the later ones unset.
            InitLevel();
        }
    }
}
