/*
 * Scroll item view for one contest leaderboard row. It shows a user's icon, score, name, place and
 * booster count from a ContestsLeaderboardModel, and drives the row's state machines with place
 * and booster states. A model set before initialization is only stored, then applied in
 * OnInitialize. State events are sent through ContextMarshaller on the game.
 */
using System.Collections.Generic;
using System.Globalization;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Lobby.Lobby.Modes.ContestsBase;
using Pulse;
using Pulse.Components;
using Pulse.MVC;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Renderers;
using Pulse.Utils;
using Solrivex.BaseViews;

namespace Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard
{
	public class ContestsLeaderboardItemView : ListContestLeaderItemViewBase, IScrollItem<ContestsLeaderboardModel>
	{
		private readonly IClientProperties _clientProperties;
		
		private ContestsLeaderboardModel _model;
		
		private readonly TextureNode _icon;

		readonly Node[] _views;
		
		public ContestsLeaderboardItemView(Node root, IClientProperties clientProperties)
			: base(root)
		{
			// The item exposes exactly one view, this node itself.
			_views = new Node[1];
			_clientProperties = clientProperties;
			_views [0] = this;
			_icon = new TextureNode(Game, ContentManager);
			_icon.Stretch = StretchMode.Fill;
			_icon.DrawOrder = 10;
			// The icon takes the avatar's size once, at construction time, and is added as a child
			// of the avatar.
			_icon.Size = _userAva.BoundingRect.Size;
			_userAva.AddChild (_icon);
		}

		protected override void OnInitialize ()
		{
			base.OnInitialize ();
			if (_model != null) {
				SetData(_model);
			}
		}
		public void SetData(ContestsLeaderboardModel model)
		{
			_model = model;
			// Before initialization only the model is kept; OnInitialize replays SetData with it.
			if (!IsInitialized)
				return;
			// The client property defaults to false, so boosters are hidden unless the property
			// enables them.
			if (_clientProperties.Get<bool>("contestLeaderboards.showBoosters", false)) {
				MarshalEvent ("boostersShow", _boosterStates);
			} else {
				MarshalEvent ("boosterHide", _boosterStates);
			}

			_icon.Texture = model.Icon;
			_infoText.EditedLine.Text = NumberFormatter.Format(model.User.Scores);
			NameDisplayHelper.SetNameText (_nameText, model.User.Name);
			SetPlace ();
			// A null booster count is shown as 0.
			_boosterText.Text = NumberFormatter.Format (model.User.BoostersCount ?? 0);
			var playerPlace = "";
			// Places 1 to 3 map to named states and any other value maps to "regular". For the
			// current user, "_me" is appended, so place 2 sends "second_place_me" to _root.
			if (model.User.Place == 1)
				playerPlace = "first_place";
			else if (model.User.Place == 2)
				playerPlace = "second_place";
			else if (model.User.Place == 3)
				playerPlace = "third_place";
			else
				playerPlace = "regular";
			if (model.IsMe)
				playerPlace += "_me";

			MarshalEvent (playerPlace, _root);
		}

		void MarshalEvent(string state, Node node)
		{
			// SendEvent is called inside ContextMarshaller.Marshal with the game rather than
			// directly on the calling thread.
			ContextMarshaller.Marshal(Game, () =>
				{
					node.StateMachine.SendEvent(new ParamEvent<string>(state));
				});
		}

		public Pulse.Size AvatarSize
		{
			get { return _userAva.BoundingRect.Size; }
		}

		void SetPlace()
		{
			// The place is formatted with the invariant culture, so it does not depend on the
			// device locale.
			_placeText.Text = _model.User.Place.ToString(CultureInfo.InvariantCulture);
		}
			

		public Pulse.Size DefaultSize {
			get{ return _root.BoundingRect.Size; }
		}

		public IReadOnlyList<Pulse.Scene.Node> Views { 
			get{ return _views; }
		}

		public Pulse.Size ItemSize {
			get {return _root.BoundingRect.Size; }
		}

		/// <summary>
		/// The setter only stores the model and does not refresh the display; SetData is what
		/// updates it.
		/// </summary>
		public ContestsLeaderboardModel Model {
			get{ return _model; }
			set {
				_model = value;
			}
		}
	}
}
