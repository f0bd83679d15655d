/*
 * Shows an inbox item with the amount and also the name of the slot machine the gift belongs to.
 * The name is resolved through the injected ILobbyArenaHolder from the first gift's machineId
 * parameter. Events forward to the generated base class as in the other inbox compensation views.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Services;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;
using System;

namespace Solrivex.Features.Compensations.UI
{
    public class InboxCompensationFSView : PopupsCompensationCompensationFSInboxViewBase, IInboxCompensationView, IInBoxItemView
    {
        private SimpleCompensationDTO _gift;
        /// <summary>
        /// Supplied by the constructor and used only to look up a machine when Gift is set.
        /// </summary>
        private readonly ILobbyArenaHolder _lobbyArenaHolder;

        public InboxCompensationFSView(Node root, ILobbyArenaHolder lobbyArenaHolder) : base(root)
        {
            _lobbyArenaHolder = lobbyArenaHolder;
        }

        public Vector2D ButtonPosition => OkBtn.GetNodeCenter();

        public SimpleCompensationDTO Gift
        {
            get => _gift;
            set
            {
                _gift = value;
                _compensationText.Text = value.Gifts[0].Value.Format(2);

                // Only the first gift's machineId is used, read as a string.
                var machineId = value.Gifts[0].GetGiftParam<string>("machineId");
                var machine = _lobbyArenaHolder.GetMachineById(machineId);
                // When no machine matches the id, _slotName keeps whatever text it already had.
                if (machine != null)
                {
                    _slotName.Text = machine.Title;
                }
            }
        }
        event Action IInboxCompensationView.CloseBtnClicked
        {
            add => base.CloseBtnClicked += value;
            remove => base.CloseBtnClicked -= value;
        }

        event Action IInboxCompensationView.InfoBtnClicked
        {
            add => base.InfoBtnClicked += value;
            remove => base.InfoBtnClicked -= value;
        }

        /// <summary>
        /// Maps the inbox item's button onto the ok button.
        /// </summary>
        public event Action ButtonClicked
        {
            add => base.OkBtnClicked += value;
            remove => base.OkBtnClicked -= value;
        }

        /// <summary>
        /// Stored only; nothing here reads it.
        /// </summary>
        public int Priority { get; set; }
    }
}
