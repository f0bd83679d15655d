/*
 * Creates a view of the given type and attaches it under a named child of a parent node. When the
 * parent has no child with that id, nothing is created. Otherwise the view is initialized first,
 * and the AddChild call is then passed to parent.Marshal.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.View;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.Util;

namespace Solrivex.Machines.Common
{
    public static class GameViewHelper
    {
        public static void AddViewToContentHolder<TView>(IViewFactory viewFactory, Node parent,
            string holderName = "ContentHolder") where TView : Node
        {
            var contentHolder = parent.FindById(holderName);
            if (contentHolder != null)
            {
                var tooltips = viewFactory.CreateView<TView>();
                // The competition panel sets this same draw order on itself in its OnInitialize.
                tooltips.DrawOrder = 849;
                tooltips.Initialize();

                parent.Marshal(() => contentHolder.AddChild(tooltips));
            }
        }
    }
}
