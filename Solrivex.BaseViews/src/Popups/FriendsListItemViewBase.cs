/*
 * Wraps a prebuilt list-item tree as a child with matching bounds and resolves a coin text, two
 * TtfTextNode name texts and two plain nodes under it. Every field is protected with no accessors,
 * so only subclasses use them.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class FriendsListItemViewBase : Node
	{
		protected Node _root;
		protected BitmapTextNode _coinsText;
		protected TtfTextNode _name2Text;
		protected TtfTextNode _name1Text;
		protected Node _userAva;
		protected Node _modes;
		static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FriendsListItemViewBase");

		public FriendsListItemViewBase (Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		protected override void OnInitialize ()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize ();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize ();
		}

		/// <summary>
		/// Lookups run in field order and stop at the first absence, so the exception names only
		/// the first missing node.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_coinsText = _root.BfSearch<BitmapTextNode>("CoinsText");
			if(_coinsText == null)
			{
				throw new ViewVerificationException("Can not find field _coinsText");
			}
			_name2Text = _root.BfSearch<TtfTextNode>("Name2Text");
			if(_name2Text == null)
			{
				throw new ViewVerificationException("Can not find field _name2Text");
			}
			_name1Text = _root.BfSearch<TtfTextNode>("Name1Text");
			if(_name1Text == null)
			{
				throw new ViewVerificationException("Can not find field _name1Text");
			}
			_userAva = _root.BfSearch<Node>("UserAva");
			if(_userAva == null)
			{
				throw new ViewVerificationException("Can not find field _userAva");
			}
			_modes = _root.BfSearch<Node>("Modes");
			if(_modes == null)
			{
				throw new ViewVerificationException("Can not find field _modes");
			}
		}
	}
}
