/*
 * Builds Pulse action trees that animate a slot collect feature: special-symbol icons fly along a
 * quadratic Bezier curve from reel cells or holder nodes to a target node, icon state machines are
 * triggered by event name, reel entities are swapped during expansion, and the total win is
 * raised. The constructor resolves the scene root, reels engine, icon resource provider and
 * jackpot popup controller from the container, and caches one curve midpoint. Each public method
 * only builds and returns an action, and nothing runs until the caller runs it. Several methods
 * assign the inherited InterpolationFunction right before calling a base fly helper, so that
 * property holds whichever curve was assigned last. The credit method also shares a running win
 * total between its build loop and its deferred callbacks.
 */
using Autofac;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.JackpotPopup;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.Collect
{
    public class Game166CollectFeature : FlyActionHelper, IGame166CollectFeature
    {
        private readonly Pulse.Scene.Node _root;
        private readonly MultiSceneReelsEngine _reelsEngine;
        private readonly Pulse.ServiceContainer _container;
        private readonly reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly Game166JackpotWinPopupController _jackPotPopupProvider;

        /// <summary>
        /// Resolved on first access rather than in the constructor, so the provider only needs to
        /// be registered by the time a win-update callback actually runs.
        /// </summary>
        private ITotalWinController TotalWinController
        {
            get
            {
                if (totalWinController == null)
                {
                    totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }

                return totalWinController;
            }
        }
        private ITotalWinController totalWinController;

        /// <summary>
        /// Scene position of reels engine cell GetPosition(4, 2) with a zero offset, computed once
        /// in the constructor and used only by CollectIconAnimation as the base of its curve
        /// control point.
        /// </summary>
        private Pulse.Vector2D _middlePoint;
        public Game166CollectFeature(Pulse.ServiceContainer container) : base(container)
        {
            _root = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            var footer = (container.GetService<ReelEngine.GameComponentsProviders.IGameResourcesProvider>() as SolrivexGameResourcesProvider)?.Footer;
            _container = container;
            _reelsEngine = (MultiSceneReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _iconResourceProvider = container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider;
            // Requires the registered ISelectiveJackPotPopupProvider to be a
            // Game166JackPotPopupProvider, because ControllerPopup is read straight from the
            // result of the cast.
            _jackPotPopupProvider = (container.GetService<ISelectiveJackPotPopupProvider>() as Game166JackPotPopupProvider).ControllerPopup;
            _middlePoint = GetStartMovingScenePosition(_reelsEngine.GetPosition(4, 2), new Pulse.Vector2D(0, 0));
        }

        /// <summary>
        /// Flies one icon from the quest collection's reel position to the "map_holder_collect"
        /// node, using the "feature.scene" template with its "icon_txt" and "anim" entries. The fly
        /// helper returns two actions, and they are queued in order here.
        /// </summary>
        public Pulse.Actions.AbstractAction CollectIconAnimation(QuestCollection questCollection, SpecialSymbolGroup hrGroup)
        {
            var resultAction = new List<Pulse.Actions.AbstractAction>();

            Pulse.Vector2D movingTo = GetDestinationMovingScenePosition(_root.FindById("map_holder_collect"));

            // The control point sits half a symbol width to the right of the cached midpoint, so a
            // symbol width of 200 moves it 100 units along X.
            Pulse.Vector2D middlePoint = _middlePoint + new Pulse.Vector2D(_reelsEngine.InternalConfig.SymbolSize.X * 0.5f, 0);

            // Set before the fly helper is called. The property is shared by every method of this
            // instance, so the last assignment decides the curve.
            InterpolationFunction = (start, end, value) => { return Pulse.Vector2D.SquaredBezieInterpolation(start, middlePoint, end, value); };

            var actionTuple2 = CollectFromIconToMachineHolder(questCollection.Position, movingTo, 0,
                false,
                false,"feature.scene", "icon_txt", "anim",
                null,
                true, true, true, default, default, 700);

            resultAction.Add(actionTuple2.Item1);
            resultAction.Add(actionTuple2.Item2);

            return new Pulse.Actions.SequenceAction(resultAction);
        }


        /// <summary>
        /// Returns the behaviour of the symbol icon when it is activated
        /// </summary>
        /// <param name="hrGroup">The symbol icon group</param>
        /// <param name="line">line on which the symbol has been placed</param>
        /// <returns></returns>

        public Pulse.Actions.AbstractAction ActivateIcon(SpecialSymbolGroup hrGroup, int line)
        {
            var actions = new List<Pulse.Actions.AbstractAction>();
            // Reads the duration of the "active" state's enter action on the node path
            // iconSelect{FirstPosition}/icon/hr_icon_{SubType}. The enter action must be an
            // interval action. The value is fixed when the action is built, not when it runs.
            int iconActiveDuration = ((((_root.FindById<Pulse.Scene.Node>("iconSelect" + hrGroup.FirstPosition.ToString())).FindById("icon")).FindById("hr_icon_" + hrGroup.SubType).StateMachine).FindStateById("active").EnterAction as Pulse.Actions.Interval.AbstractIntervalAction).Duration;
            // Takes the duration of the "line_{line}" state on reel_activate_{FirstPosition},
            // again fixed at build time.
            int lineAnimationDuration = ((_root.FindById<Pulse.Scene.Node>("reel_activate_" + hrGroup.FirstPosition.ToString()).StateMachine).FindStateById("line_" + line.ToString()).EnterAction as Pulse.Actions.Interval.AbstractIntervalAction).Duration;
            
            // The stopped entity at reel FirstPosition, row `line`. The first match is used, or
            // null if there is none.
            var entity = _reelsEngine.GetStopedEntities(hrGroup.FirstPosition, line, true).FirstOrDefault();
            // Timeline: wait 100 ms, start the entity's "collect" animation and send the line
            // event, wait for the line animation, send "active" to the icons, wait for the icon
            // animation, then stop "collect". With a 500 ms line and an 800 ms icon this totals
            // 1400 ms.
            actions.Add(new Pulse.Actions.SequenceAction(
               new Pulse.Actions.Interval.EmptyIntervalAction(100),
               new Pulse.Actions.Interval.FuncIntervalAction(() => {
                   _reelsEngine.StartAnimation(entity, "collect");
                   _root.FindById<Pulse.Scene.Node>("reel_activate_" + hrGroup.FirstPosition.ToString()).StateMachine
                       .SendEvent(new Pulse.Events.ParamEvent<string>("line_" + line.ToString()));
                   
               }),
               new Pulse.Actions.Interval.EmptyIntervalAction(lineAnimationDuration),
               new Pulse.Actions.Interval.FuncIntervalAction(() => {
                   // FindAllById returns every node that shares the id, and each one gets the
                   // event. The duration above came only from the first node found.
                   var icons = _root.FindAllById<Pulse.Scene.Node>("iconSelect" + hrGroup.FirstPosition.ToString());
                   foreach (var hrIcon in icons)
                   {
                       (hrIcon.FindById("icon").FindById("hr_icon_" + hrGroup.SubType).StateMachine).SendEvent(new Pulse.Events.ParamEvent<string>("active"));
                   }
               }),
               new Pulse.Actions.Interval.EmptyIntervalAction(iconActiveDuration),
               new Pulse.Actions.Interval.FuncIntervalAction(() => {
                   _reelsEngine.StopAnimation(entity, "collect");
               })));
            return new Pulse.Actions.SequenceAction(actions);
        }


        /// <summary>
        /// Moves the multiplier icons from their holders to the totalWin
        /// </summary>
        /// <param name="multGroup"></param>
        /// <returns></returns>
        public Pulse.Actions.AbstractAction CollectHRMultIconAnimation(IEnumerable<SpecialSymbolGroup> multGroup,double finalWin, double currentWin, bool isFreeSpins)
        {
            var multiplierSymbol = multGroup?.ToList();
            // A null or empty input yields a zero-length action, so no sound plays and the win is
            // not updated.
            if (multiplierSymbol == null || !multiplierSymbol.Any())
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);

            var allAction = new List<Pulse.Actions.AbstractAction>();
            foreach (var multiplierGroup in multiplierSymbol)
            {
                var actions = new List<Pulse.Actions.AbstractAction>();
                List<Pulse.Actions.AbstractAction> groupAnimationActions = new List<Pulse.Actions.AbstractAction>();
                // Every iconSelect node for this position receives "anim" at the same time through
                // the parallel action below.
                var hrIcons = _root.FindAllById<Pulse.Scene.Node>("iconSelect" + multiplierGroup.FirstPosition.ToString());
                foreach (var hrIcon in hrIcons)
                {
                    groupAnimationActions.Add(new Pulse.Actions.Interval.FuncIntervalAction(() =>
                        (hrIcon.FindById("icon").FindById("hr_icon_" + multiplierGroup.SubType).StateMachine).SendEvent(new Pulse.Events.ParamEvent<string>("anim")), true));
                }
                actions.Add(new Pulse.Actions.ParallelAction(groupAnimationActions));

                // Resolved once per group. If the resources provider is not a
                // SolrivexGameResourcesProvider, both footer and totalWinHolder are null.
                var footer = (_container.GetService<ReelEngine.GameComponentsProviders.IGameResourcesProvider>() as SolrivexGameResourcesProvider)?.Footer;
                
                Pulse.Scene.Node totalWinHolder = footer?.FindById("TotalWinHolder");

                // The curve starts at cell GetPosition(2, 0) with its control point half a symbol
                // width to the right, and this is rebuilt for every group.
                Pulse.Vector2D startPos = GetStartMovingScenePosition(_reelsEngine.GetPosition(2, 0), new Pulse.Vector2D(0, 0));
                Pulse.Vector2D middlePoint = startPos + new Pulse.Vector2D(_reelsEngine.InternalConfig.SymbolSize.X * 0.5f, 0);

                // Reassigned on every iteration. Each assignment captures that iteration's own
                // middlePoint local.
                InterpolationFunction = (start, end, value) => { return Pulse.Vector2D.SquaredBezieInterpolation(start, middlePoint, end, value); };

                // Flies from hr_icon_holder_{FirstPosition} to the footer's total win holder using
                // the "feature_multipliers.scene" template. It passes CollectCount, and a null
                // count becomes 0.
                var actionTuple1 = CollectFromHolderToMachineHolder(
                    _root.FindById("hr_icon_holder_" + multiplierGroup.FirstPosition.ToString()),
                    totalWinHolder,
                    multiplierGroup.CollectCount.GetValueOrDefault(),
                    true,
                    true,
                    "feature_multipliers.scene",
                    "icon_txt",
                    "anim",
                    true,
                    true,
                    4,
                    false,
                    false,
                    0);
                actions.Add(actionTuple1.Item1);
                actions.Add(actionTuple1.Item2);
                // Each group forms its own sequence: icon animation, then the fly pair. All groups
                // run side by side in the parallel action returned below.
                allAction.Add(new Pulse.Actions.SequenceAction(actions));
            }

            if (allAction.Count == 0)
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);

            // Runs only after every group's flight has finished. In free spins, AddTotalWin gets
            // an extra 600 argument, and a 500 ms wait follows either branch.
            var updateTotalWinAction = new Pulse.Actions.SequenceAction(new Pulse.Actions.Interval.FuncIntervalAction(() => {
                if (isFreeSpins)
                    TotalWinController.AddTotalWin(finalWin, currentWin, 600);
                else
                    TotalWinController.AddTotalWin(finalWin, currentWin);
            }), new Pulse.Actions.Interval.EmptyIntervalAction(500));

            // Stopping "collectMult" before playing it restarts the sound if it was already
            // playing. It is stopped again once all flights end and before the win update.
            return new Pulse.Actions.SequenceAction(new Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction.StopSoundByNameAction(_container, "collectMult"),
                                                    new Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction.PlaySoundActionByName(_container, "collectMult"),
                                                    new Pulse.Actions.ParallelAction(allAction),
                                                    new Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction.StopSoundByNameAction(_container, "collectMult"),
                                                    updateTotalWinAction
                                                    );
        }

        /// <summary>
        /// Moves the credit icons from their holders to the totalWin and shows the jackpot popups
        /// </summary>
        /// <param name="creditGroup"></param>
        /// <returns></returns>
        public Pulse.Actions.AbstractAction CollectHRCreditIconAnimation(IEnumerable<SpecialSymbolGroup> creditGroup, IEnumerable<SpecialSymbolGroup> jackpotGroups, double winLinesWin, bool isFreeSpins)
        {
            // The return below is empty for null or empty input, even when jackpotGroups is not
            // empty.
            var creditSymbol = creditGroup?.ToList();

            if (creditSymbol == null || !creditSymbol.Any())
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);

            var allAction = new List<Pulse.Actions.AbstractAction>();
            // Both lists start with a zero-length action so that the parallel and sequence actions
            // built from them are never empty.
            var lastActionSequence=new List<Pulse.Actions.AbstractAction>();
            lastActionSequence.Add(new Pulse.Actions.Interval.EmptyIntervalAction(0));
            var jackPotActions=new List<Pulse.Actions.AbstractAction>();
            jackPotActions.Add(new Pulse.Actions.Interval.EmptyIntervalAction(0));
            // This total is captured by the closures below and changes at two times. Non-jackpot
            // groups add to it during this loop, and jackpot groups add to it when their action
            // runs.
            double winBeforeJackpot = 0;

            foreach (var creditsGroup in creditSymbol)
            {
                var groupCollectAction = new List<Pulse.Actions.AbstractAction>();
                var groupAnimationActions = new List<Pulse.Actions.AbstractAction>();

                var hrIcons = _root.FindAllById<Pulse.Scene.Node>("iconSelect" + creditsGroup.FirstPosition.ToString());
                foreach (var hrIcon in hrIcons)
                {
                    // Each icon sends "anim" and then holds for 1000 ms, so a group's animation
                    // lasts at least one second.
                    groupAnimationActions.Add(new Pulse.Actions.SequenceAction(
                        new Pulse.Actions.Interval.FuncIntervalAction(() => (hrIcon.FindById("icon").FindById("hr_icon_" + creditsGroup.SubType).StateMachine).SendEvent(new Pulse.Events.ParamEvent<string>("anim")), true),
                        new Pulse.Actions.Interval.EmptyIntervalAction(1000)));
                }
                var footer = (_container.GetService<ReelEngine.GameComponentsProviders.IGameResourcesProvider>() as SolrivexGameResourcesProvider)?.Footer;

                Pulse.Scene.Node creditTxtHolder = footer?.FindById("TotalWinHolder");

                // Same start point and control point construction as the multiplier flight,
                // rebuilt for each group.
                Pulse.Vector2D startPos = GetStartMovingScenePosition(_reelsEngine.GetPosition(2, 0), new Pulse.Vector2D(0, 0));
                Pulse.Vector2D middlePoint = startPos + new Pulse.Vector2D(_reelsEngine.InternalConfig.SymbolSize.X * 0.5f, 0);

                InterpolationFunction = (start, end, value) => { return Pulse.Vector2D.SquaredBezieInterpolation(start, middlePoint, end, value); };

                // Flies from the group's holder to the footer's total win holder with the
                // "feature_text.scene" template. It carries TotalJackPotWin, and null becomes 0.
                var actionTuple = CollectFromHolderToMachineHolder(
                    _root.FindById("hr_icon_holder_" + creditsGroup.FirstPosition.ToString()),
                    creditTxtHolder,
                    creditsGroup.TotalJackPotWin.GetValueOrDefault(),
                    true,
                    false,
                    "feature_text.scene",
                    "icon_txt",
                    "anim",
                    true,
                    true,
                    3,
                    false,
                    false,
                    0);

                groupCollectAction.Add(actionTuple.Item1);
                groupCollectAction.Add(actionTuple.Item2);
                // A nonzero PreviousSymbolId sends the group down the jackpot path, where it shows
                // a popup in place of a flight.
                if (creditsGroup.PreviousSymbolId!=0)
                {
                    // Only the first jackpot group at the same reel position is used.
                    var jackpotGroup = jackpotGroups.FirstOrDefault(x=>x.FirstPosition==creditsGroup.FirstPosition);
                    // Read while the action is being built, so each jackpot closure keeps its own
                    // amount.
                    double currentWin = jackpotGroup.TotalJackPotWin.GetValueOrDefault();
                    var updateTotalWinJpAction = new Pulse.Actions.SequenceAction(
                        new Pulse.Actions.Interval.FuncIntervalAction(() =>
                        {
                            // In free spins the current win is raised, with both amounts equal and
                            // a 600 argument. In the base game the total win is added, and it is
                            // shown 300 ms later.
                            if (isFreeSpins)
                                TotalWinController.AddCurrentWin(winLinesWin + winBeforeJackpot + currentWin, winLinesWin+ winBeforeJackpot + currentWin, 600);
                            else
                                TotalWinController.AddTotalWin(winLinesWin + winBeforeJackpot + currentWin, currentWin);
                        }),
                        new Pulse.Actions.Interval.EmptyIntervalAction(300),
                        new Pulse.Actions.Interval.FuncIntervalAction(() => {
                            if (!isFreeSpins)
                                TotalWinController.ShowTotalWin(winLinesWin + winBeforeJackpot + currentWin, 600);
                            // Raises the running total so that a later jackpot's update includes
                            // this one. Example: winLinesWin 10, credit groups 50 and 30, one
                            // jackpot of 200. The base update shows 90, this update shows 290, and
                            // the total becomes 280.
                            winBeforeJackpot += currentWin;
                        }));
                    // Jackpot groups play in this order: icon animation, then the popup, then the
                    // win update. LazyAction creates the popup action only when this point is
                    // reached at run time.
                    jackPotActions.Add(new Pulse.Actions.SequenceAction(
                        new Pulse.Actions.ParallelAction(groupAnimationActions),
                        new Pulse.Actions.ParallelAction(new ReelEngine.Actions.Infra.LazyAction(() => _jackPotPopupProvider.BuildOnStopPopupAction(jackpotGroup))),
                        updateTotalWinJpAction
                        ));
                }
                else
                {

                    // Non-jackpot amounts are added while the actions are built, so the win update
                    // after the loop already includes them all.
                    winBeforeJackpot += creditsGroup.TotalJackPotWin.GetValueOrDefault();
                    // For a non-jackpot group, the icon animation and the flight run in parallel.
                    // All such groups then run in parallel with each other inside
                    // lastActionSequence.
                    lastActionSequence.Add(new Pulse.Actions.ParallelAction(new Pulse.Actions.ParallelAction(groupAnimationActions), new Pulse.Actions.SequenceAction(groupCollectAction)));
                }
            }
            // Covers winLinesWin plus the non-jackpot credits only. It uses the same free spins
            // and base game split as the jackpot update.
            var updateTotalWinAction = new Pulse.Actions.SequenceAction(
                    new Pulse.Actions.Interval.FuncIntervalAction(() => {
                        if (isFreeSpins)
                            TotalWinController.AddCurrentWin(winLinesWin + winBeforeJackpot, winBeforeJackpot+winLinesWin, 600);
                        else
                            TotalWinController.AddTotalWin(winLinesWin + winBeforeJackpot, winBeforeJackpot);
                    }),
                    new Pulse.Actions.Interval.EmptyIntervalAction(300),
                    new Pulse.Actions.Interval.FuncIntervalAction(() => {
                        if(!isFreeSpins)
                            TotalWinController.ShowTotalWin(winLinesWin + winBeforeJackpot, 600);
                    }));

            // Order: restart the "collectCredit" sound, run all non-jackpot flights, stop the
            // sound, apply the base win update, then play the jackpot sequences one after another.
            return new Pulse.Actions.SequenceAction(new Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction.StopSoundByNameAction(_container, "collectCredit"),
                                                    new Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction.PlaySoundActionByName(_container, "collectCredit"),
                                                    new Pulse.Actions.ParallelAction(lastActionSequence),
                                                    new Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction.StopSoundByNameAction(_container, "collectCredit"),
                                                    updateTotalWinAction,
                                                    new Pulse.Actions.SequenceAction(jackPotActions));
        }

        public Pulse.Actions.AbstractAction CollectHRExpandIconAnimation(IEnumerable<SpecialSymbolGroup> expandSymbol)
        {
            // A null or empty input gives a zero-length action with no "expand" sound.
            var expandSymbols = expandSymbol?.ToList();

            if (expandSymbols == null || !expandSymbols.Any())
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);

            var allExpandAction = new List<Pulse.Actions.AbstractAction>();
            foreach (var expandGroup in expandSymbols)
            {
                var actions = new List<Pulse.Actions.AbstractAction>();

                List<Pulse.Actions.AbstractAction> groupAnimationActions = new List<Pulse.Actions.AbstractAction>();
                // Rows 0, 1 and 2 of reel FirstPosition. The first stopped entity in each row is
                // used, or null if there is none.
                var entity1 = _reelsEngine.GetStopedEntities(expandGroup.FirstPosition, 0, true).FirstOrDefault();
                var entity2 = _reelsEngine.GetStopedEntities(expandGroup.FirstPosition, 1, true).FirstOrDefault();
                var entity3 = _reelsEngine.GetStopedEntities(expandGroup.FirstPosition, 2, true).FirstOrDefault();

                // Each icon gets "anim" without the extra true argument used by the multiplier and
                // credit triggers.
                var hrIcons = _root.FindAllById<Pulse.Scene.Node>("iconSelect" + expandGroup.FirstPosition.ToString());
                foreach (var hrIcon in hrIcons)
                {
                    groupAnimationActions.Add(new Pulse.Actions.Interval.FuncIntervalAction(() =>
                        (hrIcon.FindById("icon").FindById("hr_icon_" + expandGroup.SubType).StateMachine).SendEvent(new Pulse.Events.ParamEvent<string>("anim"))));
                }

                actions.Add(new Pulse.Actions.ParallelAction(groupAnimationActions));

                // Changes the row-0 entity's id to 200 and hides it. The next action shows it and
                // starts "show_0" as a separate step.
                actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(() => {
                    Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity1, 200);
                    entity1.AddComponent<bool>("Visible", false);
                }));
                actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(() => {
                    _reelsEngine.StartAnimation(entity1, "show_0");
                    entity1.AddComponent<bool>("Visible", true);
                }));
                // Holds for the length of icon 200's "show_0" animation, looked up when the action
                // is built.
                actions.Add(new Pulse.Actions.Interval.EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetAnimDurationByIconId(200, "show_0")));
                // Only after "show_0" ends do rows 1 and 2 take ids 201 and 202, and the row-0
                // animation stops.
                actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(() => {
                    Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity2, 201);
                    Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity3, 202);
                    _reelsEngine.StopAnimation(entity1, "show_0");
                    }));

                allExpandAction.Add(new Pulse.Actions.SequenceAction(actions));
            }
            // All expanding groups run in parallel between a restart and a stop of the "expand"
            // sound.
            return new Pulse.Actions.SequenceAction(new Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction.StopSoundByNameAction(_container, "expand"),
                                                    new Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction.PlaySoundActionByName(_container, "expand"),
                                                    new Pulse.Actions.ParallelAction(allExpandAction),
                                                    new Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction.StopSoundByNameAction(_container, "expand"));
        }


        public Pulse.Actions.AbstractAction CollectHRFSIconAnimation(SpecialSymbolGroup fsSymbol)
        {
            // A null group returns a zero-length action with no "fs" sound.
            if (fsSymbol == null)
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);

            var resultAction = new List<Pulse.Actions.AbstractAction>();
            var groupCollectAction = new List<Pulse.Actions.AbstractAction>();

            var groupAnimationActions = new List<Pulse.Actions.AbstractAction>();

            var hrIcons = _root.FindAllById<Pulse.Scene.Node>("iconSelect" + fsSymbol.FirstPosition.ToString());
    
            // Takes the "anim" enter duration from the first iconSelect node found, so at least
            // one such node must exist for this position.
            int groupAnimDurationTime = ((hrIcons.FirstOrDefault().FindById("icon").FindById("hr_icon_" + fsSymbol.SubType).StateMachine).FindStateById("anim").EnterAction 
                as Pulse.Actions.Interval.AbstractIntervalAction)
                    .Duration;
            
            foreach (var hrIcon in hrIcons)
            {
                groupAnimationActions.Add(new Pulse.Actions.Interval.FuncIntervalAction(() =>
                    (hrIcon.FindById("icon").FindById("hr_icon_" + fsSymbol.SubType).StateMachine).SendEvent(new Pulse.Events.ParamEvent<string>("anim"))));
            }

            groupCollectAction.Add(new Pulse.Actions.ParallelAction(groupAnimationActions));
            // The wait holds the sequence for the icon animation's duration, so the "fs" sound is
            // stopped only after it.
            groupCollectAction.Add(new Pulse.Actions.Interval.EmptyIntervalAction(groupAnimDurationTime));
            resultAction.Add(new Pulse.Actions.SequenceAction(groupCollectAction));

            return new Pulse.Actions.SequenceAction(new Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction.StopSoundByNameAction(_container, "fs"),
                                                    new Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction.PlaySoundActionByName(_container, "fs"),
                                                    new Pulse.Actions.SequenceAction(resultAction),
                                                    new Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction.StopSoundByNameAction(_container, "fs"));
        }
    }
}
