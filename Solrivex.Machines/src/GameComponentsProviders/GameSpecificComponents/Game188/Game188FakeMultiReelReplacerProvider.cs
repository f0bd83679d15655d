/*
 * Rewrites the spun reel symbols before they are shown, only when the response carries
 * SubstituteReelViews. Placeholder ids 1000 to 1010 on the listed reels become entries from that
 * reel's Symbols list. Placeholders left on any reel become 18. Then symbol 3 is recoded into
 * pairs. The edited array is written back with SetSpinedReels.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game139;
using Pulse;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188
{
    public class Game188FakeMultiReelReplacerProvider : FakeMultireelReplacerProvider
    {
        public Game188FakeMultiReelReplacerProvider(ServiceContainer container) : base(container)
        {

        }

        protected override void NewIconsDependOnSpin()
        {
            var newReelViews = _gameStateMachine.CurrentResponse.SubstituteReelViews;
            if (newReelViews != null)
            {
                var reels = _iconEnumerator.GetSpinedReels();
                for (var i = 0; i < newReelViews.Count; i++)
                {
                    // A placeholder indexes the substitute list by its offset from 1000, so 1003
                    // becomes Symbols[3]. Symbols must therefore be long enough for the highest
                    // placeholder on that reel.
                    for (var j = 0; j < reels[newReelViews[i].ReelId].Length; j++)
                    {
                        if (reels[newReelViews[i].ReelId][j] >= 1000 && reels[newReelViews[i].ReelId][j] <= 1010)
                        {
                            reels[newReelViews[i].ReelId][j] = newReelViews[i].Symbols[reels[newReelViews[i].ReelId][j] - 1000];
                        }
                    }
                }

                // This runs after substitution, so it only catches placeholders on reels that had
                // no substitute view.
                for (var i = 0; i < reels.Length; i++)
                {
                    for (var j = 0; j < reels[i].Length; j++)
                    {
                        if (reels[i][j] >= 1000 && reels[i][j] <= 1010)
                        {
                            reels[i][j] = 18;
                        }
                    }
                    }

                for (int r = 0; r < reels.Length; r++)
                {
                    for (int l = 0; l < reels[r].Length; l++)
                    {
                        var id = reels[r][l];
                        // Consecutive 3s are paired top-down as 300 then 301, and the index skips
                        // the second one. So 3,3,3 becomes 300,301,300, and a lone 3 becomes 300.
                        if (id == 3)
                        {
                            reels[r][l] = 300;
                            if (reels[r].Length > l + 1 && reels[r][l + 1] == 3)
                            {
                                reels[r][l + 1] = 301;
                                l++;
                            }
                        }
                    }
                    
                }
                    _iconEnumerator.SetSpinedReels(reels);
            }
        }
    }
}
