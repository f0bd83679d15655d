/*
 * Shows one leaderboard row: the player's level, display name and place, plus the player's avatar
 * node moved into this row's avatar slot. SetData can run before or after initialization; before,
 * it only stores the model, and OnInitialize applies it later. Because the table reuses rows, an
 * avatar node can move between rows, so SetData detaches the old model's icon before taking the
 * new one.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Pulse;
using Pulse.MVC;
using Pulse.Scene;
using System.Collections.Generic;

namespace Solrivex.Lobby.Lobby.Modes.Leaderboard
{
    public class LeaderBoardItemView : LobbyListLeaderItemViewBase, IScrollItem<LeaderBoardModel>
    {
        private LeaderBoardModel _model;
        private readonly Node[] _views;

        public LeaderBoardItemView(Node root) : base(root)
        {
            _views = new Node[] {this};
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();           
            // SetData called before initialization only stores the model, so the stored one is
            // applied here.
            if (_model != null)
            {
                SetData(_model);
            }
        }
        
        public void SetData(LeaderBoardModel model)
        {
            // On rebinding, the old icon is detached only if it still sits in this row's avatar
            // slot; an icon another node already took is left alone.
            if (_model != model && _model?.Icon?.Parent == _userAva)
            {
                _model?.Icon?.Parent?.RemoveChild(_model.Icon);
            }

            _model = model;
            if (IsInitialized)
            {
                // The lambda reads _model when it runs on the game context, so it uses the latest
                // bound model, not necessarily the one passed in.
                ContextMarshaller.MarshalAsync(Game, () =>
                {
                    if (_model.Icon != null && _model.Icon.Parent != _userAva)
                    {
                        _model.Icon.Parent?.RemoveChild(_model.Icon);
                        _userAva.AddChild(_model.Icon);
                    }
                });

                _infoText.EditedLine.Text = NumberFormatter.Format(model.User.Level);
                
                NameDisplayHelper.SetNameText(_nameText, model.User.SafeDisplayName());
                SetPlace();
            }
        }

        public Size DefaultSize { get { return _root.BoundingRect.Size; } }

        public Size AvatarSize { get { return _userAva.BoundingRect.Size; } }

        public IReadOnlyList<Node> Views { get { return _views; } }
        public Size ItemSize { get { return _root.BoundingRect.Size; } }

        private void SetPlace()
        {
            _placeText.Text = _model.Place.ToString();
        }
    }
}
