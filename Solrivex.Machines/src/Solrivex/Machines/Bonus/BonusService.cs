/*
 * Converts a server bonus DTO tree into the reel engine's internal bonus objects, and sends one
 * bonus pick to the server. BonusService builds a pick request from the current SlotSession's game
 * id and awaits ISlotsApiService.PickBonus. It reports slow calls to analytics, then hands the DTO
 * to ToInternalResponse. That method maps rounds, buttons, paytables, results, win lines and
 * special-symbol groups through the private converters. Missing nullable numbers mostly become 0,
 * and missing sub-objects mostly become null.
 */
using Pulse;
using System;
using System.Linq;
using System.Threading.Tasks;
using ReelEngine.NetAPI;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Common.View;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;
using System.Diagnostics;
using Solrivex.Common.Analytics;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using FreeSpinsInfo = ReelEngine.NetAPI.FreeSpinsInfo;
using FreeSpinReBuyInfo = ReelEngine.NetAPI.FreeSpinReBuyInfo;
using PaymentOption = ReelEngine.NetAPI.PaymentOption;
using BonusRound = ReelEngine.NetAPI.BonusRound;
using BonusResult = ReelEngine.NetAPI.BonusResult;

namespace Solrivex.Machines.Bonus
{
	internal static class BonusConverterExtention
	{
		/// <summary>
		/// Returns null for a null DTO. The nested FreeSpinsInfo, BonusInfo and ScatterInfo are
		/// each filled only when the matching DTO part is present. The nested BonusInfo and
		/// ScatterInfo responses carry type, bets, current round and result, but always have
		/// BonusStarted and BonusFinished set to false and no previous or next rounds. Only the
		/// top-level response reads those flags from the DTO, with null becoming false.
		/// </summary>
		public static IBonusResponse ToInternalResponse(this BonusInfoResponseDTO bonusInfo)
		{
			if (bonusInfo == null)
			{
				return null;
			}

			var freeSpinsInfo = bonusInfo.FreeSpinsInfo;
			var bonusInfo2 = bonusInfo.BonusInfo;
			var scatterInfo = bonusInfo.ScatterInfo;
			FreeSpinsInfo freeSpins = null;
			IBonusResponse bonus = null;
			IBonusResponse scatter = null;
			if (freeSpinsInfo != null)
			{
				// Groups go through their own ToInternalResponse conversion one by one, and null
				// group entries stay null in the list.
				freeSpins = new FreeSpinsInfo
				{
					Name = freeSpinsInfo.Name,
					FreeSpinGroups = freeSpinsInfo.FreeSpinGroups?.Select(e => e?.ToInternalResponse()).ToList(),
					CurrentFreeSpinsGroup = freeSpinsInfo.CurrentFreeSpinsGroup?.ToInternalResponse(),
					Event = freeSpinsInfo.Event,
					FreeSpinsAdded = freeSpinsInfo.FreeSpinsAdded,
					TotalFreeSpins = freeSpinsInfo.TotalFreeSpins,
					TotalWin = freeSpinsInfo.TotalWin,
					Parameter = freeSpinsInfo.Parameter,
					ExtraEvents = freeSpinsInfo.ExtraEvents,
					InitialFrom = freeSpinsInfo.InitialFrom,
				};
			}

			if (bonusInfo2 != null)
			{
				bonus = new BonusResponse()
				{
					BonusFinished = false,
					BonusStarted = false,
					BonusType = bonusInfo2.BonusType,
					type = bonusInfo2.Type,
					ConfiguredBets = bonusInfo2.ConfiguredBets,
					currentRound = ToInternalBonusRound(bonusInfo2.CurrentRound),
					result = bonusInfo2.Result != null ? ToInternalResult(bonusInfo2.Result) : null,
				};
			}

			if (scatterInfo != null)
			{
				scatter = new BonusResponse()
				{
					BonusFinished = false,
					BonusStarted = false,
					BonusType = scatterInfo.BonusType,
					type = scatterInfo.Type,
					ConfiguredBets = scatterInfo.ConfiguredBets,
					currentRound = ToInternalBonusRound(scatterInfo.CurrentRound),
					result = scatterInfo.Result != null ? ToInternalResult(scatterInfo.Result) : null,
				};
			}

			FreeSpinReBuyInfo freeSpinReBuyInfo = null;
			var tempInfo = bonusInfo.FreeSpinReBuyInfo;
			if (tempInfo != null)
			{
				// The payment option's Name comes from the extra parameter keyed "groupName"; when
				// no entry has that key, Name is null.
				MapEntryStringValueDTO group = tempInfo.PaymentOption.ExtraParams.FirstOrDefault(par => par.Key == "groupName");
				freeSpinReBuyInfo = new FreeSpinReBuyInfo
				{
					SpinCount = tempInfo.SpinCount,
					PaymentOption = new PaymentOption
					{
						Id = tempInfo.PaymentOption.Id,
						Type = tempInfo.PaymentOption.Type,
						Name = group?.Value,
						StartValue = tempInfo.PaymentOption.StartValue,
						DiscountInPercent = tempInfo.PaymentOption.DiscountInPercent,
						EndValue = tempInfo.PaymentOption.EndValue,
						Price = tempInfo.PaymentOption.Price,
						ProviderProductId = tempInfo.PaymentOption.ProviderProductId,
						Platform = tempInfo.PaymentOption.Platform,
						ContributionPoints = tempInfo.PaymentOption.ContributionPoints,
						Subscription = tempInfo.PaymentOption.Subscription,
						Fake = tempInfo.PaymentOption.Fake,
						Enabled = tempInfo.PaymentOption.Enabled,
						Default = tempInfo.PaymentOption.Default
					}
				};
				// Every extra parameter, groupName included, is copied into a fresh dictionary.
				// Dictionary.Add throws ArgumentException if the DTO list holds the same key
				// twice.
				freeSpinReBuyInfo.PaymentOption.ExtraParams = new System.Collections.Generic.Dictionary<string, string>();
				foreach (var item in tempInfo.PaymentOption.ExtraParams)
				{
					freeSpinReBuyInfo.PaymentOption.ExtraParams.Add(item.Key, item.Value);
				}
			}

			// Missing current or next rounds become null, and previousRounds stays null rather
			// than empty when the DTO list is null.
			return new BonusResponse
			{
				BonusFinished = bonusInfo.BonusFinished ?? false,
				BonusStarted = bonusInfo.BonusStarted ?? false,
				currentRound = ToInternalBonusRound(bonusInfo.CurrentRound),
				previousRounds = bonusInfo.PreviousRounds?.Select(round => (IBonusRound)ToInternalBonusRound(round)).ToList(),
				nextRound = bonusInfo.NextRound != null ? ToInternalBonusRound(bonusInfo.NextRound) : null,
				result = bonusInfo.Result != null ? ToInternalResult(bonusInfo.Result) : null,
				type = bonusInfo.Type,
				ConfiguredBets = bonusInfo.ConfiguredBets,
				BonusType = bonusInfo.BonusType,
				FreeSpinsInfo = freeSpins,
				BonusInfo = bonus,
				ScatterInfo = scatter,
				FreeSpinReBuyInfo = freeSpinReBuyInfo
			};
		}

		/// <summary>
		/// Null rounds map to null. Missing attempt counts and round number become 0, while button
		/// and paytable lists stay null when absent, so a null list and an empty list reach callers
		/// differently.
		/// </summary>
		static IBonusRound ToInternalBonusRound(this BonusRoundDTO bonusRound)
		{
			if (bonusRound == null)
			{
				return null;
			}

			return new BonusRound()
			{
				attemps = bonusRound.Attemps ?? default,
				attempsUsed = bonusRound.AttempsUsed ?? default,
				notSelectedButtons = bonusRound.NotSelectedButtons?.Select(btn => ToInternalButton(btn)).ToList(),
				roundNumber = bonusRound.RoundNumber ?? default,
				roundType = bonusRound.RoundType,
				selectedButtons = bonusRound.SelectedButtons?.Select(btn => ToInternalButton(btn)).ToList(),
				serverSelectedButtons = bonusRound.ServerSelectedButtons?.Select(btn => ToInternalButton(btn)).ToList(),
				paytable = bonusRound.Paytable?.Select(btn => ToInternalPaytableItem(btn)).ToList()
			};
		}

		/// <summary>
		/// Null buttons map to null, so the other buttons keep their positions in the round's
		/// lists; missing numeric fields become 0.
		/// </summary>
		static IRoundButton ToInternalButton(this BonusButtonDTO bonusButton)
		{
			if (bonusButton == null)
			{
				return null;
			}

			return new RoundButton()
			{
				index = bonusButton.Index ?? default,
				type = bonusButton.Type,
				value = bonusButton.Value ?? default,
				routingIndex = bonusButton.RoutingIndex ?? default,
				totalValue = bonusButton.TotalValue ?? default,
				view = bonusButton.View,
				extraValues = bonusButton.ExtraValues?.Select(gains => ToInternalExtraGain(gains)).ToList()
			};
		}

		/// <summary>
		/// Maps one extra gain; a missing value becomes 0.
		/// </summary>
		static IExtraGain ToInternalExtraGain(this ExtraGainsDTO item) => new ExtraGain()
		{
			type = item.Type,
			value = item.Value ?? default
		};

		/// <summary>
		/// Null paytable items map to null; missing index, value and total become 0.
		/// </summary>
		static IRoundPaytableItem ToInternalPaytableItem(this RoundPaytableItemDTO item)
		{
			if (item == null)
			{
				return null;
			}

			return new PaytableItem()
			{
				index = item.Index ?? default,
				type = item.Type,
				value = item.Value ?? default,
				totalValue = item.TotalValue ?? default,
				extraValues = item.ExtraValues?.Select(gains => ToInternalExtraGain(gains)).ToList()
			};
		}

		/// <summary>
		/// Callers check for null before calling this. Missing numbers become 0 except multiplier,
		/// which becomes 1, the neutral factor. Missing strings become empty. totalWin is cast to
		/// double and additionWin to long.
		/// </summary>
		static IBonusResult ToInternalResult(this BonusResultDTO result)
		{
			return new BonusResult()
			{
				bonusWin = result.BonusWin ?? default,
				totalWin = (double)(result.TotalWin ?? default),
				SpecGroups = result.SpecGroups != null ? ToInternalResult(result.SpecGroups) : null,
				additionWin = (long)(result.AdditionWin ?? default),
				multiplier = result.Multiplier ?? 1,
				bet = result.Bet ?? default,
				betCalculation = result.BetCalculation ?? string.Empty,
				lines = result.Lines ?? default,
				WinName = result.WinningName ?? string.Empty,
				WinLines = result.Winlines != null ? ConvertBonusWinLine(result.Winlines) : null
			};
		}

		/// <summary>
		/// Returns null for an empty list as well as for null, so an empty server list reaches the
		/// result as null. Missing positions and line fields become 0; for example, positions [2,
		/// null, 4] give IconsIndexes [2, 0, 4].
		/// </summary>
		static System.Collections.Generic.List<Line> ConvertBonusWinLine(System.Collections.Generic.List<WinLineDTO> bonusWinLines)
		{
			if (bonusWinLines == null || bonusWinLines.Count == 0)
				return null;

			var reelEngineLines = new System.Collections.Generic.List<Line>();
			foreach (var bonusLine in bonusWinLines)
			{
				var lineTemp = new Line();
				lineTemp.IconsIndexes = new System.Collections.Generic.List<int>();
				foreach (var pos in bonusLine.Positions)
				{
					lineTemp.IconsIndexes.Add(pos.GetValueOrDefault());
				}

				lineTemp.LineIndex = bonusLine.LineNumber.GetValueOrDefault();
				lineTemp.WinAmount = bonusLine.Win.GetValueOrDefault();
				lineTemp.Multiplier = bonusLine.Multiplier.GetValueOrDefault();
				lineTemp.SymbolId = bonusLine.Symbol.GetValueOrDefault();
				reelEngineLines.Add(lineTemp);
			}

			return reelEngineLines;
		}

		/// <summary>
		/// Converts each special-symbol group in list order; the only caller passes a non-null
		/// list.
		/// </summary>
		static System.Collections.Generic.List<SpecialSymbolGroup> ToInternalResult(this System.Collections.Generic.List<DefaultSpecGroupDTO> result)
		{
			var newList = new System.Collections.Generic.List<SpecialSymbolGroup>();
			foreach (var item in result)
			{
				newList.Add(ToInternalResult(item));
			}

			return newList;
		}

		/// <summary>
		/// TotalJackPotWin prefers the double total, falls back to the integer one, and is null
		/// only when both are missing. For example, a null TotalwinDouble with TotalWin 500 gives
		/// 500.0. Spread modules become their ToString forms.
		/// </summary>
		static SpecialSymbolGroup ToInternalResult(this DefaultSpecGroupDTO result)
		{
			return new SpecialSymbolGroup
			{
				Positions2d = result.Positions2d,
				Positions = result.Positions,
				PositionsWin = result.PositionsWin,
				PreviousPositions = result.PreviousPositions,
				Type = result.Type,
				SubType = result.SubType,
				CollectCount = result.CollectCount,
				TotalJackPotWin = result.TotalwinDouble ?? (double?)result.TotalWin ?? null,
				SymbolId = result.SymbolId,
				PreviousSymbolId = result.PreviousSymbolId,
				AffectedModules = result.SpreadModules?.Select(s => s.ToString()).ToList()
			};
		}
	}

	/// <summary>
	/// Sends bonus picks for the machine whose id is read from the container's SlotSession on each
	/// call.
	/// </summary>
	class BonusService : IMiniGameService
	{
		readonly ServiceContainer _container;
		readonly ISlotsApiService _slotsApiService;

		public BonusService(ServiceContainer c, ISlotsApiService slotsApiService)
		{
			_container = c;
			_slotsApiService = slotsApiService;
		}

		/// <summary>
		/// A selection of -1 sends PickedButtons as null instead of a one-element list. A null API
		/// result yields null through ToInternalResponse.
		/// </summary>
		public virtual async Task<IBonusResponse> Send(int selection, int roundIndex, string type)
		{
			string machineId = _container.GetService<SlotSession>().GameId;

			BonusPickRequest bonusRequest = new()
			{
				PickedButtons = selection == -1 ? null : new() { selection },
				BonusRound = roundIndex,
				MachineId = machineId,
				Type = type
			};


			// The call is timed, and when the elapsed time's Seconds component exceeds 1 a
			// LongTime event is tracked. Values under 10 are zero-padded; for example, 3 seconds
			// on machine m gives "Machine_m_Bonus__Time_03".
			var stopwatch = new Stopwatch();
			stopwatch.Start();
			var result = await _slotsApiService.PickBonus(bonusRequest);
			stopwatch.Stop();
			var seconds = stopwatch.Elapsed.Seconds;

			if (seconds > 1)
			{
				// Analytics errors are swallowed so a slow-call report cannot stop the pick result
				// from being returned.
				try
				{
					_container.GetService<IAnalyticsService>().TrackEvent("LongTime", "Machine_" + machineId + "_Bonus_" + (seconds < 10 ? "_Time_0" + seconds : "_Time_" + seconds), DateTime.UtcNow.ToString("dd-MM-yyyy hh:mm:ss"), 1);
				}
				catch { }
			}

			return result.ToInternalResponse();
		}
	}
}
