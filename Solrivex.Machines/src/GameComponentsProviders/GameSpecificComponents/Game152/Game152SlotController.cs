/*
 * Hooks this slot's pepper feature animations into the shared game state machine. The constructor
 * wraps the enter actions of six states so that actions built on demand run before or after what
 * those states already did. Each builder reads the current response's special symbol groups,
 * filtered by their Type and SubType strings. It passes the values it finds to the pepper
 * controller service, which returns the animations. When a response doesn't meet a builder's
 * conditions, the builder returns an empty interval action, so the state's own sequence carries on
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game152
{
    /// <summary>
    /// Reads CurrentResponse and _gameStateMachine from its base class. Each builder is rebuilt
    /// from whatever response is current when its state is entered.
    /// </summary>
    class Game152SlotController : ResponseDependentGameComponentProvider
    {
        /// <summary>
        /// Kept so RemovePeppers can reach the slot game's node tree at the end of a spin.
        /// </summary>
        private readonly ServiceContainer _container;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        /// <summary>
        /// Resolved once; every feature animation in this class is produced by this service.
        /// </summary>
        private readonly IGame152PepperController _pepperFeature;

        public Game152SlotController(ServiceContainer container)
            : base(container)
        {
            _container = container;

            _pepperFeature = container.GetService<IGame152PepperController>();
            // The explicit cast throws if the engine provider supplies any other engine type.
            _reelsEngine = (MultiSceneReelsEngineV2)Container.GetService<ISlotGameEngineProvider>().GameEngine;

            // Wrapping happens once per instance. A second controller on the same state machine
            // would wrap the already wrapped actions again.
            InitSubscriptions();
        }

        private void InitSubscriptions()
        {
            // LazyAction defers building until the state is entered, so the response is read at
            // that moment and not at construction. A null existing action is replaced by a
            // zero-length one, so each sequence always has two parts.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                new LazyAction(BeginFreeSpinsPopupAction),
                _gameStateMachine.FreeSpins.EnterAction ?? new EmptyIntervalAction(0));

            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                new LazyAction(EndFreeSpinsPopupAction),
                _gameStateMachine.EndFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(0));

            // Here the order is reversed: the state's existing behaviour runs first, then the
            // close game animation.
            _gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpins.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction(EndGameAction)
               );

            // Pepper removal is appended after the short win line display.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.ShortWinLines.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction(EndOfSpinAction)
                );

            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new LazyAction(FreeSpinsRecoveryAction),
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0));

            // Collecting and eating peppers run before the default stop behaviour.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(StopAction),
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0));
        }

        private AbstractAction BeginFreeSpinsPopupAction()
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            // Only the spin on which free spins start shows the feature texts and nodes. Every
            // other spin gets a zero-length action.
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                actions.Add(EnableFeatureTexts());
                actions.Add(_pepperFeature.EnableFeatureNodes());

            }

            else
            {
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);
            }

            return new SequenceAction(actions);
        }

        private AbstractAction EndGameAction()
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            // CloseGame decides for itself whether anything plays, so this sequence may contain
            // only an empty action.
            actions.Add(CloseGame());

            return new SequenceAction(actions);
        }

        private AbstractAction EndOfSpinAction()
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(RemovePeppers());

            return new SequenceAction(actions);
        }

        private AbstractAction EndFreeSpinsPopupAction()
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            // Texts are hidden before nodes, in sequence.
            actions.Add(_pepperFeature.DisableFeatureTexts());
            actions.Add(_pepperFeature.DisableFeatureNodes());

            return new SequenceAction(actions);
        }

        private AbstractAction FreeSpinsRecoveryAction()
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            // Unlike the start path, there is no started-event check here. Recovery restores texts
            // with the recovery flag, then shows the nodes.
            actions.Add(EnableFeatureTextsOnrecovery());
            actions.Add(_pepperFeature.EnableFeatureNodes());

            return new SequenceAction(actions);
        }

        private AbstractAction StopAction()
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            // Each step checks its own conditions, so either may turn into an empty action
            // independently.
            actions.Add(CollectPeppers());
            actions.Add(EatPeppers());

            return new SequenceAction(actions);
        }

        private AbstractAction EnableFeatureTexts()
        {
            // The null-conditional gives null only when SpecialSymbolGroups is null; otherwise a
            // list comes back, possibly empty. So the check below fires only when both lists are
            // null together.
            List<SpecialSymbolGroup> resetGroup = CurrentResponse.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Property" && s.SubType == "Reset").ToList();
            List<SpecialSymbolGroup> collectGroup = CurrentResponse.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Property" && s.SubType == "Collect").ToList();
            if (resetGroup == null && collectGroup == null)
                return new EmptyIntervalAction();

            else if (CurrentResponse.FreeSpinsInfo.Event != "started")
                return new EmptyIntervalAction();
            {
                List<AbstractAction> actions = new List<AbstractAction>();

                var pepperGroup = CurrentResponse.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Pepper").ToList();

                // The first Reset group's TotalJackPotWin fills both of the first two arguments,
                // and the first Pepper group's CollectCount fills the third. A missing value
                // becomes 0 through GetValueOrDefault.
                actions.Add(_pepperFeature.EnableFeatureTexts(resetGroup.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(), resetGroup.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(), pepperGroup.FirstOrDefault().CollectCount.GetValueOrDefault()));

                var priceGroup = CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice").ToList();

                // Because of the null-conditional chain this is a nullable int. GetValueOrDefault
                // below turns null into 0.
                var collectCount = CurrentResponse.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Pepper").FirstOrDefault().CollectCount.GetValueOrDefault();

                // On the starting spin a pepper collection also plays, fed with the symbol price
                // groups and the Reset groups.
                actions.Add(_pepperFeature.CollectPeppers(priceGroup, resetGroup, collectCount.GetValueOrDefault()));

                return new SequenceAction(actions);
            }
        }

        private AbstractAction EnableFeatureTextsOnrecovery()
        {
           
            // Same lookups as the start path, but the second text value here comes from the
            // Collect group rather than the Reset group.
            List<SpecialSymbolGroup> resetGroup = CurrentResponse.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Property" && s.SubType == "Reset").ToList();
            List<SpecialSymbolGroup> collectGroup = CurrentResponse.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Property" && s.SubType == "Collect").ToList();
            if (resetGroup == null && collectGroup == null)
                return new EmptyIntervalAction();
            else
            {
                List<AbstractAction> actions = new List<AbstractAction>();

                var pepperGroup = CurrentResponse.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Pepper").ToList();

                // The trailing true tells the pepper controller this call comes from recovery.
                actions.Add(_pepperFeature.EnableFeatureTexts(resetGroup.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(), collectGroup.FirstOrDefault().TotalJackPotWin.GetValueOrDefault(), pepperGroup.FirstOrDefault().CollectCount.GetValueOrDefault(), true));

                return new SequenceAction(actions);

            }


        }

        private AbstractAction CollectPeppers()
        {
            {
                // Collection runs only on free spins after the first. For example, IsFreeSpins
                // true with Event "started" gives an empty action, while IsFreeSpins true with any
                // other event collects.
                if (!CurrentResponse.IsFreeSpins || (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "started"))
                    return new EmptyIntervalAction();
                else
                {
                    List<AbstractAction> actions = new List<AbstractAction>();

                    var priceGroup = CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice").ToList();

                    var collectGroup = CurrentResponse.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Property" && s.SubType == "Collect").ToList();

                    var collectCount = CurrentResponse.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Pepper").FirstOrDefault().CollectCount.GetValueOrDefault();

                    // Here the Collect groups take the place the Reset groups fill in
                    // EnableFeatureTexts.
                    actions.Add(_pepperFeature.CollectPeppers(priceGroup, collectGroup, collectCount.GetValueOrDefault()));

                    return new SequenceAction(actions);
                }
            }
        }

        private AbstractAction RemovePeppers()
        {
            // This reset of the fade_static_icons node to "default" happens as soon as the builder
            // runs on entering ShortWinLines, even when the conditions below return an empty
            // action.
            _container.GetService<ISlotGame>().GameNode.FindById<Node>("fade_static_icons").StateMachine.SendEvent(new ParamEvent<string>("default"));

            var resetGroup = CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "Property" && x.SubType == "ResetCollect").ToList();
            // Besides needing a free spin after the first, removal needs at least one
            // Property/ResetCollect group.
            if (!CurrentResponse.IsFreeSpins || (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "started") || !resetGroup.Any())
                return new EmptyIntervalAction();
            else
            {
                List<AbstractAction> actions = new List<AbstractAction>();

                var nextStageWin = CurrentResponse.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Property" && s.SubType == "Reset").ToList();

                var collectCount = CurrentResponse.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Pepper").FirstOrDefault().CollectCount.GetValueOrDefault();

                // resetCount comes from a Pepper group with SubType ResetPeppers, separate from
                // the general Pepper count above.
                var resetCount = CurrentResponse.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Pepper" && s.SubType == "ResetPeppers").FirstOrDefault().CollectCount.GetValueOrDefault();

                // Passes the first ResetCollect group, both counts as ints (null becomes 0), and
                // the full list of Reset groups.
                actions.Add(_pepperFeature.RemovePeppers(resetGroup.FirstOrDefault(), collectCount.GetValueOrDefault(), resetCount.GetValueOrDefault(), nextStageWin));


                return new SequenceAction(actions);
            }
        }

        private AbstractAction EatPeppers()
        {

            var collectGroup = CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "Property" && x.SubType == "WinCollect").ToList();

            // Same free-spin rule as CollectPeppers, plus at least one Property/WinCollect group.
            if (!CurrentResponse.IsFreeSpins || (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "started") || !collectGroup.Any())
                return new EmptyIntervalAction();
            else
            {
                List<AbstractAction> actions = new List<AbstractAction>();

                var collectCount = CurrentResponse.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Pepper").FirstOrDefault().CollectCount.GetValueOrDefault();

                // Only the first WinCollect group is used, even if the response holds several.
                actions.Add(_pepperFeature.EatPeppers(collectGroup.FirstOrDefault(), collectCount.GetValueOrDefault()));

                return new SequenceAction(actions);

            }
        }


        private AbstractAction CloseGame()
        {
            // Only the last entry of ViewReels is searched for the value 14. If it is absent,
            // nothing plays.
            if (!_gameStateMachine.CurrentResponse.ViewReels.LastOrDefault().Contains(14))
                return new EmptyIntervalAction();
            else
            {
                List<AbstractAction> actions = new List<AbstractAction>();



                // IndexOf gives the first match. For example, a last entry of [3, 14, 7, 14]
                // yields position 1.
                var position = _gameStateMachine.CurrentResponse.ViewReels.LastOrDefault().IndexOf(14);

                actions.Add(_pepperFeature.CloseGame(position));

                return new SequenceAction(actions);
            }
        }
    }

}
