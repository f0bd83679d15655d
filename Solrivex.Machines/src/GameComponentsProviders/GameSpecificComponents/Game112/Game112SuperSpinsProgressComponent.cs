/*
 * Drives a "super spins" progress meter (superSpins) and a bonus-spins banner (bonusSpins) by
 * wrapping the enter actions of four game-state-machine states. The original enter actions are
 * kept inside the new ones. Init runs recovery in parallel with the original. BeginBonus steps the
 * meter, pauses, and then runs the original. BeginFreeSpinsPopup shows the banner before the
 * original and may reset the meter after it. EndFreeSpinsPopup hides the banner after the
 * original. Each handler reads CurrentResponse at the moment its action runs.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.Utils;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
    public class Game112SuperSpinsProgressComponent
    {
        private ServiceContainer _container;
        private Node _superNode;
        private Node _bonusSpinsNode;
        private bool _isLoaded = false;
        private Node _destinationHolder;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game112SuperSpinsProgressComponent(ServiceContainer container)
        {
            _container = container;
            var game = container.GetService<ISlotGame>().GameNode;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _superNode = game.FindById<Node>("superSpins");
            _bonusSpinsNode = game.FindById<Node>("bonusSpins");

            // ParallelAction runs recovery alongside the existing Init enter action, without
            // delaying it.
            _gameStateMachine.Init.EnterAction = new ParallelAction(
                new FuncIntervalAction(() => { OnProcessRecovery(); }, true),
                _gameStateMachine.Init.EnterAction);

            // The progress event is sent first, then EmptyIntervalAction(300) delays the original
            // BeginBonus enter action.
            _gameStateMachine.BeginBonus.EnterAction = new SequenceAction(
                new FuncIntervalAction(() => { OnUpdateFSProgress(); }, true),
                new EmptyIntervalAction(300),
                _gameStateMachine.BeginBonus.EnterAction);

            // The banner is shown before the popup's own enter action. The progress check runs
            // only after that action completes.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
                new FuncIntervalAction(() => { OnStartFreeSpins(); }, true),
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction,
                new FuncIntervalAction(() => { UpdateProgressAndReset(); }, true));

            // The banner is hidden only after the end-of-free-spins popup's enter action finishes.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                new FuncIntervalAction(() => { OnEndFreeSpins(); }, true));
        }

        private void OnEndFreeSpins()
        {
            _bonusSpinsNode.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }

        /// <summary>
        /// "show" variants are used here, not the restore ones, because this runs on a live
        /// free-spins start.
        /// </summary>
        private void OnStartFreeSpins()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
            {
                var specGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups;
                ShowBonusSpinsView(specGroups, false);
            }
        }

        /// <summary>
        /// Resets the meter to "step_0" after the start popup when there is no Progress group, or
        /// its count is 0 or 20. For example, a count of 20 resets the meter, while a count of 7
        /// leaves it unchanged.
        /// </summary>
        private void UpdateProgressAndReset()
        {
            var specGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups;
            if (specGroups == null) return;
            var progressGroup = specGroups.FirstOrDefault(arg => arg.Type == "Progress");
            if (progressGroup == null || progressGroup?.CollectCount == 0 || progressGroup?.CollectCount == 20)
            {
                _superNode.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
            }
        }

        /// <summary>
        /// Runs on every Init entry, but only the first call does any work.
        /// </summary>
        private void OnProcessRecovery()
        {
            if (_isLoaded)
            {
                return; 
            }

            // The flag is set before loading, so a failed load is not retried on a later Init.
            _isLoaded = true;

            var game = _container.GetService<ISlotGame>().GameNode;
            var provider = _container.GetService<ISlotContentManagerProvider>();
            // The "bonusAnim.scene" prefab is attached only when it loads and a "bonusAnimHolder"
            // node exists.
            var prefab = provider.GetAdditionalContentManager().Load<Node>("bonusAnim.scene");
            if (prefab != null)
            {
                _destinationHolder = game.FindById("bonusAnimHolder");
                _destinationHolder?.AddChild(prefab);
            }

            // CurrentResponse itself is dereferenced here without a null check.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
            {
                var specGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups;
                if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                {
                    // The banner is restored with the "r" variants only when the recovered
                    // response is in free spins.
                    ShowBonusSpinsView(specGroups, true);
                }

                var progressGroup = specGroups.FirstOrDefault(arg => arg.Type == "Progress");
                if (progressGroup == null || progressGroup?.CollectCount == 0)
                {
                    _superNode.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
                }
                else
                {
                    // Recovery jumps straight to the stored count. For example, a count of 7 sends
                    // "step_7".
                    var eventName = $"step_{progressGroup.CollectCount}";
                    _superNode.StateMachine.SendEvent(new ParamEvent<string>(eventName));
                }
            }
        }

        private void OnUpdateFSProgress()
        {
            // Like the other handlers, this one skips the update when SpecialSymbolGroups is null.
            var specGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups;
            if (specGroups == null) return;
            var progressGroup = specGroups.FirstOrDefault(arg => arg.Type == "Progress");
            // During a live bonus, the meter moves relative to its current state with "next". For
            // example, a count of 5 sends "next", not "step_5".
            if (progressGroup == null || progressGroup?.CollectCount == 0)
            {
                _superNode.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
            }
            else
            {
                _superNode.StateMachine.SendEvent(new ParamEvent<string>("next"));
            }
        }

        /// <summary>
        /// The event name combines a prefix with the active features. A restore with Multiplier and
        /// ReTrigger sends "r_mult_rtg". A fresh start with neither sends just "show". The
        /// multiplier text is updated only for the multiplier variants.
        /// </summary>
        private void ShowBonusSpinsView(IList<SpecialSymbolGroup> specGroups, bool restore = false)
        {
            var suffix = restore ? "r" : "show";
            if (IsMultiplierEnabled(specGroups) && IsRetriggerEnabled(specGroups))
            {
                _bonusSpinsNode.StateMachine.SendEvent(new ParamEvent<string>($"{suffix}_mult_rtg"));
                UpdateMultTextEntries(specGroups);
            }
            else if (IsRetriggerEnabled(specGroups))
            {
                _bonusSpinsNode.StateMachine.SendEvent(new ParamEvent<string>($"{suffix}_rtg"));
            }
            else if (IsMultiplierEnabled(specGroups))
            {
                _bonusSpinsNode.StateMachine.SendEvent(new ParamEvent<string>($"{suffix}_mult"));
                UpdateMultTextEntries(specGroups);
            }
            else
            {
                _bonusSpinsNode.StateMachine.SendEvent(new ParamEvent<string>(suffix));
            }
        }

        private bool IsMultiplierEnabled(IList<SpecialSymbolGroup> list)
        {
            // A null list counts as having no multiplier.
            if (list == null)
                return false;

            return list.Any(arg => arg.Type == "Multiplier");
        }


        private bool IsRetriggerEnabled(IList<SpecialSymbolGroup> list)
        {
            // A null list counts as having no retrigger.
            if (list == null)
                return false;

            return list.Any(arg => arg.Type == "ReTrigger");
        }

        private void UpdateMultTextEntries(IList<SpecialSymbolGroup> specGroups)
        {
            // This is called only after IsMultiplierEnabled returned true, so a Multiplier group
            // is always found. Every "multiplier_text" node gets the same value.
            string multiplierText = specGroups.FirstOrDefault(arg => arg.Type == "Multiplier")?.CollectCount.ToString();
            var multiplierNodes = _bonusSpinsNode.FindAllById<BitmapTextNode>("multiplier_text");
            foreach (var multiplierNode in multiplierNodes)
            {
                multiplierNode.Text = multiplierText;
            }
        }
    }
}
