/*
 * Shared sound whose Play and Stop do nothing; AbstractSoundModel returns it when a name has no
 * player node.
 */
using ReelEngine.GameComponents;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class EmptySoundInstance : ISoundInstance
    {
        private EmptySoundInstance() { }

        public void Play(string state = "") { }

        public void Stop(string state = "") { }

        public static EmptySoundInstance Instance = new EmptySoundInstance();

    }
}
