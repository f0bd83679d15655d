/*
 * View for the round-complete popup. It adds a reel-count state and the same wild-icon marking
 * used on the board view.
 */
using System.Collections.Generic;
using Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    public class GoldAdventureGameCompleteRoundView : BoardGamePopupsCompletedRoundViewBase
    {
        private const int SlotModulesCount = 4;
        private const int SlotReelsCount = 5;
        private const int SlotLinesCount = 3;

        public GoldAdventureGameCompleteRoundView(Node root)
            : base(root)
        {
        }

        /// <summary>
        /// The state name is "{count}_reel"; the controller passes the round number plus one.
        /// </summary>
        public void SetModulesCount(int modulesCount)
        {
            ReelsStates.StateMachine.SendEvent(new ParamEvent<string>($"{modulesCount}_reel"));
        }

        public void SetWilds(List<int> wildReels, Dictionary<int, List<int>> wildMultipliers)
        {
            for (var reel = 0; reel < SlotModulesCount; reel++)
            {
                var reelNode = FindById($"reel_{reel}");
                if (reelNode != null)
                {
                    if (wildReels != null)
                    {
                        foreach (var reelWithWilds in wildReels)
                        {
                            for (var line = 0; line < SlotLinesCount; line++)
                            {
                                var iconNode = reelNode.FindById($"icon_{line}_{reelWithWilds}");
                                iconNode?.StateMachine.SendEvent(new ParamEvent<string>($"icon_wild"));
                            }
                        }
                    }

                    if (wildMultipliers != null)
                    {
                        foreach (var multiplier in wildMultipliers)
                        {
                            foreach (var position in multiplier.Value)
                            {
                                var lineNumber = position % SlotReelsCount;
                                var reelNumber = position / SlotReelsCount;
                                var iconNode = reelNode.FindById($"icon_{reelNumber}_{lineNumber}");
                                var input = multiplier.Key > 1 ? $"_{multiplier.Key}" : "";
                                iconNode?.StateMachine.SendEvent(new ParamEvent<string>($"icon_wild{input}"));
                            }
                        }
                    }
                }
            }
        }
    }
}
