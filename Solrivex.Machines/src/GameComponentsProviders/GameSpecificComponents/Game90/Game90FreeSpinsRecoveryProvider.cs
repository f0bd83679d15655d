/*
 * Restores and prunes free-spins state for three collection holders, nodes module_6_holder,
 * module_7_holder and module_8_holder, each with a cap and a box_round. At init it trims the
 * per-module reel states in the state machine's current modular response. When a new free-spins
 * round starts it sends round_1 to the switcher. During free-spin recovery it first puts every
 * holder in a default look. Then it uses the response's Collection group and the number of module
 * reel states to pick the target holder, replay step and position animations, hide finished caps,
 * and set the bonus action providers' contexts.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game90
{
    /// <summary>
    /// Rebuilds holder visuals, progress steps and bonus contexts when free spins are resumed, and
    /// prunes stale module data at init.
    /// </summary>
    public class Game90FreeSpinsRecoveryProvider : StateMachineListener
    {
        /// <summary>
        /// Its CurrentResponse is read, and at init it is also changed in place, so other listeners
        /// see the pruned module states.
        /// </summary>
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        /// <summary>
        /// Resolved once in the constructor; the recovery helpers search it again by id on every
        /// call.
        /// </summary>
        public Node RootNode { get; }
        public Node FsSwitcher { get; }

        public Game90FreeSpinsRecoveryProvider(ServiceContainer container) : base(container)
        {
            this.RootNode = container.GetService<ISlotGame>().GameNode;
            this.FsSwitcher = RootNode.FindById("fs_switcher");
            this._gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        public override void OnInitEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnInitEntered(currentResponse, previousResponse);
            //сбрасываем данные для модуля, если открытие модуля не происходит в текущем спине
            ClearModuleResponse();
        }

        /// <summary>
        /// Runs the steps in a fixed order. Example in free spins: the main response has
        /// ModuleIsOpen but module 6's state does not. The call for 6 removes "7", so the call for
        /// 7 finds nothing and removes "8". One closed module therefore drops every later one.
        /// </summary>
        private void ClearModuleResponse()
        {
            // A response that is not modular leaves all module data as it is.
            var modularSpinResponse = _gameStateMachine.CurrentResponse as ModularSpinResponse;
            if (modularSpinResponse == null)
                return;

            // Module 6's state is dropped when the main response has no ModuleIsOpen group.
            if (modularSpinResponse.SpecialSymbolGroups != null)
                if (modularSpinResponse.SpecialSymbolGroups.All(t => t.Type != "ModuleIsOpen"))
                    modularSpinResponse.ModuleReelStates.Remove(6.ToString());

            // Each call removes the next module's state (7, then 8) unless the given module
            // reports ModuleIsOpen.
            ClearModuleByKey(modularSpinResponse, 6);
            // Key 8 is never checked itself, because only keys 6 and 7 are passed in.
            ClearModuleByKey(modularSpinResponse, 7);
            
            // Outside free spins no module state survives.
            if (!(modularSpinResponse.IsFreeSpins))
               modularSpinResponse.ModuleReelStates.Clear();
        
        }

        /// <summary>
        /// A missing key, a null state or a state with no groups all fall through, so key + 1 is
        /// removed.
        /// </summary>
        private static void ClearModuleByKey(ModularSpinResponse modularSpinResponse, int key)
        {
            if (modularSpinResponse.ModuleReelStates.TryGetValue(key.ToString(), out var state))
            {
                if (state?.SpecialSymbolGroups != null)
                {
                    var moduleIsOpen = state.SpecialSymbolGroups.Any(t => t.Type == "ModuleIsOpen");
                    if (moduleIsOpen)
                        return;
                }
            }

            // Removing a missing key does nothing, so repeated calls are harmless.
            modularSpinResponse.ModuleReelStates.Remove((key + 1).ToString());
        }

        /// <summary>
        /// Reads the state machine's CurrentResponse rather than the currentResponse parameter.
        /// </summary>
        public override void OnBeginFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnBeginFreeSpinsPopupExited(currentResponse, previousResponse);
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != null &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                // Starts the switcher's first round only for a new free-spins start; this is the
                // state the animation sync provider waits on.
                FsSwitcher.StateMachine.SendEvent(new ParamEvent<string>("round_1"));
            }
        }

        /// <summary>
        /// The order matters: every holder is reset before the branches, so a branch only needs to
        /// send the events that differ from that look.
        /// </summary>
        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnFreeSpinRecoveryEntered(currentResponse, previousResponse);

            //■■■■■■■■■■■■■■主锅■■■■■■■■■■■■
            var module_6_holder = RootNode.FindById("module_6_holder");
            // Box rounds follow holder order: module 6 gets round_0, module 7 round_1 and module 8
            // round_2.
            var box_round_6 = module_6_holder.FindById("box_round");
            box_round_6.StateMachine.SendEvent(new ParamEvent<string>("round_0"));
            var cap_6 = module_6_holder.FindById("cap");
            var item_6 = cap_6.FindById("progressive_item_0");
            item_6.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            // Cap 6 gets "locked" and then "game", so it ends in the playable look.
            cap_6.StateMachine.SendEvent(new ParamEvent<string>("locked"));
            cap_6.StateMachine.SendEvent(new ParamEvent<string>("game"));

            //■■■■■■■■■■■■■■副锅1■■■■■■■■■■■■
            var module_7_holder = this.RootNode.FindById("module_7_holder");
            var box_round_7 = module_7_holder.FindById("box_round");
            box_round_7.StateMachine.SendEvent(new ParamEvent<string>("round_1"));
            var cap_7 = module_7_holder.FindById("cap");
            var item_7 = cap_7.FindById("progressive_item_1");
            item_7.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            // Cap 7 gets "game" without "locked", while cap 8 below stays at "locked".
            cap_7.StateMachine.SendEvent(new ParamEvent<string>("game"));

            //■■■■■■■■■■■■■副锅2■■■■■■■■■■■■
            var module_8_holder = this.RootNode.FindById("module_8_holder");
            var box_round_8 = module_8_holder.FindById("box_round");
            box_round_8.StateMachine.SendEvent(new ParamEvent<string>("round_2"));
            var cap_8 = module_8_holder.FindById("cap");
            var item_8 = cap_8.FindById("progressive_item_2");
            item_8.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            cap_8.StateMachine.SendEvent(new ParamEvent<string>("locked"));

            // All holders are first set to their default recovered look, then the branches below
            // advance them by the saved progress.
            FsSwitcher.StateMachine.SendEvent(new ParamEvent<string>("recovery_0"));

            // 进度步数回退
            var progressiveProvider = this.Container.GetService<IProgressiveDestinationDataProvider>();
            // Taken from the state machine's response with null-conditional access. A missing
            // response or missing groups gives null and takes the first branch.
            var specGroup = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.FirstOrDefault(x =>
                x.Type == "Collection");
            // No Collection group means nothing was collected: holder 0 is the target and no step
            // is replayed.
            if (specGroup == null)
            {
                progressiveProvider.TargetNumberOfHolderId = 0;
            }
            else if (specGroup.CollectCount > 0)
            {
                progressiveProvider.TargetNumberOfHolderId = 0;
                // This is the same node as item_6; it is looked up again under cap_6.
                var progressItemScene___ = cap_6.FindById("progressive_item_0");
                // Step and position are one below the count, e.g. count 5 gives step_4 and
                // position_4.
                progressItemScene___.StateMachine.SendEvent(new ParamEvent<string>($"step_{specGroup.CollectCount - 1}"));
                var holderPositionScene = cap_6.FindById("holder_positions_0");
                holderPositionScene.StateMachine.SendEvent(new ParamEvent<string>($"position_{specGroup.CollectCount - 1}"));
            }
            else
            {
                // Reached when the Collection group exists but its count is 0 or null. A lifted
                // comparison with null is false, so a null count lands here too.
                this.FsSwitcher.StateMachine.SendEvent(new ParamEvent<string>("recovery_1"));

                //锅激活状态恢复
                var modularResponse = currentResponse as ModularSpinResponse;
                // Zero or one module state means holder 1 is active; progress is restored only
                // when module 6's entry is present.
                if (modularResponse.ModuleReelStates.Count == 0  || modularResponse.ModuleReelStates.Count==1 )
                {
                    // Holder 1 is the target, so later collections go to module 7's cap.
                    progressiveProvider.TargetNumberOfHolderId = 1;
                    // The return value is ignored; a missing entry leaves state6 null, and the
                    // next line turns that into 0.
                    modularResponse.ModuleReelStates.TryGetValue(6.ToString(), out var state6);
                    // Any missing link in the chain gives 0, which skips the step replay below.
                    var collectCount6 = state6?.SpecialSymbolGroups?
                        .FirstOrDefault(x => x.Type == "Collection")?.CollectCount ?? 0;
                    // Hiding cap 6 marks the main holder as finished before cap 7 is shown.
                    HideCapForModule6();
                    cap_7.StateMachine.SendEvent(new ParamEvent<string>("game"));
                    // With a count of 0, cap 7 is shown in "game" with no step, the empty look
                    // from the reset.
                    if (collectCount6 > 0)
                    {
                        var progressItemScene = cap_7.FindById("progressive_item_1");
                        progressItemScene.StateMachine.SendEvent(new ParamEvent<string>($"step_{collectCount6 - 1}"));
                        var holderPositionScene = cap_7.FindById("holder_positions_1");
                        holderPositionScene.StateMachine.SendEvent(new ParamEvent<string>($"position_{collectCount6 - 1}"));
                    }

                    // 更新能量条的 context
                    var progressiveBonusActionProvider_ = this.Container.GetService<IProgressiveBonusActionsProvider>();
                    (progressiveBonusActionProvider_ as Game90ProgressiveBonusActionsProvider).UpdateContext(1);
                }

                else if (modularResponse.ModuleReelStates.Count == 2)
                {
                    // Two module states mean holder 2 is active, with progress taken from module
                    // 7's collection.
                    progressiveProvider.TargetNumberOfHolderId = 2;
                    // Expects module 7's entry and a Collection group with a count. The indexer
                    // and .Value are read directly, so if either is missing an exception is thrown
                    // here.
                    var collectCount7 = modularResponse.ModuleReelStates[7.ToString()].SpecialSymbolGroups
                        .FirstOrDefault(x => x.Type == "Collection").CollectCount.Value;
                    HideCapForModule6();
                    HideCapForModule7();
                    cap_8.StateMachine.SendEvent(new ParamEvent<string>("game"));
                    var progressItemScene_ = cap_8.FindById("progressive_item_2");
                    // Same off-by-one as holder 0: a collected count of 3 gives step_2 and
                    // position_2.
                    progressItemScene_.StateMachine.SendEvent(new ParamEvent<string>($"step_{collectCount7 - 1}"));
                    var holderPositionScene_ = cap_8.FindById("holder_positions_2");
                    holderPositionScene_.StateMachine.SendEvent(new ParamEvent<string>($"position_{collectCount7 - 1}"));
                
                    // Here the context is moved to 2 for the main game and module 0. The one-state
                    // branch sets only the main provider to 1.
                    this.UpdateContextForMainAnd6Module();
                }
                else if (modularResponse.ModuleReelStates.Count == 3)
                {
                    // All three holders are done, so every cap is hidden and the target stays at
                    // the last holder.
                    progressiveProvider.TargetNumberOfHolderId = 2;
                    // No step or context is restored here; all three caps are hidden.
                    HideCapForModule6();
                    HideCapForModule7();
                    HideCapForModule8();
                }
            }
        }

        /// <summary>
        /// Called only from the recovery branch with two module states.
        /// </summary>
        private void UpdateContextForMainAnd6Module()
        {
            // Both the main game and module 0 move to context 2 so further collections go to
            // holder 2.
            IProgressiveBonusActionsProvider mainModuleBonusActionProvider = this.Container.GetService<IProgressiveBonusActionsProvider>();
            (mainModuleBonusActionProvider as Game90ProgressiveBonusActionsProvider).UpdateContext(2);

            // The slot game is resolved again from the container. It must be a BaseModularSlotGame
            // with at least one module, because Modules[0] is read next.
            var _modularSlotGame = (this.Container.GetService<reelengine.pcl.ISlotGame>() as BaseModularSlotGame);
            IProgressiveBonusActionsProvider module1BonusActionProvider = _modularSlotGame.Modules[0]
                .GetComponent<IProgressiveBonusActionsProvider>();
            (module1BonusActionProvider as Game90ProgressiveBonusActionsProvider).UpdateContext(2);
        }

        /// <summary>
        /// Each hide helper finds its holder and cap by id and sends "hide"; the reset above
        /// already sent cap 6 and cap 7 "game" and cap 8 "locked".
        /// </summary>
        private void HideCapForModule6()
        {
            var module_6_holder = RootNode.FindById("module_6_holder");
            var cap_6 = module_6_holder.FindById("cap");
            cap_6.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }

        private void HideCapForModule7()
        {
            var module_7_holder = RootNode.FindById("module_7_holder");
            var cap_7 = module_7_holder.FindById("cap");
            cap_7.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }

        private void HideCapForModule8()
        {
            var module_8_holder = RootNode.FindById("module_8_holder");
            var cap_8 = module_8_holder.FindById("cap");
            cap_8.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
    }
}
