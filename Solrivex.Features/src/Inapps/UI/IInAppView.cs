using System;
using Solrivex.Network.Api.Inapp.Dto;
using Pulse;

namespace Solrivex.Features.Inapps.UI
{
    public enum InAppResult
    {
        Ok,
        Cancel,
        DontShow,
        /// <summary>
        /// The button was pressed but the in-app cannot close yet (no popup flows, or an action
        /// other than the four that leave the lobby), so it stays to be shown again.
        /// </summary>
        Again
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
