/*
 * Lets callers toggle reel fading and read its duration value.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
    public interface IFadeReelsProvider
    {
        int FadeDuration { get; }

        void EnableFade(bool enable);
    }
}
