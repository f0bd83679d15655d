/*
 * Adds two factories to the base child view creator: one for Gaby views and one for legacy views.
 * The base still handles TView views, along with the initial size and item limit. Each extra
 * getter simply calls its factory on every request.
 */
using Pulse.Scene;
using System;
using Solrivex.Common.Scroll;
using Solrivex.Features.Inbox.UI.Views.CollectGifts;

namespace Solrivex.Features.Inbox.UI.CollectGifts
{
    public class GiftChildViewCreator<TView, YView, XView> : ChildViewCreator<TView> where TView : Node where YView : Node where XView : Node
    {
        private Func<YView> _gabyViewCreator;
        private Func<XView> _legacyViewCreator;

        public GiftChildViewCreator(Func<TView> creator, Func<YView> gabyViewCreator, Func<XView> legacyViewCreator, int initialSize, int maxItems) 
            : base(creator, initialSize, maxItems)
        {
            _gabyViewCreator = gabyViewCreator;
            _legacyViewCreator = legacyViewCreator;
        }

        public YView GetGabyChildView()
        {
            return _gabyViewCreator();
        }

        public XView GetLegacyChildView()
        {
            return _legacyViewCreator();
        }
    }
}
