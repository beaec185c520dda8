#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace MonstersInSpace
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
		protected override void Update(GameTime gameTime)
		{
            // Game logic runs only when drawlast is true, and the flag is cleared here. Until
            // something sets it true again, later calls skip straight to base.Update and do no
            // game logic.
            if (drawlast == false) { base.Update(gameTime); return; }
            drawlast = false;

			if (Keyboard.GetState(PlayerIndex.One).IsKeyDown(Keys.Escape)) { this.Exit(); }

			gundelay -= gameTime.ElapsedGameTime.TotalSeconds;
            biggundelay -= gameTime.ElapsedGameTime.TotalSeconds;

            // Scale factor against a 16 ms frame. A 33 ms frame gives about 2.06, a 16 ms frame
            // gives 1.
            float speed = (float)(gameTime.ElapsedGameTime.TotalMilliseconds / 16);
			bool boss = true;
			bool reset;
			bool up2 = false;
            int ecount = 0;
            int select2 = menuselect;
            bool menusoundplay = false;
            bool menusoundplay2 = false;
            int flicount = 0;
            Vector2 off = Vector2.Zero;
            Vector2 off2 = Vector2.Zero;
            Vector2 off3 = Vector2.Zero;
            Vector2 t = Vector2.Zero;
            Vector2 t2 = Vector2.Zero;
            double rad = 0;
            double aim = 0;
            float dist = 0;
            // Death bursts are queued here during the frame and turned into shard sprites in one
            // pass after all collisions are done.
            List<Death> deaths = new List<Death>();

            // Menus!
            if (up == true && CheckB() && menudelay == 0.0)
            {
				t = Vector2.Zero;
                switch (menuselect)
                {
					// B acts as "back". Each listed code is a menu item whose screen is torn down
					// by InitLevel. For the codes followed by a second assignment, that assignment
					// picks which screen the Start/A handler below rebuilds.
					case 11: case 12: case 13: case 14: case 21: case 22: case 23: case 31: case 32: case 33: case 41: case 51:
						InitLevel();
						break;
					case 61:
						InitLevel();
						menuselect = 3;
						break;
					// From either instructions page, back returns to code 4, which rebuilds the
					// first instructions page.
					case 191: case 201: case 211: case 221:
						InitLevel();
						menuselect = 4;
						break;
					// B on any pause item resumes the game. It mirrors the Resume (82) handling in
					// the Start/A block.
					case 81: case 82: case 83:
						pause = false;
						foreach (SoundEffectInstance s in Sounds) { s.Resume(); } 
						foreach (MSprite m in Sprites) { if (m.B == Behavior.menu) { m.Trash = true; } }
						menuselect = 0;
                        select2 = 0;
						up = false;
                        break;
					case 101: case 102: case 103: case 111: case 112: case 113: case 122: case 123: case 132: case 133: case 142: case 143: case 152:
                    case 153: case 162: case 163: case 172: case 173: case 182: case 183:
						InitLevel();
						menuselect = 2;
						break;
                }
                // The select sound is inserted at index 1 so index 0 stays the music instance,
                // which other code addresses as Sounds[0]. Clearing up makes the button count
                // again only after it has been released.
                if (menuselect > 0 && level >= 0)
                {
                    Sounds.Insert(1, S_Select.CreateInstance());
                    Sounds[1].Volume = fxvolume;
                    Sounds[1].Play();
                    up = false;
                }
            }

            // Menu codes follow one scheme. The tens digit is the column or option and the units
            // digit is the row, so left/right moves by 10 and up/down moves by 1. For example, 11,
            // 21 ... 51 are the ship colours, 12/22/32 the guns, 13/23/33 the bombs, and 14 is
            // Start.
            if (up == true && CheckStartA() && menudelay == 0.0)
            {
                t = Vector2.Zero;
                switch (menuselect)
                {
                    case 1: //main menu
                        Sprites.Clear();
                        t.X = 375; t.Y = 100;
                        AddMenu("SHIP COLOR", t, 0, .27f);
                        t.X = 400; t.Y = 225;
                        AddMenu("GUN TYPE", t, 0, .27f);
                        t.X = 375; t.Y = 400;
                        AddMenu("BOMB TYPE", t, 0, .27f);
                        t.X = 450; t.Y = 615;
                        AddMenu("START", t, 14, .27f);
                        t.X = 200; t.Y = 150;
                        // A menu sprite's HP holds the menu code it answers to. HP 0 marks a label
                        // that can never be selected.
                        Sprites.Add(new MSprite(T_Ships[0], ShipCenter, t, Behavior.menu, false, 11, 0, Vector2.Zero, Color.White));
                        Sprites[(int)Sprites.Count()-1].S = 0.8f;
                        t.X = 350;
                        Sprites.Add(new MSprite(T_Ships[1], ShipCenter, t, Behavior.menu, false, 21, 0, Vector2.Zero, Color.White));
                        Sprites[(int)Sprites.Count()-1].S = 0.8f;
                        t.X = 500;
                        Sprites.Add(new MSprite(T_Ships[2], ShipCenter, t, Behavior.menu, false, 31, 0, Vector2.Zero, Color.White));
                        Sprites[(int)Sprites.Count()-1].S = 0.8f;
                        t.X = 650;
                        Sprites.Add(new MSprite(T_Ships[3], ShipCenter, t, Behavior.menu, false, 41, 0, Vector2.Zero, Color.White));
                        Sprites[(int)Sprites.Count()-1].S = 0.8f;
                        t.X = 800;
                        Sprites.Add(new MSprite(T_Ships[4], ShipCenter, t, Behavior.menu, false, 51, 0, Vector2.Zero, Color.White));
                        Sprites[(int)Sprites.Count()-1].S = 0.8f;

                        t.Y = 275; t.X = 200;
                        Sprites.Add(new MSprite(T_GUI[0], GUICenter[0], t, Behavior.menu, false, 0, 0, Vector2.Zero, Color.White));
                        Sprites[(int)Sprites.Count()-1].S = 0.5f;
                        t.X = 315;
                        Sprites.Add(new MSprite(T_Shot1Trail, Shot1TrailCenter, t, Behavior.menu, false, 12, 0, Vector2.Zero, Color.White));
                        t.X = 335;
                        Sprites.Add(new MSprite(T_Shot1Trail, Shot1TrailCenter, t, Behavior.menu, false, 12, 0, Vector2.Zero, Color.White));
                        t.X = 375;
                        Sprites.Add(new MSprite(T_Blast1, Blast1Center, t, Behavior.menu, false, 12, 0, Vector2.Zero, Color.White));
                        t.X = 525;
                        Sprites.Add(new MSprite(T_Shot2Trail, Shot2TrailCenter, t, Behavior.menu, false, 22, 0, Vector2.Zero, Color.White));
                        Sprites[(int)Sprites.Count()-1].S = 0.5f;
                        t.X = 555;
                        Sprites.Add(new MSprite(T_Shot2Trail, Shot2TrailCenter, t, Behavior.menu, false, 22, 0, Vector2.Zero, Color.White));
                        t.X = 585;
                        Sprites.Add(new MSprite(T_Blast2U1, Blast2Center, t, Behavior.menu, false, 22, 0, Vector2.Zero, Color.White));
                        t.X = 732;
                        Sprites.Add(new MSprite(T_Blast3U2, Blast3U2Center, t, Behavior.menu, false, 32, 0, Vector2.Zero, Color.White));
                        t.X = 796;
                        Sprites.Add(new MSprite(T_Blast3U2, Blast3U2Center, t, Behavior.menu, false, 32, 0, Vector2.Zero, Color.White));
                        t.Y = 325; t.X = 276;
                        AddMenu("FAST GUN", t, 12, 0.2f);
                        t.X = 489;
                        AddMenu("BIG GUN", t, 22, 0.2f);
                        t.X = 710;
                        AddMenu("LASER", t, 32, 0.2f);

                        t.Y = 475; t.X = 200;
                        Sprites.Add(new MSprite(T_GUI[1], GUICenter[1], t, Behavior.menu, false, 0, 0, Vector2.Zero, Color.White));
                        Sprites[(int)Sprites.Count()-1].S = 0.5f;
                        t.Y = 425; t.X = 300;
                        Sprites.Add(new MSprite(T_Explosion1, Vector2.Zero, t, Behavior.menu, false, 13, 0, Vector2.Zero, Color.White));
                        Sprites[(int)Sprites.Count()-1].S = 0.25f;
                        Sprites.Add(new MSprite(T_Bomb1, Vector2.Zero, t, Behavior.menu, false, 13, 0, Vector2.Zero, Color.White));
                        Sprites[(int)Sprites.Count()-1].S = 0.5f;
                        t.X = 575; t.Y = 475;
                        Sprites.Add(new MSprite(T_Bomb2, Bomb2Center, t, Behavior.menu, false, 23, 0, Vector2.Zero, Color.White));
                        Sprites[(int)Sprites.Count()-1].S = 0.5f;
                        t.X -= 25; t.Y += 10;
                        Sprites.Add(new MSprite(T_Bomb2Trail, Bomb2TrailCenter, t, Behavior.menu, false, 23, 0, Vector2.Zero, Color.White));
                        t.X -= 16; t.Y += 10;
                        Sprites.Add(new MSprite(T_Bomb2Trail, Bomb2TrailCenter, t, Behavior.menu, false, 23, 0, Vector2.Zero, Color.White));
                        t.X -= 8; t.Y += 10;
                        Sprites.Add(new MSprite(T_Bomb2Trail, Bomb2TrailCenter, t, Behavior.menu, false, 23, 0, Vector2.Zero, Color.White));
                        t.X -= 4; t.Y += 10;
                        Sprites.Add(new MSprite(T_Bomb2Trail, Bomb2TrailCenter, t, Behavior.menu, false, 23, 0, Vector2.Zero, Color.White));
                        t.X += 4; t.Y += 10;
                        Sprites.Add(new MSprite(T_Bomb2Trail, Bomb2TrailCenter, t, Behavior.menu, false, 23, 0, Vector2.Zero, Color.White));
                        t.X += 8; t.Y += 10;
                        Sprites.Add(new MSprite(T_Bomb2Trail, Bomb2TrailCenter, t, Behavior.menu, false, 23, 0, Vector2.Zero, Color.White));
                        t.X += 16; t.Y += 10;
                        Sprites.Add(new MSprite(T_Bomb2Trail, Bomb2TrailCenter, t, Behavior.menu, false, 23, 0, Vector2.Zero, Color.White));

                        t.Y = 425; t.X = 700;
                        Sprites.Add(new MSprite(T_Explosion3, Vector2.Zero, t, Behavior.menu, false, 33, 0, Vector2.Zero, Color.White));
                        Sprites[(int)Sprites.Count()-1].S = 0.5f;
                        Sprites.Add(new MSprite(T_Bomb3, Vector2.Zero, t, Behavior.menu, false, 33, 0, Vector2.Zero, Color.White)); 

                        t.Y = 565; t.X = 245;
                        AddMenu("BIG ORANGE", t, 13, 0.2f);
                        t.X = 512; t.Y = 565;
                        AddMenu("CHASER", t, 23, 0.2f);
                        t.X = 699; t.Y = 565;
                        AddMenu("GRAVITY", t, 33, 0.2f);
                        // Selection opens on the current ship colour. For example, shipcolor 2
                        // gives code 31.
                        menuselect = 11 + shipcolor * 10;
                        menudelay = 0.5;
                        t.Y = 590; t.X = 660;
                        AddMenu("FOR EXPERT PLAYERS", t, 33, 0.12f);

                        // On wide-screen adapters the view is shifted by (-48, 48). The pause
                        // overlay adds progress when it centres itself.
                        if (GraphicsAdapter.DefaultAdapter.IsWideScreen == true)
                        {
                            progress.X = -48;
                            progress.Y = 48;
                        }
                        else { progress = Vector2.Zero; }
                        break;
                    case 2: //difficulty
                        Sprites.Clear();
                        t.Y = -128; t.X = -128;
                        Sprites.Add(new MSprite(T_L3Back1, Vector2.Zero, t, Behavior.move5, true, 0, 0, Vector2.Zero, Color.White));
                        Sprites.Add(new MSprite(T_L3Back2, Vector2.Zero, t, Behavior.move4, true, 0, 0, Vector2.Zero, Color.White));
                        Sprites.Add(new MSprite(T_L3Back3, Vector2.Zero, t, Behavior.move3, true, 0, 0, Vector2.Zero, Color.White));
                        Sprites.Add(new MSprite(T_L3Back4, Vector2.Zero, t, Behavior.move2, true, 0, 0, Vector2.Zero, Color.White));
                        Sprites.Add(new MSprite(T_L3Back5, Vector2.Zero, t, Behavior.move1, true, 0, 0, Vector2.Zero, Color.White));
                        t.X = 400; t.Y = 150;
                        AddMenu("DIFFICULTY", t, 0, 0.27f);
                        t.X = 325; t.Y += 75;
                        AddMenu("NORMAL", t, 101, 0.27f);
                        t.X = 575;
                        AddMenu("HARD", t, 111, 0.27f);
                        t.X = 350; t.Y += 75;
                        AddMenu("MUSIC VOLUME", t, 0, 0.27f);
                        t.Y += 75;
                        t.X = 315;
                        for (int a2 = 0; a2 < 9; a2++)
                        {
                            // Music volume items are coded 102, 112 ... 182, so item a2 stands for
                            // volume a2 * 0.125. For example, a2 = 3 gives code 132, which is
                            // 0.375.
                            Sprites.Add(new MSprite(T_Numbers[a2], NumberCenter[a2], t, Behavior.menu, false, 102 + a2 * 10, 0, Vector2.Zero, Color.White));
                            Sprites[(int)Sprites.Count()-1].S = 0.27f;
                            t.X += 50;
                        }
                        t.Y += 75;
                        t.X = 340;
                        AddMenu("EFFECTS VOLUME", t, 0, 0.27f);
                        t.Y += 75;
                        t.X = 315;
                        for (int a2 = 0; a2 < 9; a2++)
                        {
                            // Effects volume items are coded 103, 113 ... 183 on the same 0.125
                            // steps.
                            Sprites.Add(new MSprite(T_Numbers[a2], NumberCenter[a2], t, Behavior.menu, false, 103 + a2 * 10, 0, Vector2.Zero, Color.White));
                            Sprites[(int)Sprites.Count()-1].S = 0.27f;
                            t.X += 50;
                        }
                        t.X = 375; t.Y += 100;
                        AddMenu("MAIN MENU", t, 104, 0.27f);
                        t.X = 200; t.Y = 150;
                        // Selection opens on the current difficulty: 101 for normal, 111 for hard.
                        menuselect = 101 + difficulty * 10; 
                        menudelay = 0.5;
                        if (GraphicsAdapter.DefaultAdapter.IsWideScreen == true)
                        {
                            progress.X = -48;
                            progress.Y = 48;
                        }
                        else { progress = Vector2.Zero; }
                        break;
                    case 3: //credits
                        Sprites.Clear();
                        t.Y = 0; t.X = -128;
                        Sprites.Add(new MSprite(T_L2Back1, Vector2.Zero, t, Behavior.move5, true, 0, 0, Vector2.Zero, Color.White));
                        Sprites.Add(new MSprite(T_L2Back2, Vector2.Zero, t, Behavior.move4, true, 0, 0, Vector2.Zero, Color.White));
                        Sprites.Add(new MSprite(T_L2Back4, Vector2.Zero, t, Behavior.move2, true, 0, 0, Vector2.Zero, Color.White));
                        t.X = 275; t.Y = 200;
                        AddMenu("STARFALL STUDIO", t, 0, 0.25f);
                        t.Y += 50; t.X += 50;
                        AddMenu("ALEX RIVERS", t, 0, 0.2f);
                        t.Y += 38; t.X += 38;
                        AddMenu("DESIGN LEAD", t, 0, 0.15f);
                        t.Y += 28; t.X += 28;
                        AddMenu("MUSIC", t, 0, 0.15f);
                        t.Y += 28; t.X += 28;
                        AddMenu("ART", t, 0, 0.15f);
                        t.Y += 50; t.X += 50;
                        AddMenu("SAM TURNER", t, 0, 0.2f);
                        t.Y += 38; t.X += 38;
                        AddMenu("PROGRAM LEAD", t, 0, 0.15f);
                        t.Y += 50; t.X += 50;
                        AddMenu("MAIN MENU", t, 61, 0.25f);
                        menuselect = 61; menudelay = 0.5;
                        if (GraphicsAdapter.DefaultAdapter.IsWideScreen == true)
                        {
                            progress.X = -48;
                            progress.Y = 48;
                        }
                        else { progress = Vector2.Zero; }
                        break;
                    // Code 221 (PREVIOUS on page 2) also lands here, so both routes build the same
                    // first instructions page.
                    case 4: case 221: //instructions 1
                        Sprites.Clear();
                        t.Y = 0; t.X = -128;
                        Sprites.Add(new MSprite(T_L1Back2, Vector2.Zero, t, Behavior.move3, true, 0, 0, Vector2.Zero, Color.White));
                        t.X = 25; t.Y = -4;
                        Sprites.Add(new MSprite(T_Instructions, Vector2.Zero, t, Behavior.menu, false, 0, 0, Vector2.Zero, Color.White));
                        t.X += 50; t.Y += 90;
                        t.Y += 40;
                        AddMenu("HOLD BOMB THEN LAUNCH", t, 0, 0.25f);
                        t.Y += 40;
                        t.Y += 140;
                        AddMenu("CYCLE THROUGH", t, 0, 0.25f);
                        t.Y += 40;
                        AddMenu("UPGRADES", t, 0, 0.25f);
                        t.Y += 175; t.X += 50;
                        AddMenu("MOVE SHIP", t, 0, 0.25f);
                        t.X += 550; t.Y -= 385;
                        AddMenu("LAUNCH BOMB", t, 0, 0.25f);
                        t.Y += 270; t.X += 50;
                        AddMenu("UPGRADE", t, 0, 0.25f);
                        t.Y += 150; t.X += 50;
                        AddMenu("SHOOT", t, 0, 0.25f);
                        t.Y += 70; t.X -= 280;
                        AddMenu("PAUSE", t, 0, 0.25f);
                        t.Y = 625; t.X += 350;
                        AddMenu("NEXT", t, 201, 0.25f);
                        t.X = 100;
                        AddMenu("MAIN MENU", t, 191, 0.25f);
                        menuselect = 201; menudelay = 0.5;
                        if (GraphicsAdapter.DefaultAdapter.IsWideScreen == true)
                        {
                            progress.X = -48;
                            progress.Y = 48;
                        }
                        else { progress = Vector2.Zero; }
                        break;
                    case 201: //instructions 2
                        Sprites.Clear();
                        t.Y = 0; t.X = -128;
                        Sprites.Add(new MSprite(T_L1Back2, Vector2.Zero, t, Behavior.move3, true, 0, 0, Vector2.Zero, Color.White));
                        for (int a2 = 0; a2 < 7; a2++)
                        {
                            t.X = 110; t.Y = a2 * 75 + 100;
                            Sprites.Add(new MSprite(T_GUI[a2], GUICenter[a2], t, Behavior.menu, false, 0, 0, Vector2.Zero, Color.White));
                            Sprites[(int)Sprites.Count()-1].S = 0.6f;
                            t.X = 250;
                            switch (a2)
                            {
                                case 0: AddMenu("Gun Upgrade", t, 0, 0.25f); break;
                                case 1: AddMenu("Bomb Upgrade", t, 0, 0.25f); break;
                                case 2: AddMenu("Ship Movement Speed Upgrade", t, 0, 0.25f); break;
                                case 3: AddMenu("Miniship Upgrade", t, 0, 0.25f); break;
                                case 4: AddMenu("Shield Upgrade", t, 0, 0.25f); break;
                                case 5: AddMenu("Temporary 5 shot Gun upgrade", t, 0, 0.25f); break;
                                case 6: AddMenu("Extra Life", t, 0, 0.25f); break;
                            }
                        }
                        t.Y += 75; t.X = 100;
                        AddMenu("MAIN MENU", t, 211, 0.25f);
                        t.X += 650;
                        AddMenu("PREVIOUS", t, 221, 0.25f);
                        menuselect = 211; menudelay = 0.5;
                        if (GraphicsAdapter.DefaultAdapter.IsWideScreen == true)
                        {
                            progress.X = -48;
                            progress.Y = 48;
                        }
                        else { progress = Vector2.Zero; }
                        break;
                    case 5:
                        // Code 5 quits from the top-level menu.
                        this.Exit();
                        break;
                    case 61:
                        InitLevel();
                        menuselect = 3;
                        menudelay = 0.5;
                        break;
                    case 191: case 211:
                        InitLevel();
                        menuselect = 4;
                        menudelay = 0.5;
                        break;
                    case 101:
                        // Choosing an option changes the setting but keeps the cursor where it is.
                        // The snap block below re-aims menuselect at the chosen item.
                        difficulty = 0;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 111:
                        difficulty = 1;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 102:
                        // Music volume is pushed to the live music instance at once. Effects
                        // volume only applies to sounds created after the change.
                        volume = 0; Sounds[0].Volume = volume;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 103:
                        fxvolume = 0;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 104:
                        InitLevel();
                        menuselect = 2;
                        break;
                    case 112:
                        volume = 0.125f; Sounds[0].Volume = volume;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 113:
                        fxvolume = 0.125f;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 122:
                        volume = 0.25f; Sounds[0].Volume = volume;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 123:
                        fxvolume = 0.25f;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 132:
                        volume = 0.375f; Sounds[0].Volume = volume;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 133:
                        fxvolume = 0.375f;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 142:
                        volume = 0.5f; Sounds[0].Volume = volume;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 143:
                        fxvolume = 0.5f;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 152:
                        volume = 0.625f; Sounds[0].Volume = volume;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 153:
                        fxvolume = 0.625f;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 162:
                        volume = 0.75f; Sounds[0].Volume = volume;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 163:
                        fxvolume = 0.75f;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 172:
                        volume = 0.875f; Sounds[0].Volume = volume;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 173:
                        fxvolume = 0.875f;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 182:
                        volume = 1; Sounds[0].Volume = volume;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 183:
                        fxvolume = 1;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 11:
                        // Picking a ship colour moves the cursor down one row to the gun choices.
                        // Gun and bomb picks do the same, ending on Start.
                        shipcolor = 0;
                        menuselect++;
                        menusoundplay2 = true;
                        menudelay = 0.25;
                        break;
                    case 21:
                        shipcolor = 1;
                        menuselect++;
                        menusoundplay2 = true;
                        menudelay = 0.25;
                        break;
                    case 31:
                        shipcolor = 2;
                        menuselect++;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 41:
                        shipcolor = 3;
                        menuselect++;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 51:
                        shipcolor = 4;
                        menuselect++;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 12:
                        guntype = 0; menuselect++;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 22:
                        guntype = 1; menuselect++;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 32:
                        guntype = 2; menuselect++;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 13:
                        bombtype = 0; menuselect++;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 23:
                        bombtype = 1; menuselect++;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 33:
                        bombtype = 2; menuselect++;
                        menusoundplay2 = true; menudelay = 0.25;
                        break;
                    case 14: //start game
                        // up2 starts the next level once collisions are done, through the same
                        // path a finished level uses.
                        up2 = true;
                        menusoundplay2 = true;
                        break;
                    case 81: //layer 1 again
						// Pause "main menu" drops back to level 0, which InitLevel treats as the
						// menu scene.
						level = 0;
						InitLevel();
                        menusoundplay2 = true;
						break;
                    case 82:
                        pause = false; foreach (SoundEffectInstance s in Sounds) { s.Resume(); }
						foreach (MSprite m in Sprites) { if (m.B == Behavior.menu) { m.Trash = true; } }
						menuselect = 0;
						up = false;
                        select2 = 0;
                        menusoundplay2 = true;
                        break;
                    case 83:
						this.Exit();
                        break;
					case 91:
						// Start/A on the splash item does nothing while any splash-screen sprite
						// still exists.
						bool splashleft = false;
						foreach (MSprite m in Sprites) { if (m.B == Behavior.splashscreen) { splashleft = true; } }
						if (splashleft == false)
						{
							level = 0;
							InitLevel();
							menuselect = 1;
						}
						break;
                }
                if (menuselect > 0 && level >= 0)
                {
                    Sounds.Insert(1, S_Select.CreateInstance());
                    Sounds[1].Volume = fxvolume;
                    Sounds[1].Play();
                    up = false;
                }
            }

            if (menuselect > 0 && menudelay == 0.0)
            {
                // The stick axis with the larger magnitude decides between vertical and horizontal
                // moves, so a diagonal push moves along one axis only.
                Vector2 temp = GamePad.GetState(TehPlayer).ThumbSticks.Left;
				if (Math.Abs(temp.Y) > Math.Abs(temp.X) || GamePad.GetState(TehPlayer).DPad.Down == ButtonState.Pressed || GamePad.GetState(TehPlayer).DPad.Up == ButtonState.Pressed)
				{
					if (temp.Y > 0.5 || GamePad.GetState(TehPlayer).DPad.Up == ButtonState.Pressed) {
                        // Stick up lowers the code, moving to the previous row.
                        menuselect--;
                        menudelay = 0.25;
                        menusoundplay2 = true;
                        menusoundplay = true;
                    }
					if (temp.Y < (-0.5) || GamePad.GetState(TehPlayer).DPad.Down == ButtonState.Pressed) {
                        menuselect++;
                        menudelay = 0.25;
                        menusoundplay2 = true;
                        menusoundplay = true;
                    }
				}
				else
				{
					if (temp.X < (-0.5) || GamePad.GetState(TehPlayer).DPad.Left == ButtonState.Pressed) {
                        // A horizontal move changes the setting right away, so the player hears or
                        // sees it while browsing. select2 still holds the previous code at this
                        // point. The range checks apply the change only when both the old and the
                        // new code lie in the same option group, so a move that leaves the group
                        // changes nothing.
                        menuselect = menuselect - 10;
                        menudelay = 0.25;
                        menusoundplay = true;
                        if (menuselect > 10 && menuselect < 40 && select2 > 10 && select2 < 40)
                        { 
						    // Gun code 12/22/32 maps to guntype 0/1/2. For example, (32 - 12) / 10
						    // = 2.
						    if (menuselect % 10 == 2) { guntype = (menuselect - 12) / 10; }
						    if (menuselect % 10 == 3) { bombtype = (menuselect - 13) / 10; }
                        }
						if (menuselect > 10 && menuselect < 60 && select2 > 10 && select2 < 60)
					    {
						    if (menuselect % 10 == 1) { shipcolor = (menuselect-11) / 10; } 
					    }
					    if (menuselect > 100 && menuselect < 120 && select2 > 100 && select2 < 120)
					    {
						    if (menuselect % 10 == 1) { difficulty = (menuselect-101) / 10; } 
					    }
					    if (menuselect > 100 && menuselect < 190 && select2 > 100 && select2 < 190)
					    {
						    // Integer division happens before the float multiply. Code 132 gives
						    // (30 / 10) * 0.125 = 0.375.
						    if (menuselect % 10 == 2) { volume = (menuselect-102) / 10 * 0.125f; Sounds[0].Volume = volume; }
						    if (menuselect % 10 == 3) { fxvolume = (menuselect-103) / 10 * 0.125f; }
					    }
                    }
					if (temp.X > 0.5 || GamePad.GetState(TehPlayer).DPad.Right == ButtonState.Pressed) {
                        menuselect = menuselect + 10;
                        menudelay = 0.25;
                        if (menuselect > 10 && menuselect < 40 && select2 > 10 && select2 < 40)
                        { 
						    if (menuselect % 10 == 2) { guntype = (menuselect - 12) / 10; }
						    if (menuselect % 10 == 3) { bombtype = (menuselect - 13) / 10; }
                        }
						if (menuselect > 10 && menuselect < 60 && select2 > 10 && select2 < 60)
					    {
						    if (menuselect % 10 == 1) { shipcolor = (menuselect-11) / 10; } 
					    }
					    if (menuselect > 100 && menuselect < 120 && select2 > 100 && select2 < 120)
					    {
						    if (menuselect % 10 == 1) { difficulty = (menuselect-101) / 10; } 
					    }
					    if (menuselect > 100 && menuselect < 190 && select2 > 100 && select2 < 190)
					    {
						    if (menuselect % 10 == 2) { volume = (menuselect-102) / 10 * .125f; Sounds[0].Volume = volume; }
						    if (menuselect % 10 == 3) { fxvolume = (menuselect-103) / 10 * .125f; }
					    }
					    menusoundplay = true;
                    }
                }
			}
			
			// After any selection or move, codes inside the ship/gun/bomb grid and the options
			// grid are snapped to the item that matches the current setting. Moving up or down
			// therefore lands on the chosen option of the new row, not on the same column.
			if (menusoundplay2 == true)
			{
				if (menuselect > 10 && menuselect < 60)
				{
					if (menuselect % 10 == 1) { menuselect = 11 + (shipcolor * 10); }
					if (menuselect % 10 == 2) { menuselect = 12 + (guntype * 10); }
					if (menuselect % 10 == 3) { menuselect = 13 + (bombtype * 10); }
					if (menuselect % 10 == 4) { menuselect = 14; }
				}
				if (menuselect > 100 && menuselect < 190)
				{
					if (menuselect % 10 == 1) { menuselect = 101 + (difficulty * 10); }
					// Volumes are multiples of 0.125, so 80 * volume is an exact multiple of 10.
					// For example, 0.375 gives 102 + 30 = 132.
					if (menuselect % 10 == 2) { menuselect = 102 + (int)(80.0f * volume); }
					if (menuselect % 10 == 3) { menuselect = 103 + (int)(80.0f * fxvolume); }
					if (menuselect % 10 == 4) { menuselect = 104; }
				}
			}

			// This loop also finds the player position (off2) and whether any boss sprite is left
			// (boss stays true only if none are).
			foreach (MSprite m in Sprites)
			{
				if (m.B == Behavior.player || m.B == Behavior.playerdone) { off2 = m.L; }
				if (m.isaboss == true) { boss = false; }

				if (m.B == Behavior.menu) 
				{
					if (m.HP > 0)
                    {
					    // select2 takes the new code only if some menu sprite carries it. A move
					    // onto a code with no item is undone at menuselect = select2 below.
					    if (m.HP == menuselect) { m.Col = Color.White; select2 = menuselect; }
					    else if (m.HP == 11 && shipcolor == 0) { m.Col = Color.White * 0.8f; }
					    else if (m.HP == 21 && shipcolor == 1) { m.Col = Color.White * 0.75f; }
					    else if (m.HP == 31 && shipcolor == 2) { m.Col = Color.White * 0.75f; }
					    else if (m.HP == 41 && shipcolor == 3) { m.Col = Color.White * 0.75f; }
					    else if (m.HP == 51 && shipcolor == 4) { m.Col = Color.White * 0.75f; }
					    else if (m.HP == 12 && guntype == 0) { m.Col = Color.White * 0.75f; }
					    else if (m.HP == 22 && guntype == 1) { m.Col = Color.White * 0.75f; }
					    else if (m.HP == 32 && guntype == 2) { m.Col = Color.White * 0.75f; }
					    else if (m.HP == 13 && bombtype == 0) { m.Col = Color.White * 0.75f; }
					    else if (m.HP == 23 && bombtype == 1) { m.Col = Color.White * 0.75f; }
					    else if (m.HP == 33 && bombtype == 2) { m.Col = Color.White * 0.75f; }
					    else if (m.HP == 101 && difficulty == 0) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 111 && difficulty == 1) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 102 && volume == 0) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 112 && volume == 0.125f) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 122 && volume == 0.25f) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 132 && volume == 0.375f) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 142 && volume == 0.5f) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 152 && volume == 0.625f) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 162 && volume == 0.75f) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 172 && volume == 0.875f) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 182 && volume == 1) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 103 && fxvolume == 0) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 113 && fxvolume == 0.125f) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 123 && fxvolume == 0.25f) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 133 && fxvolume == 0.375f) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 143 && fxvolume == 0.5f) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 153 && fxvolume == 0.625f) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 163 && fxvolume == 0.75f) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 173 && fxvolume == 0.875f) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 183 && fxvolume == 1) { m.Col = Color.White * 0.6f; }
					    else if (m.HP == 11 && shipcolor != 0) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 21 && shipcolor != 1) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 31 && shipcolor != 2) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 41 && shipcolor != 3) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 51 && shipcolor != 4) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 12 && guntype != 0) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 22 && guntype != 1) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 32 && guntype != 2) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 13 && bombtype != 0) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 23 && bombtype != 1) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 33 && bombtype != 2) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 101 && difficulty != 0) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 111 && difficulty != 1) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 102 && volume != 0) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 112 && volume != 0.125f) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 122 && volume != 0.25f) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 132 && volume != 0.375f) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 142 && volume != 0.5f) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 152 && volume != 0.625f) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 162 && volume != 0.75f) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 172 && volume != 0.875f) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 182 && volume != 1) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 103 && fxvolume != 0) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 113 && fxvolume != 0.125f) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 123 && fxvolume != 0.25f) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 133 && fxvolume != 0.375f) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 143 && fxvolume != 0.5f) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 153 && fxvolume != 0.625f) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 163 && fxvolume != 0.75f) { m.Col = Color.White * 0.25f; }
				    	else if (m.HP == 173 && fxvolume != 0.875f) { m.Col = Color.White * 0.25f; }
					    else if (m.HP == 183 && fxvolume != 1) { m.Col = Color.White * 0.25f; }
					    else { m.Col = Color.White * 0.5f; }
				    }
				}
			}
			// If the move hit a code with no item, the delay is cleared so the next input acts at
			// once and no move sound plays. The menu noise plays only on a real move, detected by
			// a fresh 0.25 delay.
			if (menuselect != select2) { menudelay = 0.0; }
			else { if (menudelay == 0.25 && menusoundplay == true) { Sounds.Insert(1, S_MenuNoise.CreateInstance()); Sounds[1].Volume = fxvolume; Sounds[1].Play(); } }
			menuselect = select2;

			// Buttons count as "up" again only once Start, A and B are all released. This keeps
			// one press from firing several menu actions.
			if (up == false && GamePad.GetState(TehPlayer).Buttons.Start != ButtonState.Pressed && GamePad.GetState(TehPlayer).Buttons.A != ButtonState.Pressed && GamePad.GetState(TehPlayer).Buttons.B != ButtonState.Pressed) { up = true; }
            // menudelay counts down to exactly 0.0. Menu input is accepted only at exactly 0.0, so
            // the clamp is needed.
            menudelay -= gameTime.ElapsedGameTime.TotalSeconds;
            if (menudelay < 0.0) { menudelay = 0.0; }

			if (pause == true)
			{
				// While paused, a fresh Start resumes. Otherwise the rest of the frame is skipped,
				// so nothing moves.
				if (up == true && GamePad.GetState(TehPlayer).Buttons.Start == ButtonState.Pressed)
				{
					pause = false;
					up = false;
					foreach (SoundEffectInstance s in Sounds) { s.Resume(); }
					foreach (MSprite m in Sprites) { if (m.B == Behavior.menu) { m.Trash = true; } }
					menuselect = 0;
					select2 = 0;
				} 
				else { base.Update(gameTime); return; }
			}
            else
            {
				// Pausing needs a level above 0 and a living player. It then happens on a fresh
				// Start press, on a disconnected pad, or when the window is not active.
				if (level > 0 && off2 != Vector2.Zero && !((up == false || GamePad.GetState(TehPlayer).Buttons.Start != ButtonState.Pressed) && GamePad.GetState(TehPlayer).IsConnected == true && base.IsActive))
				{
					t = Vector2.Zero;
					pause = true; up = false;
					foreach (SoundEffectInstance s in Sounds) { s.Pause(); }
					Sprites.Add(new MSprite(T_WhiteBack, Vector2.Zero, t, Behavior.menu, true, 85, 0, Vector2.Zero, Color.White * 0.5f));
					// The pause menu is centred on the current view. It works in back-buffer units
					// divided by scale and is offset by progress.
					t.X = progress.X + (graphics.PreferredBackBufferWidth / scale / 2f) - 150; 
					t.Y = progress.Y + (graphics.PreferredBackBufferHeight / scale / 2f) - 150;
					AddMenu("MAIN MENU", t, 81, 0.4f);
					t.X += 50; t.Y += 150;
					AddMenu("RESUME", t, 82, 0.4f);
					t.X += 50; t.Y += 150;
					AddMenu("EXIT", t, 83, 0.4f);
					menuselect = 82;
                    menudelay = 0.25;
                    t.X = 0; t.Y = 512;
					base.Update(gameTime);
					return;
				}
			}
			//gamestate
			if (boss == true)
			{
				foreach (MSprite m in Sprites)
				{
					if (m.isafixture == true && m.B != Behavior.killsign)
					{
						foreach (BoundingRect b in m.BB) 
						{ 
							deaths.Add(new Death(b.Min / 2 + b.Max / 2, 0));
							deaths.Add(new Death(b.Min / 2 + b.Max / 2, MathHelper.PiOver2));
							deaths.Add(new Death(b.Min / 2 + b.Max / 2, MathHelper.Pi));
							deaths.Add(new Death(b.Min / 2 + b.Max / 2, -MathHelper.PiOver2));
						
						} 
						foreach (BoundingCircle b in m.BS)
						{ deaths.Add(new Death((b.Center), 0));
							deaths.Add(new Death((b.Center), MathHelper.PiOver2));
							deaths.Add(new Death((b.Center), MathHelper.Pi));
							deaths.Add(new Death((b.Center), -MathHelper.PiOver2));
						}
						m.Trash = true;
					}
					if (m.isamonster == true) { m.Trash = true; }
					// The player becomes playerdone, so the 1000 bonus is paid on one frame only.
					// Level 6 and above get no vertical drift.
					if (m.B == Behavior.player) // sweet victory
					{
						m.B = Behavior.playerdone;
						m.V.X = 12;
						if (level < 6) { m.V.Y = 5; }
                        score += 1000;
					}	
				}
			}
			int menuindex2 = 0;
			// Finds the player's index, or Count if there is none. New enemies are inserted before
			// the player, and appended when no player exists.
			while (menuindex2 < Sprites.Count) { if (Sprites[menuindex2].B == Behavior.player) { break; } menuindex2++; }
			// add new enemies
			int count = Other.Count();
			while (count > 0) { count--;
				// Pending sprites enter play once they are within 3000 units ahead of progress.
				// The list is walked from the end so RemoveAt does not shift entries still to be
				// visited.
				if (Other[count].L.X < progress.X + 3000) { Sprites.Insert(menuindex2, Other[count]); Other.RemoveAt(count); }
			}

			int i = 0;
			while (i < Sprites.Count()) { //do things
                // Per-sprite behaviour runs only for sprites between 200 behind and 1500 ahead of
                // progress.
                if (Sprites[i].L.X - progress.X > 1500) {  }	// too far away sprites don't matter
                else if (Sprites[i].L.X - progress.X < -200) { }		// too far behind sprites don't matter
				else
				{
					switch (Sprites[i].B)
					{
					case Behavior.base1l:
					case Behavior.base1r:
					case Behavior.base2l:
					case Behavior.base2r:
					case Behavior.base3l:
					case Behavior.base3r:
						
						// A base works out its gun mount point (off3) and its angle (rad). The gun
						// case reads both, so a gun must come right after its base in Sprites,
						// with no other base between them.
						Vector2 tempcenter = Sprites[i].C;
						tempcenter.X -= T_Base.Width / 2;
						tempcenter.Y -= T_Base.Height / 2;
						Sprites[i].R = MathHelper.WrapAngle(Sprites[i].R);
						rad = Math.Atan2(tempcenter.X, tempcenter.Y) - Sprites[i].R;
						off3.X = Sprites[i].L.X - ((float)Math.Sin(rad) * tempcenter.Length());
						off3.Y = Sprites[i].L.Y - ((float)Math.Cos(rad) * tempcenter.Length());
                        break;
					case Behavior.fbase:
						rad = Sprites[i].R;
						// A fixed base with rotation 0 mounts on one side. Any other rotation
						// mirrors the offset.
						if (rad == 0)
						{
							off3.X = (T_Base.Width / 2) + Sprites[i].L.X - Sprites[i].C.X;
							off3.Y = (T_Base.Height / 2) + Sprites[i].L.Y - Sprites[i].C.Y;
						}
						else
						{
							off3.X = Sprites[i].L.X - (T_Base.Width / 2) + Sprites[i].C.X;
							off3.Y = Sprites[i].L.Y - (T_Base.Height / 2) + Sprites[i].C.Y;
						}
						break;
                    case Behavior.flier:
                        flicount++;
                        // Fliers fire when progress.X and their own Y agree modulo the period: 100
                        // on normal, 70 on hard. Different heights therefore fire at different
                        // moments.
                        if (Sprites[i].L.X - progress.X < 1500 && Sprites[i].L.X - progress.X > 0 && (int)(progress.X) % (100 - difficulty*30) == (int)(Sprites[i].L.Y) % (100 - difficulty * 30))
                        {
                            Vector2 shotvel = off2 - Sprites[i].L;
                            // A unit vector toward the player, scaled to 8.5 (normal) or 10
                            // (hard), with 4 added to X afterwards.
                            shotvel /= shotvel.Length();
                            shotvel *= (8.5f + 1.5f*difficulty);
                            shotvel.X += 4;
                            Sprites.Add(new MSprite(T_Gunshot, GunshotCenter, Sprites[i].L, Behavior.gunshot, false, 0, 0, shotvel, Color.White));
                        }
                        break;
					case Behavior.phead:
						// The angle is measured from straight up and grows clockwise. This matches
						// the (sin, -cos) direction vectors used for the shots.
						aim = Math.Atan2(off2.X - Sprites[i].L.X, Sprites[i].L.Y - off2.Y);
                        if (plantdelay < 0)
						{
							
							t = Vector2.Zero;
							t2 = Vector2.Zero;
							t2.X = (float)Math.Sin(Sprites[i].R);
							t2.Y = -(float)Math.Cos(Sprites[i].R);
							t = Sprites[i].L + (t2 * 300);
							// The shot starts 300 units out along the head's current facing,
							// before the facing is updated to the new aim.
							Sprites.Add(new MSprite(T_Boss1Shot, Boss1ShotCenter, t, Behavior.bossbubble, false, 1, 0, t2 * 4.5f, Color.White));
							
						}
						Sprites[i].R = (float)aim;
						break;
					case Behavior.bubble:
						if (bubbledelay < 0 && Sprites[i].L.Y > 1024) {
							// A copy is inserted at i, and i is stepped past it to the original.
							// The original rises to 1023 and becomes a monster. The copy stays
							// below 1024 as the next spawner.
							Sprites.Insert(i, new MSprite(T_Bubble, BubbleCenter, Sprites[i].L, Behavior.bubble, false, 5, 0, Vector2.Zero, Color.White));
							i++;
							Sprites[i].L.Y = 1023;
							Sprites[i].isamonster = true;
						}
						break;
					case Behavior.plink2:
						aim = Math.Atan2(off2.X - Sprites[i].L.X, Sprites[i].L.Y - off2.Y);
						// Linked parts turn by a fraction of the aim: half here, three quarters
						// for plink3, giving a bending neck.
						Sprites[i].R = (float)aim / 2;
						break;
					case Behavior.plink3:
						aim = Math.Atan2(off2.X - Sprites[i].L.X, Sprites[i].L.Y - off2.Y);
						Sprites[i].R = (float)aim * 3 / 4;
						break;
					case Behavior.snaketarget:
						if (snakedelay < 0)
						{
							for (int a2 = 0; a2 < 6; a2++) {
								// The six shots fan out at 5π/20 through 15π/20 in steps of π/10,
								// that is 45° to 135°.
								float ang = (a2 * 2 + 5) * (float)Math.PI / 20; 
								Vector2 tempir = AngletoVector(ang);
								Sprites.Add(new MSprite(T_Boss1Shot, Boss1ShotCenter, Sprites[i].L, Behavior.bossbubble, false, 3, 0, tempir * 6, Color.White));
							}
						}
						break;
					case Behavior.splashscreen:
						int temp = (int)progress.X;
						// temp % 1024 % 512 equals temp % 512. Each of the three frames lasts
						// about 171 units of scroll.
						temp %= 1024; temp %= 512;
						if (temp < 171) { Sprites[i].T = T_RalmeNo1; }
						else if (temp < 342) { Sprites[i].T = T_RalmeNo2; }
						else { Sprites[i].T = T_RalmeNo3; }
						break;
					case Behavior.volcano:
						// The volcano cycle is 3 seconds long. The open texture shows from 0.5 to
						// 2 s, and lava is thrown between 0.75 and 1.75 s each time volcanodelay
						// wraps, every 0.5 s.
						if (volcanocycle > .5 && volcanocycle < 2) { Sprites[i].T = T_Volcano2; } else { Sprites[i].T = T_Volcano1; }
						if (volcanocycle > .75 && volcanocycle < 1.75 && volcanodelay < 0)
						{
							t = Vector2.Zero;
							t.X = Sprites[i].L.X + Sprites[i].C.X / 12;
							t.Y = Sprites[i].L.Y - Sprites[i].C.Y;
							for (int a2 = 0; a2 < 4; a2++)
							{
								t2 = Vector2.Zero;
								// The four lava blobs fly at -45°, -15°, 15° and 45° from straight
								// up, at speed 15.
								aim = (Math.PI * a2 / 6 - Math.PI / 4);
								t2.Y = -(float)Math.Cos(aim);
								t2.X = (float)Math.Sin(aim);
								Sprites.Add(new MSprite(T_Lava, LavaCenter, t, Behavior.lava, false, 10, 0, t2 * 15, Color.White));
							}
							
						}
						break;
					case Behavior.fire3:
						// fire3 triggers when it is within HP units of progress. It spawns a fire2
						// with HP 250 less, so the second jet goes off as the screen moves on, 250
						// units later. Its own HP is zeroed so it does not trigger again.
						if (Sprites[i].L.X - progress.X < Sprites[i].HP) {
							t2 = Vector2.Zero; int dir = 0;
							Sprites[i].B = Behavior.fire;
							// Jets in the upper half travel down with texture 2. Those in the
							// lower half travel up with texture 0.
							if (Sprites[i].L.Y < 512) { t2.Y = 21; dir = 2; } else { t2.Y = -21; }
							Sprites.Add(new MSprite(T_Fire[dir], FireCenter, Sprites[i].L, Behavior.fire2, false, Sprites[i].HP - 250, 0, t2, Color.White));
							Sprites[i].HP = 0;
						}
						break;
					case Behavior.fire2:
						if (Sprites[i].L.X - progress.X < Sprites[i].HP) {
							t2 = Vector2.Zero; int dir = 0;
							Sprites[i].B = Behavior.fire;
							if (Sprites[i].L.Y < 512) { t2.Y = 19; dir = 2; } else { t2.Y = -19; }
							Sprites.Add(new MSprite(T_Fire[dir], FireCenter, Sprites[i].L, Behavior.fire, false, 0, 0, t2, Color.White));
							Sprites[i].HP = 0;
						}
						break;
                    case Behavior.gun:
                        // Uses off3 and rad left by the base handled just before this gun.
                        Sprites[i].L = off3;
                        Sprites[i].R = (float)Math.Atan2(off2.X - off3.X, off3.Y - off2.Y);
                        // If the aim points more than 90° away from the base's facing (-rad), it
                        // is mirrored about the base's axis and the gun does not fire that frame.
                        if (MathHelper.WrapAngle(Sprites[i].R - (float)(-rad)) > Math.PI / 2 || MathHelper.WrapAngle(Sprites[i].R - (float)(-rad)) < -Math.PI / 2)
                        {
						    Sprites[i].R = (float)(Math.PI / 2 - rad) * 2 - Sprites[i].R;
                        }
                        else
                        {
						    if (Sprites[i].L.X - progress.X < 1500 && Sprites[i].L.X - progress.X > 0 && gundelay < 0)
						    {
							    t2 = Vector2.Zero;
							    t2.X = (float)Math.Sin(Sprites[i].R);
							    t2.Y = -(float)Math.Cos(Sprites[i].R);
							    // Gun shots travel at 5 on normal and 6 on hard. Firing is gated
							    // by the shared gundelay.
							    Sprites.Add(new MSprite(T_Gunshot, GunshotCenter, Sprites[i].L, Behavior.gunshot, false, 0, 0, t2 * (difficulty == 1 ? 6 : 5), Color.White));
						    }
                        }
						break;
                    case Behavior.biggun:
                        if (Sprites[i].L.X - progress.X < 1500 && Sprites[i].L.X - progress.X > 0 && biggundelay < 0)
						{
							t2 = Vector2.Zero;
							t2.X = (float)Math.Sin(Sprites[i].R);
							t2.Y = -(float)Math.Cos(Sprites[i].R);
							// Big shots spawn 200 units out along the barrel.
							Sprites.Add(new MSprite(T_BigShot, BigShotCenter, Sprites[i].L + (t2*200), Behavior.bossbubble, false, 10, 0, t2 * 6, Color.White));
						}
						Sprites[i].R = (float)Math.Atan2(off2.X - Sprites[i].L.X, Sprites[i].L.Y - off2.Y);
						// Rotation is limited to the upper-left quarter, -3π/4 through -π/4.
						if (Sprites[i].R > -MathHelper.PiOver4) { Sprites[i].R = -MathHelper.PiOver4; }
						if (Sprites[i].R < -3 * MathHelper.PiOver4) { Sprites[i].R = -3 * MathHelper.PiOver4; }
						break;

                    case Behavior.followy:
						// Between 1050 and 950 units ahead of progress, Y is pulled toward the
						// player's Y. The weight grows from 0 to 0.25. For example, at 1000 it is
						// 0.125, so the new Y is (Y + 0.125 * playerY) / 1.125.
						if (Sprites[i].L.X - progress.X > 950 && Sprites[i].L.X - progress.X < 1050) 
						{
                            aim = Sprites[i].L.X - progress.X;
                            aim = 1050 - aim;
                            aim /= 400;
							Sprites[i].L.Y = ((Sprites[i].L.Y) + (off2.Y * (float)aim)) / (float)(aim + 1);
						}
						break;
                    case Behavior.kamikaze:
						// SpriteEffects doubles as a "launched" flag. Within 600 units the
						// kamikaze locks a speed-15 velocity toward the player once and faces
						// along it.
						if (Sprites[i].L.X - progress.X < 600 && Sprites[i].SE == SpriteEffects.None) 
						{
							t = off2 - Sprites[i].L;
							Sprites[i].V = t / t.Length() * 15;
                            Sprites[i].R = (float)Math.Atan2(-t.Y, -t.X);
                            Sprites[i].SE = SpriteEffects.FlipHorizontally;
						}
                        break;
                    case Behavior.explosion3:
                        temp = (int)progress.X;
                        if (temp % 10 == 0)
                        {
                            t = Vector2.Zero;
                            // On every tenth unit of progress, a particle is placed from fixed
                            // multiples of progress. This gives scattered positions with no random
                            // generator.
                            t.X = ((temp * 100) % 1024) + progress.X; 
                            t.Y = (temp * 500) % 1024;
                            Sprites.Add(new MSprite(T_Particle3, Particle3Center, t, Behavior.particle3, false, 0, 0, Vector2.Zero, Color.White));
                        }
                        break;
					}
					Sprites[i].UpdateBounding();
				}
				i++;
			}

			// Once level 5 passes 39000 with no flier left in range, four fliers are added at Y
			// 250, 405, 560 and 715, 1300 units ahead.
			if (level == 5 && progress.X > 39000 && flicount == 0) //add in last flier
			{
				for (int a2 = 250; a2 < 1024 - 250; a2 += 155)
				{
					t = progress;
					t.X += 1300;
					t.Y = a2;
					Sprites.Add(new MSprite(T_Flier, FlierCenter, t, Behavior.flier, false, 400 + 40*difficulty, 0, Vector2.Zero, Color.White));
					Sprites[Sprites.Count() - 1].UpdateBounding();
				}
			}

			// collisions
			reset = false;
			
			foreach (MSprite m in Sprites)
			{
				// ecount counts live bombs and explosions of every type. It limits the bomb
				// launches below.
				if (m.B == Behavior.bomb1 || m.B == Behavior.explosion1 || m.B == Behavior.bomb2 || m.B == Behavior.bomb3 || m.B == Behavior.explosion3) { ecount++; }

                // reset is set when the sprite just before this one died. A gun, big gun, snake or
                // boss leg is removed with the sprite in front of it, so these parts must follow
                // their owner in Sprites. reset is cleared on every sprite, so it only affects the
                // next one.
                if (m.B == Behavior.gun || m.B == Behavior.biggun || m.B == Behavior.snake || m.B == Behavior.boss6legs) //resetorder
				{ if (reset == true) { reset = false; m.Trash = true; } }
				reset = false;
				// fish on fish
				if (m.L.X - progress.X >= -100 && m.L.X - progress.X <= 1500) { // only perform in range
					//bomb3 stuff 
					if (m.B == Behavior.bomb3 && (off2.Y / 2 > m.L.Y | (1024 - ((1024 - off2.Y)/2) < m.L.Y)))
					{
						m.B = Behavior.explosion3;
						m.T = T_Explosion3;
						m.C = Explosion3Center;
						m.S = 0;
						m.V = Vector2.Zero;
						m.UpdateBounding();
						Sounds.Insert(1, S_BlackHole.CreateInstance());
						Sounds[1].Pan = Clampit((float)(m.L.X - off2.X) / 720);
						Sounds[1].Volume = fxvolume;
						Sounds[1].Play();
					} 

					if (m.isamonster == true)
					{
						Vector2 offpoint = Vector2.Zero;
						foreach (MSprite m2 in Sprites)
						{
							// Checks m, not m2, so an out-of-range monster skips the whole inner
							// loop.
							if (m.L.X-progress.X < -100 || m.L.X - progress.X > 1500) {break; } 
								
							if (m.B == Behavior.schoolfish)  
							{
								// Schooling: fish drift toward distant school mates, push apart
								// when closer than 100, flee big fish and bosses within 500, edge
								// away from shots and blasts, and are drawn toward the player.
								if (m2.B == Behavior.schoolfish) { t = m2.L - m.L; dist = t.Length(); if (dist > 100) { offpoint += t / t.Length() / 4; } else if (dist > 0) { offpoint -= t / t.Length() * 8; } }
								if (m2.B == Behavior.bigfish || m2.B == Behavior.boss4headtarget) { t = m2.L - m.L; dist = t.Length(); if (dist > 0 && dist < 500) { offpoint -= t / t.Length() * 5; } }
								if (m2.isashot == true) { t = m2.L - m.L; dist = t.Length(); if (dist > 0 && dist < 1000) { offpoint -= t / t.Length() / 6; } }
								if (m2.B == Behavior.explosion1 || m2.B == Behavior.explosion3 || m2.B == Behavior.bomb2) { t = m2.L - m.L; dist = t.Length(); if (dist > 0 && dist < 1000) { offpoint -= t / t.Length() * 6; } }
								if (m2.B == Behavior.player) { t = m2.L - m.L; dist = t.Length(); if (dist > 0) { offpoint += t / t.Length() * 5; } }
							} // all above shoudn't cause treasure

							if (m2.isashot == true && m.Collides(m2))
							{
								// shoot2 shots pass through. Other shots are used up only if the
								// monster still had HP left.
								if (m2.B != Behavior.shoot2 && m.HP > 0) { m2.Trash = true; }
								m.HP -= m2.HP;
								if (m.HP < 0 && m.Trash == false)
								{
									if (m.BS.Count > 0) { t = m.BS[0].Center; } else { t = m.L; }
									m.Trash = true; reset = true;
									score += m.Treasure();
									// Treasure above 5 marks a possible upgrade drop at t. The
									// upgrade appears only once upgradecount falls to 0 or below.
									if (m.Treasure() > 5) { off = t; upgradecount--; }
									deaths.Add(new Death(t, (float)Math.Atan2(m2.L.X - t.X, t.Y - m2.L.Y)));
									if (m.B != Behavior.bosslaser && m.B != Behavior.bossrightlaser && m.B != Behavior.bossdownlaser && m.B != Behavior.bossuplaser)
									{
										Sounds.Insert(1, S_MonsterDeath.CreateInstance());
										Sounds[1].Pan = Clampit((t.X - off2.X) / 720);
										Sounds[1].Pitch = -0.2f + ((int)m.L.X % 9 * 0.05f);
										Sounds[1].Volume = fxvolume;
										Sounds[1].Play();
									}
								}
								else
                                { 
                                    m.CM = 0.5f;
                                    if (m2.B != Behavior.shoot2)
                                    {
                                        Sounds.Insert(1, S_EnemyHit.CreateInstance());
                                        Sounds[1].Pan = Clampit((m2.L.X - off2.X) / 720);
                                        Sounds[1].Volume = fxvolume;
                                        Sounds[1].Play();
                                    }
                                }
							}
							if (m2.B == Behavior.bomb1 && m.Collides(m2))
							{
								m2.B = Behavior.explosion1;
								m2.T = T_Explosion1;
								m2.C = Explosion1Center;
								m2.S = 0;
								m2.V = Vector2.Zero;
								m2.UpdateBounding();
								Sounds.Insert(1, S_Bomb.CreateInstance());
								Sounds[1].Pan = Clampit((m2.L.X - off2.X) / 720);
								Sounds[1].Volume = fxvolume;
								Sounds[1].Play();
							}
							if (m2.B == Behavior.bomb3 && m.Collides(m2))
							{
								m2.B = Behavior.explosion3;
								m2.T = T_Explosion3;
								m2.C = Explosion3Center;
								m2.S = 0;
								m2.V = Vector2.Zero;
								m2.UpdateBounding();
								Sounds.Insert(1, S_BlackHole.CreateInstance());
								Sounds[1].Pan = Clampit((m2.L.X - off2.X) / 720); 
								Sounds[1].Volume = fxvolume;
								Sounds[1].Play();
							}
							if (m2.B == Behavior.explosion1 && m.Collides(m2))
							{
								// Explosions deal HP/128 on every frame of overlap.
								m.HP -= m2.HP / 128; 
								if (m.HP < 0 && m.Trash == false) {
									if (m.BS.Count > 0) { t = m.BS[0].Center; } else { t = m.L; }
									m.Trash = true; reset = true;
									score += m.Treasure();
									if (m.Treasure() > 5) { off = t; upgradecount--; }
									deaths.Add(new Death(t, (float)Math.Atan2(m2.L.X - t.X, t.Y - m2.L.Y)));
									if (m.B != Behavior.bosslaser && m.B != Behavior.bossrightlaser && m.B != Behavior.bossdownlaser && m.B != Behavior.bossuplaser)
									{
										Sounds.Insert(1, S_MonsterDeath.CreateInstance());
										Sounds[1].Pan = Clampit((t.X - off2.X) / 720); 
										Sounds[1].Pitch = -0.2f + ((int)m.L.X % 9 * 0.05f);
										Sounds[1].Volume = fxvolume;
										Sounds[1].Play();
									}
								}
								else { m.CM = 0.5f; }
							}
							// A black hole ends any monster it touches. Boss lasers are removed.
							// Other monsters become particle3 debris at their hitbox centre, with
							// no hitboxes, and are no longer monsters.
							if (m2.B == Behavior.explosion3 && m.Trash == false && m.Collides(m2)) //instant remove boss lasers
							{
								if (m.BS.Count > 0) { t = m.BS[0].Center; } else { t = m.L; }
								if (m.B == Behavior.bosslaser || m.B == Behavior.bossrightlaser || m.B == Behavior.bossdownlaser || m.B == Behavior.bossuplaser)
								{
									m.Trash = true;
								}
								m.HP = 0;
								score += m.Treasure();
								if (m.Treasure() > 5) { off = t; upgradecount--; }
								deaths.Add(new Death(t, (float)Math.Atan2(m2.L.X - t.X, t.Y - m2.L.Y)));
								if (m.B != Behavior.bosslaser && m.B != Behavior.bossrightlaser && m.B != Behavior.bossdownlaser && m.B != Behavior.bossuplaser)
								{
									Sounds.Insert(1, S_MonsterDeath.CreateInstance());
									Sounds[1].Pan = Clampit((t.X - off2.X) / 720);
									Sounds[1].Pitch = -0.2f + ((int)m.L.X % 9 * 0.05f);
									Sounds[1].Volume = fxvolume;
									Sounds[1].Play();
								}
								m.B = Behavior.particle3; m.isamonster = false;
								m.V = Vector2.Zero;
                                m.C.X = m.T.Width / 2;
                                m.C.Y = m.T.Height / 2;
                                
								if (m.BS.Count > 0) { m.L = m.BS[0].Center; } //move to hitbox
								m.BS.Clear();
								m.BB.Clear();
								m.UpdateBounding();
								reset = true;
							}
							if (m2.B == Behavior.bomb2 && m2.HP > 0 && m.Trash == false && m.Collides(m2))
							{
								// The chaser trades HP with its target. If the bomb has more, the
								// monster dies and the bomb keeps the rest. Otherwise the monster
								// loses the bomb's HP and the bomb is spent at 0.
								if (m2.HP > m.HP)
								{
									if (m.BS.Count > 0) { t = m.BS[0].Center; } else { t = m.L; }
									m2.HP -= m.HP; m.HP = 0;
									m.Trash = true;
									reset = true;
									score += m.Treasure();
									if (m.Treasure() > 5) { off = t; upgradecount--; }
									deaths.Add(new Death(t, (float)Math.Atan2(m2.L.X - t.X, t.Y - m2.L.Y)));
									if (m.B != Behavior.bosslaser && m.B != Behavior.bossrightlaser && m.B != Behavior.bossdownlaser && m.B != Behavior.bossuplaser)
									{
										Sounds.Insert(1, S_MonsterDeath.CreateInstance());
										Sounds[1].Pan = Clampit((t.X - off2.X) / 720);
										Sounds[1].Pitch = -0.2f + ((int)m.L.X % 9 * 0.05f);
										Sounds[1].Volume = fxvolume;
										Sounds[1].Play();
									}
								}
								else
								{
									m.HP -= m2.HP;
									m.CM = 0.5f;
									m2.HP = 0;
									Sounds.Insert(1, S_EnemyHit.CreateInstance());
									Sounds[1].Pan = Clampit((m2.L.X - off2.X) / 720);
									Sounds[1].Volume = fxvolume;
									Sounds[1].Play();
								}
							}
						}
						if (m.B == Behavior.schoolfish) { 
							m.V = m.V * 7/8 + offpoint/8;
							if(m.L.Y < 150 && m.V.Y < 0) { m.V.Y = -m.V.Y; }
							if(m.L.Y > 874 && m.V.Y > 0) { m.V.Y = -m.V.Y; }
							if(m.L.X-progress.X > 1000 && m.V.X > 0) { m.V.X = -m.V.X; }
							if(m.L.X-progress.X < 200 && m.V.X < 0) { m.V.X = -m.V.X; }
							if( m.V.X > 4.1f) { m.SE = SpriteEffects.FlipHorizontally; }
							if( m.V.X < 3.9f) { m.SE = SpriteEffects.None; }	
						}
					}
				
					if (m.isaboss == true)
					{
						foreach (MSprite m2 in Sprites)
						{
							if (m.L.X-progress.X < -100 || m.L.X - progress.X > 1500) {break; } 
							if (m2.isashot == true && m.Collides(m2))
							{
								m.HP -= m2.HP;
								if (m.HP < 0)
								{
									if (m.BS.Count > 0) { t = m.BS[0].Center; } else { t = m.L; }
									// Only these boss kinds mark an upgrade drop.
									if (m.B == Behavior.bigfish || m.B == Behavior.miniboss2 || m.B == Behavior.snaketarget || m.B == Behavior.flier) { off = t; upgradecount--; }
									m.Trash = true; reset = true;
									m.HP = 0;
									deaths.Add(new Death(t, (float)Math.Atan2(m2.L.X - t.X, t.Y - m2.L.Y)));
									if (m.B != Behavior.bosslaser && m.B != Behavior.bossrightlaser && m.B != Behavior.bossdownlaser && m.B != Behavior.bossuplaser)
									{
										Sounds.Insert(1, S_MonsterDeath.CreateInstance());
										Sounds[1].Pan = Clampit((t.X - off2.X) / 720);
										Sounds[1].Pitch = -0.2f + ((int)m.L.X % 9 * 0.05f);
										Sounds[1].Volume = fxvolume;
										Sounds[1].Play();
									}
								}
								else
								{
                                    m.CM = 0.5f;
                                    if (m2.B != Behavior.shoot2)
                                    {
										Sounds.Insert(1, S_EnemyHit.CreateInstance());
										Sounds[1].Pan = Clampit((m2.L.X - off2.X) / 720);
										Sounds[1].Volume = fxvolume;
										Sounds[1].Play();
                                    }
								}
								m2.Trash = true;
							}
							if (m2.B == Behavior.bomb1 && m.Collides(m2))
							{
								m2.B = Behavior.explosion1;
								m2.T = T_Explosion1;
								m2.C = Explosion1Center;
								m2.S = 0;
								m2.V = Vector2.Zero;
								m2.UpdateBounding();
								Sounds.Insert(1, S_Bomb.CreateInstance());
								Sounds[1].Pan = Clampit((m2.L.X - off2.X) / 720);
								Sounds[1].Volume = fxvolume;
								Sounds[1].Play();
							}
							if (m2.B == Behavior.bomb3 && m.Collides(m2))
							{
								m2.B = Behavior.explosion3;
								m2.T = T_Explosion3;
								m2.C = Explosion3Center;
								m2.S = 0;
								m2.V = Vector2.Zero;
								m2.UpdateBounding();
								Sounds.Insert(1, S_BlackHole.CreateInstance());
								Sounds[1].Pan = Clampit((m2.L.X - off2.X) / 720);
								Sounds[1].Volume = fxvolume;
								Sounds[1].Play();
							}
							if (m2.B == Behavior.explosion1 && m.Collides(m2))
							{
								m.HP -= m2.HP / 128;
								if (m.HP < 0)
								{
									if (m.BS.Count > 0) { t = m.BS[0].Center; } else { t = m.L; }
									if (m.B == Behavior.bigfish || m.B == Behavior.miniboss2 || m.B == Behavior.snaketarget || m.B == Behavior.flier) { off = t; upgradecount--; }
									m.Trash = true; reset = true;
									deaths.Add(new Death(t, (float)Math.Atan2(m2.L.X - t.X, t.Y - m2.L.Y)));
									if (m.B != Behavior.bosslaser && m.B != Behavior.bossrightlaser && m.B != Behavior.bossdownlaser && m.B != Behavior.bossuplaser)
									{
										Sounds.Insert(1, S_MonsterDeath.CreateInstance());
										Sounds[1].Pan = Clampit((t.X - off2.X) / 720);
										Sounds[1].Pitch = -0.2f + ((int)m.L.X % 9 * 0.05f);
										Sounds[1].Volume = fxvolume;
										Sounds[1].Play();
									}
								}
                                else { m.CM = 0.5f; }
							}
							if (m2.B == Behavior.explosion3 && m.Collides(m2))
							{
								// A black hole drains bosses by HP/64 per frame. A killed boss is
								// turned into debris, not trashed.
								m.HP -= m2.HP / 64;
								if (m.HP < 0)
								{
									if (m.BS.Count > 0) { t = m.BS[0].Center; } else { t = m.L; }
									if (m.B == Behavior.bigfish || m.B == Behavior.miniboss2 || m.B == Behavior.snaketarget || m.B == Behavior.flier) { off = t; upgradecount--; }
									score += m.Treasure();
									m.HP = 0;
                                    m.C.X = m.T.Width / 2;
                                    m.C.Y = m.T.Height / 2;
                                    m.B = Behavior.particle3;
									 reset = true;
									m.isamonster = false;
									m.isaboss = false;
									m.BS.Clear();
									m.BB.Clear();
									m.UpdateBounding();
									m.V = Vector2.Zero;
									deaths.Add(new Death(t, (float)Math.Atan2(m2.L.X - t.X, t.Y - m2.L.Y)));
									if (m.B != Behavior.bosslaser && m.B != Behavior.bossrightlaser && m.B != Behavior.bossdownlaser && m.B != Behavior.bossuplaser)
									{
										Sounds.Insert(1, S_MonsterDeath.CreateInstance());
										Sounds[1].Pan = Clampit((t.X - off2.X) / 720);
										Sounds[1].Pitch = -0.2f + ((int)m.L.X % 9 * 0.05f);
										Sounds[1].Volume = fxvolume;
										Sounds[1].Play();
									}
								}
								else { m.CM = 0.5f; }
							}
							if (m2.B == Behavior.bomb2 && m2.HP > 0 && m.Trash == false && m.Collides(m2))
							{
								if (m2.HP > m.HP)
								{
									if (m.BS.Count > 0) { t = m.BS[0].Center; } else { t = m.L; }
									if (m.B == Behavior.bigfish || m.B == Behavior.miniboss2 || m.B == Behavior.snaketarget || m.B == Behavior.flier) { off = t; upgradecount--; }
									m2.HP -= m.HP; m.HP = 0;
									m.Trash = true; reset = true;
									deaths.Add(new Death(t, (float)Math.Atan2(m2.L.X - t.X, t.Y - m2.L.Y)));
									if (m.B != Behavior.bosslaser && m.B != Behavior.bossrightlaser && m.B != Behavior.bossdownlaser && m.B != Behavior.bossuplaser)
									{
										Sounds.Insert(1, S_MonsterDeath.CreateInstance());
										Sounds[1].Pan = Clampit((t.X - off2.X) / 720); 
										Sounds[1].Pitch = -0.2f + ((int)m.L.X % 9 * 0.05f);
										Sounds[1].Volume = fxvolume;
										Sounds[1].Play();
									}
								}
								else
								{
									m.HP -= m2.HP;
									m.CM = 0.5f;
									m2.HP = 0;
									Sounds.Insert(1, S_EnemyHit.CreateInstance());
									Sounds[1].Pan = Clampit((m2.L.X - off2.X) / 720);
									Sounds[1].Volume = fxvolume;
									Sounds[1].Play();
								}
							}
						}
					}
					// bombers
					if (m.isafixture == true) // for explosions and gravity well
					{
						foreach (MSprite m2 in Sprites)
						{
							if (m2.L.X-progress.X < -400 && m2.L.X - progress.X > 1500) { continue; } 
							if (m2.isashot == true && m.Collides(m2))
							{
                                m2.Trash = true;
                                m.CM = 0.9f;
							}
							if (m2.B == Behavior.bomb1 && m.Collides(m2))
							{
								m2.B = Behavior.explosion1;
								m2.T = T_Explosion1;
								m2.C = Explosion1Center;
								m2.S = 0;
								m2.V = Vector2.Zero;
								m2.UpdateBounding();
								Sounds.Insert(1, S_Bomb.CreateInstance());
								Sounds[1].Volume = fxvolume;
								Sounds[1].Pan = Clampit((m2.L.X - off2.X) / 720);
								Sounds[1].Play();
							}
							if (m2.B == Behavior.bomb3 && m.Collides(m2))
							{
								m2.B = Behavior.explosion3;
								m2.T = T_Explosion3;
								m2.C = Explosion3Center;
								m2.S = 0;
								m2.V = Vector2.Zero;
								m2.UpdateBounding();
								Sounds.Insert(1, S_BlackHole.CreateInstance());
								Sounds[1].Pan = Clampit((m2.L.X - off2.X) / 720);
								Sounds[1].Volume = fxvolume;
								Sounds[1].Play();
							}
						}
						
					}
					
					if (m.B == Behavior.player || m.B == Behavior.playerdone) // player collisions
					{
						foreach (MSprite m2 in Sprites)
						{
							if (m2.L.X-progress.X < -200 || m2.L.X - progress.X > 1500) { continue; } 
							// A monster touching the player is destroyed. The player then loses a
							// shield or a life, unless invulnerable.
							if (m.Trash == false && invulnerable == 0 && m2.isamonster == true && m.Collides(m2)) // collide monster with player
							{
								if (m2.BS.Count > 0) { t = m2.BS[0].Center; } else { t = m2.L; }
								m2.Trash = true;
                                m.CM = 0.5f;
								deaths.Add(new Death(t, (float)Math.Atan2(m.L.X - t.X, t.Y - m.L.Y)));
								if (m2.B != Behavior.bosslaser && m2.B != Behavior.bossrightlaser && m2.B != Behavior.bossdownlaser && m2.B != Behavior.bossuplaser)
								{
									Sounds.Insert(1, S_MonsterDeath.CreateInstance());
									Sounds[1].Pan = Clampit((t.X - off2.X) / 720); 
									Sounds[1].Pitch = -0.2f + ((int)m.L.X % 9 * 0.05f);
									Sounds[1].Volume = fxvolume;
									Sounds[1].Play();
								}
								// A shield takes the hit and uses up one spent upgrade. The next
								// drop comes 5 kills sooner, but upgradecount never goes below 1.
								if (shield > 0) { shield--; upgrades--; usedupgrades--; upgradecount-=5; if(upgradecount < 1) { upgradecount = 1; } }
								else
								{
									deaths.Add(new Death(m.L, 0));
									deaths.Add(new Death(m.L, MathHelper.PiOver2));
									deaths.Add(new Death(m.L, MathHelper.Pi));
									deaths.Add(new Death(m.L, -MathHelper.PiOver2));
									Sounds.Insert(1, S_PlayerDeath.CreateInstance());
									Sounds[1].Volume = fxvolume;
									Sounds[1].Play();
									// Losing a life removes every spent upgrade and keeps unspent
									// ones. It grants 6 s of invulnerability, against 3 s for
									// fixtures and bosses.
									if (ships > 0) { ships--; invulnerable = 6; gunupgrade = 0; bombupgrade = 0; upgrades -= usedupgrades; usedupgrades = 0; speedupgrade = 0; upgradecount = 5; miniship = false; shield = 0; }
									else
									{
										m.Trash = true;
										// Sprites 0 to 4 are frozen to stop the scene. This needs
										// at least five sprites in the list.
										Sprites[0].B = Behavior.notmove; 
										Sprites[1].B = Behavior.notmove;
										Sprites[2].B = Behavior.notmove;
										Sprites[3].B = Behavior.notmove;
										Sprites[4].B = Behavior.notmove;
										gameoverdelay = 2;
										//end game
										for (int a2 = 0; a2 < 5; a2++)
										{
											// The score goes into the first slot it beats. Lower
											// entries shift down and the fifth drops off. Names
											// are 16-byte rows ended by a 0, so a name must stay
											// under 16 characters to fit the terminator.
											if (score > HighScores[a2]) 
											{ 
												String temp = GetGamerName(); 
												for (int a3 = 4; a3 > a2; a3--) 
												{ 
													HighScores[a3] = HighScores[a3-1];
													for(int a4 = 0; a4 < 16; a4++) { HighHandles[a3,a4] = HighHandles[a3-1,a4]; } 
												}
												HighScores[a2] = score; 
												for(int a3 = 0; a3 < temp.Length; a3++) { HighHandles[a2,a3] = (byte)temp[a3]; }
												HighHandles[a2, temp.Length] = 0;
												break; 
											}
										}
										
									}
								}
							}
							if (m.Trash == false && invulnerable == 0 && m2.isafixture == true && m.Collides(m2)) // collide fixture with player
							{
								if (m2.BS.Count > 0) { t = m2.BS[0].Center; } else { t = m2.L; }
								deaths.Add(new Death(m.L, 0));
								deaths.Add(new Death(m.L, MathHelper.PiOver2));
								deaths.Add(new Death(m.L, MathHelper.Pi));
								deaths.Add(new Death(m.L, -MathHelper.PiOver2));
								Sounds.Insert(1, S_PlayerDeath.CreateInstance());
								Sounds[1].Volume = fxvolume;
								Sounds[1].Play();
								// A kill sign ends the game outright, whatever lives are left.
								if (m2.B == Behavior.killsign)
								{
									ships = 0;
									m.Trash = true;
									gameoverdelay = 2;
									//end game
									for (int a2 = 0; a2 < 5; a2++)
									{
										if (score > HighScores[a2]) 
										{ 
											String temp = GetGamerName(); 
											for (int a3 = 4; a3 > a2; a3--) 
											{ 
												HighScores[a3] = HighScores[a3-1];
												for(int a4 = 0; a4 < 16; a4++) { HighHandles[a3,a4] = HighHandles[a3-1,a4]; } 
											}
											HighScores[a2] = score;
											for(int a3 = 0; a3 < temp.Length; a3++) { HighHandles[a2,a3] = (byte)temp[a3]; }
											HighHandles[a2, temp.Length] = 0;
											break; 
										}
									}
								}
								else if (ships > 0) { ships--; invulnerable = 3; gunupgrade = 0; bombupgrade = 0; upgrades -= usedupgrades; usedupgrades = 0; speedupgrade = 0; upgradecount = 5; miniship = false; shield = 0; }
								else
								{
									m.Trash = true;
									Sprites[0].B = Behavior.notmove; 
									Sprites[1].B = Behavior.notmove;
									Sprites[2].B = Behavior.notmove;
									Sprites[3].B = Behavior.notmove;
									Sprites[4].B = Behavior.notmove;
									gameoverdelay = 2;
									//end game
								    	for (int a2 = 0; a2 < 5; a2++)
										{
											if (score > HighScores[a2]) 
											{ 
												String temp = GetGamerName(); 
										    		for (int a3 = 4; a3 > a2; a3--) 
												{ 
													HighScores[a3] = HighScores[a3-1];
													for(int a4 = 0; a4 < 16; a4++) { HighHandles[a3,a4] = HighHandles[a3-1,a4]; } 
												}
												HighScores[a2] = score;
												for(int a3 = 0; a3 < temp.Length; a3++) { HighHandles[a2,a3] = (byte)temp[a3]; }
												HighHandles[a2, temp.Length] = 0;
												break; 
											}
										}
								}
							}
							if (m.Trash == false && invulnerable == 0 && m2.isaboss == true && m.Collides(m2)) // collide boss with player
							{
                                m.CM = 0.5f;
								if (shield > 0) { shield--; upgrades--; usedupgrades--; upgradecount-=5; if(upgradecount < 1) { upgradecount = 1; } }
								else
								{
								if (m2.BS.Count > 0) { t = m2.BS[0].Center; } else { t = m2.L; }
								deaths.Add(new Death(m.L, 0));
								deaths.Add(new Death(m.L, MathHelper.PiOver2));
								deaths.Add(new Death(m.L, MathHelper.Pi));
								deaths.Add(new Death(m.L, -MathHelper.PiOver2));
								Sounds.Insert(1, S_PlayerDeath.CreateInstance());
								Sounds[1].Volume = fxvolume;
								Sounds[1].Play();
								if (ships > 0) { ships--; invulnerable = 3; gunupgrade = 0; bombupgrade = 0; upgrades -= usedupgrades; usedupgrades = 0; speedupgrade = 0; upgradecount = 5; miniship = false; shield = 0; }
								else
								{
									m.Trash = true;
									Sprites[0].B = Behavior.notmove; 
									Sprites[1].B = Behavior.notmove;
									Sprites[2].B = Behavior.notmove;
									Sprites[3].B = Behavior.notmove;
									Sprites[4].B = Behavior.notmove;
									gameoverdelay = 2;
									//end game
										for (int a2 = 0; a2 < 5; a2++)
										{
											if (score > HighScores[a2]) 
											{ 
												String temp = GetGamerName(); 
										    		for (int a3 = 4; a3 > a2; a3--) 
												{ 
													HighScores[a3] = HighScores[a3-1];
													for(int a4 = 0; a4 < 16; a4++) { HighHandles[a3,a4] = HighHandles[a3-1,a4]; } 
												}
												HighScores[a2] = score;
												for(int a3 = 0; a3 < temp.Length; a3++) { HighHandles[a2,a3] = (byte)temp[a3]; }
												HighHandles[a2, temp.Length] = 0;
												break; 
											}
										}
								}
								}
							}
							if (m2.B == Behavior.upgrade && m.Collides(m2) && m2.Trash == false)
							{
								upgrades++;
								score += 50;
                                upgradecount += 5;
								m2.Trash = true;
							}
						}
						// Once the departing player is 1100 units ahead of progress, the next
						// level starts.
						if (m.B == Behavior.playerdone && m.L.X - progress.X > 1100) { up2 = true; }
					}
				}
			}
			foreach (Death d in deaths)
			{
				// Each death spawns seven shards from to R+0.6 in steps of 0.2, moving at
				// speed 20.
				for (float r = d.R - .6f; r <= d.R + .6; r += .2f)
				{
					Sprites.Add(new MSprite(T_Death, DeathCenter, d.L, Behavior.death, false, 0, (int)(r * 256), AngletoVector(r) * 20, Color.White));
				}
			}
			deaths.Clear();
            if (off != Vector2.Zero)
            {
                // After an upgrade drops, the next needs (upgrades + 1) * 5 more qualifying kills.
                // For example, with 2 upgrades held it takes 15.
                if (upgradecount <= 0)
                {
                    upgradecount += (upgrades + 1) * 5;
                    // Inserted just above the gravity-bomb layer, so the drop is drawn over black
                    // holes.
                    Sprites.Insert(bomb3layer + 1, new MSprite(T_Upgrade, UpgradeCenter, off, Behavior.upgrade, false, 0, 0, Vector2.Zero, Color.White));
                }
            }
			if (up2 == true)
			{ 
				up2 = false;
				// Levels wrap after 8 back to 0.
				level = (level+1) % 9;
				InitLevel();
			}
			//trash collector
			count = Sprites.Count();
			// Removal runs backwards so RemoveAt does not skip entries.
			while (count > 0) { count--; if (Sprites[count].Trash == true) { Sprites.RemoveAt(count); } }
			count = Sounds.Count();
			// Finished sound instances are disposed here. Every other sound is inserted at index
			// 1, so index 0 keeps the music.
			while (count > 0) { count--; if (Sounds[count].State == SoundState.Stopped) { Sounds[count].Dispose(); Sounds.RemoveAt(count); } }
			
			//auto-fire
            if (off2 != Vector2.Zero && (GamePad.GetState(TehPlayer).Buttons.A == ButtonState.Pressed && shot1delay == 0 && guntype == 0))
            {
                t = off2;
                rad = 0;
                t.X += (miniship ? 34 : 54);
                t.Y += (miniship ? 7 : 11);
                // rad is reused as a Y limit. Normally one blast fires. With bigshot active,
                // firing starts two blast heights higher with a limit three heights below the
                // muzzle, giving 5 blasts.
                rad = t.Y + 1;
                if (bigshot > 0)
                {
                    t.Y -= T_Blast1.Height * 2;
                    rad = t.Y + T_Blast1.Height * 5;
                }
                switch (gunupgrade)
                {
                    case 0:
                        while (t.Y < rad)
                        {
							Sprites.Add(new MSprite(T_Blast1, Blast1Center, t, Behavior.shoot1, false, 16, 0, Vector2.Zero, Color.White));
                            t.Y += T_Blast1.Height;
                        }
                        break;
                    case 1:
                        while (t.Y < rad)
                        {
							Sprites.Add(new MSprite(T_Blast1, Blast1Center, t, Behavior.shoot1tail1, false, 22, 0, Vector2.Zero, Color.White));
						    t.Y += T_Blast1.Height;
                        }
					    break;
                    case 2:
                        while (t.Y < rad)
                        {
							Sprites.Add(new MSprite(T_Blast1, Blast1Center, t, Behavior.shoot1tail2, false, 26, 0, Vector2.Zero, Color.White));
						    t.Y += T_Blast1.Height;
                        }
						break;
                }

				T_MuzzleFlash = T_Flash;
				// The fast gun fires every 0.08 s and the big gun every 0.15 s.
				shot1delay = .08;
				Sounds.Insert(1, S_BlastShot.CreateInstance());
				Sounds[1].Pan = 0.1f;
				Sounds[1].Volume = fxvolume;
				Sounds[1].Play();
			}
            if (off2 != Vector2.Zero && (GamePad.GetState(TehPlayer).Buttons.A == ButtonState.Pressed && shot2delay == 0 && guntype == 1))
            {
                t = off2;
                rad = 0;
                t.X += (miniship ? 32 : 51);
                t.Y += (miniship ? 7 : 11);
                rad = t.Y + 1;
                if (bigshot > 0)
                {
                    t.Y -= T_Blast2.Height * 2;
                    rad = t.Y + T_Blast2.Height * 5;
                }
                switch (gunupgrade)
                {
                    case 0:
                        while (t.Y < rad)
                        {
							Sprites.Add(new MSprite(T_Blast2, Blast2Center, t, Behavior.shoot1c, false, 26, 0, Vector2.Zero, Color.White));
						    t.Y += T_Blast2.Height;
                        }
						break;
                    case 1:
                        while (t.Y < rad)
                        {
							Sprites.Add(new MSprite(T_Blast2U1, Blast2Center, t, Behavior.shoot1c, false, 38, 0, Vector2.Zero, Color.White));
						    t.Y += T_Blast2.Height;
                        }
						break;
                    case 2:
                        while (t.Y < rad)
                        {
							Sprites.Add(new MSprite(T_Blast2U1, Blast2Center, t, Behavior.shoot1tail3, false, 48, 0, Vector2.Zero, Color.White));
						    t.Y += T_Blast2.Height;
                        }
						break;
                }

				T_MuzzleFlash = T_Flash;
				shot2delay = .15;
				Sounds.Insert(1, S_BlastShot2.CreateInstance());
				Sounds[1].Volume = fxvolume;
				Sounds[1].Pan = 0.1f;
				Sounds[1].Play();
			}
			
			// bomb launch
            if (GamePad.GetState(TehPlayer).Triggers.Left > 0.25) {
				// Holding the left trigger arms a launch. Releasing it fires that launch in the
				// checks below. The right trigger fires at once.
				if (bombtype == 0 && ecount < bombupgrade + 1 && bomb1delay == 0) { bombdeploy = true; }
				// Only one gravity bomb or black hole may exist at a time.
				if (bombtype == 2 && ecount == 0) { bombdeploy = true; }
			}
            if (off2 != Vector2.Zero && (GamePad.GetState(TehPlayer).Triggers.Right > 0.25 || (GamePad.GetState(TehPlayer).Triggers.Left < 0.25 && bombdeploy == true)) && (bombtype == 0 && ecount < bombupgrade + 1) && bomb1delay == 0)
            {
                t = off2;
                t += Bombdir * (miniship ? 25 : 40);
                switch (bombupgrade)
                {
                    case 0:
						Sprites.Add(new MSprite(T_Bomb1, Bomb1Center, t, Behavior.bomb1, false, 640, 0, Bombdir*10, Color.White));
                        break;
                    case 1:
						Sprites.Add(new MSprite(T_Bomb1, Bomb1Center, t, Behavior.bomb1, false, 800, 0, Bombdir * 10, Color.White));
                        break;
                    case 2:
						Sprites.Add(new MSprite(T_Bomb1, Bomb1Center, t, Behavior.bomb1, false, 960, 0, Bombdir * 10, Color.White));
                        break;
                }
				bomb1delay = .25;
				bombdeploy = false;
			}
            if (off2 != Vector2.Zero && (GamePad.GetState(TehPlayer).Triggers.Right > 0.25 || (GamePad.GetState(TehPlayer).Triggers.Left < 0.25 && bombdeploy == true)) && (bombtype == 2 && ecount == 0))
            {
                t = off2;
                t += Bombdir * (miniship ? 25 : 40);
                switch (bombupgrade)
                {
                    case 0:
						Sprites.Insert(bomb3layer, new MSprite(T_Bomb3, Bomb3Center, t, Behavior.bomb3, false, 460, 0, Bombdir * 10, Color.White));
                        break;
                    case 1:
						Sprites.Insert(bomb3layer, new MSprite(T_Bomb3, Bomb3Center, t, Behavior.bomb3, false, 575, 0, Bombdir * 10, Color.White));
                        break;
                    case 2:
						Sprites.Insert(bomb3layer, new MSprite(T_Bomb3, Bomb3Center, t, Behavior.bomb3, false, 920, 0, Bombdir * 10, Color.White));
                        break;
                }
				bombdeploy = false;
			}
			if (off2 != Vector2.Zero && bombtype == 1)
			{
                int max = 1;
                // Up to 1 chaser, or 2 once bombupgrade exceeds 1.
                if (bombupgrade > 1) { max = 2; }
				if ((GamePad.GetState(TehPlayer).Triggers.Right > 0.25 || GamePad.GetState(TehPlayer).Triggers.Left > 0.25) && ecount < max && bomb2delay == 0)
				{
					 t = off2;
			         int temp = 46;
                     if (bombupgrade > 0) temp = 92;
					 // Chaser HP 46 or 92 also sets how far ahead of the muzzle it spawns, by half
					 // that value.
					 t.X += (miniship ? 30 : 48) + new Vector2(temp / 2,0).X;
					 Sprites.Add(new MSprite(T_Bomb2, Bomb2Center, t, Behavior.bomb2, false, temp, 0, Vector2.Zero, Color.White));
					 bomb2delay = .25;
				}
			}
			

			//GUI stuff
			GUIDelay -= gameTime.ElapsedGameTime.TotalSeconds;
			if (GUIDelay < 0) { GUIDelay = 0; }
			if (GUIDelay == 0)
			{ 
				// Adding 6 mod 7 steps back one slot without going negative.
				if (GamePad.GetState(TehPlayer).Buttons.LeftShoulder == ButtonState.Pressed) { GUISelect = (GUISelect + 6) % 7; GUIDelay += 0.15; }
				if (GamePad.GetState(TehPlayer).Buttons.RightShoulder == ButtonState.Pressed) { GUISelect = (GUISelect + 1) % 7; GUIDelay += 0.15; }
				if (GamePad.GetState(TehPlayer).Buttons.B == ButtonState.Pressed && usedupgrades < upgrades) 
				{ 
					switch (GUISelect)
					{
						case 0: 
							if (gunupgrade < 2) { gunupgrade++; usedupgrades++; GUIDelay += .5; }
							break;
						case 1:
							if (bombupgrade < 2) { bombupgrade++; usedupgrades++; GUIDelay += .5; }
							break;
						case 2:
							if (speedupgrade < 2) { speedupgrade++; usedupgrades++; GUIDelay += .5; } 
							break;
						case 5:
							// The five-shot gun lasts 4 s. Buying it again while under 1 s remains
							// refreshes it by removing an upgrade, not by counting one as spent.
							if (bigshot == 0) { bigshot = 4; usedupgrades++; GUIDelay += .5; } 
							else if (bigshot < 1) { bigshot = 4; upgrades--; GUIDelay += .5; }
							break;
						case 4:
							if (shield == 0) { shield++; usedupgrades++; GUIDelay += .5; }
							break;
						case 3:
							if (miniship == false) { miniship = true; usedupgrades++; GUIDelay += .5; }
							break;
						case 6:
							// An extra life costs two unspent upgrades.
							if (upgrades - usedupgrades > 1) { ships++; usedupgrades+= 2; GUIDelay += .5; }
							break;
					}
				}
			}
			if (bigshot > 0) 
			{ 
				bigshot -= gameTime.ElapsedGameTime.TotalSeconds;
				// When the five-shot gun runs out, its upgrade is used up and the next drop comes
				// 5 kills sooner, with upgradecount kept at 1 or more.
				if (bigshot < 0) { bigshot = 0; upgrades--; usedupgrades--; upgradecount-=5; if(upgradecount < 1) { upgradecount = 1; } }
			}
		
            if (shot2delay > 0) { shot2delay -= gameTime.ElapsedGameTime.TotalSeconds; }
			if (shot2delay < 0) { shot2delay = 0; }
            if (shot1delay > 0) { shot1delay -= gameTime.ElapsedGameTime.TotalSeconds; }
			if (shot1delay < 0) { shot1delay = 0; }
            if (bomb1delay > 0) { bomb1delay -= gameTime.ElapsedGameTime.TotalSeconds; }
			if (bomb1delay < 0) { bomb1delay = 0; }
            if (bomb2delay > 0) { bomb2delay -= gameTime.ElapsedGameTime.TotalSeconds; }
			if (bomb2delay < 0) { bomb2delay = 0; }
			// Enemy fire timers are topped up by whole periods, so each fires once per period:
			// guns every 3 s (2 on hard), big guns every 0.9 s (0.6 on hard).
			while (gundelay < 0) { gundelay += (difficulty == 1 ? 2 : 3); }
            while (biggundelay < 0) { biggundelay += (difficulty == 1 ? 0.6 : 0.9);}
			
			if (invulnerable > 0) { invulnerable -= gameTime.ElapsedGameTime.TotalSeconds; }
			if (invulnerable < 0) { invulnerable = 0; }
			
			volcanocycle += gameTime.ElapsedGameTime.TotalSeconds;
			if (volcanocycle > 3) { volcanocycle -= 3; }
			while (volcanodelay < 0) { volcanodelay += .5; }
			volcanodelay -= gameTime.ElapsedGameTime.TotalSeconds;
			
			while (snakedelay < 0) { snakedelay += 1; }
			snakedelay -= gameTime.ElapsedGameTime.TotalSeconds;
			
			while (plantdelay < 0) { plantdelay += (difficulty == 1 ? .75 : 1); }
			plantdelay -= gameTime.ElapsedGameTime.TotalSeconds;
			
			while (bubbledelay < 0) { bubbledelay += .7; }
			bubbledelay -= gameTime.ElapsedGameTime.TotalSeconds;
			gameoverdelay -= gameTime.ElapsedGameTime.TotalSeconds;
			if (gameoverdelay < 0) { gameoverdelay = 0; }
           
            base.Update(gameTime);
		}
    }
}
