/*
 * Rebuilds one reel's feature strip after the enumerator maps a win position on it. Each rebuild
 * copies the current feature reels, or the spun reels when there are none. It writes the result
 * symbol at the mapped strip position and rewrites neighbouring positions above or below it,
 * depending on the line and on the reel's initial view. It then marks the reel as a feature reel
 * and installs the copy in the enumerator. When the Accelerate state exits, the feature reels are
 * dropped, so later lookups fall back to the spun strips.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game108
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Component replace reels in special features 
    /// </summary>
	public class Game108ReelsReplacerComponent
    {
	    /// <summary>
	    /// These services are resolved on first use through the properties below and then cached.
	    /// </summary>
	    private ReelsEngine _reelEngine;
	    private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ServiceContainer _container;
	    private Game108IconEnumerator _iconEnumerator;
	    private Game108ScatterRandomAnimationComponent _scatterComponent;
        
	    private ReelsEngine
		    ReelEngine => _reelEngine = _reelEngine ?? (ReelsEngine) _container.GetService<ISlotGameEngineProvider>().GameEngine;

	    private Game108IconEnumerator
		    IconEnumerator =>
		    _iconEnumerator = _iconEnumerator ?? _container.GetService<IIconsEnumeratorProvider>().IconEnumerator as Game108IconEnumerator;

	    private Game108ScatterRandomAnimationComponent
		    ScatterComponent => _scatterComponent = _scatterComponent ?? _container.GetService<Game108ScatterRandomAnimationComponent>();

		public Game108ReelsReplacerComponent(ServiceContainer container)
        {
	        _container = container;
	        _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

	        // Resets with an empty list rather than null, because AddCurrentFeatureReelIndex skips
	        // adding when the list is null.
	        _gameStateMachine.Accelerate.Exited += () =>
	        {
		        IconEnumerator.ClearFeatureReels();
		        IconEnumerator.SetCurrentFeatureReelIndex(new List<int>());
			};
        }

		public void ReplaceNudgeReels(int r, int l)
		{
			ISpinResponse response = _gameStateMachine.CurrentResponse;
			List<SpecialSymbolGroup> specialSymbolGroups = null;
			// Keeps only groups typed "nudgesReel". The list stays null when there are none.
			if (response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Any(g => g.Type == "nudgesReel"))
			{
				specialSymbolGroups =
					response.SpecialSymbolGroups.Where(g => g.Type == "nudgesReel").ToList();
			}

			int[][] featureReels = IconEnumerator.GetFeatureReels() == null
				? IconEnumerator.GetSpinedReels()
				: IconEnumerator.GetFeatureReels();
			// Copies each reel row so that the strips held by the enumerator change only when the
			// copy is installed at the end.
			int[][] featureReelsCopy = new int[featureReels.Length][];
			for (int k = 0; k < featureReels.Length; k++)
			{
				featureReelsCopy[k] = new int[featureReels[k].Length];
				featureReels[k].CopyTo(featureReelsCopy[k], 0);
			}

			var winIndexes = IconEnumerator.SavedWinIndex;
			// Turns the mapped enumeration index into a strip position, for example 45 on a
			// 20-symbol strip gives 5.
			long index = winIndexes[r][l] % featureReelsCopy[r].Length;
			// Takes the symbol from the existing feature reels at row r, position l, when they are
			// set, and otherwise from the response view.
			featureReelsCopy[r][index] = IconEnumerator.FeatureReels != null && IconEnumerator.FeatureReels[r] != null
				? IconEnumerator.FeatureReels[r][l]
				: response.ViewReels[r][l];

			// The code reads entries 0, 1 and 2 of this list as the reel's three visible rows
			// before the nudge.
			List<int> initialViewReels = ScatterComponent.InitialViewReels[r];
			// A nudge belongs to reel r when its first previous position modulo the reel count
			// equals r. A negative first new position counts as down, and a positive one as up.
			// The up flag is also true when there are no nudge groups at all, while the down flag
			// then stays false.
			bool nudgeDownExists = specialSymbolGroups != null && specialSymbolGroups.Count > 0 && specialSymbolGroups.Any(g => g.PreviousPositions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount == r && g.Positions.FirstOrDefault() < 0);
			bool nudgeUpExists = specialSymbolGroups == null || specialSymbolGroups.Count == 0 || specialSymbolGroups.Any(g => g.PreviousPositions.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount == r && g.Positions.FirstOrDefault() > 0);

			// Writes 2 on reels 1 and 3 outside free spins, and 1 otherwise.
			short symbolReplacer = !response.IsFreeSpins && (r == 1 || r == 3) ? (short)2 : (short)1;
			
			if (l == 2)
			{
				if (initialViewReels[0] == 2 && initialViewReels[1] == 2 && initialViewReels[2] == 1)
				{
					// x x W 
					// W W W  (8 15 22) - normal
					// x x W

					// x x W 
					// x W 6  (2 9 16 22) - normal
					// x x W

					// x x W 
					// x W 6  (3 10 16 22) - normal
					// x x W
					
					long index0 = (winIndexes[r][ReelEngine.ReelConfig.LineCount - 1] - 1) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
					
					index0 = (winIndexes[r][2] - 2) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
					
					index0 = (winIndexes[r][2] - 3) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
				}
				else if (initialViewReels[0] == 2 && initialViewReels[1] == 1 && initialViewReels[2] == 2)
				{
					// x x 6 
					// W x 6  (8 16 21) - normal
					// x x W
					
					long index0 = (winIndexes[r][ReelEngine.ReelConfig.LineCount - 1] - 1) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
					
					index0 = (winIndexes[r][2] - 2) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
				}
				else if (initialViewReels[0] == 1 && initialViewReels[1] == 2 && initialViewReels[2] == 2)
				{
					// x W 6 
					// x x 6  (8 17 22) - normal
					// x W 6
					
					long index0 = (winIndexes[r][ReelEngine.ReelConfig.LineCount - 1] - 1) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
				}
				else if (initialViewReels[0] != 2 && initialViewReels[1] != 2 && initialViewReels[2] == 2)
				{
					// x x 6 
					// x x 6  (2 16 22)
					// x W 6
	                
					// x x 6 
					// x W 6  (2 16 22)
					// x W 6 
			
					long index0 = (winIndexes[r][ReelEngine.ReelConfig.LineCount - 1] - 1) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
			                
					index0 = (winIndexes[r][2] - 2) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
			                
					index0 = (winIndexes[r][2] - 3) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = symbolReplacer;
			                
					index0 = (winIndexes[r][2] - 4) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;

					index0 = (winIndexes[r][2] - 5) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;

					index0 = (winIndexes[r][2] - 6) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
				}
				else if (initialViewReels[0] != 2 && initialViewReels[1] == 2 && initialViewReels[2] == 2)
				{
					// x x 6 
					// x W 6  (2 9 16 22)
					// x W 6

					long index0 = (winIndexes[r][ReelEngine.ReelConfig.LineCount - 1] - 1) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
			                
					index0 = (winIndexes[r][2] - 2) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = symbolReplacer;
			                
					index0 = (winIndexes[r][2] - 3) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;

					index0 = (winIndexes[r][2] - 4) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
					
					index0 = (winIndexes[r][2] - 5) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
				}
				else if ((initialViewReels[0] == 2 && initialViewReels[1] == 2 && initialViewReels[2] == 2) && nudgeUpExists)
				{
					// x x W 
					// x W 6  (2 9 16 22)
					// x W 6
	                
					long index0 = (winIndexes[r][ReelEngine.ReelConfig.LineCount - 1] - 1) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = symbolReplacer;
			                
					index0 = (winIndexes[r][2] - 2) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;

					index0 = (winIndexes[r][2] - 3) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
			                
					index0 = (winIndexes[r][2] - 4) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
				}
			}

			if (l == 0)
			{
				if (initialViewReels[0] == 1 && initialViewReels[1] == 2 && initialViewReels[2] == 2)
				{
					//  x W 6 
					//  x 6 W (8 16 21)
					//  x W 6 

					long index0 = (winIndexes[r][0] + 1) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;

					index0 = (winIndexes[r][0] + 2) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;

					index0 = (winIndexes[r][0] + 3) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
				}
				else if (initialViewReels[0] == 2 && initialViewReels[1] == 1 && initialViewReels[2] == 2)
				{
					//  x W 6 
					//  x 6 W (8 15 22)
					//  x W 6 
					
					//  x W 6 
					//  x W W (15 22)
					//  x W 6
					
					long index0 = (winIndexes[r][0] + 1) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
					
					index0 = (winIndexes[r][0] + 2) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
				}
				else if (initialViewReels[0] == 2 && initialViewReels[1] == 2 && initialViewReels[2] == 1)
				{
					//  x W 6 
					//  x W W (8 22)
					//  x W 6 
					
					long index0 = (winIndexes[r][0] + 1) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
				}
				else if (initialViewReels[0] == 2 && initialViewReels[1] != 2 && initialViewReels[2] != 2)
				{
					//  x W 6  
					//  x W W (8 15 22)  
					//  x W W  
					
					//  x W W  
					//  x W W (8 15 22)  
					//  x W 6
					
					long index0 = (winIndexes[r][0] + 1) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
					
					index0 = (winIndexes[r][0] + 2) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
					
					index0 = (winIndexes[r][0] + 3) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = symbolReplacer;
					
					index0 = (winIndexes[r][0] + 4) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;

					index0 = (winIndexes[r][0] + 5) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;

					index0 = (winIndexes[r][0] + 6) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
				}
				else if (initialViewReels[0] == 2 && initialViewReels[1] == 2 && initialViewReels[2] != 2)
				{
					//  x W W  
					//  x W 7 (8 15 22)  
					//  x W W  
					
					//  x W W  
					//  x W W (8 15 22)  
					//  x W 7 
					
					long index0 = (winIndexes[r][0] + 1) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
					
					index0 = (winIndexes[r][0] + 2) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = symbolReplacer;
					
					index0 = (winIndexes[r][0] + 3) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
					
					index0 = (winIndexes[r][0] + 4) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;

					index0 = (winIndexes[r][0] + 5) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
				}
				else if ((initialViewReels[0] == 2 && initialViewReels[1] == 2 && initialViewReels[2] == 2)  && nudgeDownExists)
				{
					//  x W W  
					//  x W 7 (8 15 22)  
					//  x W 7 
					
					long index0 = (winIndexes[r][0] + 1) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = symbolReplacer;
					
					index0 = (winIndexes[r][0] + 2) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;

					index0 = (winIndexes[r][0] + 3) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
					
					index0 = (winIndexes[r][0] + 4) % featureReelsCopy[r].Length;
					featureReelsCopy[r][index0] = 2;
				}
			}
			
			// Both steps are needed before GetNext reads the new strip: the reel must be listed as
			// a feature reel, and the copy must be installed.
			IconEnumerator.AddCurrentFeatureReelIndex(r);
			IconEnumerator.SetFeatureReels(featureReelsCopy);
		}

		/// <summary>
		/// Writes the response symbol at the mapped strip position. On the bottom or top line it
		/// then turns the run of neighbouring 1 and 2 entries into 6.
		/// </summary>
		public void ReplaceReels(int r, int l)
        {
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            int[][] featureReels = IconEnumerator.GetFeatureReels() == null ? IconEnumerator.GetSpinedReels() : IconEnumerator.GetFeatureReels();
            int[][] featureReelsCopy = new int[featureReels.Length][];
            for (var k = 0; k < featureReels.Length; k++)
            {
                featureReelsCopy[k] = new int[featureReels[k].Length];
                featureReels[k].CopyTo(featureReelsCopy[k], 0);
            }
            var winIndexes = IconEnumerator.SavedWinIndex;

            long index = winIndexes[r][l] % featureReelsCopy[r].Length;
            featureReelsCopy[r][index] = response.ViewReels[r][l];
            
            if (l == 2)//нижняя линия
            {
                ReplaceBottomLine(featureReelsCopy, r, winIndexes, 1);
            }
            if (l == 0)//верхняя линия
            {
                ReplaceUpLine(featureReelsCopy, r, winIndexes, 1);
            }
            
            IconEnumerator.AddCurrentFeatureReelIndex(r);
            IconEnumerator.SetFeatureReels(featureReelsCopy);
        }

        private void ReplaceUpLine(int[][] featureReels, int reel, uint[][] winIndexes, int i)
        {
	        long index0 = ((winIndexes[reel][0] + i) % featureReels[reel].Length);
		    if (featureReels[reel][index0] != 2 && featureReels[reel][index0] != 1) return;
		    // Rewriting before recursing also stops a walk that wraps the strip, because it stops
		    // on entries it has already changed to 6.
		    featureReels[reel][index0] = 6;
		    ReplaceUpLine(featureReels, reel, winIndexes, i+1);
        }		 
           
        /// <summary>
        /// Mirrors ReplaceUpLine but walks backwards from the last line's mapped position, with
        /// offsets 1, 2, 3 and so on.
        /// </summary>
        private void ReplaceBottomLine(int[][] featureReels, int reel, uint[][] winIndexes, int i)
        {
	        long index0 = ((winIndexes[reel][ReelEngine.ReelConfig.LineCount - 1] - (uint)i) % featureReels[reel].Length);
		    if (featureReels[reel][index0] != 2 && featureReels[reel][index0] != 1) return;
		    featureReels[reel][index0] = 6;
		    ReplaceBottomLine(featureReels, reel, winIndexes, i + 1);
        }
    }
}
