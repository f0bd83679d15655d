/*
 * Binds the CRM popup's base view to its scene root node and adds no behavior.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.ChiliChase.UI
{
    public class ChiliChaseCrmView : PopupsChooseChiliChaseCRMViewBase
    {
        public ChiliChaseCrmView(Node root) : base(root)
        {
        }
    }
}
