/*
 * Supplies win-line animation actions in full, short, extra-short and special forms. Update
 * receives the spin's sounds, win lines, visible reels, win positions, special groups and spin
 * config.
 */
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using Node = Pulse.Scene.Node;
using AbstractAction = Pulse.Actions.AbstractAction;
using Pulse.Actions;
using Pulse.Actions.Interval;
using reelengine.pcl;
using Pulse.Entities;

namespace ReelEngine.GameComponentsProviders
{
    public interface IComplexWinLineActionProvider
    {
        AbstractAction WinLineAction { get; }
        AbstractAction ShortWinLineAction { get; }
        /// <summary>
        /// This is the only settable action here, so a caller can replace the extra-short
        /// animation.
        /// </summary>
        AbstractAction ExtraShortWinLineAction { get; set; }
        AbstractAction SpecialLineAction { get; }
        void Update(IReelSoundModel reelSound,
                    List<Line> winLines,
                    List<List<int>> viewReels,
                    IList<ReelWinPostion> winPositions,
                    IList<SpecialSymbolGroup> SpecialSymbolGroups,
                    ISpinConfig spinConfig);
    }
}
