// Stand-in for the Xbox 360 controller, which this machine does not have. It attaches a virtual
// game controller through SDL's own virtual joystick, in the same SDL2 library that MonoGame
// loads, so GamePad.GetState reads it exactly as it reads a real pad, and each frame sets its
// buttons and left stick from the keyboard:
// arrows = left stick, Enter = Start, Z = A, X = B, A = left trigger, S = right trigger,
// Q = left bumper, W = right bumper.
using System;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace MonstersInSpace
{
    public class VirtualController : GameComponent
    {
        const string SDL = "libSDL2-2.0.so.0";
        const int SDL_JOYSTICK_TYPE_GAMECONTROLLER = 1;

        [DllImport(SDL)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(SDL)] static extern IntPtr SDL_JoystickOpen(int device_index);
        [DllImport(SDL)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport(SDL)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);

        // Buttons and axes in SDL's game-controller order, which its mapping for a virtual
        // controller follows: A, B, X, Y, Back, Guide, Start, LeftStick, RightStick, LeftShoulder,
        // RightShoulder, DPad up, down, left, right; LeftX, LeftY, RightX, RightY, the triggers.
        static readonly Keys[] ButtonKeys = { Keys.Z, Keys.X, Keys.None, Keys.None, Keys.None, Keys.None, Keys.Enter, Keys.None, Keys.None, Keys.Q, Keys.W };

        IntPtr joystick;

        public VirtualController(Game game) : base(game)
        {
            int index = SDL_JoystickAttachVirtual(SDL_JOYSTICK_TYPE_GAMECONTROLLER, 6, 15, 0);
            if (index >= 0) joystick = SDL_JoystickOpen(index);
        }

        public override void Update(GameTime gameTime)
        {
            if (joystick != IntPtr.Zero)
            {
                KeyboardState k = Keyboard.GetState();
                for (int b = 0; b < ButtonKeys.Length; b++)
                    SDL_JoystickSetVirtualButton(joystick, b, (byte)(ButtonKeys[b] != Keys.None && k.IsKeyDown(ButtonKeys[b]) ? 1 : 0));
                SDL_JoystickSetVirtualAxis(joystick, 0, Axis(k, Keys.Left, Keys.Right));
                SDL_JoystickSetVirtualAxis(joystick, 1, Axis(k, Keys.Up, Keys.Down));
                // A trigger's raw axis spans the whole range, so released is the minimum.
                SDL_JoystickSetVirtualAxis(joystick, 4, k.IsKeyDown(Keys.A) ? short.MaxValue : short.MinValue);
                SDL_JoystickSetVirtualAxis(joystick, 5, k.IsKeyDown(Keys.S) ? short.MaxValue : short.MinValue);
            }
            base.Update(gameTime);
        }

        static short Axis(KeyboardState k, Keys negative, Keys positive)
        {
            return k.IsKeyDown(negative) ? short.MinValue : k.IsKeyDown(positive) ? short.MaxValue : (short)0;
        }
    }
}
