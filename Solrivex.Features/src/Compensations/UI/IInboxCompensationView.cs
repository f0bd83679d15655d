/*
 * An inbox item view for a single compensation gift, exposing its button position and raising
 * close and info click events.
 */
using Solrivex.Common.Controllers;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using System;
namespace Solrivex.Features.Compensations.UI
{
	public interface IInboxCompensationView : IInBoxItemView
    {
		SimpleCompensationDTO Gift { get; set; }

		Vector2D ButtonPosition { get; }

        event Action CloseBtnClicked;

        event Action InfoBtnClicked;
    }
}
