/*
 * Extends the ShortWinLines state's enter action with a collect animation built from the current
 * spin response. Special symbol groups marked "SymbolPrice" are filtered by
 * GetSpecGroupsOnSweetZone, then split into "prize" and "multiplier" subtypes. For each group, a
 * loaded scene flies from its reel cell to the footer's total-win holder. The total-win display is
 * first reset to the win without these symbols, taken from the "TotalWinBefore" group. Prizes are
 * then added one at a time in sequence, and multiplier flights run in parallel before the final
 * total is shown. During free spins whose event is not "started", each amount is shifted to sit
 * within the cumulative free-spin total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse;
using ReelEngine.GameComponents;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.NetAPI;
using reelengine.pcl.src.Actions;
using ReelEngine.Actions.Infra;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game127
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game127CollectWinComponent : ResponseDependentGameComponentProvider
    {
        private Node _gameNode;
        private ServiceContainer _container;
        Node _icon_holder_0_0;
        Node _root;
        ReelsEngine _reelEngine;
        GameResourcesProvider _gameResourceProvider;
        ISlotContentManagerProvider _slotContentManagerProvider;
        private ITotalWinController _totalWinController;
        private IFadeReelsProvider _fadeReelsProvider;
        protected readonly ReelEngine.GameComponents.IReelSoundModel _reelsSoundModel;

        /// <summary>
        /// Resolved on first access rather than in the constructor, and cached in
        /// _totalWinController after that.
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

        public Game127CollectWinComponent(Pulse.ServiceContainer container) : base(container)
        {
            _container = container;
            _gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _icon_holder_0_0 = _gameNode.FindById<Node>("slot_start_0");
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();


           _reelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
           _gameResourceProvider = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
           _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
             
            // The new action runs after whatever enter action the state already had.
            // CollectAnimation is handed to LazyAction as a method rather than called here, so the
            // action is built from the response current when the state is entered.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(
                _gameStateMachine.ShortWinLines.EnterAction,
                new LazyAction(CollectAnimation));
        }

        /// <summary>
        /// Returns a zero-length action when no group survives the filter, or when the total win
        /// differs from the pre-symbol win by less than 0.1. Otherwise it returns the start steps
        /// followed by the prize and multiplier animations.
        /// </summary>
        private AbstractAction CollectAnimation()
        {

            double winWithoutSymbols;
            List<SpecialSymbolGroup> specials = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPrice")?.ToList();
            List<SpecialSymbolGroup> spGroups = specials;

            spGroups = GetSpecGroupsOnSweetZone(spGroups);

 

            if (spGroups == null || !spGroups.Any())
            {
                return new EmptyIntervalAction(0);
            }

            // Looked up only after the empty check, so a spin without qualifying symbols never
            // touches the footer.
            Node contestHolder = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer; ;
            Node upperIconsNode = _gameNode.FindById("hudMovingNode");
            Node bottomIconsNode = _gameNode.FindById("contestMovingNode");
            Node multFadeNode = _gameNode.FindById("multiplierFadeout");

            Node contestNode = contestHolder.FindById("glowAnimation");
            Node contestWinNode = contestHolder.FindById("TotalWinHolder");

            List<AbstractAction> startActions = new List<AbstractAction>();

            startActions.Add(new FuncIntervalAction(() =>
            {
                _fadeReelsProvider.EnableFade(false);
            }, true));

            startActions.Add(new EmptyIntervalAction(100));

            // Example: TotalWin 250 with a TotalWinBefore group worth 100 gives a difference of
            // 150, so the animation goes ahead. With TotalWinBefore 250, the method returns the
            // zero-length action. A missing group counts as 0.
            winWithoutSymbols = GetSpecialSymbolsByMarker(CurrentResponse, "TotalWinBefore").FirstOrDefault()?.TotalJackPotWin ?? 0;
            if (Math.Abs(CurrentResponse.TotalWin - winWithoutSymbols) < 0.1)
                return new EmptyIntervalAction(0);

            startActions.Add(new FuncIntervalAction(() =>
            {
                // Ongoing free spins: with FreeSpinsInfo.TotalWin 1000, TotalWin 250 and
                // winWithoutSymbols 100, winSymbols is 150 and AddTotalWin gets 850 and 100. The
                // counter then climbs back to 1000 as the symbols land.
                if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    var winSymbols = CurrentResponse.TotalWin - winWithoutSymbols;
                    TotalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value - winSymbols, winWithoutSymbols, 600);
                }
                else
                {
                    TotalWinController.ShowTotalWin(winWithoutSymbols, 600);
                }
            }, true));

            List<AbstractAction> animActions = new List<AbstractAction>();


            // Groups with any other SubType get no animation.
            List<SpecialSymbolGroup> specPrize = spGroups.Where(arg => arg.SubType == "prize")?.ToList();
            List<SpecialSymbolGroup> specMultiplier = spGroups.Where(arg => arg.SubType == "multiplier")?.ToList();

            var winWithoutsym = winWithoutSymbols;

            // Prizes are added before multipliers because animActions runs as a sequence.
            if (specPrize.Any())
                animActions.Add(PrizeCollection(specPrize, bottomIconsNode, upperIconsNode, contestWinNode, contestNode, winWithoutsym));

            if (specMultiplier.Any())
            {
                animActions.Add(SingleMultiplierCollection(specMultiplier, bottomIconsNode, upperIconsNode, contestWinNode, contestNode, winWithoutsym));

            }

            animActions.Add(new EmptyIntervalAction(300));

            return new SequenceAction(
                new SequenceAction(startActions),
                new SequenceAction(animActions));
        }


        /// <summary>
        /// Builds one "featureMultiplier.scene" per group showing its CollectCount. All flights run
        /// in parallel, and the final total is set only after every flight ends. The first node
        /// argument is drawn above the second during each flight and dropped below it afterwards.
        /// </summary>
        private AbstractAction SingleMultiplierCollection(List<SpecialSymbolGroup> wildPrize,
            Node upperNode, Node bottomNode, Node winHolder, Node animNode, double winWithoutSymbols)
        {
            AbstractAction singleCollection;

            if (wildPrize == null || !wildPrize.Any())
                singleCollection = new EmptyIntervalAction(0);
            else
            {

                List<AbstractAction> prizeActions = new List<AbstractAction>();

                foreach (var prize in wildPrize)
                {

                    Vector2D position;

                    List<AbstractAction> startActions = new List<AbstractAction>();


                    Node scene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("featureMultiplier.scene");
                    // Int32.MaxValue keeps the flying icon above every other child it is added
                    // next to.
                    scene.DrawOrder = Int32.MaxValue;
                    scene.RemoveMask();
                    // Stays hidden until its own start step runs, since all scenes are added while
                    // the sequence is being built.
                    scene.Visible = scene.Active = false;
                    _gameResourceProvider.SlotNode.Children[0].AddChild(scene);
                    // A missing CollectCount shows as "0".
                    scene.FindById<TextRendererNode>("icon_txt").Text = prize.CollectCount.GetValueOrDefault().ToString();

                    // Only the first position places the icon; a group with no positions is
                    // treated as position 0.
                    int symbolPosition = prize.Positions.FirstOrDefault().GetValueOrDefault();
                    int reelIndex = _reelEngine.GetReelByPosition(symbolPosition);
                    // Every icon starts from row 1, whatever line the symbol sits on.
                    int lineIndex = 1;
                    var line = _reelEngine.GetLineByPosition(symbolPosition);   // если символ не выигрыш, тогда в freespin послед фриспин прилетает без номера

                    if (line != 1 && CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
                        continue;

                    var reelsOffset = _reelEngine.InternalConfig.ReelsOffset[reelIndex];

                    // Start point is the cell's top-left corner. Example: reel 2 with SymbolSize.X
                    // 200 and offset.X 10 gives X = 410.
                    position = new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * reelIndex + reelsOffset.X, _reelEngine.ReelConfig.SymbolSize.Y * lineIndex + reelsOffset.Y);

                    // Subtracts half the "slot_start_0" bounding size scaled by the root child's
                    // scale, because dividing by 2/scale equals multiplying by scale/2.
                    var end = winHolder.GetWorldPosition() - _gameResourceProvider.SlotNode.Children[0].GetWorldPosition() - new Vector2D(_icon_holder_0_0.BoundingRect.Width / (2f / _root.Children[0].TransformModel.Scale.X), _icon_holder_0_0.BoundingRect.Height / (2f / _root.Children[0].TransformModel.Scale.Y));

                    // EndValue divides by the root child's scale, turning the world-space
                    // difference into the scene parent's unscaled coordinates.
                    InterpolateIntervalAction<Vector2D> ac = new InterpolateIntervalAction<Vector2D>()
                    {
                        Duration = 500,
                        StartValue = position + _gameResourceProvider.AnimIconsHolder.TransformModel.Position,
                        EndValue = new Vector2D(end.X / _root.Children[0].TransformModel.Scale.X, end.Y / _root.Children[0].TransformModel.Scale.Y),
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };

                    ac.ValueChange += (Vector2D pos) =>
                    {
                        scene.TransformModel.Position = pos;
                    };

                    startActions.Add(
                        new FuncIntervalAction(() =>
                        {
                            scene.StateMachine.SendEvent(new ParamEvent<string>("anim2"));

                            scene.Visible = scene.Active = true;
                            scene.TransformModel.Position = position + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
                            // Raised here and dropped below bottomNode again in the closing step.
                            upperNode.DrawOrder = bottomNode.DrawOrder + 1;

                            // Stopping first restarts the sound even if it is still playing from
                            // another flight.
                            _reelsSoundModel.GetSoundInstance("collect").Stop();
                            _reelsSoundModel.GetSoundInstance("collect").Play();
                        },
                        true));



                    startActions.Add(new ParallelIntervalAction(ac));

                    startActions.Add(
                        new FuncIntervalAction(() =>
                        {
                            // Disposes the scene once its flight is done. The parent check avoids
                            // removing a scene that is already detached.
                            upperNode.DrawOrder = bottomNode.DrawOrder - 1;
                            scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                            scene.TransformModel.Scale = new Vector2D(1f, 1f);
                            if (scene.Parent != null)
                            {
                                scene.Parent.RemoveChild(scene);
                            }
                            scene.Dispose();
                            scene = null;

                            _reelsSoundModel.GetSoundInstance("collect").Stop();
                        },
                        true));

                    prizeActions.Add(new SequenceAction(startActions));

                    //place animation end-----------



                }

                var animEndActions = new List<AbstractAction>();
                animEndActions.Add(new FuncIntervalAction(() =>
                {
                    animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));

                    // Recomputes the prize total from the response rather than from the prize
                    // animation, so it holds even if prize flights have not updated anything yet.
                    var _specPrize = CurrentResponse.SpecialSymbolGroups.Where(arg => arg.SubType == "prize")?.ToList();
                    var summPrice = GetSpecGroupsOnSweetZone(_specPrize)?.Sum(arg => arg.TotalJackPotWin) ?? 0;


                    // What is left is the multipliers' share. Example: TotalWin 400,
                    // winWithoutSymbols 100 and prizes 150 give 150.
                    double currentWinnings = CurrentResponse.TotalWin - winWithoutSymbols - summPrice;

                    if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
                    {
                        TotalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value, currentWinnings, 600);
                    }
                    else
                    {
                        // Outside ongoing free spins, the display jumps straight to the spin's
                        // full TotalWin.
                        TotalWinController.ShowTotalWin(CurrentResponse.TotalWin, 600);
                    }
                }, true));

                animEndActions.Add(new EmptyIntervalAction(600));

                // The final update and the 600 ms hold start only after the slowest parallel
                // flight finishes.
                singleCollection = new SequenceAction(new ParallelAction(prizeActions), new SequenceAction(animEndActions));
            }
            return singleCollection;
        }
        /// <summary>
        /// Выбор специальных символов на лине относительно CurrentResponse.IsFreeSpins
        /// </summary>
        private List<SpecialSymbolGroup> GetSpecGroupsOnSweetZone(List<SpecialSymbolGroup> specs)
        {
            List<SpecialSymbolGroup> specGroups = new List<SpecialSymbolGroup>();
            foreach (var spec in specs)
            {
                int pos = spec.Positions.FirstOrDefault().GetValueOrDefault();

                var line = _reelEngine.GetLineByPosition(pos);

                if (line != 1 && CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
                    continue;


                specGroups.Add(spec);
            }

            return specGroups;
        }


        /// <summary>
        /// Builds one "feature.scene" per group. The flights run strictly one after another, and
        /// each landing adds that group's TotalJackPotWin to the displayed total.
        /// </summary>
        private AbstractAction PrizeCollection(List<SpecialSymbolGroup> wildPrize,
            Node upperNode, Node bottomNode, Node winHolder, Node animNode, double winWithoutSymbols)
        {
            AbstractAction singleCollection;

            if (wildPrize == null || !wildPrize.Any())
                singleCollection = new EmptyIntervalAction(0);
            else
            {

                List<AbstractAction> prizeActions = new List<AbstractAction>();

                // Shared by every step's closure and increased only when a step runs, so the
                // displayed total rises in group order.
                var currentWin = winWithoutSymbols;

                foreach (var prize in wildPrize)
                {

                    Vector2D position;

                    List<AbstractAction> startActions = new List<AbstractAction>();


                    Node scene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("feature.scene");
                    scene.DrawOrder = Int32.MaxValue;
                    scene.RemoveMask();
                    scene.Visible = scene.Active = false;
                    _gameResourceProvider.SlotNode.Children[0].AddChild(scene);

                    int symbolPosition = prize.Positions.FirstOrDefault().GetValueOrDefault();
                    int reelIndex = _reelEngine.GetReelByPosition(symbolPosition);
                    int lineIndex = 1;
                    var line = _reelEngine.GetLineByPosition(symbolPosition);   // если символ не выигрыш, тогда в freespin послед фриспин прилетает без номера

                    if (line != 1 && CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
                        continue;

                    var reelsOffset = _reelEngine.InternalConfig.ReelsOffset[reelIndex];

                    double posWin = prize.TotalJackPotWin.GetValueOrDefault();

                    // Unlike the multiplier icon, this one starts at the cell centre. Example:
                    // reel 1 with SymbolSize.X 200 and offset.X 10 gives X = 310.
                    position = new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * (reelIndex + 0.5f) + reelsOffset.X, _reelEngine.ReelConfig.SymbolSize.Y * (lineIndex + 0.5f) + reelsOffset.Y);

                    // No half-icon correction is applied here, so the icon ends on the holder's
                    // own position.
                    var end = winHolder.GetWorldPosition() - _gameResourceProvider.SlotNode.Children[0].GetWorldPosition();

                    InterpolateIntervalAction<Vector2D> ac = new InterpolateIntervalAction<Vector2D>()
                    {
                        Duration = 600,
                        StartValue = position + _gameResourceProvider.AnimIconsHolder.TransformModel.Position,
                        EndValue = new Vector2D(end.X / _root.Children[0].TransformModel.Scale.X, end.Y / _root.Children[0].TransformModel.Scale.Y),
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };

                    ac.ValueChange += (Vector2D pos) =>
                    {
                        scene.TransformModel.Position = pos;
                    };

                    startActions.Add(
                        new FuncIntervalAction(() =>
                        {
                            scene.Visible = scene.Active = true;
                            scene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                            scene.TransformModel.Position = position + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
                            upperNode.DrawOrder = bottomNode.DrawOrder + 1;
                            _reelsSoundModel.GetSoundInstance("collect").Stop();
                            _reelsSoundModel.GetSoundInstance("collect").Play();
                        },
                        true));



                    startActions.Add(new ParallelIntervalAction(ac));

                    startActions.Add(
                        new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance("collect").Stop();
                            upperNode.DrawOrder = bottomNode.DrawOrder - 1;
                            scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                            scene.TransformModel.Scale = new Vector2D(1f, 1f);
                            if (scene.Parent != null)
                            {
                                scene.Parent.RemoveChild(scene);
                            }
                            scene.Dispose();
                            scene = null;
                        },
                        true));

                    startActions.Add(
                        new FuncIntervalAction(() =>
                        {
                            animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                            currentWin += posWin;
                            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
                            {
                                // Example: FreeSpinsInfo.TotalWin 1000, TotalWin 250 and a start
                                // of 100; a first prize of 60 makes currentWin 160 and shows 910.
                                // After prizes totalling 150, the display reaches 1000.
                                TotalWinController.AddTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value - CurrentResponse.TotalWin + currentWin, posWin, 600);
                            }
                            else
                            {
                                // Base game: with a start of 100 and a prize of 60, the display
                                // goes to 160.
                                TotalWinController.AddTotalWin(currentWin, posWin, 600);
                            }
                        },
                        true));

                    // 250 ms gap before the next group's flight begins.
                    startActions.Add(new EmptyIntervalAction(250));

                    prizeActions.Add(new SequenceAction(startActions));

                    //place animation end-----------



                }

                singleCollection = new SequenceAction(prizeActions);
            }
            return singleCollection;
        }
    }
}
