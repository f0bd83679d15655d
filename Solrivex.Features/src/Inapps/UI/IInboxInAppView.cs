/*
 * Declares the inbox item view base, which has a click event and a settable Priority. The in-app
 * inbox view combines that base with IInAppViewBase and adds close, OK and info events and the
 * message.
 */
using System;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.UI
{
    public interface IInBoxItemView
    {
        event Action ButtonClicked;

        int Priority { get; set; }
    }

    public interface IInboxInAppView : IInAppViewBase, IInBoxItemView
    {
        event Action CloseBtnClicked;
        event Action OkButtonClicked;
        event Action InfoButtonClicked;

        InAppMessageDTO InApp { get; set; }
    }
}
