/*
 * Defines the Game159 top reel and its multiplier panel. Methods that return AbstractAction build
 * steps for the caller to run or sequence. Void methods change the reel or panel at once.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    public interface IGame159TopReelComponent
    {
        void InitTopReel();

        bool IsReelStopped { get; }

        AbstractAction HideTopReel();

        AbstractAction ShowTopReel(Game159TopReelInfo topReelInfo);

        AbstractAction PlayWinLinesOnTopReel(Game159TopReelInfo topReelInfo, bool playWinLines = true);

        AbstractAction PlaySpecWinLinesOnTopReel(Game159TopReelInfo topReelInfo);

        /// <summary>
        /// Takes both the current and the new top-reel info, so the collapse has the layout before
        /// it and the layout after it.
        /// </summary>
        AbstractAction CollapseTopReel(Game159TopReelInfo topReelInfo, Game159TopReelInfo newTopReelInfo);

        AbstractAction ReplaceIconsAfterCollapse(Game159TopReelInfo topReelInfo, Game159TopReelInfo newTopReelInfo);

        AbstractAction ShowMultFloatingText(int mult);

        void SwitchMultPanel(bool show);

        void PlayWinAnimOnMult();

        void UpdateMultOnPanel(int mult);

        void StartCollapseStb(Game159TopReelInfo topReelInfo);

        void StopCollapseStb(Game159TopReelInfo topReelInfo);
    }
}
