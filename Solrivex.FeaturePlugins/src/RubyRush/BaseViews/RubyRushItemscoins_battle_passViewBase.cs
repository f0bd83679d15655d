/*
 * Wraps a loaded scene subtree as a coin item view. The constructor attaches the root and resolves
 * three nodes: coinsFlyHolder and itemTextStates directly from the root, and coinsText from inside
 * itemTextStates. If any of the three is missing, construction fails with
 * ViewVerificationException. After construction, only the itemTextStates state machine is driven,
 * through the string events hide_anim, hide and show. Each event can be sent through
 * ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
	public class RubyRushItemscoins_battle_passViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemscoins_battle_passViewBase");

		protected Node _root;
		protected Node _coinsFlyHolder;
		protected Node _itemTextStates;
		protected BitmapTextNode _coinsText;

		public Node SceneRoot { get { return _root; } }
		public Node CoinsFlyHolder { get { return _coinsFlyHolder; } }
		public Node ItemTextStates { get { return _itemTextStates; } }
		public BitmapTextNode CoinsText { get { return _coinsText; } }

		/// <summary>
		/// A null root throws before any logging, because its Game and ContentManager are read for
		/// the base constructor. BoundingRect and AddChild run before the lookups. A failed lookup
		/// therefore throws only after root has been attached.
		/// </summary>
		public RubyRushItemscoins_battle_passViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;

			AddChild(root);
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// The order matters: coinsText is searched from _itemTextStates, so that node must be
		/// resolved and null-checked first. coinsFlyHolder and itemTextStates are both searched
		/// from the root.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_coinsFlyHolder = _root.BfSearch<Node>("coinsFlyHolder");
			if(_coinsFlyHolder == null) 
				throw new ViewVerificationException("Can not find field _coinsFlyHolder");
			_itemTextStates = _root.BfSearch<Node>("itemTextStates");
			if(_itemTextStates == null) 
				throw new ViewVerificationException("Can not find field _itemTextStates");
			_coinsText = _itemTextStates.BfSearch<BitmapTextNode>("coinsText");
			if(_coinsText == null) 
				throw new ViewVerificationException("Can not find field _coinsText");
		}



		public void itemTextStates_hide_anim()
		{
			Log.Info("Sending event itemTextStates hide_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
		}

		/// <summary>
		/// The marshal flag selects the path. When it is true, the send is logged and wrapped in
		/// ContextMarshaller.Marshal. When it is false, SendEvent is called here on the caller's
		/// thread without a log line.
		/// </summary>
		public void itemTextStates_hide_anim_Sync(bool marshal = true)
		{
            if(marshal)
            {
                Log.Info("Sending event itemTextStates hide_anim");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            }
		}

		public void itemTextStates_hide()
		{
			Log.Info("Sending event itemTextStates hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void itemTextStates_hide_Sync(bool marshal = true)
		{
            if(marshal)
            {
                Log.Info("Sending event itemTextStates hide");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
		}

		/// <summary>
		/// The lambda captures this, so the event goes to whatever _itemTextStates holds when the
		/// marshaller invokes it.
		/// </summary>
		public void itemTextStates_show()
		{
			Log.Info("Sending event itemTextStates show");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void itemTextStates_show_Sync(bool marshal = true)
		{
            if(marshal)
            {
                Log.Info("Sending event itemTextStates show");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
		}
	}
}
