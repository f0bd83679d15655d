/*
 * Lobby panel view that raises OnUpdate after each base Update, so controllers can run per-update
 * logic, and hides itself through its hide mode.
 */
namespace Solrivex.FeaturePlugins.PuzzleHl.UI
{
    using System;
    using FeaturePlugins.PuzzleHl.BaseViews;
    using Pulse;
    using Pulse.Scene;

    internal class PuzzleHlLobbyPanel : PuzzleHl_panel_oldViewBase, IPuzzleHlPanel, IPuzzleHlTimerView
    {
        public PuzzleHlLobbyPanel(Node root)
            : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            // Runs after the base update, so subscribers see the view as this update left it.
            OnUpdate();
        }

        /// <summary>
        /// The empty initial handler means invoking the event with no subscribers never throws a
        /// null reference.
        /// </summary>
        public event Action OnUpdate = () =>
        {
        };

        public void Hide()
        {
            Modes_hide();
        }
    }
}
