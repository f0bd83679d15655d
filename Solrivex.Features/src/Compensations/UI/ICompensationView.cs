using Solrivex.Network.Api.Common.Dto;
using Pulse;
using System;
namespace Solrivex.Features.Compensations.UI
{
    /// <summary>
    /// A compensation popup view that shows a compensation or a reward and raises OK and close
    /// click events.
    /// </summary>
    public interface ICompensationView
	{
		Vector2D ButtonPosition { get; }

		event Action OkBtnClicked;

        event Action CloseBtnClicked;

        void SetCompensation(SimpleCompensationDTO gift);
        void SetReward(UserRewardDTO reward);
    }
}
