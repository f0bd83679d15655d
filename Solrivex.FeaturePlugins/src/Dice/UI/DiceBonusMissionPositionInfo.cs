/*
 * A mutable holder that pairs a mission DTO with its holder node and bonus mission view, plus a
 * flag for whether that pairing is initialized.
 */
using Solrivex.Network.Api.Icedice.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Dice.UI
{
    public class DiceBonusMissionPositionInfo
    {
        public IceDiceMissionDTO Mission { get; set; }
        public bool IsInitialized { get; set; }
        public Node HolderView { get; set; }
        public BaseViews.DiceMainPagebonusMissionSceneViewBase View { get; set; }
    }
}
