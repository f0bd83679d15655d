/*
 * Picks the symbol id for each enumerated cell of a reel while the reels spin and stop. GetNext
 * tries, in order, the win icon, the icon mapped in _map, the looping feature reel for reels
 * listed in _currentFeatureReelIndex, and the spinning icon, and returns 0 when none applies or
 * before any reel is in _spinedReels. While IsStopping, mapped and spinning icons get the same
 * adjustment next to MappedWinIndex: the cell one index after its first entry, or one before its
 * last, may be turned into ReplaceId or 19.
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

#pragma warning disable 693
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game125
{
    /// <summary>
    /// Chooses the symbols shown while reels spin, and keeps drawable 19 from stacking next to the
    /// mapped win icons while reels stop.
    /// </summary>
    public class Game125LongStoppingIconEnumerator : LongStoppingIconEnumerator
    {
        /// <summary>
        /// replaceId defaults to 6, and every argument goes unchanged to the base enumerator.
        /// </summary>
        public Game125LongStoppingIconEnumerator(GameStateMachine<ISpinResponse> gameStateMachine, uint reelCount, uint lineCount, List<IconDescr> longIcons, List<int> iconIds, int replaceId = 6)
            : base(gameStateMachine, reelCount, lineCount, longIcons, iconIds, replaceId)
        {
        }

        public override int GetNext(int reelIndex, uint enumerationIndex)
        {
	        // Returns 0 until some reel has spun.
	        if (_spinedReels.Count <= 0) return 0;
			// A win icon comes first and is returned without any 19 adjustment; -1 means the cell
			// has none.
			var winIcon = TryGetWinIcon(reelIndex, enumerationIndex);
	        if (winIcon != -1)
	        {
		        return winIcon;
	        }
	        else if (_map != null && _map[reelIndex] != null && _map[reelIndex].TryGetValue((int) enumerationIndex, out winIcon))//for mapped icons 
	        {
		        // Just below the first mapped win row, two 19s in a row are broken up with
		        // ReplaceId. Next to a plain icon or a long-icon head, 19 is forced instead.
		        if (IsStopping && MappedWinIndex[reelIndex] != null && MappedWinIndex[reelIndex].First() == enumerationIndex - 1)
		        {
			        // The neighbour checked is the win icon at that mapped index, not the mapped
			        // value.
			        var upIcon = TryGetWinIcon(reelIndex, MappedWinIndex[reelIndex].First());
			        if (upIcon == 19 && winIcon == 19)
			        {
				        return ReplaceId;
			        }	    
			        else if(winIcon != 19 &&(
					                !(IsLong(upIcon) || upIcon == 19) ||
					                IsLong(upIcon) && IsHead(upIcon)))		        
			        {
				        return 19;
			        }
		        } 
		        else if (IsStopping && MappedWinIndex[reelIndex] != null && MappedWinIndex[reelIndex].Last() == enumerationIndex + 1 )
		        {
			        // This mirrors the branch above for the cell one index before the last mapped
			        // index, with a long icon's tail in place of its head.
			        var upIcon = TryGetWinIcon(reelIndex, MappedWinIndex[reelIndex].Last());
			        if (upIcon == 19 && winIcon == 19)
			        {
				        return ReplaceId;
			        }	    
			        else if(winIcon != 19 &&(
					                !(IsLong(upIcon) || upIcon == 19) ||
					                IsLong(upIcon) && IsTail(upIcon)))		        
			        {
				        return 19;
			        }
		        }
		        // If neither neighbour rule applies, the mapped value is returned as it stands.
		        return winIcon; 
	        }
            else if (_currentFeatureReelIndex.Any(cfri => reelIndex == cfri))
            {
                // The feature reel loops around, so with 8 symbols, enumeration index 10 shows
                // symbol 2.
                var nextIndex = (int) (enumerationIndex % _featureReel.Count);
                // Reels in _currentFeatureReelIndex take this branch before any spinning icon is
                // looked up.
                return _featureReel[nextIndex];
            }
            else
            {
                // Only reached when the cell has neither a win icon nor a mapped icon.
                winIcon = TryGetSpinnedIcon(reelIndex, enumerationIndex);
                if (winIcon != -1)
                {
	                 // Spinning icons next to the mapped win rows follow the same ReplaceId and 19
	                 // rules as mapped icons.
	                 if (IsStopping && MappedWinIndex[reelIndex] != null && MappedWinIndex[reelIndex].First() == enumerationIndex - 1)
	                {
		                var upIcon = TryGetWinIcon(reelIndex, MappedWinIndex[reelIndex].First());
		                if (upIcon == 19 && winIcon == 19)
		                {
			                return ReplaceId;
		                }	    
		                else if(winIcon != 19 &&(
				                !(IsLong(upIcon) || upIcon == 19) ||
				                IsLong(upIcon) && IsHead(upIcon)))		        
		                {
			                return 19;
		                }
	                } 
	                else if (IsStopping && MappedWinIndex[reelIndex] != null && MappedWinIndex[reelIndex].Last() == enumerationIndex + 1 )
	                {
		                var upIcon = TryGetWinIcon(reelIndex, MappedWinIndex[reelIndex].Last());
		                if (upIcon == 19 && winIcon == 19)
		                {
			                return ReplaceId;
		                }	    
		                else if(winIcon != 19 &&(
				                !(IsLong(upIcon) || upIcon == 19) ||
				                IsLong(upIcon) && IsTail(upIcon)))		        
		                {
			                return 19;
		                }
	                }
                    // No rule applied, so the spinning icon is kept.
                    return winIcon;
                }

                // When no spinning symbol is available, 0 is used.
                return 0;
            }
        }
    }
}
