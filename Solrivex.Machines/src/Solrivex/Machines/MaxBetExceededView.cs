/*
 * Concrete view for the max-bet confirmation popup, built over the generated popup base from a
 * root node.
 */
using Solrivex.BaseViews.Popups;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Machines
{
    public class MaxBetExceededView : PopupsPopupsExceedMaxBetViewBase
    {
        public MaxBetExceededView(Node root) : base(root)
        {
            
        }
    }
}
