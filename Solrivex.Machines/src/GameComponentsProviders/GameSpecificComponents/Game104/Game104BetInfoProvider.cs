/*
 * Shows and hides a bet-info panel from a scene that the constructor loads and attaches to the
 * game node. The constructor wires the panel to bet-index changes, to the Init state's exit, to
 * the Accelerate state's entry and to the buy-feature popup. Once Init exits, the contest
 * controller is fetched and its start and end events switch the tooltip state. ShowBetInfo
 * compares the session's total bet with the floating feature provider's bet and stores the result
 * on that provider. _isShowed records whether the panel is shown, so show and hide events are sent
 * only on a change.
 */
using System;

using Solrivex.Machines.Contests.Controllers;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;

using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;

using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

using Pulse.Fsm;

using MetroLog;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104
{
    internal class Game104BetInfoProvider : IDisposable
    {
        protected readonly Pulse.ServiceContainer _container;
        protected SlotSession _slotSession;
        protected BuyFeaturePopupProvider _buyFeaturePopup;
        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ISlotContentManagerProvider _slotContentManagerProvider;
        protected Node _root;
        protected Node _scene;
        protected bool _isShowed;
        protected Game104FloatingFeatureProvider game104FloatingFeatureProvider;
        protected CompositeContestController _contestController;

        public Game104BetInfoProvider(Pulse.ServiceContainer container)
        {
            _isShowed = false;
            _container = container;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _buyFeaturePopup = container.GetService<BuyFeaturePopupProvider>();
            _slotSession = container.GetService<SlotSession>();
            _root = container.GetService<ISlotGame>().GameNode;

            game104FloatingFeatureProvider = container.GetService<Game104FloatingFeatureProvider>();
            _slotSession.BetIndexChanged += ShowBetInfo;
            // The scene is loaded from the slot content manager and given the highest draw order
            // before it is added under the game node.
            _scene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(),"bet_info_scene.scene");
            _scene.Initialize();
            _scene.DrawOrder = int.MaxValue;
            _scene.Visible = true;
            _scene.Active = true;
            _root.AddChild(_scene);

            // Вешаем хуки на переход нужного состояния игры
            _gameStateMachine.Init.Exited += OnInit;
            // Wraps the existing Accelerate enter action so the panel is hidden first and the
            // previous enter action still runs after it.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new FuncIntervalAction(() => HideBetInfo(), doActionOnEnd: true),
                _gameStateMachine.Accelerate.EnterAction);

            _buyFeaturePopup.Controller.OnPopupShow += HideBetInfo;
        }

        private void OnContestStarted()
        {
            _scene.FindById<Node>("Panel_states").StateMachine.SendEvent(new ParamEvent<string>("tooltip_contest"));
        }

        private void OnContestEnded()
        {
            _scene.FindById<Node>("Panel_states").StateMachine.SendEvent(new ParamEvent<string>("tooltip_default"));
        }

        private void OnInit()
        {
            // Contest subscriptions are made here rather than in the constructor, so Dispose only
            // detaches them when this has run.
            _contestController = _container.GetService < GameOperation>().Controller.GetChild<CompositeContestController>();
            _contestController.OnContestStarted += OnContestStarted;
            _contestController.OnContestEnded += OnContestEnded;

            ShowBetInfo(false);
        }

        protected virtual void ShowBetInfo(bool userTriggered)
        {
            // Nothing changes while a free-spins round is just starting.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") return;

            bool canShow = false;
            double bet = _slotSession.TotalBet;

            // canShow becomes true when the provider's bet divided by the current line count
            // equals a per-line bet in MachinesInfo. For example, a bet of 200 over 20 lines gives
            // 10, which matches a listed bet of 10, so bet becomes 200.
            foreach (InternalBet internalBet in _slotSession.MachinesInfo.Bets)
            {
                if (game104FloatingFeatureProvider.GetCurrentBet() / _slotSession.CurrentLine == internalBet.Bet)
                {
                    canShow = true;
                    bet = game104FloatingFeatureProvider.GetCurrentBet();
                }
            }

            // IsBetChanged is set on every call and cleared below only when the two bets match.
            game104FloatingFeatureProvider.IsBetChanged = true;
            if (!canShow)
            {
                // With no match, the provider's bet is reset to the session's total bet.
                game104FloatingFeatureProvider.SetCurrentBet(bet);
            }

            // The panel is shown only if it is hidden, floating symbols exist, the provider's bet
            // matches a listed bet, and that bet differs from the session total.
            if (!_isShowed && game104FloatingFeatureProvider.IsSymbolsExist() && !(_slotSession.TotalBet == bet) && canShow)
            {
                Node panel = _scene.FindById<Node>("bet_info");
                // If the hide animation's enter action is still running, "promptly" is sent
                // instead of "show".
                if (!panel.StateMachine.FindStateById("hide").EnterAction.IsDone)
                    panel.StateMachine.SendEvent(new ParamEvent<string>("promptly"));
                else
                    panel.StateMachine.SendEvent(new ParamEvent<string>("show"));

                _isShowed = true;
            }
            else
            {
                
                // When the session total equals the provider's bet, there is no bet difference to
                // show, so the flag is cleared and the panel hidden.
                if (_slotSession.TotalBet == game104FloatingFeatureProvider.GetCurrentBet())
                {
                    game104FloatingFeatureProvider.IsBetChanged = false;
                    HideBetInfo();
                }
            }
            
        }

        protected void HideBetInfo()
        {
            // Calling this while the panel is hidden does nothing.
            if (_isShowed)
            {
                
                Node panel = _scene.FindById<Node>("bet_info");
                panel.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                _isShowed = false;
            }
        }

        public void Dispose()
        {
            // The contest controller is null until OnInit has run.
            if (_contestController != null)
            {
                _contestController.OnContestStarted -= OnContestStarted;
                _contestController.OnContestEnded -= OnContestEnded;
            }

            if (_slotSession != null)
            {
                _slotSession.BetIndexChanged -= ShowBetInfo;
            }

            _scene = null;

            if (_gameStateMachine != null && _gameStateMachine.Init != null)
            {
                _gameStateMachine.Init.Exited -= OnInit;
            }
        }
    }
}
