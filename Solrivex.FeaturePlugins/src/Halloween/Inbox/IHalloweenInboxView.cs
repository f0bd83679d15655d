/*
 * Halloween inbox item view that adds an OK button to the base view.
 */
using Solrivex.Features.Inapps.UI;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.Inbox
{ 
    public interface IHalloweenInboxView : IInBoxItemView
    {

        ButtonNode   OkBtn { get; }

    }
}
