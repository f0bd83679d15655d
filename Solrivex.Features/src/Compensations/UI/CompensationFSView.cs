/*
 * Popup view that shows the first gift's value and, when the lobby arena holder knows the machine
 * named by the gift's machineId param, that machine's title. Rewards set only the value text, and
 * the interface events forward to the base popup's buttons.
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Compensations.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Compensations.UI
{
    public class CompensationFSView : PopupsCompensationCompensationFSViewBase, ICompensationView
    {
        private readonly ILobbyArenaHolder _lobbyArenaHolder;

        public CompensationFSView(Node root, ILobbyArenaHolder lobbyArenaHolder) : base(root)
        {
            _lobbyArenaHolder = lobbyArenaHolder;
        }

        public Vector2D ButtonPosition => _okBtn.GetNodeCenter();

        public void SetCompensation(SimpleCompensationDTO gift)
        {
            _compensationText.Text = gift.Gifts[0].Value.Format(2);

            // If no machine matches, the slot name keeps whatever text the view already has.
            var machine = _lobbyArenaHolder.GetMachineById(gift.Gifts[0].GetGiftParam<string>("machineId"));
            if (machine != null)
            {
                _slotName.Text = machine.Title;
            }
        }

        public void SetReward(UserRewardDTO reward)
        {
            // The slot name is left untouched for rewards; Amount.Value throws
            // InvalidOperationException when Amount is null.
            _compensationText.Text = reward.Amount.Value.Format(0);
        }

        event Action ICompensationView.OkBtnClicked
        {
            add => OkBtnClicked += value;
            remove => OkBtnClicked -= value;
        }

        event Action ICompensationView.CloseBtnClicked
        {
            add => CloseBtnClicked += value;
            remove => CloseBtnClicked -= value;
        }
    }
}
