// Stand-in for SharpDX.XInput (an XInput game pad, Windows only; the package is not served).
// It holds only the members LanraTo calls. No pad is connected unless a test plugs one in with
// Controller.Plug; GetState then returns what was plugged.
using System;
using System.Collections.Generic;

namespace SharpDX.XInput
{
    public enum UserIndex { Any = 255, One = 0, Two = 1, Three = 2, Four = 3 }

    [Flags]
    public enum GamepadButtonFlags : short
    {
        None = 0, DPadUp = 1, DPadDown = 2, DPadLeft = 4, DPadRight = 8, Start = 16, Back = 32,
        LeftThumb = 64, RightThumb = 128, LeftShoulder = 256, RightShoulder = 512,
        A = 4096, B = 8192, X = 16384, Y = -32768
    }

    public struct Gamepad
    {
        public GamepadButtonFlags Buttons;
        public byte LeftTrigger;
        public byte RightTrigger;
        public short LeftThumbX;
        public short LeftThumbY;
        public short RightThumbX;
        public short RightThumbY;
    }

    public struct State
    {
        public int PacketNumber;
        public Gamepad Gamepad;
    }

    public class Controller
    {
        private static readonly Dictionary<UserIndex, Gamepad> plugged = new Dictionary<UserIndex, Gamepad>();
        private readonly UserIndex userIndex;

        public Controller(UserIndex userIndex = UserIndex.Any) { this.userIndex = userIndex; }

        public bool IsConnected { get { lock (plugged) return plugged.ContainsKey(userIndex); } }

        public State GetState()
        {
            lock (plugged)
            {
                if (!plugged.TryGetValue(userIndex, out Gamepad pad))
                    throw new InvalidOperationException("No controller is connected at " + userIndex);
                return new State { Gamepad = pad };
            }
        }

        /// <summary>Plugs a pad into a slot (null unplugs it). For tests and tries only.</summary>
        public static void Plug(UserIndex userIndex, Gamepad? pad)
        {
            lock (plugged)
            {
                if (pad.HasValue) plugged[userIndex] = pad.Value;
                else plugged.Remove(userIndex);
            }
        }
    }
}
