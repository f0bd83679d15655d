/*
 * Supplies the symbol for each reel position during a spin, in a fixed priority. A mapped win
 * symbol comes first, then the shared feature reel for feature reels. Otherwise the reel's own
 * spun tape is used, which can be mirrored from another reel in a substitution group.
 */
using System;
using System.Linq;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class Game67IconEnumerator : IconEnumerator
    {
        uint _syncIndex;
        GameStateMachine<ISpinResponse> _stateMachine;
        public Game67IconEnumerator(uint reelCount, uint lineCount, GameStateMachine<ISpinResponse> stateMachine) : base(reelCount, lineCount)
        {
           _stateMachine = stateMachine;
        }

        public override int GetNext(int reelIndex, uint entityEnumerationIndex)
        {
            // Returns 0 until spun tapes are present.
            if (_spinedReels.Count <= 0)
                return 0;
        
            var isWinIcon = -1;
            // If the enumeration index appears in this reel's mapped win indices, the symbol at
            // the same slot of WinTapes is returned.
            if (MappedWinIndex[reelIndex] != null)
                isWinIcon = Array.FindIndex(MappedWinIndex[reelIndex], arg => arg == entityEnumerationIndex);
            if (isWinIcon != -1)
            {
                return WinTapes[reelIndex][isWinIcon];
            }

            int index;
            if (_currentFeatureReelIndex.Any(ri => reelIndex == ri))
            {
                var spinResponse = _stateMachine.CurrentResponse;
                index = (int)(entityEnumerationIndex % _featureReel.Count);
                  
                // With a syncReels group, the reel at the group's first position records its
                // enumeration index. Every other feature reel then reads the feature reel at that
                // index, so they show the same symbols; this needs the lead reel to be enumerated
                // first.
                if (spinResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "syncReels")?.Positions.First()==reelIndex)
                {
                    _syncIndex = entityEnumerationIndex;
                }
                else if(spinResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "syncReels") != null)
                {
                    index = (int)(_syncIndex % _featureReel.Count);
                }
                return _featureReel[index];
            }
        
            // The tape index wraps around, e.g. index 23 on a 20-symbol tape reads position 3.
            index = (int)(entityEnumerationIndex % _spinedReels[reelIndex].Count);
            if (reelIndex < _spinedReels.Count)
            {
                // Reels sharing a ReelsSubstitution key mirror the lowest reel in that key. That
                // reel stores its index; the others reuse it, or keep their own when the stored
                // value is null, and read from the lowest reel's tape. E.g. with key {1,2}, reel 1
                // stores 7 and reel 2 returns _spinedReels[1][7].
                if (ReelsSubstitution.Any() && ReelsSubstitution.Any(x => x.Key.Contains(reelIndex)))
                {
                    var key = ReelsSubstitution.FirstOrDefault(x => x.Key.Contains(reelIndex)).Key;
                    var minKeyIndex = key.Min();
                    if (reelIndex == minKeyIndex)
                    {
                        ReelsSubstitution[key] = index;
                    }
                    else
                    {
                        index = ReelsSubstitution[key] ?? index;
                    }
                    reelIndex = minKeyIndex;
                }
                
                return _spinedReels[reelIndex][index];
            }
            return 0;
        }
    }
}
