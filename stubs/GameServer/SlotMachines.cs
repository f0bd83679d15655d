// Part of the plain stand-in of the game server (not the real server, which is not rebuilt): its
// slot machines, answered with 007's own DTOs. A machine's start (startMachine, getMachineInfo,
// startModularMachine) gives the user's balance, the machine's bets and its reels at rest; a spin
// (spin, extraBetSpin, tutorialSpin, modularSpin) takes its bet, the bet per line times the lines,
// from the user's balance (E_NOT_ENOUGH_BALANCE when it does not cover it) and stops every reel of
// the machine on random plain symbols: no win, no feature. The machines are the ones the client's
// SlotGameFactoryWithSlotExtensions builds, with the reels and rows it builds them with (Layouts, which
// the lobby's default room lists too); any other id (a cloned machine) has 5 reels of 3 rows.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;

namespace GameServer
{
	static class SlotMachines
	{
		const int MaxLines = 20;
		/// <summary>The plain symbols the reels stop on: ids 0 to 2 are wilds, scatters and bonuses on many machines.</summary>
		const int FirstSymbol = 3, LastSymbol = 11;

		static readonly List<double?> Bets = new List<double?> { 1, 2, 5, 10, 20, 50, 100 };

		/// <summary>Every machine of the client's SlotGameFactoryWithSlotExtensions, by id, with its reels and rows.</summary>
		internal static readonly Dictionary<string, (int Reels, int Rows)> Layouts = new Dictionary<string, (int, int)>
		{
			["153"] = (5, 3), ["156"] = (5, 3), ["157"] = (4, 3), ["158"] = (5, 3), ["159"] = (6, 7), ["160"] = (5, 3),
			["161"] = (5, 3), ["163"] = (5, 3), ["164"] = (5, 10), ["165"] = (5, 3), ["166"] = (5, 3), ["167"] = (5, 3),
			["168"] = (5, 3), ["169"] = (6, 7), ["170"] = (5, 3), ["171"] = (5, 3), ["172"] = (5, 3), ["173"] = (5, 3),
			["174"] = (5, 3), ["175"] = (5, 3), ["176"] = (5, 3), ["177"] = (5, 3), ["178"] = (5, 3), ["179"] = (5, 4),
			["180"] = (5, 3), ["181"] = (5, 3), ["182"] = (5, 3), ["185"] = (5, 3), ["186"] = (5, 3), ["187"] = (5, 3),
			["188"] = (5, 3), ["189"] = (5, 7), ["190"] = (5, 3), ["191"] = (5, 3), ["192"] = (5, 3), ["193"] = (5, 4),
			["194"] = (5, 3), ["195"] = (5, 3), ["196"] = (5, 3), ["197"] = (5, 3), ["198"] = (6, 4), ["199"] = (5, 3),
			["200"] = (5, 3),
		};

		static readonly Random Random = new Random();

		/// <summary>The status and DTO that answer a machine call for the user, or false for any other call.</summary>
		public static bool TryAnswer(string call, UserDTO user, JObject request, out int status, out object answer)
		{
			var spinParams = request?["spinParams"] as JObject;
			var machineId = (string)(spinParams ?? request)?["machineId"];
			status = 200;
			switch (call)
			{
				case "slots/startMachine":
				case "slots/getMachineInfo":
					answer = Start(machineId, user);
					return true;
				case "slots/startModularMachine":
					// the same fields under the same names, with no modules
					var modular = JObject.FromObject(Start(machineId, user)).ToObject<ModularMachineInfoDTO<object>>();
					modular.ModulesInfo = new Dictionary<string, MachineInfoDTO<object>>();
					answer = modular;
					return true;
				case "slots/spin":
				case "slots/extraBetSpin":
				case "slots/tutorialSpin":
				case "slots/modularSpin":
					var bet = (double?)spinParams?["bet"] ?? 0;
					var totalBet = bet * ((int?)spinParams?["lines"] ?? MaxLines);
					lock (user)
					{
						if (totalBet > user.Balance)
						{
							status = 400;
							answer = GameServerStandIn.ErrorBody(400, "E_NOT_ENOUGH_BALANCE");
							return true;
						}
						user.Balance -= totalBet;
					}
					var state = Stop(machineId, totalBet);
					state.LastBetInfo = new LastBetDTO { Bet = bet };
					answer = call == "slots/modularSpin"
						? new ModularSpinResultResponse<object>
						{
							BaseMachineState = state,
							ModulesMachineStates = new Dictionary<string, MachineStateResponse<object>>(),
							TotalWin = 0,
							TotalLost = totalBet,
							UserState = new UserState { UserInfo = user },
						}
						: new SpinResultResponse<object> { MachineState = state, UserState = new UserStateDTO { UserInfo = user } };
					return true;
				default:
					answer = null;
					return false;
			}
		}

		static MachineInfoDTO<object> Start(string machineId, UserDTO user) => new MachineInfoDTO<object>
		{
			Bets = Bets,
			DefaultBet = Bets[0],
			BetMultiplier = 1,
			MaxLines = MaxLines,
			Symbols = Enumerable.Range(FirstSymbol, LastSymbol - FirstSymbol + 1).Select(id => new Symbol { Id = id }).ToList(),
			Volatilities = new List<Volatility>(),
			MachineState = Stop(machineId, 0),
			UserInfo = new DomainUser
			{
				UserId = GameServerStandIn.GuestNumber(user),
				Name = user.Name,
				Level = user.Level,
				Balance = user.Balance,
			},
		};

		/// <summary>Every reel of the machine stopped on random plain symbols, with no win.</summary>
		static MachineStateResponse<object> Stop(string machineId, double lost)
		{
			var (reels, rows) = machineId != null && Layouts.TryGetValue(machineId, out var layout) ? layout : (5, 3);
			List<List<int?>> view;
			lock (Random)
				view = Enumerable.Range(0, reels)
					.Select(_ => Enumerable.Range(0, rows).Select(__ => (int?)Random.Next(FirstSymbol, LastSymbol + 1)).ToList())
					.ToList();
			return new MachineStateResponse<object>
			{
				MachineId = long.TryParse(machineId, out var id) ? id : (long?)null,
				ViewReels = view,
				LastReels = view,
				WinLines = new List<WinLineDTO>(),
				TotalWin = 0,
				TotalLost = lost,
			};
		}
	}
}
