/*
 * Builds the timed action sequences for collecting a feature prize: credits, a multiplier or free
 * spins. Each sequence turns the reel fade off, lights twelve cells in staggered pairs with a
 * sound, plays the prize panel's win2 and win states and then runs the two fly actions from the
 * inherited FlyActionHelper. The credit and multiplier sequences end by resetting the saved
 * feature win, updating the total win and resuming balance updates; the free-spin one leaves its
 * flight running on its own. Services are resolved in the constructor, nodes and state durations
 * when a method is called.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game197
{
    public class Game199CollectionComponent : FlyActionHelper
    {
	    private Node _gameNode;
	    private readonly MultiSceneReelsEngineV2 _reelsEngine;
	    private readonly IReelSoundModel _reelsSoundModel;
		protected readonly IIconsSoundModel _iconSoundModel;
		private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
	    private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

	    protected readonly BaseSlotSoundController _slotSoundController;
	    private readonly IFeatureWinHolder _featureWinHolder;

		protected readonly IBalanceUpdater _balanceUpdater;

		/// <summary>
		/// Resolved on first use through TotalWinController rather than in the constructor, and
		/// cached from then on.
		/// </summary>
		private ITotalWinController _totalWinController;

	    private ITotalWinController TotalWinController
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

	    private readonly IFadeReelsProvider _fadeReelsProvider;

	    private Node _prize_panelAnim;
	    private Random _rnd = new Random();

	    public Game199CollectionComponent(ServiceContainer container) : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _slotSoundController = container.GetService<BaseSlotSoundController>();

            _gameNode = container.GetService<ISlotGame>().GameNode;
            _featureWinHolder = container.GetService<IFeatureWinHolder>();
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _balanceUpdater = container.GetService<IBalanceUpdater>();

            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();

            // Looked up once; all three sequences switch this node between its win2, win and
            // static states.
            _prize_panelAnim = _gameNode.FindById("prize_panelAnim");

            // Replaces the inherited path with a Hermite curve whose outer vectors bend the flight
            // away from a straight line: a flight along one row gets vertical outer vectors, any
            // other flight horizontal ones, each built from six symbol sizes past the start and a
            // sixth of one before the end.
            InterpolationFunction = (start, end, value) =>
            {
                var turnOverPathX = start.X + _reelsEngine.InternalConfig.SymbolSize.X * 6;
                var turnOverPathXFinish = end.X - _reelsEngine.InternalConfig.SymbolSize.X / 6;
                var turnOverPathY = start.Y + _reelsEngine.InternalConfig.SymbolSize.Y * 6;
                var turnOverPathYFinish = end.Y - _reelsEngine.InternalConfig.SymbolSize.Y / 6;

                // Example with a 120 by 120 symbol, start (0,0) and end (480,0): the Y values
                // match, so the outer vectors are (0,720) and (0,-20).
                if (start.Y == end.Y)
                {
                    return Vector2D.HermiteInterpolation(new Vector2D(0, turnOverPathY), start, end, new Vector2D(0, turnOverPathYFinish), value);
                }

                return Vector2D.HermiteInterpolation(new Vector2D(turnOverPathX, 0), start, end, new Vector2D(turnOverPathXFinish, 0), value);
            };
        }

	    /// <summary>
	    /// A win of zero or less returns a zero-length action, so no fade change, cell animation,
	    /// total-win update or balance resume takes place.
	    /// </summary>
	    public AbstractAction CollectCredits(double totalWin)
	    {
		    if (totalWin <= 0)
		    {
                return new EmptyIntervalAction(0);
		    }

		    var res = new List<AbstractAction>();

		    res.Add(new FuncIntervalAction(() => 
		    {
                _fadeReelsProvider.EnableFade(false);
            }));
            res.Add(new EmptyIntervalAction(300));

            // The target position is taken when this method is called, not when the sequence runs.
            var hudPosition = GetDestinationMovingScenePosition("prize_holder");

		    // The result pairs two actions: Item1 runs first, and Item2 follows 333 ms after it
		    // finishes.
		    var panelMoveAction = CollectFromMachineHolderToHud(hudPosition, 0, false, false, "feature.scene", "icon_txt");
		    
            var parallel = new List<AbstractAction>();
		    // Six pairs cover cells 0 to 11: pair i lights cells 2i and 2i+1 after i*100 ms, so
		    // cells 10 and 11 start at 500 ms; the lookups happen now, and each lambda captures
		    // its own loop-local pair.
		    for (int i = 0; i < 6; i++)
		    {
				var seq = new List<AbstractAction>();

			    var cell1 = _gameNode.FindById($"cell_{i * 2}");
			    var cell2 = _gameNode.FindById($"cell_{i * 2 + 1}");

				seq.Add(new EmptyIntervalAction(i * 100));
				seq.Add( new FuncIntervalAction(() =>
				{
				    cell1.StateMachine.SwitchToState("win");
				    cell2.StateMachine.SwitchToState("win");
				}));

				parallel.Add(new SequenceAction(seq));
		    }

	        // Stop before Play makes the cell_win sound start over each time a sequence reaches
	        // this step.
	        res.Add(new FuncIntervalAction(() =>
	        {
		        _reelsSoundModel.GetSoundInstance("cell_win").Stop();
                _reelsSoundModel.GetSoundInstance("cell_win").Play();
	        }));

            // Added after the sound step, so the sound starts with the first pair; the parallel
            // action lasts until the last pair switches at about 500 ms.
            res.Add(new ParallelAction(parallel));
	        res.Add(new EmptyIntervalAction(100));
		    res.Add(new FuncIntervalAction(() =>
		    {
			    _reelsSoundModel.GetSoundInstance("cell_win").Stop();
                _prize_panelAnim.StateMachine.SwitchToState("win2");
		    }));
		    // The win2 duration is read when the sequence is built, so the wait matches the
		    // animation as loaded at that moment.
		    res.Add(new EmptyIntervalAction(_prize_panelAnim.StateMachine.GetStateDuration("win2")));
            res.Add(new EmptyIntervalAction(500));
		    res.Add(new FuncIntervalAction(() => 
		    {
				_prize_panelAnim.StateMachine.SwitchToState("win");
		    }));
		    res.Add(panelMoveAction.Item1);
		    res.Add(new SequenceAction(new EmptyIntervalAction(333), panelMoveAction.Item2));
            // The panel returns to static and the saved feature win is reset; the total-win
            // display gets the free-spin running total during free spins other than the started
            // event, otherwise the round total, and balance updates then resume.
            res.Add(new FuncIntervalAction(() => 
            {
                var totalFeatureWin = _featureWinHolder.GetCurrentFeatureWin();
                _prize_panelAnim.StateMachine.SwitchToState("static");
                _featureWinHolder.ResetSavedWin();
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, _gameStateMachine.CurrentResponse.TotalWin, 600);
                }
                else
                {
                    TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.TotalWin, _gameStateMachine.CurrentResponse.TotalWin, 600);
                }
                _balanceUpdater.ResumeUpdate(true);
            }));
            // The final 800 ms pause is part of the returned sequence, so whoever runs it waits
            // for this too.
            res.Add(new EmptyIntervalAction(800));

            return new SequenceAction(res);
		}

	    /// <summary>
	    /// Same timeline as CollectCredits, except the fly action carries the multiplier and uses
	    /// the text scene with both flags set; a multiplier of zero or less returns a zero-length
	    /// action.
	    /// </summary>
	    public AbstractAction CollectMultiplers(int mult)
	    {
		    if (mult <= 0)
		    {
			    return new EmptyIntervalAction(0);
		    }

		    var res = new List<AbstractAction>();

	        res.Add(new FuncIntervalAction(() => 
	        {
                _fadeReelsProvider.EnableFade(false);
            }));
		    res.Add(new EmptyIntervalAction(300));

		    var hudPosition = GetDestinationMovingScenePosition("prize_holder");

		    var panelMoveAction = CollectFromMachineHolderToHud(hudPosition, mult, true, true, "featureText.scene", "icon_txt");

		    var parallel = new List<AbstractAction>();
		    for (int i = 0; i < 6; i++)
		    {
			    var seq = new List<AbstractAction>();

			    var cell1 = _gameNode.FindById($"cell_{i * 2}");
			    var cell2 = _gameNode.FindById($"cell_{i * 2 + 1}");

			    seq.Add(new EmptyIntervalAction(i * 100));
			    seq.Add( new FuncIntervalAction(() =>
			    {
				    cell1.StateMachine.SwitchToState("win");
				    cell2.StateMachine.SwitchToState("win");
			    }));

			    parallel.Add(new SequenceAction(seq));
		    }

	        res.Add(new FuncIntervalAction(() =>
	        {
		        _reelsSoundModel.GetSoundInstance("cell_win").Stop();
                _reelsSoundModel.GetSoundInstance("cell_win").Play();
	        }));

            res.Add(new ParallelAction(parallel));
		    res.Add(new EmptyIntervalAction(100));
		    res.Add(new FuncIntervalAction(() =>
		    {
			    _reelsSoundModel.GetSoundInstance("cell_win").Stop();
                _prize_panelAnim.StateMachine.SwitchToState("win2");
		    }));
		    res.Add(new EmptyIntervalAction(_prize_panelAnim.StateMachine.GetStateDuration("win2")));
		    res.Add(new EmptyIntervalAction(500));
		    res.Add(new FuncIntervalAction(() => 
		    {
			    _prize_panelAnim.StateMachine.SwitchToState("win");
		    }));
		    res.Add(panelMoveAction.Item1);
		    res.Add(new SequenceAction(new EmptyIntervalAction(333), panelMoveAction.Item2));
            res.Add(new FuncIntervalAction(() => 
            {
                var totalFeatureWin = _featureWinHolder.GetCurrentFeatureWin();
                _prize_panelAnim.StateMachine.SwitchToState("static");
                _featureWinHolder.ResetSavedWin();
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, _gameStateMachine.CurrentResponse.TotalWin, 600);
                }
                else
                {
                    TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.TotalWin, _gameStateMachine.CurrentResponse.TotalWin, 600);
                }
                _balanceUpdater.ResumeUpdate(true);
            }));
            res.Add(new EmptyIntervalAction(800));

            return new SequenceAction(res);
        }

	    /// <summary>
	    /// There is no guard on count, so this sequence always plays; it flies from prize_holder to
	    /// fs_collect_holder and does no total-win or balance work.
	    /// </summary>
	    public AbstractAction CollectFs(int count)
	    {
            var res = new List<AbstractAction>();

	        res.Add(new FuncIntervalAction(() => 
	        {
                _fadeReelsProvider.EnableFade(false);
            }));
            res.Add(new EmptyIntervalAction(300));

		    var machineHolder = _gameNode.FindById("prize_holder");
		    var hudHolder = _gameNode.FindById("fs_collect_holder");

		    var panelMoveAction = CollectFromHolderToMachineHolder(machineHolder, hudHolder, count, true, false, "feature_fs.scene", "icon_txt");

		    var parallel = new List<AbstractAction>();
		    for (int i = 0; i < 6; i++)
		    {
			    var seq = new List<AbstractAction>();

			    var cell1 = _gameNode.FindById($"cell_{i * 2}");
			    var cell2 = _gameNode.FindById($"cell_{i * 2 + 1}");

			    seq.Add(new EmptyIntervalAction(i * 100));
			    seq.Add( new FuncIntervalAction(() =>
			    {
				    cell1.StateMachine.SwitchToState("win");
				    cell2.StateMachine.SwitchToState("win");
			    }));

			    parallel.Add(new SequenceAction(seq));
		    }

	        res.Add(new FuncIntervalAction(() =>
	        {
		        _reelsSoundModel.GetSoundInstance("cell_win").Stop();
                _reelsSoundModel.GetSoundInstance("cell_win").Play();
	        }));

            res.Add(new ParallelAction(parallel));
		    res.Add(new EmptyIntervalAction(100));
		    res.Add(new FuncIntervalAction(() =>
		    {
			    _reelsSoundModel.GetSoundInstance("cell_win").Stop();
				_prize_panelAnim.StateMachine.SwitchToState("win2");
		    }));
		    res.Add(new EmptyIntervalAction(_prize_panelAnim.StateMachine.GetStateDuration("win2")));
		    res.Add(new EmptyIntervalAction(500));
		    res.Add(new FuncIntervalAction(() => 
		    {
			    _prize_panelAnim.StateMachine.SwitchToState("win");
		    }));
		    res.Add(panelMoveAction.Item1);

		    // Item2 runs on its own activator driven by the game node's frame pulse, so the
		    // returned sequence ends without waiting for it; the trailing End call stops the
		    // activator once the flight is done.
		    var parallelAction = new ActionActivator(_gameNode.FramePulse);
		    parallelAction.Action = new SequenceAction(new EmptyIntervalAction(333), panelMoveAction.Item2, new FuncIntervalAction(() => parallelAction.End()));

		    // Starting here means the detached flight begins only after Item1 finishes; the panel
		    // goes to static at that moment, not after the flight.
		    res.Add(new FuncIntervalAction(() => 
		    { 
				parallelAction.Start(); 
				_prize_panelAnim.StateMachine.SwitchToState("static");
			}));

            return new SequenceAction(res);
	    }
    }
}
