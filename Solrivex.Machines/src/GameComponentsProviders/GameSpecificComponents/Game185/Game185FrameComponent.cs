/*
 * Builds the timed animation actions for a reel feature in which frames appear over symbol
 * positions, slide down from one position to another and pay out coin and jackpot prizes. Each
 * public method only assembles a tree of sequence and parallel actions from the current stopped
 * reel entities and named scene nodes. Sounds, state switches and win updates happen later, when
 * the returned action runs. The _isBetChanged flag links the calls: RemoveAllFramesOnBetChanged
 * sets it, CreateNewFrame then builds nothing, and the next MoveFrame call clears it while also
 * building nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using Pulse.Entities;
using Pulse.Renderers;


using ReelEngine.GameComponentsProviders;
using GameComponentsProvidersReel = reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponents;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game185
{
	public class Game185FrameComponent : FlyActionHelper
	{
		ITotalWinController _totalWinController;
		/// <summary>
		/// Resolved from the inherited container on first read and then cached. Every read happens
		/// inside a collection closure, so the provider is looked up only once a collection step
		/// actually runs.
		/// </summary>
		ITotalWinController TotalWinController
		{
			get 
			{
				if(_totalWinController == null)
				{
					_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
				}
				return _totalWinController;
			}
		}

		/// <summary>
		/// Set when RemoveAllFramesOnBetChanged builds its action. While it is true, CreateNewFrame
		/// returns an empty action; MoveFrame also returns an empty action and resets the flag to
		/// false.
		/// </summary>
		bool _isBetChanged = false;

		Node _gameNode;
		/// <summary>
		/// After each jackpot collection, _prize is switched to the state named by the jackpot type
		/// and _prize_txt shows that jackpot's formatted amount.
		/// </summary>
		Node _prize;
		Pulse.Scene.BitmapTextNode _prize_txt;

		private readonly MultiSceneReelsEngineV2 _reelsEngine;
		private readonly IReelSoundModel _reelsSoundModel;
		protected readonly ReelEngine.GameComponents.IIconsSoundModel _iconSoundModel;
		private readonly reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider _iconResourceProvider;
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		private readonly IFadeReelsProvider _fadeReelsProvider;

		/// <summary>
		/// Every collaborator and both prize nodes are resolved once here and held for the
		/// component's lifetime, so the methods below never query the container again, apart from
		/// the lazy total-win controller.
		/// </summary>
		public Game185FrameComponent(Pulse.ServiceContainer container) : base(container)
		{
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_reelsEngine = container.GetService<GameComponentsProvidersReel.ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
			_fadeReelsProvider = container.GetService<IFadeReelsProvider>();
			_iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

			_gameNode = container.GetService<ISlotGame>().GameNode;
			_prize = _gameNode.FindById("prize");
			_prize_txt = _gameNode.FindById<BitmapTextNode>("prize_txt");

			_iconResourceProvider = container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider;

			// Replaces the inherited interpolation with a quadratic Bezier curve whose control
			// point lies halfway across in X and at half the start Y. For example, start (100,400)
			// and end (500,0) give a control point of (300,200), so the path bows between the two
			// points.
			InterpolationFunction = (start, end, value) =>
			{
				return Pulse.Vector2D.SquaredBezieInterpolation(start, new Pulse.Vector2D((start.X + end.X) / 2, start.Y / 2), end, value);
			};
		}

		/// <summary>
		/// Plays a transform animation on a temporary copy of each given symbol, all positions in
		/// parallel. Each copy is shown over the stopped symbol and later removed, and the stopped
		/// symbol's drawable index is set to 21, a value that CreateNewFrame later maps to 18. A
		/// null or empty list yields an empty action.
		/// </summary>
		public AbstractAction PlayScatterAnimation(List<int> positions)
		{
			AbstractAction result;
			if(positions == null || !positions.Any())
			{
				result = new EmptyIntervalAction();
			}
			else
			{
				var s1 = new List<AbstractAction>();
				foreach(var position in positions)
				{
					var s2 = new List<AbstractAction>();
					s2.Add(new EmptyIntervalAction(300));

					// Reel and line are derived from the flat position and drive both the new
					// entity and its screen placement.
					var r = _reelsEngine.GetReelByPosition(position);
					var l = _reelsEngine.GetLineByPosition(position);
					// The stopped entity is captured now, while the action is being built, not
					// when it plays.
					var oldEntity = _reelsEngine.GetReelStopedEntities(position, true).First();
					var entity = _reelsEngine.CreateEntity(r, l, 1, _iconResourceProvider, "FakeEntity");
					var offset = _reelsEngine.InternalConfig.ReelsOffset[r];
					entity.AddComponent<bool>("Visible", false);
					entity.AddComponent<Vector2D>("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSizeByReel[r].X * r + offset.X,
																		_reelsEngine.ReelConfig.SymbolSizeByReel[r].Y * l + offset.Y));
					// The copy is registered only when this step runs. Stopping the sound before
					// playing restarts it cleanly if another position already triggered it.
					s2.Add(new FuncIntervalAction(() =>
					{
						entity.Register();
						_reelsSoundModel.GetSoundInstance("transform").Stop();
						_reelsSoundModel.GetSoundInstance("transform").Play();
						_reelsEngine.StartAnimation(entity, "transform");
						entity.AddComponent<bool>("Visible", true);
						entity.AddComponent<bool>("NeedUpdate", true);
					}, true));
					// The wait equals the transform animation's length, so cleanup runs right as
					// the animation ends.
					s2.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "transform")));
					s2.Add(new SequenceAction(
						new FuncIntervalAction(() =>
						{
							// The stopped symbol takes the transformed look before the copy is
							// hidden and unregistered, so the swap is not seen.
							oldEntity.AddComponent<int>("DrawableIndex", 21);
							_reelsSoundModel.GetSoundInstance("transform").Stop();
							_reelsEngine.StopAnimation(entity, "transform");
							entity.AddComponent<bool>("Visible", false);
							entity.Unregister();
						}, true)));
					s1.Add(new SequenceAction(s2));
				}
				result = new ParallelAction(s1);
			}
			return result;
		}

		/// <summary>
		/// Shows a frame over each given position, in parallel after a fade-disable step. If the
		/// list is null or empty, or a bet change is pending, an empty action is returned.
		/// </summary>
		public AbstractAction CreateNewFrame(List<Game185NewFrameInfo> infos)
		{
			AbstractAction result;
			if(infos != null && infos.Any() && !_isBetChanged)
			{
				var s1 = new List<AbstractAction>();
				s1.Add(new FuncIntervalAction(() =>
				{
					_fadeReelsProvider.EnableFade(false);
				}, true));

				foreach(var info in infos)
				{
					var s2 = new List<AbstractAction>();
					var entity = _reelsEngine.GetReelStopedEntities(info.Position, true).FirstOrDefault();
					var frame = _gameNode.FindById(string.Format("frame_{0}", info.Position));
					// Read once while building: a drawable index of 1 or 21 becomes 18, and any
					// other value stays. For example, a symbol left at 21 by PlayScatterAnimation
					// yields 18, while one at 7 stays 7.
					var iconId = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 1 ||
						entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 21 ? 
								18 : entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
					s2.Add(new EmptyIntervalAction(300));
					s2.Add(new FuncIntervalAction(() =>
					{
						_reelsSoundModel.GetSoundInstance("trap_show").Stop();
						_reelsSoundModel.GetSoundInstance("trap_show").Play();
						// Only symbols resolved to 18 get the trap_show animation; the others get
						// only the sound and the frame state.
						if(iconId == 18) 
						{
							_reelsEngine.StartAnimation(entity, "trap_show");
						}
						// The frame's state name is the info's Type followed by _show.
						frame.StateMachine.SwitchToState(string.Format("{0}_show", info.Type));
					}, true));
					// This duration is taken from the entity while building, even for symbols
					// whose animation is not started.
					s2.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "trap_show")));
					s2.Add(new FuncIntervalAction(() =>
					{
						// Writes the resolved index back, which turns a symbol at 1 or 21 into 18
						// for good.
						entity.AddComponent<int>("DrawableIndex", iconId);
						_reelsSoundModel.GetSoundInstance("trap_show").Stop();
						if(iconId == 18) 
						{
							_reelsEngine.StopAnimation(entity, "trap_show");
						}
					}, true));
					s1.Add(new SequenceAction(s2));
				}
				result = new ParallelAction(s1);
			}
			else
			{
				result = new EmptyIntervalAction();
			}
			return result;
		}

		/// <summary>
		/// Slides frames down from each info's previous position to its new position, all in
		/// parallel. A null or empty list, or a pending bet change, yields an empty action and
		/// clears the flag at build time.
		/// </summary>
		public AbstractAction MoveFrame(List<Game185MovingFrameInfo> infos)
		{
			AbstractAction result;
			if(infos == null || !infos.Any() || _isBetChanged)
			{
				// Clearing happens here even when the flag was already false, so the next
				// CreateNewFrame call will build again.
				_isBetChanged = false;
				result = new EmptyIntervalAction();
			}
			else
			{
				var s1 = new List<AbstractAction>();
				
				foreach(var info in infos)
				{
					var s2 = new List<AbstractAction>();

					var entity = _reelsEngine.GetReelStopedEntities(info.Position, true).FirstOrDefault();
					var frame = _gameNode.FindById(string.Format("frame_{0}", info.Position));
					var prevFrame = _gameNode.FindById(string.Format("frame_{0}", info.PrevPosition));
					// Double frames use their own move state and therefore their own duration.
					var state = info.IsDoubleFrame ? "move_down2" : "move_down";
					s2.Add(new FuncIntervalAction(() =>
					{
						prevFrame.StateMachine.SwitchToState(state);
					}, true));
					// Waiting 10 less than the move state's length makes the target frame switch
					// on just before the slide finishes, so there is no visible gap.
					s2.Add(new EmptyIntervalAction(prevFrame.StateMachine.GetStateDuration(state) - 10));
					// No silver state is set when no frame node exists at the target position; the
					// previous frame still moves.
					if(frame != null)
					{
						s2.Add(new FuncIntervalAction(() =>
						{
							frame.StateMachine.SwitchToState("silver");
						}, true));
					}	
					s1.Add(new SequenceAction(s2));
				}
				result = new ParallelAction(s1);
			}
			return result;
		}

		/// <summary>
		/// Pays out frame prizes, then updates the total win. First fade is turned off. Then all
		/// coin frames play in parallel with staggered starts, then jackpot_0 to jackpot_4 play one
		/// after another in that fixed order, whatever their order in the list. Infos of any other
		/// type are ignored. A null or empty list yields an empty action.
		/// </summary>
		public AbstractAction CollectPrizes(List<Game185CollectionInfo> infos)
		{
			AbstractAction result;
			if(infos == null || !infos.Any())
			{
				result = new EmptyIntervalAction();
			}
			else
			{
				var s1 = new List<AbstractAction>();

				s1.Add(new FuncIntervalAction(() =>
				{
					_fadeReelsProvider.EnableFade(false);
				}, true));
				// Shared by every closure below and increased only as each collection step runs,
				// so it holds the running sum of what has been shown so far.
				double win = 0;
				var index = 0;
				var s4 = new List<AbstractAction>();
				foreach(var info in infos.Where(g => g.Type == "coins"))
				{
					var s2 = new List<AbstractAction>();
					var frame = _gameNode.FindById(string.Format("frame_{0}", info.Position));
				
					if (info.Type == "coins")
					{
						var entity = _reelsEngine.GetReelStopedEntities(info.Position, true).FirstOrDefault();
						// Staggers coin collections by their order among coins: the first starts
						// at once, the second after 1000, the third after 2000.
						s2.Add(new EmptyIntervalAction(index * 1000));
						index++;
						s2.Add(new FuncIntervalAction(() =>
						{
							_reelsSoundModel.GetSoundInstance("collect").Stop();
							_reelsSoundModel.GetSoundInstance("collect").Play();
							frame.StateMachine.SwitchToState("win");
							_reelsEngine.StartAnimation(entity, "collect");
						}, true));
						// The two actions returned by CollectSceneOnIconToHud for this position
						// and amount play in order before the win is added.
						var tuple = CollectSceneOnIconToHud(info.Position, info.TotalWin);
						s2.Add(tuple.Item1);
						s2.Add(tuple.Item2);
						s2.Add(new FuncIntervalAction(() =>
						{
							win += info.TotalWin;
							// Each update passes the response's total win and the running sum, so
							// the display climbs step by step toward the spin total.
							TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.TotalWin, win, 600);
						}, true));
						s2.Add(new EmptyIntervalAction(1200));
						s2.Add(new FuncIntervalAction(() =>
						{
							_reelsSoundModel.GetSoundInstance("collect").Stop();
							_reelsEngine.StopAnimation(entity, "collect");
						}, true));
					}
					s4.Add(new SequenceAction(s2));
				}
				s1.Add(new ParallelAction(s4));

				
				// Each jackpot type has its own loop, which fixes the order of play by type.
				// Within one type, matches play in list order.
				foreach (var info in infos.Where(g => g.Type == "jackpot_0"))
				{
					var frame = _gameNode.FindById(string.Format("frame_{0}", info.Position));
					var entity = _reelsEngine.GetReelStopedEntities(info.Position, true).FirstOrDefault();
					s1.Add(new FuncIntervalAction(() =>
					{
						_reelsSoundModel.GetSoundInstance("collect").Stop();
						_reelsSoundModel.GetSoundInstance("collect").Play();
						frame.StateMachine.SwitchToState("win");
						_reelsEngine.StartAnimation(entity, "collect");
					}, true));
					var tuple = CollectSceneOnIconToHud(info.Position, info.TotalWin);
					s1.Add(tuple.Item1);
					s1.Add(tuple.Item2);
					s1.Add(new FuncIntervalAction(() =>
					{
						win += info.TotalWin;
						TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.TotalWin, win, 600);
					}, true));
					s1.Add(new EmptyIntervalAction(1200));
					s1.Add(new FuncIntervalAction(() =>
					{
						_reelsSoundModel.GetSoundInstance("collect").Stop();
						_reelsEngine.StopAnimation(entity, "collect");
						// The prize panel shows this jackpot's own amount, not the running sum.
						_prize_txt.Text = NumberFormatter.Format(info.TotalWin);
                        _prize.StateMachine.SwitchToState(info.Type);
					}, true));
					// Holding for the prize state's length keeps the next jackpot from starting
					// over the panel.
					s1.Add(new EmptyIntervalAction(_prize.StateMachine.GetStateDuration(info.Type)));
				}

				foreach (var info in infos.Where(g => g.Type == "jackpot_1"))
				{
					var frame = _gameNode.FindById(string.Format("frame_{0}", info.Position));
					var entity = _reelsEngine.GetReelStopedEntities(info.Position, true).FirstOrDefault();
					s1.Add(new FuncIntervalAction(() =>
					{
						_reelsSoundModel.GetSoundInstance("collect").Stop();
						_reelsSoundModel.GetSoundInstance("collect").Play();
						frame.StateMachine.SwitchToState("win");
						_reelsEngine.StartAnimation(entity, "collect");
					}, true));
					var tuple = CollectSceneOnIconToHud(info.Position, info.TotalWin);
					s1.Add(tuple.Item1);
					s1.Add(tuple.Item2);
					s1.Add(new FuncIntervalAction(() =>
					{
						win += info.TotalWin;
						TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.TotalWin, win, 600);
					}, true));
					s1.Add(new EmptyIntervalAction(1200));
					s1.Add(new FuncIntervalAction(() =>
					{
						_reelsSoundModel.GetSoundInstance("collect").Stop();
						_reelsEngine.StopAnimation(entity, "collect");
						_prize_txt.Text = NumberFormatter.Format(info.TotalWin);
                        _prize.StateMachine.SwitchToState(info.Type);
					}, true));
					s1.Add(new EmptyIntervalAction(_prize.StateMachine.GetStateDuration(info.Type)));
				}

				foreach (var info in infos.Where(g => g.Type == "jackpot_2"))
				{
					var frame = _gameNode.FindById(string.Format("frame_{0}", info.Position));
					var entity = _reelsEngine.GetReelStopedEntities(info.Position, true).FirstOrDefault();
					s1.Add(new FuncIntervalAction(() =>
					{
						_reelsSoundModel.GetSoundInstance("collect").Stop();
						_reelsSoundModel.GetSoundInstance("collect").Play();
						frame.StateMachine.SwitchToState("win");
						_reelsEngine.StartAnimation(entity, "collect");
					}, true));
					var tuple = CollectSceneOnIconToHud(info.Position, info.TotalWin);
					s1.Add(tuple.Item1);
					s1.Add(tuple.Item2);
					s1.Add(new FuncIntervalAction(() =>
					{
						win += info.TotalWin;
						TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.TotalWin, win, 600);
					}, true));
					s1.Add(new EmptyIntervalAction(1200));
					s1.Add(new FuncIntervalAction(() =>
					{
						_reelsSoundModel.GetSoundInstance("collect").Stop();
						_reelsEngine.StopAnimation(entity, "collect");
						_prize_txt.Text = NumberFormatter.Format(info.TotalWin);
                        _prize.StateMachine.SwitchToState(info.Type);
					}, true));
					s1.Add(new EmptyIntervalAction(_prize.StateMachine.GetStateDuration(info.Type)));
				}

				foreach (var info in infos.Where(g => g.Type == "jackpot_3"))
				{
					var frame = _gameNode.FindById(string.Format("frame_{0}", info.Position));
					var entity = _reelsEngine.GetReelStopedEntities(info.Position, true).FirstOrDefault();
					s1.Add(new FuncIntervalAction(() =>
					{
						_reelsSoundModel.GetSoundInstance("collect").Stop();
						_reelsSoundModel.GetSoundInstance("collect").Play();
						frame.StateMachine.SwitchToState("win");
						_reelsEngine.StartAnimation(entity, "collect");
					}, true));
					var tuple = CollectSceneOnIconToHud(info.Position, info.TotalWin);
					s1.Add(tuple.Item1);
					s1.Add(tuple.Item2);
					s1.Add(new FuncIntervalAction(() =>
					{
						win += info.TotalWin;
						TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.TotalWin, win, 600);
					}, true));
					s1.Add(new EmptyIntervalAction(1200));
					s1.Add(new FuncIntervalAction(() =>
					{
						_reelsSoundModel.GetSoundInstance("collect").Stop();
						_reelsEngine.StopAnimation(entity, "collect");
						_prize_txt.Text = NumberFormatter.Format(info.TotalWin);
						_prize.StateMachine.SwitchToState(info.Type);
					}, true));
					s1.Add(new EmptyIntervalAction(_prize.StateMachine.GetStateDuration(info.Type)));
				}

				foreach (var info in infos.Where(g => g.Type == "jackpot_4"))
				{
					var frame = _gameNode.FindById(string.Format("frame_{0}", info.Position));
					var entity = _reelsEngine.GetReelStopedEntities(info.Position, true).FirstOrDefault();
					s1.Add(new FuncIntervalAction(() =>
					{
						_reelsSoundModel.GetSoundInstance("collect").Stop();
						_reelsSoundModel.GetSoundInstance("collect").Play();
						frame.StateMachine.SwitchToState("win");
						_reelsEngine.StartAnimation(entity, "collect");
					}, true));
					var tuple = CollectSceneOnIconToHud(info.Position, info.TotalWin);
					s1.Add(tuple.Item1);
					s1.Add(tuple.Item2);
					s1.Add(new FuncIntervalAction(() =>
					{
						win += info.TotalWin;
						TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.TotalWin, win, 600);
					}, true));
					s1.Add(new EmptyIntervalAction(1200));
					s1.Add(new FuncIntervalAction(() =>
					{
						_reelsSoundModel.GetSoundInstance("collect").Stop();
						_reelsEngine.StopAnimation(entity, "collect");
						_prize_txt.Text = NumberFormatter.Format(info.TotalWin);
						_prize.StateMachine.SwitchToState(info.Type);
					}, true));
					s1.Add(new EmptyIntervalAction(_prize.StateMachine.GetStateDuration(info.Type)));
				}

				s1.Add(new EmptyIntervalAction(600));
				// Decided while building: outside free spins, or on the spin where free spins
				// start, the collected sum is shown as the total. Otherwise it is added to the
				// free-spins total.
				if(!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
				{
					s1.Add(new FuncIntervalAction(() =>
					{
						TotalWinController.ShowTotalWin(win, 600);
					}, true));
				}
				else
				{
					s1.Add(new FuncIntervalAction(() =>
					{
						// The first argument removes from the free-spins total the part of this
						// spin's win not yet collected here. For example, a free-spins total of
						// 500, a spin total of 120 and a collected sum of 80 give 500 − 40 = 460.
						TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value - (_gameStateMachine.CurrentResponse.TotalWin - win), win, 600);
					}, true));
				}
				s1.Add(new EmptyIntervalAction(600));

				result = new SequenceAction(s1);
			}
			return result;
		}

		public AbstractAction RemoveAllFrames()
		{
			var s1 = new List<AbstractAction>();
            // Resets frame_0 through frame_14, fifteen nodes, to their default state at the same
            // moment.
            for (int i = 0; i <= 14; i++)
            {
                var frame = _gameNode.FindById(string.Format("frame_{0}", i));
                s1.Add(new FuncIntervalAction(() =>
                {
                    frame.StateMachine.SwitchToState("default");
                }, true));
            }
            return new ParallelAction(s1);
		}

		/// <summary>
		/// Same reset as RemoveAllFrames, but it also sets the bet-change flag.
		/// </summary>
		public AbstractAction RemoveAllFramesOnBetChanged()
		{
			var s1 = new List<AbstractAction>();
			// The flag is set when the action is built, not when it plays, so a CreateNewFrame
			// call built after this returns empty even if this action has not run yet.
			_isBetChanged = true;
            for (int i = 0; i <= 14; i++)
            {
                var frame = _gameNode.FindById(string.Format("frame_{0}", i));
                s1.Add(new FuncIntervalAction(() =>
                {
                    frame.StateMachine.SwitchToState("default");
                }, true));
            }
            return new ParallelAction(s1);
		}
	}
}
