/*
 * Generic error popup view; it only passes its scene root node to the generated base view.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.SomethingWentWrong.UI
{
    public class SomethingWentWrongView : PopupsPopupsSpinErrorViewBase
    {
        public SomethingWentWrongView(Node root) : base(root) { }
    }
}
