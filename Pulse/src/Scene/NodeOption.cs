/*
 * Pairs a Mode with a transparency flag; Normal is normal mode with Transparent set.
 */
namespace Pulse.Scene
{
    public struct NodeOption
    {
        public static readonly NodeOption Normal = new NodeOption {Mode = Mode.Normal, Transparent = true};

        public Mode Mode;
        public bool Transparent;
    }
}
