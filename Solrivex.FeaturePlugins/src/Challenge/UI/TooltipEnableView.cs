/*
 * Shows the challenge-enable tooltip. On first use it loads a scene from the level-map tooltip
 * archive, attaches it under the challenge panel's placeholder, and drives its "Modes" state
 * machine. Scene changes run through ContextMarshaller on the placeholder's game context.
 * AfterHide detaches or disposes the node and clears the field, so the next show loads a fresh
 * one.
 */
using Pulse;
using Pulse.Scene;
using Solrivex.Features.TooltipQueue;
using Solrivex.Common.Util;
using Solrivex.Common.Resources;
using Pulse.Fsm;
using Pulse.Components;
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.Challenge.UI
{
    public class TooltipEnableView : ITooltipView
    {
        private const string TooltipsResourcePath = "Features/LevelMap/LevelUpMapTooltips.zip";

        public HashSet<string> TooltipTypes { get; }

        private readonly ChallengePanel _view;
        private readonly IResourceManager _resourceManager;
        private Node _toolTip;

        public TooltipEnableView(ChallengePanel view, IResourceManager resourceManager)
        {
            _view = view;
            _resourceManager = resourceManager;

            TooltipTypes = new HashSet<string>();
            TooltipTypes.Add("challenge_tooltip_enable");
        }

        public AbstractState GetHideState(string type)
        {
            // Loads the tooltip if needed, so the queue can get a hide state even before anything
            // is shown.
            LoadTooltip();
            return _toolTip?.FindById("Modes").StateMachine.FindStateById("hide_tooltip");
        }

        public void ShowTooltip(string type, object tooltipParams)
        {
            LoadTooltip();
            // Nothing is shown when the tooltip or the placeholder is already disposed.
            if (_toolTip == null || _toolTip.IsDisposed || _view.TooltipPlaceholder.IsDisposed) return;

            // A local copy is captured, so the marshalled action works on this node even if
            // AfterHide clears the field before the action runs.
            var toolTip = _toolTip;
            ContextMarshaller.MarshalAsync(_view.TooltipPlaceholder.Game, () =>
            {
                _view.TooltipPlaceholder.AddChild(toolTip);
                toolTip.FindById("Modes").SendEvent("show_tooltip");
            });
        }

        public void HideTooltip(string type)
        {
            if (_toolTip == null || _toolTip.IsDisposed || _view.TooltipPlaceholder.IsDisposed) return;
            var toolTip = _toolTip;
            ContextMarshaller.MarshalAsync(_view.TooltipPlaceholder.Game, () => { toolTip.FindById("Modes").SendEvent("hide_tooltip"); });
        }

        public void AfterHide()
        {
            if (_toolTip == null) return;
            // When the placeholder is gone, the tooltip is disposed instead of being removed from
            // a dead parent; the next check then just drops it.
            if (_view.TooltipPlaceholder.IsDisposed) 
            {
                _toolTip.Dispose();
            }
            if (_toolTip.IsDisposed)
            {
                _toolTip = null;
                return;
            }
            var detached = _toolTip;
            // The field is cleared before the marshalled removal, so a later LoadTooltip builds a
            // new node instead of reusing the detached one.
            _toolTip = null;
            ContextMarshaller.MarshalAsync(_view.TooltipPlaceholder.Game, () =>
            {
                _view.TooltipPlaceholder.RemoveChild(detached);
            });
        }

        private void LoadTooltip()
        {
            // Loads and initializes the scene once; the cached node is reused until AfterHide
            // clears it.
            if (_toolTip != null) return;
            _toolTip = _resourceManager.GetContentManager(TooltipsResourcePath).Load<Node>("sceneTooltipChallenge.scene");
            _toolTip.Initialize();
        }
    }
}
