/*
 * Drives the footer total-win display through the game's state transitions. It chooses between the
 * response's own total win and the totals carried by a "CircusStateInfo" special symbol group. The
 * controller passes 0 to its base and installs its own listener. In the listener's constructor,
 * lazily built actions are appended to the EndFreeSpins and ShortWinLines enter actions, and a
 * handler is hooked to Bonus exit. For circus responses, these actions can first show the group's
 * position win in a footer popup and play its "anim" state. They can also play the game scene's
 * multiplier animation before showing the final amount. Several state callbacks skip the circus
 * case and leave it to those appended enter actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using reelengine.pcl;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    public class Game80TotalWinController : TotalWinController
    {
        public Game80TotalWinController(ITotalWinView buttonView, ServiceContainer container)
            : base(buttonView, container, 0)
        {
        }

        /// <summary>
        /// Overrides the listener hook so the controller's state machine listener is the
        /// circus-aware listener below, bound to this controller.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game80TotalWinMachineListener(container, this);
        }
    }

    internal class Game80TotalWinMachineListener : TotalWinMachineListener
    {
        private readonly ITotalWinController _totalWinController;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        /// <summary>
        /// The multiplier node is looked up in the game scene, while the two total-win nodes below
        /// come from the footer scene.
        /// </summary>
        private Node _multiplierScene;

        private readonly Node _twNode;
        private readonly BitmapTextNode _twTextNode;

        public Game80TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController)
            :  base(container, totalWinController)
        {
            // The footer scene is cast without a check, so a different resources provider type
            // would fail here.
            Node footerScene = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            var gameScene = container.GetService<ISlotGame>().GameNode;
            _multiplierScene = gameScene.FindById<Node>("multiplier");
            _twNode = footerScene.FindById<Node>("fs_totalWin");
            _twTextNode = footerScene.FindById<BitmapTextNode>("fs_totalWin_text");
            _totalWinController = totalWinController;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Wrapping keeps any existing enter action and runs it first. The LazyAction builds
            // its sequence only when it runs, so it reads the response current at that moment
            // rather than at construction.
            _gameStateMachine.EndFreeSpins.EnterAction =
                new SequenceAction(
                    _gameStateMachine.EndFreeSpins.EnterAction ?? new EmptyIntervalAction(),
                    new LazyAction(() => SetTotalWinOnEndFreeSpins(_gameStateMachine.CurrentResponse)));
            _gameStateMachine.ShortWinLines.EnterAction =
               new SequenceAction(
                   _gameStateMachine.ShortWinLines.EnterAction ?? new EmptyIntervalAction(),
                   new LazyAction(() => ShortWinLinesEntered(_gameStateMachine.CurrentResponse)));

            (_gameStateMachine.Bonus).Exited += () => _totalWinController.ShowTotalWin(_gameStateMachine.CurrentResponse.TotalWin, 600);
        }

        /// <summary>
        /// With a circus group, a first position win above zero is written to the footer text and
        /// its "anim" state is played. The sequence waits that state's enter action duration, then
        /// shows the group's jackpot total. An empty position-win list yields 0, which skips the
        /// popup. Without a circus group, only the response's total win is shown.
        /// </summary>
        public AbstractAction ShortWinLinesEntered(ISpinResponse current)
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            if (current.SpecialSymbolGroups != null && current.SpecialSymbolGroups.Any(x => x.Type == "CircusStateInfo"))
            {
                var fsGroup = current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "CircusStateInfo");
                if (fsGroup.PositionsWin.FirstOrDefault() > 0)
                {
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _twTextNode.Text = NumberFormatter.Format(fsGroup.PositionsWin.FirstOrDefault(),2);
                        _twNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }));
                    actions.Add(new EmptyIntervalAction((((_twNode.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction)).Duration)));
                }
                actions.Add(new FuncIntervalAction(() => _totalWinController.ShowTotalWin(fsGroup.TotalJackPotWin.Value, 600)));
            }
            else
            {
                actions.Add(new FuncIntervalAction(() => _totalWinController.ShowTotalWin(current.TotalWin, 600)));
            }
            return new SequenceAction(actions);
        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Handles only responses without a circus group. Circus responses get their display
            // from the ShortWinLines enter action built in the constructor.
            if (current.SpecialSymbolGroups == null || current.SpecialSymbolGroups.All(x => x.Type != "CircusStateInfo"))
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);

            }
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.SpecialSymbolGroups != null && current.SpecialSymbolGroups.Any(x => x.Type == "CircusStateInfo"))
            {
                var g = current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "CircusStateInfo");
                _totalWinController.ShowTotalWin(g.TotalJackPotWin.Value, 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        /// <summary>
        /// Pending controller actions are stopped before anything else. The view is hidden for free
        /// spins other than "superGame" that have just started or finished. In any other case, the
        /// jackpot total is shown only during free spins with a circus group; otherwise the display
        /// is left as is.
        /// </summary>
        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.StopActionsOnAccelerate();
            if (current.FreeSpinsInfo != null && current.FreeSpinsInfo.Name != "superGame" && (current.FreeSpinsInfo.Event == "finished" || current.FreeSpinsInfo.Event == "started"))
            {
                _totalWinController.HideView();
            }
            else
            {
                if (current.FreeSpinsInfo != null && current.SpecialSymbolGroups != null && current.SpecialSymbolGroups.Any(x => x.Type == "CircusStateInfo"))
                {
                    var g = current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "CircusStateInfo");
                    _totalWinController.ShowTotalWin(g.TotalJackPotWin.Value, 600);
                }
            }
        }

        public override void OnBeginFreeSpinsPopupExited(ISpinResponse current, ISpinResponse previous)
        {
            _totalWinController.ResetWinState();
        }

        public override void OnWaitAccelerationCompleteExited(ISpinResponse current, ISpinResponse previous)
        {
            // Hides the view outside free spins and on the spin where free spins have just
            // started.
            if (current.FreeSpinsInfo == null || current.FreeSpinsInfo.Event == "started")
            {
                _totalWinController.HideView();
            }
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // The circus case is skipped here because the EndFreeSpins enter action shows that
            // sequence instead.
            if (current.SpecialSymbolGroups == null || !current.SpecialSymbolGroups.Any(x => x.Type == "CircusStateInfo"))
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // A circus group alone is not enough; free spins info must also be present, and its
            // total win is shown rather than the jackpot total.
            if (current.SpecialSymbolGroups != null && current.SpecialSymbolGroups.Any(x => x.Type == "CircusStateInfo") && current.FreeSpinsInfo != null)
            {
                var fsGroup = current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "CircusStateInfo");
                _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        /// <summary>
        /// Runs only when a circus group and free spins info are both present. It first shows the
        /// optional position-win popup, then the jackpot total. A CollectCount of 1 stops there. A
        /// CollectCount of 2 or more then plays the multiplier animation, waits for it, shows the
        /// free spins total win and adds a fixed 2000 pause. Any other response just shows its
        /// total win.
        /// </summary>
        protected AbstractAction SetTotalWinOnEndFreeSpins(ISpinResponse response)
        {
            var list = new List<AbstractAction>();

            if (response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Any(x => x.Type == "CircusStateInfo") && response.FreeSpinsInfo != null)
            {
                var fsGroup = response.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "CircusStateInfo");
                if (fsGroup.PositionsWin.FirstOrDefault() > 0)
                {
                    list.Add(
                              new FuncIntervalAction(
                                  () =>
                                  { 
                                      _twTextNode.Text = NumberFormatter.Format(fsGroup.PositionsWin.FirstOrDefault(),2);
                                      _twNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                  })
                              );
                    list.Add(new EmptyIntervalAction(((_twNode.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction)).Duration));
                }

                list.Add(new FuncIntervalAction(() => { _totalWinController.ShowTotalWin(fsGroup.TotalJackPotWin.Value, 600); }));
                if (fsGroup.CollectCount > 1)
                {
                    list.Add(
                        new FuncIntervalAction(
                            () =>
                            {
                                _multiplierScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                            })
                    );
                    list.Add(new EmptyIntervalAction((((_multiplierScene.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction)).Duration)));
                    list.Add(new FuncIntervalAction(() => { _totalWinController.ShowTotalWin(response.FreeSpinsInfo.TotalWin.Value, 600); }));
                    list.Add(new EmptyIntervalAction(2000));
                }
            }
            else
            {
                list.Add(new FuncIntervalAction(() => { _totalWinController.ShowTotalWin(response.TotalWin, 600); }));
            }
      

            return new SequenceAction(list);
        }

        public override void OnBeginBonusEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.SpecialSymbolGroups == null || current.SpecialSymbolGroups.All(x => x.Type != "CircusStateInfo"))
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            } else
            {
                // For circus responses, the jackpot total of the first circus group is shown
                // instead of the response's total win.
                _totalWinController.ShowTotalWin(current.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "CircusStateInfo").TotalJackPotWin.Value, 600);
            }
               
        }
    }
}
