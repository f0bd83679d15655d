/*
 * Settings popup view. It registers its treasure places with the treasure box on initialize and
 * unregisters them on deinitialize. It exposes the sound, notification and sharing checkboxes as
 * properties: they read whether an active state id contains "enabl" and write by switching to the
 * enabled or disabled state. Other methods choose the root state for social or standalone mode,
 * fill in the user id, name and version text, make the sharing checkbox untouchable, and attach an
 * avatar on the game context.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Resources;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;
using Pulse.Utils;
using Solrivex.Common.Services;

namespace Solrivex.Features.Settings
{
    public class SettingsView : PopupsPopupsSettingsViewBase
    {
        #region Public properties
        /// <summary>
        /// The size is taken from the avatar holder's bounding rect, not from any avatar inside it.
        /// </summary>
        public Size AvatarSize => _userAva.BoundingRect.Size;
        #endregion

        #region Treasure box methods & impl
        /// <summary>
        /// Places are only built here; they are registered with the treasure box in OnInitialize.
        /// </summary>
        public SettingsView(Node root, IViewFactory viewFactory, ITreasureBox treasureBox, IClientProperties clientProperties) : base(root)
        {
            _treasureBox = treasureBox;
            InitTreasures();
        }

        /// <summary>
        /// Filled once in the constructor, so the same instances are registered and later
        /// unregistered.
        /// </summary>
        private readonly List<ITreasurePlace> _treasurePlaces = new List<ITreasurePlace>();
        private readonly ITreasureBox _treasureBox;

        private void InitTreasures()
        {
            // A single place, for RateUs, bound to the _treasureBoxPlacePopups0 node.
            _treasurePlaces.Add(new TreasurePlace(this, _treasureBoxPlacePopups0,
                    new TreasurePlaceDescription(Places.RateUs)));
        }

        private void RegisterTresures()
        {
            foreach (var place in _treasurePlaces)
                _treasureBox.RegisterPlace(place);
        }

        private void UnregisterTresures()
        {
            foreach (var place in _treasurePlaces)
                _treasureBox.UnregisterPlace(place);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            RegisterTresures();
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            // Unregistration runs after the base deinitialization, mirroring registration after
            // base initialization.
            UnregisterTresures();
        }

        #endregion

        #region Public methods
        public float VolumeValue
        {
            // Volume is two-valued here: 1 when any active state id contains "enabl", otherwise 0.
            // The setter treats any positive value as enabled, so setting 0.3 reads back as 1, and
            // zero or negative disables.
            get => _soundsCheckbox.StateMachine.AnyActiveState(st => st.Id.Contains("enabl")) ? 1 : 0;
            set
            {
                if (value > 0)
                    SoundsCheckbox_enabled();
                else
                    SoundsCheckbox_disabled();
            }
        }

        public bool NotificationsEnabled
        {
            // This uses the same substring test as VolumeValue, so any active state whose id
            // contains "enabl" counts as enabled.
            get => _notificationsCheckbox.StateMachine.AnyActiveState(st => st.Id.Contains("enabl"));
            set
            {
                if (value)
                    NotificationsCheckbox_enabled();
                else
                    NotificationsCheckbox_disabled();
            }
        }

        public bool SharingEnabled
        {
            get => _sharingCheckbox.StateMachine.AnyActiveState(st => st.Id.Contains("enabl"));
            set
            {
                if (value)
                    SharingCheckbox_enabled();
                else
                    SharingCheckbox_disabled();
            }
        }

        public void SetSocialMode(bool invite)
        {
            // The invite flag chooses between the two connected root states.
            if (invite)
                Root_connected_Sync();
            else
                Root_connected_no_invite_Sync();
        }

        public void SetStandAloneMode(bool invite)
        {
            // The invite flag chooses between the two disconnected root states.
            if (invite)
                Root_disconnected_Sync();
            else
                Root_disconnected_no_invite_Sync();
        }

        public void SetUser(UserDTO user)
        {
            _userId.Text = user.UserId;
            NameDisplayHelper.SplitNameInTwo(user.SafeDisplayName(), out string _, out string rest);
            // The name shown comes from SafeDisplayName, not directly from a raw name field.
            NameDisplayHelper.SetNameText(_nameText, user.SafeDisplayName());
        }

        public void SetVersion(string appVersion)
        {
            _versionText.Text = appVersion;
        }

        public void DisableSharing()
        {
            // This only stops touch input. The checkbox keeps its current state, and
            // SharingEnabled still reads and writes it.
            _sharingCheckbox.IsTouchable = false;
        }

        public void SetAvatar(Node avatar)
        {
            // The marshalled work is not awaited, so this returns before the avatar is attached.
            ContextMarshaller.MarshalAsync(Game, () => {
                // Only a non-null avatar with no parent replaces the current children. An avatar
                // that is already attached elsewhere is ignored, and the old avatar stays.
                if (avatar != null && avatar.Parent == null)
                {
                    _userAva.RemoveAllChildren();
                    _userAva.AddChild(avatar);
                }});
        }
        #endregion
    }
}
