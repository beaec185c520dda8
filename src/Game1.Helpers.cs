/*
 * Turns text into menu sprites, builds star formations, clamps values to [-1, 1] and reads the B,
 * Start and A buttons of TehPlayer's pad. The star builders and AddMenu only append MSprite
 * objects to the shared Sprites list. Each star builder adds one star sprite, then base and gun
 * sprites at the same location and velocity. The overloads without velocity pass Vector2.Zero.
 * AddMenu gets each character's texture and center from GetTexture and GetCenter, so those two
 * must pick the same index for a character.
 */
using System;
using System.Linq;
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
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Limits the value to [-1, 1]: 1.7 becomes 1, -3 becomes -1, 0.4 is unchanged. A NaN fails
        /// both comparisons and comes back as it is.
        /// </summary>
        float Clampit(float i)
        {
            if (i < -1)
                i = -1;

            if (i > 1)
                i = 1;

            return i;
        }

        /// <summary>
        /// True while the B button of TehPlayer's pad is held.
        /// </summary>
        bool CheckB()
        {
            return GamePad.GetState(TehPlayer).Buttons.B == ButtonState.Pressed;
        }

        /// <summary>
        /// True while Start or A of TehPlayer's pad is held.
        /// </summary>
        bool CheckStartA()
        {
            return GamePad.GetState(TehPlayer).Buttons.Start == ButtonState.Pressed || GamePad.GetState(TehPlayer).Buttons.A == ButtonState.Pressed;
        }

        protected void AddSmallStar(Vector2 Loc, bool left, int angle)
        {
            AddSmallStar(Loc, left, angle, Vector2.Zero);
        }

        protected void AddSmallStar(Vector2 Loc, bool left, int angle, Vector2 Vel)
        {
            // The star sprite is added before its bases and guns, and it gets 0 for the int
            // argument where the bases and guns get 44.
            Sprites.Add(new MSprite(T_Star, StarCenter, Loc, left ? Behavior.star1l : Behavior.star1r, false, 0, angle, Vel, Color.White));

            // The loop variable a takes 36, 108, 180, 252 and 324, so there are five positions 72
            // degrees apart, offset 36 degrees from angle. Each position gets a base and a gun,
            // and every gun is given angle 0.
            for (int a = 36; a < 360; a += 72)
            {
                Sprites.Add(new MSprite(T_Base, Base1Center, Loc, left ? Behavior.base1l : Behavior.base1r, false, 44, angle + a, Vel, Color.White));
                Sprites.Add(new MSprite(T_Gun, GunCenter, Loc, Behavior.gun, false, 44, 0, Vel, Color.White));
            }

        }

        protected void AddMediumStar(Vector2 Loc, bool left, int angle)
        {
            AddMediumStar(Loc, left, angle, Vector2.Zero);
        }

        protected void AddMediumStar(Vector2 Loc, bool left, int angle, Vector2 Vel)
        {
            Sprites.Add(new MSprite(T_Star, StarCenter, Loc, left ? Behavior.star2l : Behavior.star2r, false, 0, angle, Vel, Color.White));

            for (int a = 36; a < 360; a += 72)
            {
                // Two bases per position at +20 and -20 degrees make ten bases and ten guns. With
                // angle 0, the first pair sits at 56 and 16 degrees.
                Sprites.Add(new MSprite(T_Base, Base2bCenter, Loc, left ? Behavior.base2l : Behavior.base2r, false, 44, angle + a + 20, Vel, Color.White));
                Sprites.Add(new MSprite(T_Gun, GunCenter, Loc, Behavior.gun, false, 44, 0, Vel, Color.White));
                Sprites.Add(new MSprite(T_Base, Base2aCenter, Loc, left ? Behavior.base2l : Behavior.base2r, false, 44, angle + a - 20, Vel, Color.White));
                Sprites.Add(new MSprite(T_Gun, GunCenter, Loc, Behavior.gun, false, 44, 0, Vel, Color.White));
            }

        }

        protected void AddBigStar(Vector2 Loc, bool left, int angle)
        {
            AddBigStar(Loc, left, angle, Vector2.Zero);
        }

        protected void AddBigStar(Vector2 Loc, bool left, int angle, Vector2 Vel)
        {
            Sprites.Add(new MSprite(T_Star, StarCenter, Loc, left ? Behavior.star3l : Behavior.star3r, false, 0, angle, Vel, Color.White));

            for (int a = 36; a < 360; a += 72)
            {
                // Three bases per position at +20, 0 and -20 degrees give fifteen bases and
                // fifteen guns, each using its own center vector.
                Sprites.Add(new MSprite(T_Base, Base3cCenter, Loc, left ? Behavior.base3l : Behavior.base3r, false, 44, angle + a + 20, Vel, Color.White));
                Sprites.Add(new MSprite(T_Gun, GunCenter, Loc, Behavior.gun, false, 44, 0, Vel, Color.White));
                Sprites.Add(new MSprite(T_Base, Base3bCenter, Loc, left ? Behavior.base3l : Behavior.base3r, false, 44, angle + a, Vel, Color.White));
                Sprites.Add(new MSprite(T_Gun, GunCenter, Loc, Behavior.gun, false, 44, 0, Vel, Color.White));
                Sprites.Add(new MSprite(T_Base, Base3aCenter, Loc, left ? Behavior.base3l : Behavior.base3r, false, 44, angle + a - 20, Vel, Color.White));
                Sprites.Add(new MSprite(T_Gun, GunCenter, Loc, Behavior.gun, false, 44, 0, Vel, Color.White));
            }

        }

        Texture2D GetTexture(char c)
        {

            // Upper and lower case use the same T_Letters slot, and every other character falls
            // back to T_Space.
            if (c >= '0' && c <= '9')
                return T_Numbers[c - '0'];
            else if (c >= 'A' && c <= 'Z')
                return T_Letters[c - 'A'];
            else if (c >= 'a' && c <= 'z')
                return T_Letters[c - 'a'];
            else
                return T_Space;
        }

        Vector2 GetCenter(char c)
        {

            // Uses the same branches as GetTexture, so a glyph's texture and center always come
            // from the same index.
            if (c >= '0' && c <= '9')
                return NumberCenter[c - '0'];
            else if (c >= 'A' && c <= 'Z')
                return LetterCenter[c - 'A'];
            else if (c >= 'a' && c <= 'z')
                return LetterCenter[c - 'a'];
            else
                return SpaceCenter;
        }

        protected void AddMenu(string S, Vector2 Loc, int mno, float scale)
        {

            // Loc is a struct copy, so moving X here leaves the caller's vector alone. Half the
            // step comes before the sprite is added and half after, which centers each glyph. For
            // a glyph 60 wide at scale 1, X moves 15 and then 15 more, 30 in all.
            for (int a = 0; a < S.Count(); a++)
            {
                Loc.X += ((GetTexture(S[a]).Width - 30) * scale) / 2;
                    // Group 0 and the selected group (menuselect) are drawn fully white, and every
                    // other group at half opacity.
                    Sprites.Add(new MSprite(GetTexture(S[a]), GetCenter(S[a]), Loc, Behavior.menu, false, mno, 0, Vector2.Zero, (mno == 0 || mno == menuselect) ? Color.White : Color.White * 0.5f));
                    // Sets the scale on the sprite that was just added, the last item in Sprites.
                    Sprites[Sprites.Count() - 1].S = scale;
                Loc.X += ((GetTexture(S[a]).Width - 30) * scale) / 2;
            }

        }

    }
}
