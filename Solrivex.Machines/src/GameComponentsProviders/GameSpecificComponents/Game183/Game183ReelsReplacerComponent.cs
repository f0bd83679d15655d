/*
 * Rewrites reel strips during free spins so that the symbol the server sent for one visible cell
 * sits at the matching stop index. On the top or bottom line it also fills the neighbouring cells
 * with the stack of symbols that belongs to the current free spins name. ReplaceReels copies the
 * strips the icon enumerator holds, edits the copy through ReplaceUpLine or ReplaceBottomLine,
 * then stores it back as the enumerator's feature reels along with the edited reel's index. Later
 * calls start from those feature reels, so edits build up until the state machine leaves
 * Accelerate, which clears them.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game183
{
	using System;
	using System.Collections.Generic;
	using Pulse;
	using Pulse.Actions;
	using Pulse.Actions.Interval;
	using Pulse.Entities;
	using ReelEngine.Actions.Infra;
	using ReelEngine.GameComponents;
	using ReelEngine.GameComponentsProviders;
	using ReelEngine.GameStateMachine;
	using ReelEngine.NetAPI;
	using global::reelengine.pcl.src.GameComponentsProviders;

	using Pulse.Scene;

	public class Game183ReelsReplacerComponent
	{
		protected MultiSceneReelsEngine _reelsEngine;
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		private readonly ServiceContainer _container;
		private Game183LongStoppingIconEnumerator _iconEnumerator;
		/// <summary>
		/// Resolved from the container on first read and cached in _reelsEngine; the engine must be
		/// a MultiSceneReelsEngine or the cast throws.
		/// </summary>
		private ReelsEngine ReelEngine => _reelsEngine ?? (_reelsEngine = (MultiSceneReelsEngine)_container.GetService<ISlotGameEngineProvider>().GameEngine);
		private Game183LongStoppingIconEnumerator IconEnumerator => _iconEnumerator ?? (_iconEnumerator = _container.GetService<IIconsEnumeratorProvider>().IconEnumerator as Game183LongStoppingIconEnumerator);

		private Dictionary<string, int> _stackSize = new Dictionary<string, int>()
		{
			{"Free0", 1},
			{"Free1", 1},
			{"Free2", 1},
			{"Free01", 2},
			{"Free02", 2},
			{"Free12", 2},
			{"Free012", 3}
		};

	    public Game183ReelsReplacerComponent(ServiceContainer container)
		{
			_container = container;

			var node = container.GetService<reelengine.pcl.ISlotGame>().GameNode;

			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
		    // Leaving Accelerate drops the accumulated feature reels and the list of edited reels,
		    // so the next ReplaceReels call starts again from the spun reels.
		    _gameStateMachine.Accelerate.Exited += () =>
		    {
		        IconEnumerator.ClearFeatureReels();
		        IconEnumerator.SetCurrentFeatureReelIndex(new List<int>());
		    };

		}

		public void ReplaceReels(int r, int l)
		{
			var response = _gameStateMachine.CurrentResponse;
			// Nothing is replaced outside free spins, on the response that starts them, or when no
			// view reels came back; on base-game spins the check stops before FreeSpinsInfo.Event
			// is read.
			if (response.ViewReels == null || !response.IsFreeSpins || response.FreeSpinsInfo.Event == "started") return;
			// Feature reels written by an earlier call take priority over the spun reels, which is
			// what lets edits from several calls accumulate on one set of strips.
			var winIndex = IconEnumerator.GetFeatureReels() == null
				? IconEnumerator.GetSpinedReels()
				: IconEnumerator.GetFeatureReels();

			// Each strip is copied into a new array, so the edits below change only the copies
			// until SetFeatureReels stores them.
			var reelsCopies = new int[winIndex.Length][];
			for (int i = 0; i < winIndex.Length; i++)
			{
				reelsCopies[i] = new int[winIndex[i].Length];
				winIndex[i].CopyTo(reelsCopies[i], 0);
			}

			var savedWinIndex = IconEnumerator.SavedWinIndex;
			// The saved stop index for reel r, line l is wrapped onto the strip: index 12 on a
			// 10-symbol strip gives cell 2.
			var win = (uint)savedWinIndex[r][l] % reelsCopies[r].Length;
			// Written before the line handlers run, because they choose what to write from the
			// symbol at the top or bottom stop index, which for l of 0 is this same cell.
			reelsCopies[r][win] = response.ViewReels[r][l];
			if (l == 3)
				ReplaceBottomLine(reelsCopies, r, savedWinIndex);
			if (l == 0)
				ReplaceUpLine(reelsCopies, r, savedWinIndex);
			IconEnumerator.AddCurrentFeatureReelIndex(r);
			IconEnumerator.SetFeatureReels(reelsCopies);
		}

		private void ReplaceUpLine(int[][] featureReels, int reel, uint[][] winIndexes)
		{
			// The stop index and the cells below it are wrapped onto the strip, as the enumerator
			// reads the feature reels.
			var length = (uint)featureReels[reel].Length;
			var winIndex = (uint)winIndexes[reel][0] % length;

			// The blocks are separate ifs, but since the names differ, at most one matches per
			// call.
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free0")
			{

				if (featureReels[reel][winIndex] == (int)Game184Symbols.Wild)
				{
					featureReels[reel][(winIndex + 1) % length] = (int)Game184Symbols.Mega0;
				}
			}

			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free1")
			{

				if (featureReels[reel][winIndex] == (int)Game184Symbols.Wild)
				{
					featureReels[reel][(winIndex + 1) % length] = (int)Game184Symbols.Mega1;
				}
			}

			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free2")
			{

				if (featureReels[reel][winIndex] == (int)Game184Symbols.Wild)
				{
					featureReels[reel][(winIndex + 1) % length] = (int)Game184Symbols.Mega2;
				}
			}

			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free01")
			{

				if (featureReels[reel][winIndex] == (int)Game184Symbols.Wild)
				{
					featureReels[reel][(winIndex + 1) % length] = (int)Game184Symbols.Mega01;
					featureReels[reel][(winIndex + 2) % length] = (int)Game184Symbols.Mega0;
				}
				// Tested after the Wild case, which writes only later cells, so the top cell still
				// holds its original symbol and the two branches cannot both fire.
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Mega01)
				{
					featureReels[reel][(winIndex + 1) % length] = (int)Game184Symbols.Mega0;
				}
			}

			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free02")
			{

				if (featureReels[reel][winIndex] == (int)Game184Symbols.Wild)
				{
					featureReels[reel][(winIndex + 1) % length] = (int)Game184Symbols.Mega02;
					featureReels[reel][(winIndex + 2) % length] = (int)Game184Symbols.Mega0;
				}
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Mega02)
				{
					featureReels[reel][(winIndex + 1) % length] = (int)Game184Symbols.Mega0;
				}
			}

			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free12")
			{

				if (featureReels[reel][winIndex] == (int)Game184Symbols.Wild)
				{
					featureReels[reel][(winIndex + 1) % length] = (int)Game184Symbols.Mega12;
					featureReels[reel][(winIndex + 2) % length] = (int)Game184Symbols.Mega1;
				}
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Mega12)
				{
					featureReels[reel][(winIndex + 1) % length] = (int)Game184Symbols.Mega1;
				}
			}

			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free012")
			{

				if (featureReels[reel][winIndex] == (int)Game184Symbols.Wild)
				{
					featureReels[reel][(winIndex + 1) % length] = (int)Game184Symbols.Mega012;
					featureReels[reel][(winIndex + 2) % length] = (int)Game184Symbols.Mega01;
					featureReels[reel][(winIndex + 3) % length] = (int)Game184Symbols.Mega0;
				}
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Mega012)
				{
					featureReels[reel][(winIndex + 1) % length] = (int)Game184Symbols.Mega01;
					featureReels[reel][(winIndex + 2) % length] = (int)Game184Symbols.Mega0;
				}
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Mega1)
				{
					featureReels[reel][(winIndex + 1) % length] = (int)Game184Symbols.Mega0;
				}
			}

		}

		/// <summary>
		/// Mirrors ReplaceUpLine but writes the cells before the bottom stop index. A Mega piece at
		/// the bottom gets the remaining pieces and finally a Wild written before it, while a Wild
		/// at the bottom gets AnyMega in the cell before.
		/// </summary>
		private void ReplaceBottomLine(int[][] featureReels, int reel, uint[][] winIndexes)
		{
			// Uses the stop index of the last visible line, LineCount - 1. The cells above winIndex
			// wrap round to the end of the strip, as the enumerator reads the feature reels.
			var length = (uint)featureReels[reel].Length;
			var winIndex = (uint)winIndexes[reel][(int)ReelEngine.ReelConfig.LineCount - 1] % length;

			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free0")
			{
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Mega0)
				{
					// Adding length before subtracting keeps the uint from going below zero: with
					// winIndex 0 and length 10, (0 + 10 - 1) % 10 = 9, the last cell.
					featureReels[reel][(winIndex + length - 1) % length] = (int)Game184Symbols.Wild;
				}
				// Tested after the Mega0 case, which writes only the cell before winIndex, so at
				// most one of the two fires.
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Wild)
				{
					featureReels[reel][(winIndex + length - 1) % length] = (int)Game184Symbols.AnyMega;
				}
			}

			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free1")
			{
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Mega1)
				{
					featureReels[reel][(winIndex + length - 1) % length] = (int)Game184Symbols.Wild;
				}
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Wild)
				{
					featureReels[reel][(winIndex + length - 1) % length] = (int)Game184Symbols.AnyMega;
				}
			}

			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free2")
			{
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Mega2)
				{
					featureReels[reel][(winIndex + length - 1) % length] = (int)Game184Symbols.Wild;
				}
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Wild)
				{
					featureReels[reel][(winIndex + length - 1) % length] = (int)Game184Symbols.AnyMega;
				}

			}

			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free01")
			{
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Mega0)
				{
					featureReels[reel][(winIndex + length - 1) % length] = (int)Game184Symbols.Mega01;
					featureReels[reel][(winIndex + length - 2) % length] = (int)Game184Symbols.Wild;
				}
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Mega1)
				{
					featureReels[reel][(winIndex + length - 1) % length] = (int)Game184Symbols.Wild;
				}
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Wild)
				{
					featureReels[reel][(winIndex + length - 1) % length] = (int)Game184Symbols.AnyMega;
				}
			}

			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free02")
			{
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Mega0)
				{
					featureReels[reel][(winIndex + length - 1) % length] = (int)Game184Symbols.Mega02;
					featureReels[reel][(winIndex + length - 2) % length] = (int)Game184Symbols.Wild;
				}
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Mega2)
				{
					featureReels[reel][(winIndex + length - 1) % length] = (int)Game184Symbols.Wild;
				}
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Wild)
				{
					featureReels[reel][(winIndex + length - 1) % length] = (int)Game184Symbols.AnyMega;
				}
			}

			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free12")
			{
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Mega1)
				{
					featureReels[reel][(winIndex + length - 1) % length] = (int)Game184Symbols.Mega12;
					featureReels[reel][(winIndex + length - 2) % length] = (int)Game184Symbols.Wild;
				}
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Mega2)
				{
					featureReels[reel][(winIndex + length - 1) % length] = (int)Game184Symbols.Wild;
				}
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Wild)
				{
					featureReels[reel][(winIndex + length - 1) % length] = (int)Game184Symbols.AnyMega;
				}
			}

			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free012")
			{
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Mega0)
				{
					// For Free012 with Mega0 at index 1 of 10, cells 0, 9 and 8 become Mega01,
					// Mega012 and Wild.
					featureReels[reel][(winIndex + length - 1) % length] = (int)Game184Symbols.Mega01;
					featureReels[reel][(winIndex + length - 2) % length] = (int)Game184Symbols.Mega012;
					featureReels[reel][(winIndex + length - 3) % length] = (int)Game184Symbols.Wild;
				}
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Mega1)
				{
					featureReels[reel][(winIndex + length - 1) % length] = (int)Game184Symbols.Mega012;
					featureReels[reel][(winIndex + length - 2) % length] = (int)Game184Symbols.Wild;
				}
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Mega2)
				{
					featureReels[reel][(winIndex + length - 1) % length] = (int)Game184Symbols.Wild;
				}
				if (featureReels[reel][winIndex] == (int)Game184Symbols.Wild)
				{
					featureReels[reel][(winIndex + length - 1) % length] = (int)Game184Symbols.AnyMega;
				}
			}

		}

	}
}
