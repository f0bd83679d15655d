/*
 * Describes a provider that builds per-line actions through CreateActions. It exposes interval
 * actions for win-line animation, sounds and win movie scenes, along with their durations and
 * sound settings.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
    using Pulse.Actions.Interval;
    using ReelEngine.NetAPI;

    public interface IWinLineActionProvider
    {
        AbstractIntervalAction WinLineAnimationAction { get; }

        AbstractIntervalAction ExtraWinLineAnimationAction { get; }

        AbstractIntervalAction WinLineStopAnimationAction { get; }

        AbstractIntervalAction WinLineRegularSoundAction { get; }

        AbstractIntervalAction WinLineWildSoundAction { get; }

        AbstractIntervalAction WinLineStopSoundAction { get; }

        AbstractIntervalAction WinMovieSceneAction { get; }
        AbstractIntervalAction StopWinMoviesceneAction { get; }

        
        int WinLineSoundPriority { get; }

        int AnimationDuration { get; }

        int ExtraAnimationDuration { get; }

        int SoundId { get; }

        /// <summary>
        /// When callers omit animName, implementers receive "anim".
        /// </summary>
        void CreateActions(Line winLine, string animName = "anim");
    }
}
