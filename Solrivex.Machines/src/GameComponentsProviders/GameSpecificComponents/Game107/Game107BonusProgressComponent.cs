/*
 * Attaches a progress-bar scene under the game node and keeps its step state in line with the
 * "SuperSpinsProgress" group of the current spin response. The constructor wraps three game state
 * machine enter actions, and each new step runs before the action that was already there. Entering
 * Init loads and attaches the scene and sets the first step. BeginScatter moves the bar to
 * "step_N", and EndFreeSpinsPopup sends "default" at certain counts. Init fills _superNode, which
 * the other two steps read, so Init has to be entered before either of them.
 */
using Pulse;
using System;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using System.Collections.Generic;
using Pulse.Scene;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.Payments.PriceFormatting;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Common.View;
using Pulse.Content;
using Pulse.Events;
using Autofac;
using reelengine.pcl.DefaultGame.GameComponents;
using ReelEngine.DefaultGame;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
    /// <summary>
    /// Loads the progress-bar scene once on Init and moves its "step_N" state from
    /// SuperSpinsProgress.CollectCount.
    /// </summary>
    public class Game107BonusProgressComponent
    {
        /// <summary>
        /// Kept so the Init step can resolve the content and display services when it runs rather
        /// than at construction.
        /// </summary>
        private Pulse.ServiceContainer _container;
        private Node _superNode;
        protected readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private BitmapTextNode _respinTextNode;
        private Node _respinNode;
        private bool _isLoaded = false;

        public Game107BonusProgressComponent(Pulse.ServiceContainer container)
        {


            _container = container;

            // Captured once here and used later by the Init step to attach the scene and to look
            // up nodes by id.
            Node gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // LazyAction defers building the step until Init is entered. The EnterAction that was
            // already on Init is read at this point and runs after the new step.
            _gameStateMachine.Init.EnterAction = new SequenceAction(
                new LazyAction(() => new FuncIntervalAction(() => 
                {
                    // Init may be entered again; the scene is added only the first time.
                    if (_isLoaded)
                        return;
                    
                    // Services are resolved inside the step, so they only need to be registered by
                    // the time Init is entered.
                    var contentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
                    IDisplayConfiguration dispInfo = _container.GetService<IDisplayConfigurationGame>().DisplayConfiguration;
                    AspectType nearAspect = dispInfo.GetNearestAspect();
                    Node node;
                    // The 4:3 aspect gets the 4:3 scene and every other aspect gets the other
                    // one.
                    if (nearAspect == AspectType.Ratio4X3)
                    {
                        node = contentManagerProvider.GetSlotContentManager().Load<Node>("progressive_bar_mobile4x3.scene", null);
                    }
                    else
                    {
                        node = contentManagerProvider.GetSlotContentManager().Load<Node>("progressive_bar_mobile.scene", null); 
                    }               

                    // Throws if "contestMovingNode" is missing. The lookups below rely on the
                    // scene already being attached.
                    gameNode.FindById("contestMovingNode").AddChild(node);

                    // Filled here and read by the BeginScatter and EndFreeSpinsPopup steps.
                    _superNode = gameNode.FindById("progress_bar");

                    _respinTextNode = gameNode.FindById<BitmapTextNode>("respin_text");
                    _respinNode = gameNode.FindById("respin");

                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
                    {
                        // Only the first group of type "SuperSpinsProgress" is used. A null group
                        // list or no matching group leaves the bar as it is. Example: a
                        // CollectCount of 7 sends "step_7".
                        var ssGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "SuperSpinsProgress");
                        if (ssGroups != null)
                        {
                            int BonusItemsCount = ssGroups.CollectCount.GetValueOrDefault();

                            // A missing CollectCount counts as 0, so it becomes "step_0".
                            _superNode.StateMachine.SendEvent(new ParamEvent<string>($"step_{BonusItemsCount}"));
                        }
                    }
                }, doActionOnEnd: true)),
                _gameStateMachine.Init.EnterAction
            );

            // Same wrapping pattern as Init. The new step runs first, and then the BeginScatter
            // action that existed before runs.
            _gameStateMachine.BeginScatter.EnterAction = new SequenceAction(
                new LazyAction(() => new FuncIntervalAction(() =>
                {
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
                    {
                        var ssGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "SuperSpinsProgress");
                        if (ssGroups != null)
                        {
                            // The count comes from the response that is current when BeginScatter
                            // is entered. Example: a CollectCount of 12 moves the bar to
                            // "step_12".
                            int BonusItemsCount = ssGroups.CollectCount.GetValueOrDefault();

                            // Relies on Init having set _superNode first; otherwise it is still
                            // null here.
                            _superNode.StateMachine.SendEvent(new ParamEvent<string>($"step_{BonusItemsCount}"));
                        }
                    }
                }, doActionOnEnd: true)),
                _gameStateMachine.BeginScatter.EnterAction
            );

            // Wrapped like the other two states, so the reset check runs before the popup's own
            // enter action.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                new LazyAction(() => new FuncIntervalAction(() =>
                {
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
                    {
                        var ssGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "SuperSpinsProgress");
                        if (ssGroups != null)
                        {
                            // A null CollectCount becomes 0 here, so a response without a count
                            // also resets the bar to "default".
                            int BonusItemsCount = ssGroups.CollectCount.GetValueOrDefault();
                            // The bar is reset only at 20 or 0. Any other count keeps its current
                            // step across the popup.
                            if (BonusItemsCount == 20 || BonusItemsCount == 0)
                            {
                                _superNode.StateMachine.SendEvent(new ParamEvent<string>($"default"));
                            }
                        }
                    }
                }, doActionOnEnd: true)),
                _gameStateMachine.EndFreeSpinsPopup.EnterAction
            );

        }
    }
}
