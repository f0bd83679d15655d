/*
 * Plays a collect sequence for price symbols once the reels stop in certain free spins rounds. The
 * constructor appends the sequence to the Stop state's entry action, so it runs after the existing
 * stop steps. The sequence first shows the total win minus every jackpot amount carried by the
 * price symbols. Then, for each symbol in reel order, it plays the symbol's win animation, adds
 * its amount to the shown total halfway through, triggers the footer glow and stops the animation.
 * The display therefore climbs back to the full total.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;
using Node = Pulse.Scene.Node;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	public class Game99RespinTotalWinCollectProvider : GameComponentProvider
	{
		#region Properties

		private readonly ServiceContainer _container;
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		private readonly ReelsEngine _reelEngine;
		private readonly IconAnimationHelper _iconAnimationHelper;
		private ITotalWinController _totalWinController;
		/// <summary>
		/// Resolved from the container on first use and cached after that.
		/// </summary>
		public ITotalWinController TotalWinController => _totalWinController ?? (_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller);
		private readonly Node _animNode;

		#endregion

		public Game99RespinTotalWinCollectProvider(ServiceContainer container) : base(container)
		{
			_container = container;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_reelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
			_iconAnimationHelper = _reelEngine.IconAnimationHelper;
			
			// The footer glow node is looked up only when the resources provider is a
			// SolrivexGameResourcesProvider.
			var resources = container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;

			if (resources != null)
			{
				_animNode = resources.Footer.FindById("glowAnimation");
			}
			
			_gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(RespinTotalWinCollectAction));
		}

		protected virtual AbstractAction RespinTotalWinCollectAction()
		{
			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Count == 0) return new EmptyIntervalAction();
			// Outside free spins nothing plays. Within free spins, a 'free' round continues only
			// on its 'groupSwitched' event and a 'freeRespin' round only on its 'finished' event,
			// while rounds with other names pass.
			if (!_gameStateMachine.CurrentResponse.IsFreeSpins || 
			    (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched" || 
			     _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")) return new EmptyIntervalAction();

			var actions = new List<AbstractAction> {new EmptyIntervalAction()};
			// Price groups are sorted by the reel index of their first position, so symbols are
			// collected in ascending reel order.
			var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice")
				.OrderBy((x => _iconAnimationHelper.GetReelIndex(x.Positions[0].Value)))
				.ToList();

			if (!(groups?.Any() ?? false)) return new EmptyIntervalAction();

			var jackpotWon = groups.Sum(x => x.TotalJackPotWin ?? 0);
			// For example, a TotalWin of 500 with jackpots of 100 and 50 starts the display at
			// 350, which then reaches 450 and 500 as the two symbols are collected.
			var totalWin = _gameStateMachine.CurrentResponse.TotalWin - jackpotWon; 
			// On a switch out of a 'free' round, or at the end of a respin round whose groups
			// include 'free', the starting value comes from the free spins total instead of this
			// spin's win.
			if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
			{
				totalWin = (_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin ?? 0) - jackpotWon;
			}
			if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
			{
				totalWin = (_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin ?? 0) - jackpotWon;
			}
			
			actions.Add(new FuncIntervalAction(() => TotalWinController.ShowTotalWin(totalWin, 600)));
			actions.Add(new EmptyIntervalAction(1000));

			foreach (var group in groups)
			{
				var iconPosition = group.Positions.FirstOrDefault() ?? 0;
				// Positions run row by row across the reels. With 5 reels, position 12 gives reel
				// 2 and row 2.
				var jackpotType = (int)(iconPosition % _reelEngine.ReelConfig.ReelCount);
				var iconRow = (int)(iconPosition / _reelEngine.ReelConfig.ReelCount);
				var iconWin = group.TotalJackPotWin ?? 0;
				
				var entities = _reelEngine.GetStopedEntities(jackpotType, iconRow, true);
				actions.Add(new FuncIntervalAction(() => entities.ForEach(entity => _reelEngine.StartAnimation(entity, "win"))));
				// Waiting half the first entity's win animation makes the amount land at the
				// animation's midpoint.
				actions.Add(new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "win") / 2));
				// totalWin is shared by all these closures and grows only as each one runs, so
				// AddTotalWin receives the running sum in sequence order.
				actions.Add(new FuncIntervalAction(() =>
				{
					totalWin += iconWin;
					var total = totalWin;
					TotalWinController.AddTotalWin(total, iconWin, 600);
					_animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
				}));
				actions.Add(new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "win") / 2));
				actions.Add(new FuncIntervalAction(() => entities.ForEach(entity => _reelEngine.StopAnimation(entity, "win"))));
			}
			
			return new SequenceAction(actions);
		}
	}
}
