/*
 * Nests a small Death value type inside the partial Game1 class, holding one vector and one float.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace MonstersInSpace
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        struct Death
        {
            public Vector2 L;
            public float R;
            /// <summary>
            /// Stores both arguments unchanged; as a struct, each Death is copied whenever it is
            /// assigned.
            /// </summary>
            public Death(Vector2 l, float r)
            {
                L = l;
                R = r;
            }
        }

    }
}
