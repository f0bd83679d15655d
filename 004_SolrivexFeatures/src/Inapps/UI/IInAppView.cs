using System;
using Solrivex.Network.Api.Inapp.Dto;
using Pulse;

namespace Solrivex.Features.Inapps.UI
{
    public enum InAppResult
    {
        Ok,
        Cancel,
        DontShow
    }

    public interface IInAppView : IInAppViewBase
    {
        event Action CloseBtnClicked;
        event Action ButtonClicked;
        event Action DontShowClicked;

        /// <summary>
        /// Shows the opt-out button, which raises DontShowClicked.
        /// </summary>
        void DisplayDontShowButton();
        
    }

    public interface IInAppViewBase
    {
        Vector2D ButtonPosition { get; }
    }
}
