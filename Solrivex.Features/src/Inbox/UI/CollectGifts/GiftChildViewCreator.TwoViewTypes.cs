/*
 * Adds to ChildViewCreator a second factory for another node type, kept beside the first factory
 * that the base class receives.
 */
using System;
using Solrivex.Common.Scroll;
using Pulse.Scene;

namespace Solrivex.Features.Inbox.UI.CollectGifts
{
    public class GiftChildViewCreator<TView, YView> : ChildViewCreator<TView> where TView : Node where YView : Node
    {

	    private Func<YView> _gabyViewCreator;

        public GiftChildViewCreator(Func<TView> creator, Func<YView> gabyViewCreator, int initialSize, int maxItems) : base(creator, initialSize, maxItems)
        {
			_gabyViewCreator = gabyViewCreator;
		}

		public YView GetGabyChildView()
        {
            // Each call runs the factory again; nothing here caches or counts the views it
            // returns.
            return _gabyViewCreator();
        }
    }
}
