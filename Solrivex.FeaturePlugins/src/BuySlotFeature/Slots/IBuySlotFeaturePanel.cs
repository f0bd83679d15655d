/*
 * Declares the buy slot panel: its buy button node, click and update events, and Hide.
 */
using System;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.BuySlotFeature.Slots
{
    public interface IBuySlotFeaturePanel
    {
        ButtonNode BuyBtn { get; }
        event Action buyBtnClicked;
        event Action OnUpdate;
        void Hide();
    }
}
