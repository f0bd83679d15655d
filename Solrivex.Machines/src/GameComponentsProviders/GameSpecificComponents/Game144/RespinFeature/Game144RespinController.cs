/*
 * Runs a slot respin feature on a multi-scene reel engine by hooking actions and handlers into the
 * game state machine when it is constructed. When free spins begin or recover, reels listed in the
 * response's FrozenSymbols group are added to the engine's frozen reels and their cells are
 * switched to drawable id 27. During respins, prize symbols from Prize groups are spawned as
 * separate DropDown entities that slide down to the lowest free row of their reel, either all
 * together on Accelerate or per reel as each reel stops. The per-reel counts in _respinPrizeReels
 * pick each landing row and are cleared when the end popup appears. On Stop, prize values are
 * collected one by one into the total win, while Wheel prizes are queued in _wheelAction and
 * played on BeginScatter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.RespinFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Resource;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.RespinFeature
{
    internal class Game144RespinController : FlyActionHelper
    {
        private readonly GameStateMachine<ISpinResponse> gameStateMachine;
        private readonly MultiSceneReelsEngine _reelEngine;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly IconAnimationHelper _iconAnimationHelper;
        /// <summary>
        /// Maps a reel index to how many DropDown prize entities have already landed on that reel
        /// during the feature. DropDownAction reads it to pick the next landing row and then
        /// increments it. AddEntitiesOnrecovery fills it the same way, and the EndFreeSpinsPopup
        /// handler empties it.
        /// </summary>
        private readonly Dictionary<int, int> _respinPrizeReels;
        private readonly Game144IconReplacment _iconReplacment;
        private readonly ServiceContainer _container;
        protected ITotalWinController _totalWinController;
        protected readonly Node _root;
        /// <summary>
        /// Fixed pool of five activators that play the per-reel drop animations started from
        /// ReelStopped. A slot counts as free while its Action is null.
        /// </summary>
        private List<ActionActivator> _actionActivators;
        /// <summary>
        /// Steps queued for the BeginScatter state. StopEntered resets the list and appends Wheel
        /// prize animations to it, and the Scatter state's enter action resets it again to a single
        /// empty step, so the queued steps play only once.
        /// </summary>
        private List<AbstractAction> _wheelAction;
        private readonly IReelSoundModel _reelsSoundModel;

        /// <summary>
        /// Looks up the total win controller on first use and caches it, so the provider only has
        /// to exist once StopEntered actually shows wins.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }
                return _totalWinController;
            }
        }

        public Game144RespinController(ServiceContainer container) : base(container)
        {
            _container = container;
            // The engine must be a MultiSceneReelsEngine: with any other type the 'as' cast gives
            // null and reading IconAnimationHelper two lines below throws.
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _respinPrizeReels = new Dictionary<int, int>();
            _iconReplacment = container.GetService<Game144IconReplacment>();
            _root = container.GetService<ISlotGame>().GameNode;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Each hook builds a sequence in which this controller's step runs before whatever
            // enter action the state already had, or before an empty action if it had none.
            // LazyAction defers building the step until the state is entered, so DropDownAction
            // reads the response current at that moment instead of at construction.
            gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(() => new ParallelAction(DropDownAction(gameStateMachine.CurrentResponse))), gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction(0));
            gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(() => new SequenceAction(StopEntered())), gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction());
            // WheelAction is passed as the factory, so the sequence is built from _wheelAction's
            // contents at the time BeginScatter is entered, after StopEntered has filled it.
            gameStateMachine.BeginScatter.EnterAction = new SequenceAction(new LazyAction(WheelAction), gameStateMachine.BeginScatter.EnterAction ?? new EmptyIntervalAction());
            // Entering Scatter clears the queued wheel steps and leaves one empty step, so
            // SequenceAction never gets an empty list.
            gameStateMachine.Scatter.EnterAction = new SequenceAction(new LazyAction(() => new SequenceAction(new FuncIntervalAction(() =>
            {
                this._wheelAction.Clear();
                this._wheelAction.Add(new EmptyIntervalAction());
            }))), gameStateMachine.Scatter.EnterAction ?? new EmptyIntervalAction());
            // On recovery the DropDown entities are rebuilt straight from the response's Prize
            // groups, without a drop animation.
            gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(new LazyAction(() => AddEntitiesOnrecovery(gameStateMachine.CurrentResponse)), gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction());
            // When the end-of-free-spins popup opens, the DropDown entities, the per-reel landing
            // counts and the frozen reel list are all reset, so the next feature starts with empty
            // reels.
            gameStateMachine.EndFreeSpinsPopup.Entered += () => _reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, "DropDown");
            gameStateMachine.EndFreeSpinsPopup.Entered += () => _respinPrizeReels.Clear();
            gameStateMachine.EndFreeSpinsPopup.Entered += () => _reelEngine.FrozenReels.Clear();
            // Freezing runs on both the normal start popup and recovery, so a resumed session also
            // gets its frozen reels and switched cells.
            gameStateMachine.BeginFreeSpinsPopup.Entered += FreezeReels;
            gameStateMachine.FreeSpinsRecovery.Entered += FreezeReels;
            // Hides the separators node and, when the response has special groups, removes its
            // FrozenSymbols groups and the Prize groups returned by GetSymbols from the response's
            // group list.
            gameStateMachine.EndFreeSpinsPopup.Entered += () => {
                this._root.FindById("seporators").StateMachine.SendEvent(new ParamEvent<string>("hide"));
                if (this.gameStateMachine.CurrentResponse.SpecialSymbolGroups != null) {

                    var prizeGroups = this.gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                        ? this.gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => s.Type == "FrozenSymbols")
                            .ToList()
                        : null;

                    var freeSpinsGroups = this.GetSymbols(this.gameStateMachine.CurrentResponse)?.ToList();

                    if (freeSpinsGroups != null) {
                        foreach (var prizeGroup in prizeGroups) {
                            this.gameStateMachine.CurrentResponse.SpecialSymbolGroups.Remove(prizeGroup);
                        }
                    }

                    if (prizeGroups != null) {
                        foreach (var freeGroup in freeSpinsGroups) {
                            this.gameStateMachine.CurrentResponse.SpecialSymbolGroups.Remove(freeGroup);
                        }
                    }
                }
            };

            // Each stopped reel may start its own drop animation, see ReelStopped.
            _reelEngine.ReelStoped += ReelStopped;

            CreateSystems();

            // Seeded with one empty step so WheelAction yields a valid sequence even before any
            // Stop has run.
            _wheelAction = new List<AbstractAction>();
            _wheelAction.Add(new EmptyIntervalAction());

            _actionActivators = new List<ActionActivator>();
            // Five activators let up to five reel drops play at the same time. A stop that finds
            // every slot busy starts no drop for that reel.
            for(int i = 0; i < 5; ++i)
                _actionActivators.Add(new ActionActivator(_root.Game));
        }

        /// <summary>
        /// Builds the BeginScatter step from the queued wheel actions, or an empty action if the
        /// list is null or empty.
        /// </summary>
        private AbstractAction WheelAction()
        {
            if (_wheelAction == null || _wheelAction.Count == 0)
                return new EmptyIntervalAction();
            return new SequenceAction(_wheelAction);
        }

        /// <summary>
        /// Puts the drop for the stopped reel into the first idle activator and starts it. Only one
        /// slot is used per stop because of the break.
        /// </summary>
        private void ReelStopped(int reel) 
        {
            foreach (var actionActivator in _actionActivators) 
            {
                if(actionActivator.Action == null) 
                {
                    Action handler = null;
                    // Once the drop finishes, the handler sets the slot's Action back to null so a
                    // later reel stop can reuse that activator.
                    handler = () => {
                        actionActivator.Action = null;
                    };
                    actionActivator.Action = DropDownAction(gameStateMachine.CurrentResponse, reel);
                    actionActivator.Start();
                    actionActivator.Action.Done += handler;
                    break;
                }
            }
        }

        /// <summary>
        /// Reads the first FrozenSymbols group of the current response. With no such group nothing
        /// happens, otherwise the separators are shown, the listed reels are frozen and every
        /// stopped cell is switched.
        /// </summary>
        private void FreezeReels() {
            var heposition = this.gameStateMachine.CurrentResponse.SpecialSymbolGroups
                ?.FirstOrDefault(p => p.Type == "FrozenSymbols")?.Positions;
            if (heposition != null) {
                this._root.FindById("seporators").StateMachine.SendEvent(new ParamEvent<string>("show"));
                foreach (var i in heposition) {
                    // A null position is stored as reel 0 by GetValueOrDefault. The Contains check
                    // keeps each reel index in FrozenReels only once.
                    if (!this._reelEngine.FrozenReels.Contains(i.GetValueOrDefault())) {
                        this._reelEngine.FrozenReels.Add(i.GetValueOrDefault());
                    }
                }

                // Visits every reel and every row, including the extra rows above and below the
                // visible window. For example, with 4 lines, 1 extra up line and 1 extra bottom
                // line, i runs from -1 to 4.
                for (var _reel = 0; _reel < this._reelEngine.ReelConfig.ReelCount; ++_reel) {
                    for (var i = 0-(int)this._reelEngine.InternalConfig.AdditionalUpLines; i < this._reelEngine.ReelConfig.LineCount + this._reelEngine.InternalConfig.AdditionalBottomLines; ++i) {
                        var entity = this._reelEngine.GetStopedEntities(_reel, i).FirstOrDefault();
                        if (entity == null) {
                            continue;
                        }
                        
                        var Drawable = entity.Get<int>(this._reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        var isActualLine = i >= 0 && i <= this._reelEngine.ReelConfig.LineCount - 1;
                        // Cells already at drawable 27 are skipped, so running this again on
                        // recovery changes nothing.
                        if (Drawable == 27) {
                            continue;
                        }
                        // On visible rows, drawables 20 to 26 are kept and all others become 27.
                        // On the extra rows only drawable 20 is kept. For example, a visible cell
                        // holding 22 stays, but the same value on row -1 becomes 27.
                        if (isActualLine && (Drawable < 20 || Drawable > 26)) {
                            this._reelEngine.ReplaceEntityId(this._iconResourceProvider, entity, 27);
                        }
                        else if (isActualLine == false && Drawable != 20) {
                            this._reelEngine.ReplaceEntityId(this._iconResourceProvider, entity, 27);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null only when the response has no special groups. Otherwise it returns the
        /// Prize groups when a FrozenSymbols group with Positions2d exists, and an empty sequence
        /// when it does not.
        /// </summary>
        protected IEnumerable<SpecialSymbolGroup> GetSymbols(ISpinResponse response)
        {
            var respinData = response.SpecialSymbolGroups;
            if (respinData == null)
                return null;
            IList<List<int?>> frozenPositions = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == "FrozenSymbols")?.Positions2d;
            // Where is lazy, so frozenPositions is captured by the lambda and checked each time
            // the result is enumerated, not here.
            return response.SpecialSymbolGroups.Where(p => p.Type == "Prize" && frozenPositions != null);
        }

        /// <summary>
        /// Unlike GetSymbols, this returns every Prize group whether or not a FrozenSymbols group
        /// exists, which lets recovery rebuild entities from the Prize list alone.
        /// </summary>
        protected IEnumerable<SpecialSymbolGroup> GetRecoverySymbols(ISpinResponse response)
        {
            var respinData = response.SpecialSymbolGroups;
            return respinData?.Where(p => p.Type == "Prize");
        }

        /// <summary>
        /// Registers a RemoveComponentsSystem at update order 101, built with the DropDown filter
        /// and the AccelerationInterpolate and BrakingCalculationInfo component names.
        /// </summary>
        private void CreateSystems()
        {
            var dropDownSystem = new RemoveComponentsSystem(_reelEngine.EntityEngine, "DropDown", "AccelerationInterpolate", "BrakingCalculationInfo") { UpdateOrder = 101 };
            dropDownSystem.Register();
        }

        /// <summary>
        /// Builds the Stop sequence. It first shows the total win minus all prize values, then for
        /// each prize, in reel order, restores its icon and text and flies its value into the total
        /// win, and finally does the same for the matching top panel of a prize on row 0. Wheel
        /// prizes are not flown: their animations are queued in _wheelAction instead.
        /// </summary>
        protected virtual AbstractAction StopEntered()
        {
            var response = gameStateMachine.CurrentResponse;

            if (response.SpecialSymbolGroups == null || response.SpecialSymbolGroups.Count == 0)
                return new EmptyIntervalAction();
            // The collection goes ahead only during free spins, and only when a respins group has
            // finished or a non-respins group reports groupSwitched. Every other response, such as
            // a respins spin still in progress, gets an empty action.
            if (!(response.IsFreeSpins && (response.FreeSpinsInfo.Name == "respins" || response.FreeSpinsInfo.Event == "groupSwitched")) || response.FreeSpinsInfo.Event != "finished" && response.FreeSpinsInfo.Name == "respins")
                return new EmptyIntervalAction();

            var footer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            var animNode = footer.FindById("glowAnimation");
            var targetControl = footer.FindById("TotalWinHolder");

            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());
            // The wheel queue is rebuilt on each collecting stop, so Wheel prizes from an earlier
            // stop are not replayed.
            _wheelAction.Clear();
            _wheelAction.Add(new EmptyIntervalAction());

            var prizeGroups = response.SpecialSymbolGroups.Where(x => x.Type == "Prize").ToList();
            var topPrizeGroups = response.SpecialSymbolGroups.Where(x => x.Type == "TopPrizeTopWin").ToList();
            var topGroups = response.SpecialSymbolGroups.Where(x => x.Type == "TopPrize").ToList();

            // Sorts by reel ascending, then by row descending, so each reel is collected from the
            // bottom up. For example, with 5 reels, SymbolId 12 (reel 2, row 2) comes before
            // SymbolId 7 (reel 2, row 1), and both come after SymbolId 11 (reel 1, row 2).
            prizeGroups.Sort((x,y) =>
            {
                var indexX = (int)(x.SymbolId.Value % this._reelEngine.ReelConfig.ReelCount);
                var lineIndexX = (int)(x.SymbolId.Value / this._reelEngine.ReelConfig.ReelCount);

                var indexY = (int)(y.SymbolId.Value % this._reelEngine.ReelConfig.ReelCount);
                var lineIndexY = (int)(y.SymbolId.Value / this._reelEngine.ReelConfig.ReelCount);

                if (indexX > indexY)
                {
                    return 1;
                }
                else if (indexX < indexY)
                {
                    return -1;
                }
                else if (indexX == indexY)
                {
                    if (lineIndexX > lineIndexY)
                    {
                        return -1;
                    }
                    else if (lineIndexX < lineIndexY)
                    {
                        return 1;
                    }
                    return 0;
                }

                return 0;
            });

            // topPrize is everything this sequence will add back: every Prize value plus the
            // TopPrize groups whose SymbolId appears in the first TopPrizeTopWin group's
            // positions.
            var topPrize = prizeGroups.Sum(x => x.TotalJackPotWin.GetValueOrDefault());

            if (topPrizeGroups.FirstOrDefault() != null)
            {
                foreach (var pos in topPrizeGroups.FirstOrDefault().Positions)
                {
                    topPrize += topGroups.FirstOrDefault(x => x.SymbolId == pos).TotalJackPotWin.GetValueOrDefault();
                }
            }

            // The starting figure leaves out the amounts that will fly in. For example, a total of
            // 500 with prizes of 120 and 80 starts the display at 300, and it reaches 500 after
            // both are collected.
            var totalWin = response.TotalWin - topPrize;

            // On a group switch or a finished respins group that sits beside other groups, the
            // base is the feature's accumulated total instead of this spin's total.
            if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "free" && response.FreeSpinsInfo.Event == "groupSwitched")
            {
                totalWin = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - topPrize;
            }
            if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "respins" && response.FreeSpinsInfo.Event == "finished" && response.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name != "respins"))
            {
                totalWin = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - topPrize;
            }

            // A starting figure of zero resets the win display instead of showing 0.
            actions.Add(new FuncIntervalAction(() =>
            {
                if (totalWin == 0)
                {
                    TotalWinController.ResetWinState();
                }
                else 
                {
                    TotalWinController.ShowTotalWin(totalWin, 600);
                }
            }));

            // Adds a one-second pause between showing the starting figure and the first prize
            // collection.
            actions.Add(new EmptyIntervalAction(1000));

            foreach (var group in prizeGroups)
            {
                var iconPosition = group.SymbolId.GetValueOrDefault();
                double iconWin = group.TotalJackPotWin.GetValueOrDefault();

                var reelIndex = (int)(iconPosition % this._reelEngine.ReelConfig.ReelCount);
                var lineIndex = (int)(iconPosition / this._reelEngine.ReelConfig.ReelCount);

                // Prefers the DropDown entity at this cell, found under its view icon id plus 40,
                // and falls back to the stopped reel entity when there is none. The stopped entity
                // is also kept separately so both can be updated.
                var entity = _reelEngine.GetEntity(reelIndex, lineIndex, this.gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] + 40, "DropDown") ?? _reelEngine.GetReelStopedEntities(reelIndex, lineIndex)?.FirstOrDefault();
                var bottomEntity = _reelEngine.GetReelStopedEntities(reelIndex, lineIndex)?.FirstOrDefault();

                // Switches the prize entity, and the stopped reel entity under it if one exists,
                // back to the response's view icon id, then reattaches the icon and writes the
                // prize value text at the cell's position.
                actions.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.ReplaceEntityId(this._iconResourceProvider, entity, this.gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex]);
                    Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);
                    Game141HelperComponent.SetTextOnEntity(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), entity, group.TotalJackPotWin.GetValueOrDefault(), _reelEngine.GetPosition(reelIndex, lineIndex));
                    if (bottomEntity != null)
                    {
                        _reelEngine.ReplaceEntityId(this._iconResourceProvider, bottomEntity, this.gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex]);
                        Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, bottomEntity);
                        Game141HelperComponent.SetTextOnEntity(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), bottomEntity, group.TotalJackPotWin.GetValueOrDefault(), _reelEngine.GetPosition(reelIndex, lineIndex));
                    }
                }));

                // A non-Wheel prize plays its win animation, flies to the TotalWinHolder in the
                // footer, adds its value to the running total and pulses the glow node, with a 50
                // ms gap before the next prize.
                if (group.SubType != "Wheel")
                {
                    var endPosition = this.GetDestinationMovingScenePosition(targetControl);

                    var iconToMachineCollection = CollectFromIconToMachineHolder(iconPosition, endPosition, 0, false, false, "feature.scene", "icon_txt", "anim");

                    actions.Add(new FuncIntervalAction(() => { _reelEngine.StartAnimation(entity, "win"); }));
                    actions.Add(iconToMachineCollection.Item1);
                    actions.Add(iconToMachineCollection.Item2);
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        // totalWin is captured by reference in these closures, so each collection
                        // increases the value the next one adds to.
                        totalWin += iconWin;
                        this.TotalWinController.AddTotalWin(totalWin, iconWin, 600);
                        animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }));
                    actions.Add(new FuncIntervalAction(() => { _reelEngine.StopAnimation(entity, "win"); }));
                    actions.Add(new EmptyIntervalAction(50));
                }
                else
                {
                    // A Wheel prize adds nothing to the total here. Its win animation on the final
                    // position is queued for BeginScatter, with a wait taken from icon 26's win
                    // animation length.
                    _wheelAction.Add(new SequenceAction(
                        new FuncIntervalAction(() => { _reelEngine.IconAnimationHelper.StartAnimOnFinalPosition(iconPosition, "win", false); }),
                        new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetAnimDurationByIconId(26, "win")),
                        new FuncIntervalAction(() => { _reelEngine.IconAnimationHelper.StopAnimOnFinalPosition(iconPosition, "win", false); })));
                }

                // A prize on row 0 also collects the TopPrize group whose SymbolId equals this
                // reel's index, taken from the top panel holder and featureBonus panel named with
                // that id.
                if (lineIndex == 0)
                {
                    var targetGroup = topGroups.FirstOrDefault(x => x.SymbolId == reelIndex);
                    var holderNode = this._root.FindById("FeatureTopPanelHolder_" + targetGroup.SymbolId.GetValueOrDefault());
                    var featureBonus = this._root.FindById("featureBonus_" + targetGroup.SymbolId.GetValueOrDefault()).FindById("currentPanel");
                    var holderToMachineCollection = CollectFromHolderToMachineHolder(holderNode, targetControl, 0, false, false, "feature.scene", "icon_txt", "anim", true, true, 4, false, false, 0, null, null);

                    // A non-Wheel top prize plays the collect sound, animates the reel's panel,
                    // flies its value and adds it to the running total. A Wheel top prize only
                    // queues the panel animation and a 500 ms wait for BeginScatter.
                    if (targetGroup.SubType != "Wheel")
                    {
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance("collect")?.Stop("");
                            _reelsSoundModel.GetSoundInstance("collect")?.Play("");
                            featureBonus.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }));
                        actions.Add(holderToMachineCollection.Item1);
                        actions.Add(holderToMachineCollection.Item2);
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            totalWin += targetGroup.TotalJackPotWin.GetValueOrDefault();
                            this.TotalWinController.AddTotalWin(totalWin, targetGroup.TotalJackPotWin.GetValueOrDefault(), 600);
                            animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }));
                    }
                    else
                    {
                        _wheelAction.Add(new FuncIntervalAction(() =>
                        {
                            this._root.FindById("featureBonus_" + targetGroup.SymbolId.GetValueOrDefault()).FindById("currentPanel").StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }));
                        _wheelAction.Add(new EmptyIntervalAction(500));
                    }
                }
            }

            // Every step runs in strict order, so prizes are collected one after another, never in
            // parallel.
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Rebuilds a DropDown entity for each Prize group at its own cell, with no drop motion,
        /// and counts each one in _respinPrizeReels so later drops land above them.
        /// </summary>
        private AbstractAction AddEntitiesOnrecovery(ISpinResponse currentResponse)
        {
            var topPrizeGroups = GetRecoverySymbols(currentResponse)?.ToList();

            if (topPrizeGroups != null && topPrizeGroups.Any())
            {
                var actionList = new List<AbstractAction>();

                foreach (var group in topPrizeGroups)
                {
                    var symbolId = group.SymbolId.GetValueOrDefault();
                    // Cell indices come from SymbolId: reel = SymbolId % ReelCount, row = SymbolId
                    // / ReelCount. For example, with 5 reels, SymbolId 13 is reel 3, row 2.
                    var reelIndex = (int)(symbolId % this._reelEngine.ReelConfig.ReelCount);
                    var lineIndex = (int)(symbolId / this._reelEngine.ReelConfig.ReelCount);
                    var iconId = currentResponse.ViewReels[reelIndex][lineIndex];

                    var entity = this._reelEngine.CreateEntity(reelIndex, lineIndex, iconId + 40, this._iconResourceProvider, "DropDown");

                    var originalPos = this._reelEngine.InternalConfig.ReelsOffset[reelIndex];
                    // The pixel position is the reel offset plus symbol size times index. For
                    // example, a 100x80 symbol on reel 3, row 2, with a reel offset of (10, 20),
                    // sits at (310, 180).
                    var startPosition = new Vector2D(this._reelEngine.ReelConfig.SymbolSize.X * reelIndex + originalPos.X, this._reelEngine.ReelConfig.SymbolSize.Y * lineIndex + originalPos.Y);
                    entity.AddComponent<Vector2D>("Position", startPosition);

                    if (this._respinPrizeReels.ContainsKey(reelIndex))
                        this._respinPrizeReels[reelIndex]++;
                    else
                        this._respinPrizeReels.Add(reelIndex, 1);

                    actionList.Add(new SequenceAction(
                   new FuncIntervalAction(() =>
                   {

                       entity.Register();
                       this._reelEngine.AddIconToEntity(this._iconResourceProvider, entity);

                       // Value text is written only for prizes that are neither Wheel nor Jackpot.
                       // Those two subtypes show their icon without a number.
                       if (group.SubType != "Wheel" && group.SubType != "Jackpot")
                       {
                           var reel = entity.Get<int>(this._reelEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                           var entityLineIndex = entity.Get<int>(this._reelEngine.EntityEngine.GetComponentIndex("LineIndex"));
                           Game141HelperComponent.SetTextOnEntity(this._reelEngine.EntityEngine.GetComponentIndex("IconNode"), entity, group.TotalJackPotWin.GetValueOrDefault(), this._reelEngine.GetPosition(reel, entityLineIndex));
                       }
                       entity.AddComponent("Visible", true);
                   })));
                }

                // All recovered entities appear together in a ParallelAction.
                if (actionList.Any())
                    return new ParallelAction(actionList);
            }
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Returns true when the given reel still has a Prize group with no DropDown entity at its
        /// cell yet. It returns false outside an ongoing respins round, meaning free spins named
        /// respins whose event is neither started nor groupSwitched.
        /// </summary>
        public bool IsIconExist(ISpinResponse currentResponse, int reel) 
        {
            List<SpecialSymbolGroup> respinData = GetSymbols(currentResponse)?.ToList();

            if (!(this.gameStateMachine.CurrentResponse.IsFreeSpins && this.gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "respins" && this.gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") || this.gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
            {
                return false;
            }

            if (respinData != null && respinData.Any())
            {
                foreach (var group in respinData)
                {
                    var iconPosition = group.SymbolId.GetValueOrDefault();
                    var reelIndex = (int)(iconPosition % this._reelEngine.ReelConfig.ReelCount);
                    var lineIndex = (int)(iconPosition / this._reelEngine.ReelConfig.ReelCount);
                    // A cell that already has a DropDown entity is skipped, so a prize that has
                    // already dropped does not count.
                    if (this._reelEngine.GetEntity(reelIndex, lineIndex, this.gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] + 40, "DropDown") != null)
                    {
                        continue;
                    }

                    if (reelIndex == reel)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Drops every pending prize at once, for the Accelerate state. It runs only during free
        /// spins named respins whose event is started or groupSwitched. Any other response gets an
        /// empty action.
        /// </summary>
        public AbstractAction DropDownAction(ISpinResponse currentResponse)
        {
            List<SpecialSymbolGroup> respinData = GetSymbols(currentResponse)?.ToList();

            if (!(this.gameStateMachine.CurrentResponse.IsFreeSpins && this.gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "respins") || this.gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "respins" && this.gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched" && this.gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                return new EmptyIntervalAction();
            }

            if (respinData != null && respinData.Any())
            {
                var actionList = new List<AbstractAction>();

                foreach (var group in respinData)
                {
                    var symbolId = group.SymbolId.GetValueOrDefault();

                    var reelIndex = (int)(symbolId % this._reelEngine.ReelConfig.ReelCount);
                    var lineIndex = (int)(symbolId / this._reelEngine.ReelConfig.ReelCount);
                    // Prizes that already have a DropDown entity are skipped, so entering
                    // Accelerate again on later spins does not duplicate them.
                    if (this._reelEngine.GetEntity(reelIndex, lineIndex, this.gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] + 40, "DropDown") != null)
                    {
                        continue;
                    }

                    var iconId = currentResponse.ViewReels[reelIndex][lineIndex];
                    // Finds the normal reel entity under the prize cell. In the first step it is
                    // switched to drawable 27 and loses its IconValueDescription, so the value is
                    // shown only on the dropped entity.
                    var replaceEntity = this._reelEngine.GetEntity(reelIndex, lineIndex, iconId);
                    var entity = _reelEngine.CreateEntity(reelIndex, lineIndex, iconId + 40, _iconResourceProvider, "DropDown");

                    var originalPos = this._reelEngine.InternalConfig.ReelsOffset[reelIndex];

                    var startPosition = new Vector2D(this._reelEngine.ReelConfig.SymbolSize.X * reelIndex + originalPos.X, this._reelEngine.ReelConfig.SymbolSize.Y * lineIndex + originalPos.Y);
                    entity.AddComponent<Vector2D>("Position", startPosition);

                    // The landing row is the lowest row not yet taken on that reel: LineCount
                    // minus the number already landed, minus 1, or row 3 when the reel has none.
                    // For example, with 4 lines and 2 already landed, the next prize lands on row
                    // 1.
                    var freeLine = this._respinPrizeReels.ContainsKey(reelIndex) ? this._reelEngine.ReelConfig.LineCount - this._respinPrizeReels[reelIndex] - 1 : 3;

                    // A prize whose cell already is the landing row does not move, so its
                    // interpolation has zero duration. All others slide for 300 ms.
                    var time = 300;
                    if(freeLine == lineIndex) {
                        time = 0;
                    }

                    // The count is raised right away, before the animation runs, so the next prize
                    // on the same reel in this loop gets the row above.
                    if (this._respinPrizeReels.ContainsKey(reelIndex))
                        this._respinPrizeReels[reelIndex]++;
                    else
                        this._respinPrizeReels.Add(reelIndex, 1);

                    var endPosition = new Vector2D(this._reelEngine.ReelConfig.SymbolSize.X * reelIndex + originalPos.X, this._reelEngine.ReelConfig.SymbolSize.Y * freeLine + originalPos.Y);

                    var interpolate = new InterpolateIntervalAction<Vector2D>()
                    {
                        Duration = time,
                        StartValue = startPosition,
                        EndValue = endPosition,
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };
                    // Each interpolated step writes the position into the entity. Done writes the
                    // exact end position so the entity finishes on the row's grid point.
                    interpolate.ValueChange += positionMove =>
                    {
                        entity.Set(this._reelEngine.EntityEngine.GetComponentIndex("Position"), positionMove);
                    };

                    interpolate.Done += () =>
                    {
                        entity.Set(this._reelEngine.EntityEngine.GetComponentIndex("Position"), endPosition);
                    };


                    // The entity is registered while hidden. It becomes visible in the first step
                    // of its sequence, once its icon and text are attached.
                    entity.Register();
                    entity.AddComponent<bool>("Visible", false);

                    actionList.Add(new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        this._reelEngine.AddIconToEntity(this._iconResourceProvider, entity);
                        this._reelEngine.ReplaceEntityId(this._iconResourceProvider, replaceEntity, 27);
                        if (replaceEntity.HasComponent<IconValueDescription>(this._reelEngine.EntityEngine.GetComponentIndex("IconValueDescription")))
                            replaceEntity.RemoveComponent("IconValueDescription");
                        if (group.SubType != "Wheel" && group.SubType != "Jackpot")
                        {
                            var reel = entity.Get<int>(this._reelEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                            Game141HelperComponent.SetTextOnEntity(this._reelEngine.EntityEngine.GetComponentIndex("IconNode"), entity, group.TotalJackPotWin.GetValueOrDefault(), this._reelEngine.GetPosition(reel, (int)freeLine));
                        }
                        entity.AddComponent("Visible", true);

                        // Stop before Play restarts the drop sound when several prizes drop close
                        // together.
                        _reelsSoundModel.GetSoundInstance("drop_down")?.Stop("");
                        _reelsSoundModel.GetSoundInstance("drop_down")?.Play("");
                    }),
                    interpolate,
                    new FuncIntervalAction(() => {
                        // A prize landing on row 0 fills the reel, and that reel's featureBonus
                        // panel animates.
                        if(freeLine == 0){
                            this._root.FindById("featureBonus_" + reelIndex).FindById("currentPanel").StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }
                        // LineIndex is moved to the landing row so the entity's logical row
                        // matches where it now sits, not the cell it came from.
                        entity.Set(this._reelEngine.EntityEngine.GetComponentIndex("LineIndex"), (int)freeLine);
                        _reelEngine.StartAnimation(entity, "stacked_top");
                    }),
                    new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entity, "stacked_top")),
                    new FuncIntervalAction(() => 
                    {
                        _reelEngine.StopAnimation(entity, "stacked_top");
                    })));
                }

                if (actionList.Any())
                    return new ParallelAction(actionList);
            }
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Drops only the prizes on the reel that just stopped, after a 200 ms delay. Prizes on
        /// that reel that have already dropped play a stacked animation while the new one plays
        /// stacked_top.
        /// </summary>
        public AbstractAction DropDownAction(ISpinResponse currentResponse, int reel)
        {
            List<SpecialSymbolGroup> respinData = GetSymbols(currentResponse)?.ToList();

            // Runs only during free spins named respins whose event is neither started nor
            // groupSwitched. Those two events are handled by the Accelerate version, so each prize
            // drops through just one of the two paths.
            if (!(this.gameStateMachine.CurrentResponse.IsFreeSpins && this.gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "respins" && this.gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") || this.gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "respins" && this.gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
            {
                return new EmptyIntervalAction();
            }

            if (respinData != null && respinData.Any())
            {
                var actionList = new List<AbstractAction>();
                var highLiteEntities = new List<Entity>();

                foreach (var group in respinData)
                {
                    var symbolId = group.SymbolId.GetValueOrDefault();

                    var reelIndex = (int)(symbolId % this._reelEngine.ReelConfig.ReelCount);

                    // Groups on other reels are ignored. The row is worked out only for prizes on
                    // this reel.
                    if(reel != reelIndex)
                    {
                        continue;
                    }

                    var lineIndex = (int)(symbolId / this._reelEngine.ReelConfig.ReelCount);
                    if (this._reelEngine.GetEntity(reelIndex, lineIndex, this.gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] + 40, "DropDown") != null)
                    {
                        // An already-dropped entity on this reel is kept for the stacked highlight
                        // instead of being created again.
                        highLiteEntities.Add(this._reelEngine.GetEntity(reelIndex, lineIndex, this.gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] + 40, "DropDown"));
                        continue;
                    }

                    var iconId = currentResponse.ViewReels[reelIndex][lineIndex];
                    var replaceEntity = this._reelEngine.GetEntity(reelIndex, lineIndex, iconId);
                    var entity = _reelEngine.CreateEntity(reelIndex, lineIndex, iconId + 40, _iconResourceProvider, "DropDown");

                    var originalPos = this._reelEngine.InternalConfig.ReelsOffset[reelIndex];

                    var startPosition = new Vector2D(this._reelEngine.ReelConfig.SymbolSize.X * reelIndex + originalPos.X, this._reelEngine.ReelConfig.SymbolSize.Y * lineIndex + originalPos.Y);
                    entity.AddComponent<Vector2D>("Position", startPosition);

                    // Landing row and timing follow the same rule as the all-reels drop. For
                    // example, with 4 lines and 1 prize already landed, the next lands on row 2.
                    var freeLine = this._respinPrizeReels.ContainsKey(reelIndex) ? this._reelEngine.ReelConfig.LineCount - this._respinPrizeReels[reelIndex] - 1 : 3;

                    var time = 300;
                    if (freeLine == lineIndex)
                    {
                        time = 0;
                    }

                    if (this._respinPrizeReels.ContainsKey(reelIndex))
                        this._respinPrizeReels[reelIndex]++;
                    else
                        this._respinPrizeReels.Add(reelIndex, 1);

                    var endPosition = new Vector2D(this._reelEngine.ReelConfig.SymbolSize.X * reelIndex + originalPos.X, this._reelEngine.ReelConfig.SymbolSize.Y * freeLine + originalPos.Y);

                    var interpolate = new InterpolateIntervalAction<Vector2D>()
                    {
                        Duration = time,
                        StartValue = startPosition,
                        EndValue = endPosition,
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };
                    interpolate.ValueChange += positionMove =>
                    {
                        entity.Set(this._reelEngine.EntityEngine.GetComponentIndex("Position"), positionMove);
                    };

                    interpolate.Done += () =>
                    {
                        entity.Set(this._reelEngine.EntityEngine.GetComponentIndex("Position"), endPosition);
                    };


                    entity.Register();
                    entity.AddComponent<bool>("Visible", false);
                    actionList.Add(new SequenceAction(
                    new EmptyIntervalAction(200),
                    new FuncIntervalAction(() =>
                    {
                        this._reelEngine.ReplaceEntityId(this._iconResourceProvider, replaceEntity, 27);
                        if (replaceEntity.HasComponent<IconValueDescription>(this._reelEngine.EntityEngine.GetComponentIndex("IconValueDescription")))
                            replaceEntity.RemoveComponent("IconValueDescription");
                        this._reelEngine.AddIconToEntity(this._iconResourceProvider, entity);
                        if(group.SubType != "Wheel" && group.SubType != "Jackpot")
                        {
                            var entityReel = entity.Get<int>(this._reelEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                            Game141HelperComponent.SetTextOnEntity(this._reelEngine.EntityEngine.GetComponentIndex("IconNode"), entity, group.TotalJackPotWin.GetValueOrDefault(), this._reelEngine.GetPosition(entityReel, (int)freeLine));                        
                        }
                        entity.AddComponent("Visible", true);

                        _reelsSoundModel.GetSoundInstance("drop_down")?.Stop("");
                        _reelsSoundModel.GetSoundInstance("drop_down")?.Play("");
                    }),
                    interpolate,
                    new FuncIntervalAction(() => {
                        if(freeLine == 0){
                            this._root.FindById("featureBonus_" + reelIndex).FindById("currentPanel").StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }
                        entity.Set(this._reelEngine.EntityEngine.GetComponentIndex("LineIndex"), (int)freeLine);

                        _reelEngine.StartAnimation(entity, "stacked_top");
                        // The earlier dropped entities on this reel animate together with the new
                        // one. The wait that follows uses the new entity's stacked animation
                        // length, not stacked_top.
                        foreach (var highEntity in highLiteEntities)
                        {
                            _reelEngine.StartAnimation(highEntity, "stacked");
                        }
                    }),
                    new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entity, "stacked")),
                    new FuncIntervalAction(() =>
                    {
                        _reelEngine.StopAnimation(entity, "stacked_top");
                        foreach(var highEntity in highLiteEntities) 
                        {
                            _reelEngine.StopAnimation(highEntity, "stacked");
                        }
                    })
                    
                    ));
                }

                if (actionList.Any())
                    return new ParallelAction(actionList);
            }
            // An empty action is returned when this reel has no Prize groups, so the activator
            // slot still frees up.
            return new EmptyIntervalAction();
        }
    }
}
