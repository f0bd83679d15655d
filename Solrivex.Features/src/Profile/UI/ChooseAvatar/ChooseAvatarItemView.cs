/*
 * Shows one avatar cell in the scrolling picker by binding a ChooseAvatarIconModel to the base
 * view's icon slot and state machines. SetData may run before the view is initialized; in that
 * case it only stores the model, and OnInitialize replays it. A click on the choose button passes
 * the avatar id and the tooltip placeholder's world position to the model's callback.
 */
using System.Collections.Generic;
using Pulse.MVC;
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Pulse.Scene;

namespace Solrivex.Features.Profile.UI.ChooseAvatar
{
    public class ChooseAvatarItemView : PopupsProfileAvatarViewBase, IScrollItem<ChooseAvatarIconModel>, IDisposable
    {
        private readonly Node[] _views;
        private ChooseAvatarIconModel _model;

        public Pulse.Size ItemSize => _root.BoundingRect.Size;
        public IReadOnlyList<Node> Views => _views;

        public ChooseAvatarItemView(Node root) : base(root)
        {
            // The item presents itself as its one and only view in the scroll.
            _views = new[] {this};
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            if (_model != null)
                SetData(_model);
        }

        protected override void OnChooseBtnClicked()
        {
            base.OnChooseBtnClicked();
            _model?.ChooseAvatar?.Invoke(_model.AvatarId, TooltipPlaceholder.GetWorldPosition());
        }

        public void SetActive(bool active)
        {
        }

        public void SetRootBounds(Pulse.Rectangle bounds)
        {
            _root.BoundingRect = bounds;
        }

        public void SetData(ChooseAvatarIconModel model)
        {
            // When a cell is reused for another model, the previous model's icon is detached and
            // the active state is reset first.
            if (_model?.Icon != null)
            {
                _icon.RemoveChild(_model.Icon, Pulse.ComponentRemoveMode.Remove);
                AvatarActive_empty();
            }

            _model = model;
            if (IsInitialized)
            {
                // The icon is re-parented only if it is not already here, and it is detached from
                // whatever parent holds it, such as another cell, before it is added.
                if (model.Icon != null && model.Icon.Parent != _icon)
                {
                    _icon.RemoveAllChildren();
                    model.Icon.Parent?.RemoveChild(model.Icon, Pulse.ComponentRemoveMode.Remove);
                    _icon.AddChild(model.Icon);
                }

                if (model.IsActive)
                    AvatarActive_active();
                else
                    AvatarActive_empty();

                if (model.Vip)
                    VipIconStates_on();
                else
                    VipIconStates_off();
            }
        }

    }
}
