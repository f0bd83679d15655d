/*
 * One row of a leaderboard scroll list, showing an ILeaderBoardModel's avatar icon, score, name,
 * prize, place and a stroke highlight for the player's own row. SetData may be called before
 * initialization; the model is then only stored, and OnInitialize replays SetData with it. Once
 * the view is initialized, SetData moves the model's icon into the avatar slot on the game thread
 * and fills texts and states.
 */
using System.Collections.Generic;
using Solrivex.BaseViews;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common.Services;
using Solrivex.Features.Common.UI.Common;
using Pulse;
using Pulse.Events;
using Pulse.MVC;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard
{
    public class LeaderboardItemView : LobbyListContestLeaderItemViewBase, IScrollItem<ILeaderBoardModel>
    {
        /// <summary>
        /// Each instance takes the next counter value at construction, so ids number views in
        /// creation order.
        /// </summary>
        private static int _idCounter;
        private int _id = 0;

        private readonly IClientProperties _clientProperties;
        private ILeaderBoardModel _model;
        /// <summary>
        /// Single-entry list exposing this view as its only node for the scroll list.
        /// </summary>
        private readonly Node[] _views = new Node[1];

        public LeaderboardItemView(Node root, IClientProperties clientProperties) : base(root)
        {
            _clientProperties = clientProperties;
            _views[0] = this;
            _id = _idCounter;
            _idCounter++;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            if (_model != null)
            {
                SetData(_model);
            }
        }
        
        public void SetData(ILeaderBoardModel model)
        {
            // When the model changes, the old icon is disposed only if it still sits in the avatar
            // slot; an icon already moved elsewhere is left alone.
            if (_model != model && _model?.Icon?.Parent == _userAva)
            {
                _model?.Icon?.Parent?.RemoveChild(_model.Icon, ComponentRemoveMode.Dispose);
            }
            
            _model = model;
            if (IsInitialized)
            {

                // Icon reparenting is queued asynchronously and reads _model when it runs, so it
                // may take effect after the texts below are set.
                ContextMarshaller.MarshalAsync(Game, () =>
                {
                    if (_model.Icon != null && _model.Icon.Parent != _userAva)
                    {
                        _model.Icon.Parent?.RemoveChild(_model.Icon, ComponentRemoveMode.Dispose);
                        _userAva.AddChild(_model.Icon);
                    }
                });
                
                _infoText.EditedLine.Text = NumberFormatter.Format(model.Score, 0);

                NameDisplayHelper.SetNameText(NameText, model.Name);
                NameDisplayHelper.SetNameText(NameTextGold, model.Name);

                // Models without prize support show empty prize text.
                PrizeTxt.Text = model.SupportPrize ? NumberFormatter.Format(model.Prize) : string.Empty;

                SetPlace();
                
                if (model.IsMe)
                {
                    strokeController_strokeController_show();
                }
                else
                {
                    strokeController_strokeController_hide();
                }
                
                // Sends the model's item state, such as "HRR" or "regular", to the root as a
                // parameter event on the game thread.
                MarshalEvent(model.ItemStateName, _root);
            }
        }
        
        
        private void MarshalEvent(string state, Node node)
        {
            ContextMarshaller.Marshal(Game, () => node.StateMachine.SendEvent(new ParamEvent<string>(state)));
        }

        public Size AvatarSize
        {
            get { return _userAva.BoundingRect.Size; }
        }

        private void SetPlace()
        {
            _placeText.Text = _model.Place.ToString();
        }

        public Size DefaultSize
        {
            get { return _root.BoundingRect.Size; }
        }

        public IReadOnlyList<Node> Views
        {
            get { return _views; }
        }

        public Size ItemSize
        {
            get { return _root.BoundingRect.Size; }
        }

        public ILeaderBoardModel Model
        {
            get { return _model; }
            // Assigning Model only stores it, without touching texts or icon; SetData is what
            // refreshes the row.
            set { _model = value; }
        }
    }

}
