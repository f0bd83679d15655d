/*
 * Drives the progressive bonus scenes for one game on top of a staged base provider, handing it
 * fixed stage tables and timings. The constructor writes free-spin counts from the collect config
 * into labels in the progressive scene and looks up an optional effect node. The moving, stop and
 * feature methods then drive that node and the scenes through their state machines. Turning the
 * feature off returns the progressive scene to its default state and resets the provider.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game39
{
    internal class Game39ProgressiveBonusActionsProvider : StagedProgressiveBonusActionsProvider
    {
        /// <summary>
        /// Looked up once in the constructor and left null when the scene has no such node, so each
        /// use checks it first.
        /// </summary>
        private readonly Node _progressiveSceneEffectNode;

        public Game39ProgressiveBonusActionsProvider(ServiceContainer container, string movingSceneName,
                                                     string progressiveSceneName, string progressiveHolderId, string destinationHolderName, int moveAnimDuration = 600, bool progressiveLogo = false, Node hiddenNode = null)
            : base(
                container,
                new List<int> { 1, 6, 16, 31, 51 },
                new List<float> { 0.08f, 0.3f, 0.5f, 0.75f, 1.0f },
                movingSceneName,
                progressiveSceneName,
                0,
                progressiveHolderId,
                destinationHolderName,
                moveAnimDuration,
                500,
                progressiveLogo,
                hiddenNode)
        {
            // Labels are filled only when a collect config exists. Each count goes to the node
            // whose id ends in that count's first list position, and nodes that are missing or are
            // not bitmap text are skipped.
            if (_collectFreeSpinConfig != null)
            {
	            foreach (var i in _collectFreeSpinConfig.StageFreeSpinsCount)
	            {
		            var fs_collect_node = _progressiveScene.FindById($"fs_collect_{_collectFreeSpinConfig.StageFreeSpinsCount.IndexOf(i)}") as BitmapTextNode;
		            if (fs_collect_node != null)
		            {
			            fs_collect_node.Text = i.ToString();
		            }
	            }
            }

            _progressiveSceneEffectNode = _progressiveScene.FindById("explosion");
        }

        public override AbstractAction MovingSceneAction(int position)
        {
            // Runs the base moving animation and, alongside it, a one-shot step that sends start
            // and then anim to the effect node. The effect is skipped when the node or its state
            // machine is missing.
            return new ParallelAction(
                base.MovingSceneAction(position),
                new FuncIntervalAction(() =>
                {
                    if (_progressiveSceneEffectNode != null && _progressiveSceneEffectNode.StateMachine != null)
                    {
                        _progressiveSceneEffectNode.StateMachine.SendEvent(new ParamEvent<string>("start"));
                        _progressiveSceneEffectNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }
                }));
        }

        public override void HideMovingScene()
        {
            // Does not call the base version, so hiding only sends default to the moving scene.
            _movingScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        public override void EnableFeature(bool enable)
        {
            if (_progressiveScene.StateMachine != null)
            {
                // Shows the fs state while enabled and default otherwise. Without a state machine
                // the scene is left alone, but disabling still resets.
                _progressiveScene.StateMachine.SendEvent(new ParamEvent<string>(enable ? "fs" : "default"));
            }

            if (!enable)
                Reset();
        }

        public override void StopAllAnimations(string _featureMarker)
        {
            // Base stopping runs first, then the effect node goes back to its start state without
            // anim being sent again.
            base.StopAllAnimations(_featureMarker);
            if (_progressiveSceneEffectNode != null && _progressiveSceneEffectNode.StateMachine != null)
            {
                _progressiveSceneEffectNode.StateMachine.SendEvent(new ParamEvent<string>("start"));
            }
        }
    }
}
