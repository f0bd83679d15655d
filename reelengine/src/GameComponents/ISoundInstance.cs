/*
 * A playable sound whose start and stop each take an optional state name.
 */
namespace ReelEngine.GameComponents
{
    public interface ISoundInstance
    {
        void Play(string state = "");
        void Stop(string state = "");
    }
}
