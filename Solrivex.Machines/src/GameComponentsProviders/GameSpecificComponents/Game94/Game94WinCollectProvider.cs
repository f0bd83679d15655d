/*
 * Plays the collection of price symbols after a spin stops. StopEntered is appended to the Stop
 * state's enter action and builds a sequence that first shows the total win without the price
 * amounts. It then walks the "SymbolPrice" groups column by column, animating each symbol and
 * adding its amount to the shown total. Each step also pulses a footer glow and resets the
 * personal jackpot counter. The total win controller is resolved lazily, and a separate step
 * resets the counter when a "JackPotWin" group reports four collected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	public class Game94WinCollectProvider : ResponseDependentGameComponentProvider
	{
		protected readonly IIconModel _iconModel;
		protected readonly ReelsEngine ReelEngine;
		protected readonly IconAnimationHelper IconAnimationHelper;
		protected readonly IIconsSoundModel _iconSoundModel;
		protected readonly IReelSoundModel _reelsSoundModel;
		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		protected readonly ServiceContainer _container;

		protected ITotalWinController _totalWinController;
		private SlotSession _slotSession;
		protected readonly IIconsNodeProvider _iconNodeProvider;
		private IIconEnumerator _iconEnumerator;

		private PersonalJackpotCounterProvider _jackpotCounterProvider;

		/// <summary>
		/// Resolved on first access and cached in the field, so later reads reuse the same
		/// controller.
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

		public Game94WinCollectProvider(ServiceContainer container) : base(container)
		{
			_container = container;
			Node gameNode = Container.GetService<ISlotGame>().GameNode;
			_slotSession = container.GetService<SlotSession>();
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_iconNodeProvider = container.GetService<IIconsNodeProvider>();
			_iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;

			ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
			_iconModel = container.GetService<IIconModelProvider>().IconModel;
			_iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

			// Appending runs this provider's step after whatever the Stop state already did on
			// entry.
			_gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(StopEntered));

			IconAnimationHelper = ReelEngine.IconAnimationHelper;

			_jackpotCounterProvider = _container.GetService<PersonalJackpotCounterProvider>();
		}

		protected virtual AbstractAction StopEntered()
		{
			var response = _gameStateMachine.CurrentResponse;
			// Without special groups there is nothing to collect. Any group type makes the list
			// non-empty, though, and the SymbolPrice filter below may still find nothing.
			if (response.SpecialSymbolGroups == null || response.SpecialSymbolGroups.Count == 0)
			{
				return new EmptyIntervalAction();
			}

			// In free spins the collection plays only at boundaries: a "free" round only on
			// "groupSwitched", and a "freeRespin" round only on "finished". Free spins with any
			// other round name go ahead.
			if (response.IsFreeSpins &&
					((response.FreeSpinsInfo.Name == "free" &&
							response.FreeSpinsInfo.Event != "groupSwitched") ||
							(response.FreeSpinsInfo.Event != "finished" &&
									response.FreeSpinsInfo.Name == "freeRespin")))
			{
				return new EmptyIntervalAction();
			}

			var gameResourceProvider = Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
			Node footerRoot = gameResourceProvider.Footer;
			Node animNode = footerRoot.FindById("glowAnimation");
			// The list starts with an empty action, so the final sequence always has at least one
			// step.
			var actions = new List<AbstractAction> {new EmptyIntervalAction()};
			var priceSpecialGroups = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolPrice").ToList();
			// Positions are row-major indexes, with column = position % ReelCount and row =
			// position / ReelCount. Groups sort by column, then by row, of their first position.
			// For example, with 5 reels, position 7 (column 2, row 1) sorts before position 3
			// (column 3, row 0).
			priceSpecialGroups.Sort((x, y) =>
			{
				int xlX = (int)(x.Positions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount);
				int xlY = (int)(x.Positions.FirstOrDefault() / ReelEngine.ReelConfig.ReelCount);
				int ylX = (int)(y.Positions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount);
				int ylY = (int)(y.Positions.FirstOrDefault() / ReelEngine.ReelConfig.ReelCount);
				if (xlX > ylX)
				{
					return 1;
				}
				else if (xlX < ylX)
				{
					return -1;
				}
				else if (xlX == ylX)
				{
					if (xlY > ylY)
					{
						return 1;
					}
					else if (xlY < ylY)
					{
						return -1;
					}
					else
					{
						return 0;
					}
				}
				return 0;
			});
			double jackPotWin = priceSpecialGroups.Sum(x => x.TotalJackPotWin ?? 0);
			// The display starts from the win minus all price amounts and climbs back as each
			// symbol is collected. For example, TotalWin 150 with prices 20 and 30 shows 100, then
			// 120, then 150.
			double totalWin = response.TotalWin - jackPotWin;
			// MIN-3390: fix for the total amount in the freespins groupSwitched
			if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "free" &&
					response.FreeSpinsInfo.Event == "groupSwitched")
			{
				// At a group switch the starting point is the free-spins total instead, taken as 0
				// when absent, still minus the price amounts.
				totalWin = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - jackPotWin;
			}
			if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin" &&
					response.FreeSpinsInfo.Event == "finished" &&
					response.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
			{
				totalWin = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - jackPotWin;
			}
			// The lambda captures the totalWin variable, not a copy. It runs before the later
			// increments in the sequence, so it shows the starting amount.
			actions.Add(new FuncIntervalAction(() =>
			{
				TotalWinController.ShowTotalWin(totalWin, 600);
			}));
			// end of fix
			actions.Add(ResetGrandJPIfRequired());
			// ResetGrandJPIfRequired is evaluated while the list is built, not when the sequence
			// plays. A one-second pause then precedes the first symbol.
			actions.Add(new EmptyIntervalAction(1000));

			foreach (SpecialSymbolGroup group in priceSpecialGroups)
			{
				int colIndex = (int)(group.Positions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount);
				int rowIndex = (int)(group.Positions.FirstOrDefault() / ReelEngine.ReelConfig.ReelCount);
				// Entities are looked up while building, from the group's first position only.
				List<Entity> entities = ReelEngine.GetStopedEntities(colIndex, rowIndex);
				double iconWin = group.TotalJackPotWin ?? 0;

				actions.Add(new FuncIntervalAction(() =>
				{
					foreach (var entity in entities)
					{
						ReelEngine.StartAnimation(entity, "win");
					}
				}));
				// The first entity's win animation length is split in half: the amount is added at
				// the midpoint and the animation stops at the end.
				actions.Add(new EmptyIntervalAction(ReelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "win") / 2));
				actions.Add(new FuncIntervalAction(() =>
				{
					totalWin += iconWin;
					double displayedValue = totalWin;
					TotalWinController.AddTotalWin(displayedValue, iconWin, 600);
					animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
					// The counter is reset to one less than the group's collect count, never below
					// 0. For example, 3 gives 2, while null or 0 gives 0.
					_jackpotCounterProvider.ResetJackpotValue(Math.Max((group.CollectCount ?? 0) - 1, 0));
				}));
				actions.Add(new EmptyIntervalAction(ReelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "win") / 2));
				actions.Add(new FuncIntervalAction(() =>
				{
					foreach (Entity entity in entities)
					{
						ReelEngine.StopAnimation(entity, "win");
					}
				}));
			}

			return new SequenceAction(actions);
		}

		protected AbstractAction ResetGrandJPIfRequired()
		{
			var grandGroup = GetSpecialSymbolsByMarker(CurrentResponse, "JackPotWin")?.FirstOrDefault();
			// Only a first "JackPotWin" group whose collect count is exactly 4 yields a reset to
			// 3. Any other count, or no group at all, gives an empty action.
			if (grandGroup == null || grandGroup.CollectCount != 4)
				return new EmptyIntervalAction();
			return new FuncIntervalAction(() =>
			{
				_jackpotCounterProvider.ResetJackpotValue(3);
			});
		}
	}
}
