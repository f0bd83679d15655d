/*
 * Shows the jackpot popup for bonus rounds that have picked buttons, and after a bonus in the
 * freeze-reel free spins mode it schedules the middle wild reel freeze. Before a bonus update,
 * each selected button's view name picks a jackpot state and jackpot index. The matching
 * multiplier node is then set from the round's paytable, and two of the jackpots reset their
 * personal counter. The popup closes itself when that state's enter action finishes, and the
 * returned task is the popup's Display. Rounds without selected buttons go to the base processor.
 */
using System.Threading.Tasks;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.BonusComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157.ParticalReelFeature;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157
{
    public class Game157BonusFreeSpinsPopupProcessor : BonusFreeSpinsPopupProcessor
    {
        private readonly ISelectiveJackPotPopupProvider _popupProvider;
        private readonly PersonalJackpotCounterProvider _winPopupProvider;
        private readonly IGame157PartialReelFeature _partialReelFeature;
        private readonly Node _root;
        /// <summary>
        /// Runs the delayed freeze sequence on the game root's Game. The one activator is reused,
        /// and each new sequence is assigned in place of the last.
        /// </summary>
        private ActionActivator _actionActivator;

        public Game157BonusFreeSpinsPopupProcessor(ServiceContainer container) : base(container)
        {
            _popupProvider = container.GetService<ISelectiveJackPotPopupProvider>();
            _winPopupProvider = container.GetService<PersonalJackpotCounterProvider>();
            _partialReelFeature = container.GetService<IGame157PartialReelFeature>();
            _root = Container.GetService<ISlotGame>().GameNode;
            _actionActivator = new ActionActivator(_root.Game);
        }

        /// <summary>
        /// Sets the node named jackpot_mult plus the jackpot index to a state named from the picked
        /// button's paytable value. The value is truncated to int, so 3.0 gives state x3, and 1 or
        /// less gives default. A missing node is skipped.
        /// </summary>
        private void UpdateSceneJackpotSceneAndMultiplier(Node view, IBonusResponse bonusResponse, IRoundButton selectedButton, int selectedJackpotId)
        {
            var multiplier = (int)bonusResponse.currentRound.paytable[selectedButton.index].totalValue;
            var multiplierNodeName = "jackpot_mult" + selectedJackpotId;
            var multiplierNode = view.FindById(multiplierNodeName);
            if (multiplierNode != null)
            {
                multiplierNode.StateMachine.SwitchToState(multiplier <= 1 ? "default" : "x" + multiplier);
            }
        }

        public override Task ProcessActionsBeforeBonusUpdate(IBonusResponse bonusResponse, Node bonusScene)
        {
            // Falls back to the base when the response, its current round or its selected buttons
            // are null. The check short-circuits, so a null response never reaches the round
            // check.
            if (!(bonusResponse != null && bonusResponse.currentRound != null) || bonusResponse.currentRound.selectedButtons == null)
                return base.ProcessActionsBeforeBonusUpdate(bonusResponse, bonusScene);

            var view = _popupProvider.View;
            view.RestartStateMachine();
            view.SetTotalWin(bonusResponse.result.additionWin);

            // Stays default if no button view matches. With several matching buttons the last one
            // decides the state, while each match still updates its own multiplier node.
            var state = "default";
            foreach (var button in bonusResponse.currentRound.selectedButtons)
            {
                switch (button.view)
                {
                    case "Grand":
                        state = "jackpot4";
                        UpdateSceneJackpotSceneAndMultiplier(view.View, bonusResponse, button, 4);
                        // Only Grand (4) and Royal (3) reset their personal jackpot counters;
                        // Major, Minor and Mini leave the counters alone.
                        _winPopupProvider.ResetJackpotValue(4);
                        break;
                    case "Royal":
                        state = "jackpot3";
                        UpdateSceneJackpotSceneAndMultiplier(view.View, bonusResponse, button, 3);
                        _winPopupProvider.ResetJackpotValue(3);
                        break;
                    case "Major":
                        state = "jackpot2";
                        UpdateSceneJackpotSceneAndMultiplier(view.View, bonusResponse, button, 2);
                        break;
                    case "Minor":
                        state = "jackpot1";
                        UpdateSceneJackpotSceneAndMultiplier(view.View, bonusResponse, button, 1);
                        break;
                    case "Mini":
                        state = "jackpot0";
                        UpdateSceneJackpotSceneAndMultiplier(view.View, bonusResponse, button, 0);
                        break;
                }
                
            }

            // Declared null first so the lambda can refer to itself. The handler removes itself on
            // its first run, so it closes the popup once and stays attached to no later popup.
            System.Action doneAction = null;
            doneAction = () =>
            {
                view.View.StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                view.Close();
            };

            view.View.StateMachine.FindStateById(state).EnterAction.Done += doneAction;

            // Posts the chosen state name to the popup; the handler above waits on that same
            // state's enter action.
            view.PostEvent(new ParamEvent<string>(state));

            return view.Display();
        }

       

        public override Task ProcessActionsBeforeBonusClose(IBonusResponse bonusResponse, Node bonusScene)
        {
            // Only for free spins named FREEZE_REEL_FS_NAME that are not finished. The freeze is
            // started here but not awaited, so the base task is returned at once.
            if (bonusResponse.FreeSpinsInfo != null && bonusResponse.FreeSpinsInfo.Name == Game157Constants.FREEZE_REEL_FS_NAME &&
                bonusResponse.FreeSpinsInfo.Event != "finished")
            {
                _actionActivator.Stop();
                // An interval of 500 comes before the middle wild reel is frozen.
                _actionActivator.Action = new SequenceAction(new EmptyIntervalAction(500), _partialReelFeature.FreezeMiddleWildReel(true));
                _actionActivator.Start();
            }
            
            return base.ProcessActionsBeforeBonusClose(bonusResponse, bonusScene);
        }
    }
}
