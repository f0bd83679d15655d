/*
 * Converts the server's start-machine and spin-result data for a modular slot game into the
 * engine's machine-info and spin-response models. DoRequest sends a start request, then turns each
 * module's state into denomination and default-bet info and into a module response, and it builds
 * symbols and volatilities from the base state. ToInternalResponse rescales "hot" free-spin bets,
 * passes their reels to a saver service that is resolved on first use, and then maps the base
 * state and the module states into one response. Missing nullable numbers from the server become
 * their default values throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Machines.Bonus;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponents;
using Volatility = ReelEngine.NetAPI.Volatility;
using Symbol = ReelEngine.NetAPI.Symbol;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
	/// <summary>
	/// Gives spin responses through the ModularSpinResponseProvider base and the initial machine
	/// info through the DoRequest below, which also satisfies IResponseProvider.
	/// </summary>
	internal class StartResponseToModularGameResponseProvider<TIn, TOut> : ModularSpinResponseProvider<TIn, TOut>, IResponseProvider<ISlotMachineInfo>
	{
		private Game103ReelsSaver _reelsSaver;
		/// <summary>
		/// Resolved lazily on first use, because the service may be registered after this provider
		/// is built; stays null if it is never registered.
		/// </summary>
		private Game103ReelsSaver ReelsSaver
		{
			get
			{
				// If the service is never registered, the field stays null, so every access asks
				// the container again.
				if (_reelsSaver == null)
				{
					_reelsSaver = Container.GetService<Game103ReelsSaver>();
				}

				return _reelsSaver;
			}
		}

		public StartResponseToModularGameResponseProvider(ServiceContainer c,
			IGameParams slotParams,
			ISlotsApiService slotsApiService) : base(c, slotParams, slotsApiService)
		{

		}
		/// <summary>
		/// Hides the base DoRequest; it is reached only through a reference of this type or through
		/// IResponseProvider. isFreeSpin is ignored.
		/// </summary>
		public new async Task<ISlotMachineInfo> DoRequest(bool isFreeSpin = true)
		{
			// The request always carries an empty module-state map. The session id is null when
			// there is no session provider or no current session.
			var startInfoRequest = new StartMachineRequest
			{
				GameBundleVersion = SlotParams.GameBundleVersion,
				ModuleMachineStates = new Dictionary<string, SlotMachineState<TIn>>(),
				PlayerGameSessionId = _gameSessionProvider?.GameSession?.Id
			};

			// ConfigureAwait(false) means the mapping below may run off the calling context, so it
			// only builds data objects.
			var machineInfo = (await _slotsApiService.StartMachine(startInfoRequest).ConfigureAwait(false));

			// Both dictionaries are keyed by the same module names from the server's
			// MachineStates. A missing DefaultBet becomes 0, and a null volatility list becomes an
			// empty list. Icons goes to CreateSymbols and must therefore be non-null.
			return new ModularSlotMachineInfo()
			{
				MachineStates = machineInfo.MachineStates.ToDictionary(m => m.Key,
					m => new SlotMachineModuleInfo { Denominations = m.Value.Denominations.ToList(), DefaultBet = m.Value.DefaultBet.GetValueOrDefault() }),
				ModuleMachineStates = machineInfo.MachineStates.ToDictionary(m => m.Key, m => ToInternalResponse(m.Value, m.Key)),
				Icons = CreateSymbols(machineInfo.BaseMachineState.Icons),
				Volatilities = CreateVolatilities(machineInfo.BaseMachineState.Volatilities),
				SmallWin = machineInfo.BaseMachineState.SmallWin.GetValueOrDefault(),
				BigWin = machineInfo.BaseMachineState.BigWin.GetValueOrDefault()
			};
		}

		/// <summary>
		/// Main reels, wins and free-spin info come only from BaseMachineState. Whole-game totals
		/// and bets come from the top level of the result, and per-module reels come from
		/// ModulesMachineStates.
		/// </summary>
		protected override ISpinResponse ToInternalResponse(ModularSpinResultResponse<TIn> spinResult)
		{
			List<WinPositionDTO> baseWinPositions = null;
			if (spinResult.BaseMachineState.WinPositions != null)
			{
				// Entries without positions are dropped before conversion; an empty result later
				// becomes null WinPositions instead of an empty list.
				baseWinPositions = spinResult.BaseMachineState.WinPositions.Where(x => x.Positions != null).ToList();
			}

			// "hot" groups are reported with the total bet; it is divided into a per-line bet over
			// a fixed 25 lines, e.g. total 500 becomes Bet 20 with Lines 25. Integer division
			// drops any remainder. This mutates the server DTO in place, so converting the same
			// result twice would divide twice.
			if (spinResult.BaseMachineState.FreeSpinsInfo != null && spinResult.BaseMachineState.FreeSpinsInfo.Name.Contains("hot"))
			{
				spinResult.BaseMachineState.FreeSpinsInfo.CurrentFreeSpinsGroup.Bet = spinResult.BaseMachineState.FreeSpinsInfo.CurrentFreeSpinsGroup.Bet / 25;
				spinResult.BaseMachineState.FreeSpinsInfo.CurrentFreeSpinsGroup.Lines = 25;
				// Only groups whose names contain "hot" are rescaled, and each of them gets the
				// same divide-by-25 and the fixed 25 lines as the current group. FreeSpinGroups
				// and every group name must be non-null.
				foreach (var group in spinResult.BaseMachineState.FreeSpinsInfo.FreeSpinGroups.Where(g => g.Name.Contains("hot")))
				{
					group.Bet = group.Bet / 25;
					group.Lines = 25;
				}

				// The reels of a "hot" spin are kept so they can be restored later.
				if (ReelsSaver != null)
				{
					// The reels are copied into new lists with null cells set to 0. A null
					// ViewReels stores null and replaces whatever was saved before.
					ReelsSaver.SavedReels = spinResult.BaseMachineState.ViewReels?.Select(ints => new List<int>(ints.Select(i => i.GetValueOrDefault()))).ToList();
				}
			}

			// A null or empty Bets becomes an empty list, and missing WinLines become an empty
			// list. WinPositions, special groups and additional data stay null when absent.
			// TotalWinWithModules and TotalLostWithModules are the top-level totals, while
			// TotalWin and TotalLost cover the base state only. The module map falls back to an
			// empty dictionary, and module win positions are converted without the Positions
			// filter used for the base state.
			var r = new ModularSpinResponse
			{
				BonusInfo = spinResult.BaseMachineState.BonusInfo.ToInternalResponse(),
				ScatterInfo = spinResult.BaseMachineState.ScatterInfo.ToInternalResponse(),
				ScatterInfoOptional = spinResult.BaseMachineState.ScatterInfoOptional.ToInternalResponse(),
				FreeSpinsInfo = spinResult.BaseMachineState.FreeSpinsInfo.ToInternalResponse(),
				
				Bets = spinResult.Bets == null || spinResult.Bets.Count == 0 ? new List<InternalBet>() : CreateBets(SlotParams.GameId, spinResult.Bets, null, null),
				DefaultBet = spinResult.DefaultBet.GetValueOrDefault(),
				Volatility = spinResult.BaseMachineState.Volatility.GetValueOrDefault(),
				ViewReels = spinResult.BaseMachineState.ViewReels?.Select(ints => new List<int>(ints.Select(i => i.GetValueOrDefault()))).ToList(),
				WinLines = spinResult.BaseMachineState.WinLines != null ? _winLineConverter.ConvertObject(spinResult.BaseMachineState.WinLines) : new List<Line>(),
				WinPositions = baseWinPositions != null && baseWinPositions.Any() ? _winPositionsConverter.ConvertObject(baseWinPositions) : null,
				SpecialSymbolGroups = spinResult.BaseMachineState.DefaultSpecGroups != null ? _specialSymbolGroupsConverter.ConvertObject(spinResult.BaseMachineState.DefaultSpecGroups) : null,
				AdditionalData = spinResult.BaseMachineState.AdditionalData != null ? _additionalDataConverter.ConvertObject(spinResult.BaseMachineState.AdditionalData) : null,
				TotalWin = spinResult.BaseMachineState.TotalWin.GetValueOrDefault(),
				TotalLost = spinResult.BaseMachineState.TotalLost.GetValueOrDefault(),

				BigWinName = spinResult.WinningName,
				FreeSpinReBuyInfo = spinResult.FreeSpinReBuyInfo.ToInternalResponse(),

				TotalLostWithModules = spinResult.TotalLost.GetValueOrDefault(),
				TotalWinWithModules = spinResult.TotalWin.GetValueOrDefault(),

				IsFakeResponse = false,
				ModuleReelStates = spinResult.ModulesMachineStates?.ToDictionary(ms => ms.Key, ms => new ReelState()
				{
					ViewReels = ms.Value.ViewReels?.Select(ints => new List<int>(ints.Select(i => i.GetValueOrDefault()))).ToList(),
					WinLines = ms.Value.WinLines != null ? _winLineConverter.ConvertObject(ms.Value.WinLines) : new List<Line>(),
					WinPositions = ms.Value.WinPositions != null ? _winPositionsConverter.ConvertObject(ms.Value.WinPositions) : null,
					SpecialSymbolGroups = ms.Value.DefaultSpecGroups != null ? _specialSymbolGroupsConverter.ConvertObject(ms.Value.DefaultSpecGroups) : null,
					AdditionalData = ms.Value.AdditionalData != null ? _additionalDataConverter.ConvertObject(ms.Value.AdditionalData) : null,
					TotalWin = ms.Value.TotalWin.GetValueOrDefault(),
					TotalLost = ms.Value.TotalLost.GetValueOrDefault()
				}) ?? new Dictionary<string, ReelState>()
			};
			return r;
		}

		private IList<Volatility> CreateVolatilities(List<Solrivex.Network.Api.Slots.Dto.Volatility> volatilities)
		{
			// A null list gives an empty list, and a missing Id becomes 0. The server's order is
			// kept.
			return volatilities != null ? volatilities.Select(v => new Volatility
			{
				Id = v.Id.GetValueOrDefault(),
				Name = v.Name
			}).ToList(): new List<Volatility>();
		}

		/// <summary>
		/// symbols and each Gains list must be non-null; TypeGains may be null.
		/// </summary>
		private List<Symbol> CreateSymbols(List<Solrivex.Network.Api.Slots.Dto.Symbol> symbols)
		{
			List<Symbol> result = new List<Symbol>();
			foreach (var s in symbols)
			{
				// Symbols keep the server's order. A missing Id becomes 0, missing Stacked becomes
				// false, and null entries inside Gains or TypeGains become 0.
				result.Add(new Symbol
				{
					Id = s.Id.GetValueOrDefault(),
					TypeGains = s.TypeGains?.Select(x => x.GetValueOrDefault()).ToList(),
					Gains = s.Gains.Select(x => x.GetValueOrDefault()).ToList(),
					Stacked = s.Stacked.GetValueOrDefault(),
					Type = s.Type
				});
			}
			return result;
		}
	}
}
