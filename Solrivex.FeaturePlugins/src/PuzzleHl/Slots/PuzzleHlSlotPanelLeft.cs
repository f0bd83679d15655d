/*
 * Left-side puzzle panel view: it adds hide, show, minimize and maximize behaviour to its
 * generated base by delegating to a PuzzleHlSlotPanel that takes this view as its indicator.
 * IsHidden and IsMinimized are plain state written by that panel. OnUpdate is raised after every
 * base update.
 */
using System;
using Solrivex.FeaturePlugins.PuzzleHl.BaseViews;
using Solrivex.FeaturePlugins.PuzzleHl.ClientEvents;
using Solrivex.FeaturePlugins.PuzzleHl.Slots;
using Solrivex.FeaturePlugins.PuzzleHl.UI;
using Solrivex.Machines.Common;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.Slots
{
    public class PuzzleHlSlotPanelLeft: PuzzleHl_panel_oldLeftViewBase, IPuzzleHlPanel, IPuzzleHlTimerView, IPuzzleSlotIndicator
    {
        private readonly PuzzleHlSlotPanel _slotPanel;

        public bool IsHidden { get; set; }

        /// <summary>
        /// Forwards to the base node's flag so the panel's touchability changes reach the scene
        /// node.
        /// </summary>
        public bool IsTouchable { get => base.IsTouchable; set => base.IsTouchable = value; }

        public bool IsMinimized { get; set; }

        public event Action OnUpdate;

        public PuzzleHlSlotPanelLeft(Node root, IPuzzleHlClientEvents featureClientEvents) : base(root)
        {
            // The panel constructor sets this view's DrawOrder to 970.
            _slotPanel = new PuzzleHlSlotPanel(this, featureClientEvents);
        }
        
        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            OnUpdate?.Invoke();
        }

        public void Hide() => _slotPanel.Hide();
        
        public void Hide(bool animated) => _slotPanel.Hide(animated);
        
        public void Show(bool animated) => _slotPanel.Show(animated);
        
        public void Minimize() => _slotPanel.Minimize();

        public void Maximize() => _slotPanel.Maximize();
    }
}
