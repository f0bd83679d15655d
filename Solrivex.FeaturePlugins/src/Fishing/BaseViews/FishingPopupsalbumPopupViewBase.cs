/*
 * Binds a loaded album popup scene to typed fields and drives the state machines of its nodes with
 * named string events. The constructor adds the given root as a child of this view and copies its
 * bounding rectangle. It then looks up a Modes node, a close button, two bitmap text nodes and
 * thirty numbered item nodes, each with a cardHolder child, and throws ViewVerificationException
 * at the first name it cannot find. Each command method sends one event name to one node's
 * StateMachine, either through ContextMarshaller.MarshalAsync or, in its _Sync form, through
 * ContextMarshaller.Marshal or directly. Clicks on the close button are passed on to the
 * closeBtnClicked event until Dispose detaches the handler.
 */
using Solrivex.BaseViews;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
	/// <summary>
	/// A usable instance comes only from the constructor, and every node field is filled by
	/// InitializeComponent, so a view that was returned from the constructor has no null node
	/// fields. Subclasses get the protected fields and can override OncloseBtnClicked to change how
	/// clicks are handled.
	/// </summary>
	public class FishingPopupsalbumPopupViewBase : Node
	{
		/// <summary>
		/// Holds the constructor argument itself. Every other lookup starts below it, and SceneRoot
		/// returns it unchanged.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Found by searching _root for the name Modes. All later searches except the cardHolder
		/// ones start here, so a matching name outside this subtree is never bound. This node also
		/// receives the modes_hide, modes_show and modes_empty events.
		/// </summary>
		protected Node _modes;
		/// <summary>
		/// Its Clicked event gets OncloseBtnClicked as the last step of InitializeComponent, and
		/// Dispose removes it. This node also receives the sound_play and sound_stop events.
		/// </summary>
		protected ButtonNode _closeBtn;
		/// <summary>
		/// Nothing in this class writes to this text node or to _photoCount. Callers reach both
		/// through the public properties.
		/// </summary>
		protected BitmapTextNode _albumWinCoinsText;
		protected BitmapTextNode _photoCount;
		/// <summary>
		/// The slots are declared from 29 down to 0, the same order in which InitializeComponent
		/// resolves them. Each slot node takes the card_active and card_dis events, while its
		/// cardHolder field receives no events in this class.
		/// </summary>
		protected Node _item_29;
		/// <summary>
		/// Looked up inside _item_29 rather than inside _modes. This lets all thirty holders share
		/// the name cardHolder while each field still gets the holder of its own slot.
		/// </summary>
		protected Node _item_29cardHolder;
		protected Node _item_28;
		protected Node _item_28cardHolder;
		protected Node _item_27;
		protected Node _item_27cardHolder;
		protected Node _item_26;
		protected Node _item_26cardHolder;
		protected Node _item_25;
		protected Node _item_25cardHolder;
		protected Node _item_24;
		protected Node _item_24cardHolder;
		protected Node _item_23;
		protected Node _item_23cardHolder;
		protected Node _item_22;
		protected Node _item_22cardHolder;
		protected Node _item_21;
		protected Node _item_21cardHolder;
		protected Node _item_20;
		protected Node _item_20cardHolder;
		protected Node _item_19;
		protected Node _item_19cardHolder;
		protected Node _item_18;
		protected Node _item_18cardHolder;
		protected Node _item_17;
		protected Node _item_17cardHolder;
		protected Node _item_16;
		protected Node _item_16cardHolder;
		protected Node _item_15;
		protected Node _item_15cardHolder;
		protected Node _item_14;
		protected Node _item_14cardHolder;
		protected Node _item_13;
		protected Node _item_13cardHolder;
		protected Node _item_12;
		protected Node _item_12cardHolder;
		protected Node _item_11;
		protected Node _item_11cardHolder;
		protected Node _item_10;
		protected Node _item_10cardHolder;
		protected Node _item_9;
		protected Node _item_9cardHolder;
		protected Node _item_8;
		protected Node _item_8cardHolder;
		protected Node _item_7;
		protected Node _item_7cardHolder;
		protected Node _item_6;
		protected Node _item_6cardHolder;
		protected Node _item_5;
		protected Node _item_5cardHolder;
		protected Node _item_4;
		protected Node _item_4cardHolder;
		protected Node _item_3;
		protected Node _item_3cardHolder;
		protected Node _item_2;
		protected Node _item_2cardHolder;
		protected Node _item_1;
		protected Node _item_1cardHolder;
		/// <summary>
		/// Resolved last, so a layout missing item_0 is reported only after every other name has
		/// been found.
		/// </summary>
		protected Node _item_0;
		protected Node _item_0cardHolder;
		/// <summary>
		/// Returns the same node that was passed to the constructor, which is a child of this view
		/// after construction.
		/// </summary>
		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		/// <summary>
		/// Gives direct access to the button, so callers can subscribe to its Clicked as well as to
		/// closeBtnClicked. Only the latter goes through the logging in OncloseBtnClicked.
		/// </summary>
		public ButtonNode CloseBtn { get { return _closeBtn; } }
		public BitmapTextNode AlbumWinCoinsText { get { return _albumWinCoinsText; } }
		public BitmapTextNode PhotoCount { get { return _photoCount; } }
		/// <summary>
		/// Read-only accessors over the protected fields. If a subclass reassigns a field, the
		/// property returns the new value, and the command methods read the same field, so the two
		/// stay in step.
		/// </summary>
		public Node Item_29 { get { return _item_29; } }
		public Node Item_29cardHolder { get { return _item_29cardHolder; } }
		public Node Item_28 { get { return _item_28; } }
		public Node Item_28cardHolder { get { return _item_28cardHolder; } }
		public Node Item_27 { get { return _item_27; } }
		public Node Item_27cardHolder { get { return _item_27cardHolder; } }
		public Node Item_26 { get { return _item_26; } }
		public Node Item_26cardHolder { get { return _item_26cardHolder; } }
		public Node Item_25 { get { return _item_25; } }
		public Node Item_25cardHolder { get { return _item_25cardHolder; } }
		public Node Item_24 { get { return _item_24; } }
		public Node Item_24cardHolder { get { return _item_24cardHolder; } }
		public Node Item_23 { get { return _item_23; } }
		public Node Item_23cardHolder { get { return _item_23cardHolder; } }
		public Node Item_22 { get { return _item_22; } }
		public Node Item_22cardHolder { get { return _item_22cardHolder; } }
		public Node Item_21 { get { return _item_21; } }
		public Node Item_21cardHolder { get { return _item_21cardHolder; } }
		public Node Item_20 { get { return _item_20; } }
		public Node Item_20cardHolder { get { return _item_20cardHolder; } }
		public Node Item_19 { get { return _item_19; } }
		public Node Item_19cardHolder { get { return _item_19cardHolder; } }
		public Node Item_18 { get { return _item_18; } }
		public Node Item_18cardHolder { get { return _item_18cardHolder; } }
		public Node Item_17 { get { return _item_17; } }
		public Node Item_17cardHolder { get { return _item_17cardHolder; } }
		public Node Item_16 { get { return _item_16; } }
		public Node Item_16cardHolder { get { return _item_16cardHolder; } }
		public Node Item_15 { get { return _item_15; } }
		public Node Item_15cardHolder { get { return _item_15cardHolder; } }
		public Node Item_14 { get { return _item_14; } }
		public Node Item_14cardHolder { get { return _item_14cardHolder; } }
		public Node Item_13 { get { return _item_13; } }
		public Node Item_13cardHolder { get { return _item_13cardHolder; } }
		public Node Item_12 { get { return _item_12; } }
		public Node Item_12cardHolder { get { return _item_12cardHolder; } }
		public Node Item_11 { get { return _item_11; } }
		public Node Item_11cardHolder { get { return _item_11cardHolder; } }
		public Node Item_10 { get { return _item_10; } }
		public Node Item_10cardHolder { get { return _item_10cardHolder; } }
		public Node Item_9 { get { return _item_9; } }
		public Node Item_9cardHolder { get { return _item_9cardHolder; } }
		public Node Item_8 { get { return _item_8; } }
		public Node Item_8cardHolder { get { return _item_8cardHolder; } }
		public Node Item_7 { get { return _item_7; } }
		public Node Item_7cardHolder { get { return _item_7cardHolder; } }
		public Node Item_6 { get { return _item_6; } }
		public Node Item_6cardHolder { get { return _item_6cardHolder; } }
		public Node Item_5 { get { return _item_5; } }
		public Node Item_5cardHolder { get { return _item_5cardHolder; } }
		public Node Item_4 { get { return _item_4; } }
		public Node Item_4cardHolder { get { return _item_4cardHolder; } }
		public Node Item_3 { get { return _item_3; } }
		public Node Item_3cardHolder { get { return _item_3cardHolder; } }
		public Node Item_2 { get { return _item_2; } }
		public Node Item_2cardHolder { get { return _item_2cardHolder; } }
		public Node Item_1 { get { return _item_1; } }
		public Node Item_1cardHolder { get { return _item_1cardHolder; } }
		public Node Item_0 { get { return _item_0; } }
		public Node Item_0cardHolder { get { return _item_0cardHolder; } }
		/// <summary>
		/// Raised with no arguments by OncloseBtnClicked, on whatever thread the button's Clicked
		/// is raised. This class does not marshal it.
		/// </summary>
		public event System.Action closeBtnClicked;
		/// <summary>
		/// The base constructor takes root's Game and ContentManager, so this view shares them with
		/// the loaded tree. A null root fails at that point, before any other step runs.
		/// </summary>
		public FishingPopupsalbumPopupViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor", null);
			// Assigned only here in this class, so the view reports the loaded popup's bounds as
			// they were when it was built.
			BoundingRect = root.BoundingRect;
			// The root is attached before the lookups run. If InitializeComponent throws, the root
			// is already a child of the partly built view.
			AddChild(root);
			// Any missing name throws out of the constructor, so no instance is returned for an
			// incomplete layout.
			InitializeComponent(root);
		}
		/// <summary>
		/// Adds a trace entry and otherwise leaves initialization to Node.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize", null);
			base.OnInitialize();
		}
		/// <summary>
		/// Matches OnInitialize: a trace entry, then Node's own deinitialization. The click handler
		/// is not removed here but in Dispose.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize", null);
			base.OnDeinitialize();
		}
		/// <summary>
		/// Resolves fields in a fixed order: Modes under root; then closeBtn, albumWinCoinsText and
		/// photoCount under Modes; then, for each index from 29 down to 0, item_N under Modes
		/// followed by cardHolder under that item. The first null result throws a
		/// ViewVerificationException naming the field, which leaves earlier fields set and later
		/// ones null. For example, if only item_12 lacks a cardHolder, every field up to _item_12
		/// is assigned and the message reads Can not find field _item_12cardHolder. The click
		/// handler is attached only after all lookups succeed, so a failed build never subscribes
		/// to the button.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			_albumWinCoinsText = _modes.BfSearch<BitmapTextNode>("albumWinCoinsText");
			if (_albumWinCoinsText == null)
				throw new ViewVerificationException("Can not find field _albumWinCoinsText");
			_photoCount = _modes.BfSearch<BitmapTextNode>("photoCount");
			if (_photoCount == null)
				throw new ViewVerificationException("Can not find field _photoCount");
			_item_29 = _modes.BfSearch<Node>("item_29");
			if (_item_29 == null)
				throw new ViewVerificationException("Can not find field _item_29");
			_item_29cardHolder = _item_29.BfSearch<Node>("cardHolder");
			if (_item_29cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_29cardHolder");
			_item_28 = _modes.BfSearch<Node>("item_28");
			if (_item_28 == null)
				throw new ViewVerificationException("Can not find field _item_28");
			_item_28cardHolder = _item_28.BfSearch<Node>("cardHolder");
			if (_item_28cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_28cardHolder");
			_item_27 = _modes.BfSearch<Node>("item_27");
			if (_item_27 == null)
				throw new ViewVerificationException("Can not find field _item_27");
			_item_27cardHolder = _item_27.BfSearch<Node>("cardHolder");
			if (_item_27cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_27cardHolder");
			_item_26 = _modes.BfSearch<Node>("item_26");
			if (_item_26 == null)
				throw new ViewVerificationException("Can not find field _item_26");
			_item_26cardHolder = _item_26.BfSearch<Node>("cardHolder");
			if (_item_26cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_26cardHolder");
			_item_25 = _modes.BfSearch<Node>("item_25");
			if (_item_25 == null)
				throw new ViewVerificationException("Can not find field _item_25");
			_item_25cardHolder = _item_25.BfSearch<Node>("cardHolder");
			if (_item_25cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_25cardHolder");
			_item_24 = _modes.BfSearch<Node>("item_24");
			if (_item_24 == null)
				throw new ViewVerificationException("Can not find field _item_24");
			_item_24cardHolder = _item_24.BfSearch<Node>("cardHolder");
			if (_item_24cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_24cardHolder");
			_item_23 = _modes.BfSearch<Node>("item_23");
			if (_item_23 == null)
				throw new ViewVerificationException("Can not find field _item_23");
			_item_23cardHolder = _item_23.BfSearch<Node>("cardHolder");
			if (_item_23cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_23cardHolder");
			_item_22 = _modes.BfSearch<Node>("item_22");
			if (_item_22 == null)
				throw new ViewVerificationException("Can not find field _item_22");
			_item_22cardHolder = _item_22.BfSearch<Node>("cardHolder");
			if (_item_22cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_22cardHolder");
			_item_21 = _modes.BfSearch<Node>("item_21");
			if (_item_21 == null)
				throw new ViewVerificationException("Can not find field _item_21");
			_item_21cardHolder = _item_21.BfSearch<Node>("cardHolder");
			if (_item_21cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_21cardHolder");
			_item_20 = _modes.BfSearch<Node>("item_20");
			if (_item_20 == null)
				throw new ViewVerificationException("Can not find field _item_20");
			_item_20cardHolder = _item_20.BfSearch<Node>("cardHolder");
			if (_item_20cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_20cardHolder");
			_item_19 = _modes.BfSearch<Node>("item_19");
			if (_item_19 == null)
				throw new ViewVerificationException("Can not find field _item_19");
			_item_19cardHolder = _item_19.BfSearch<Node>("cardHolder");
			if (_item_19cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_19cardHolder");
			_item_18 = _modes.BfSearch<Node>("item_18");
			if (_item_18 == null)
				throw new ViewVerificationException("Can not find field _item_18");
			_item_18cardHolder = _item_18.BfSearch<Node>("cardHolder");
			if (_item_18cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_18cardHolder");
			_item_17 = _modes.BfSearch<Node>("item_17");
			if (_item_17 == null)
				throw new ViewVerificationException("Can not find field _item_17");
			_item_17cardHolder = _item_17.BfSearch<Node>("cardHolder");
			if (_item_17cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_17cardHolder");
			_item_16 = _modes.BfSearch<Node>("item_16");
			if (_item_16 == null)
				throw new ViewVerificationException("Can not find field _item_16");
			_item_16cardHolder = _item_16.BfSearch<Node>("cardHolder");
			if (_item_16cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_16cardHolder");
			_item_15 = _modes.BfSearch<Node>("item_15");
			if (_item_15 == null)
				throw new ViewVerificationException("Can not find field _item_15");
			_item_15cardHolder = _item_15.BfSearch<Node>("cardHolder");
			if (_item_15cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_15cardHolder");
			_item_14 = _modes.BfSearch<Node>("item_14");
			if (_item_14 == null)
				throw new ViewVerificationException("Can not find field _item_14");
			_item_14cardHolder = _item_14.BfSearch<Node>("cardHolder");
			if (_item_14cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_14cardHolder");
			_item_13 = _modes.BfSearch<Node>("item_13");
			if (_item_13 == null)
				throw new ViewVerificationException("Can not find field _item_13");
			_item_13cardHolder = _item_13.BfSearch<Node>("cardHolder");
			if (_item_13cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_13cardHolder");
			_item_12 = _modes.BfSearch<Node>("item_12");
			if (_item_12 == null)
				throw new ViewVerificationException("Can not find field _item_12");
			_item_12cardHolder = _item_12.BfSearch<Node>("cardHolder");
			if (_item_12cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_12cardHolder");
			_item_11 = _modes.BfSearch<Node>("item_11");
			if (_item_11 == null)
				throw new ViewVerificationException("Can not find field _item_11");
			_item_11cardHolder = _item_11.BfSearch<Node>("cardHolder");
			if (_item_11cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_11cardHolder");
			_item_10 = _modes.BfSearch<Node>("item_10");
			if (_item_10 == null)
				throw new ViewVerificationException("Can not find field _item_10");
			_item_10cardHolder = _item_10.BfSearch<Node>("cardHolder");
			if (_item_10cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_10cardHolder");
			_item_9 = _modes.BfSearch<Node>("item_9");
			if (_item_9 == null)
				throw new ViewVerificationException("Can not find field _item_9");
			_item_9cardHolder = _item_9.BfSearch<Node>("cardHolder");
			if (_item_9cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_9cardHolder");
			_item_8 = _modes.BfSearch<Node>("item_8");
			if (_item_8 == null)
				throw new ViewVerificationException("Can not find field _item_8");
			_item_8cardHolder = _item_8.BfSearch<Node>("cardHolder");
			if (_item_8cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_8cardHolder");
			_item_7 = _modes.BfSearch<Node>("item_7");
			if (_item_7 == null)
				throw new ViewVerificationException("Can not find field _item_7");
			_item_7cardHolder = _item_7.BfSearch<Node>("cardHolder");
			if (_item_7cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_7cardHolder");
			_item_6 = _modes.BfSearch<Node>("item_6");
			if (_item_6 == null)
				throw new ViewVerificationException("Can not find field _item_6");
			_item_6cardHolder = _item_6.BfSearch<Node>("cardHolder");
			if (_item_6cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_6cardHolder");
			_item_5 = _modes.BfSearch<Node>("item_5");
			if (_item_5 == null)
				throw new ViewVerificationException("Can not find field _item_5");
			_item_5cardHolder = _item_5.BfSearch<Node>("cardHolder");
			if (_item_5cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_5cardHolder");
			_item_4 = _modes.BfSearch<Node>("item_4");
			if (_item_4 == null)
				throw new ViewVerificationException("Can not find field _item_4");
			_item_4cardHolder = _item_4.BfSearch<Node>("cardHolder");
			if (_item_4cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_4cardHolder");
			_item_3 = _modes.BfSearch<Node>("item_3");
			if (_item_3 == null)
				throw new ViewVerificationException("Can not find field _item_3");
			_item_3cardHolder = _item_3.BfSearch<Node>("cardHolder");
			if (_item_3cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_3cardHolder");
			_item_2 = _modes.BfSearch<Node>("item_2");
			if (_item_2 == null)
				throw new ViewVerificationException("Can not find field _item_2");
			_item_2cardHolder = _item_2.BfSearch<Node>("cardHolder");
			if (_item_2cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_2cardHolder");
			_item_1 = _modes.BfSearch<Node>("item_1");
			if (_item_1 == null)
				throw new ViewVerificationException("Can not find field _item_1");
			_item_1cardHolder = _item_1.BfSearch<Node>("cardHolder");
			if (_item_1cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_1cardHolder");
			_item_0 = _modes.BfSearch<Node>("item_0");
			if (_item_0 == null)
				throw new ViewVerificationException("Can not find field _item_0");
			_item_0cardHolder = _item_0.BfSearch<Node>("cardHolder");
			if (_item_0cardHolder == null)
				throw new ViewVerificationException("Can not find field _item_0cardHolder");
			_closeBtn.Clicked += OncloseBtnClicked;
		}
		/// <summary>
		/// Passes the send to ContextMarshaller.MarshalAsync with the view's Game and ignores
		/// anything that call returns, so the caller has nothing to wait on for the modes_hide
		/// event.
		/// </summary>
		public void Modes_modes_hide()
		{
			// The log entry records the request when the method is called, not when the state
			// machine handles the event.
			Log.Info("Sending event Modes modes_hide", null);
			// The lambda reads _modes when it runs, not when it is created, so it sees whatever
			// the field holds at that time.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
		}
		/// <summary>
		/// With the default marshal true, the send goes through ContextMarshaller.Marshal instead
		/// of MarshalAsync. With false, SendEvent is called on the calling thread before this
		/// method returns.
		/// </summary>
		public void Modes_modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				// Only the marshalled branch logs. The direct branch below sends with no log
				// entry.
				Log.Info("Sending event Modes modes_hide", null);
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
			}
			else
			{
				// Skips ContextMarshaller entirely, so none of the marshaller's handling of the
				// Game context happens on this path.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide"));
			}
		}
		/// <summary>
		/// Same pattern as Modes_modes_hide but with modes_show. The string is passed unchanged as
		/// the ParamEvent payload.
		/// </summary>
		public void Modes_modes_show()
		{
			Log.Info("Sending event Modes modes_show", null);
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
		}
		/// <summary>
		/// Synchronous counterpart of Modes_modes_show, with the same marshal switch as
		/// Modes_modes_hide_Sync.
		/// </summary>
		public void Modes_modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes modes_show", null);
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
			}
			else
			{
				// Direct send with no log entry, so calls made with marshal false leave no trace
				// in the log.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
			}
		}
		/// <summary>
		/// Sends modes_empty to the same Modes state machine used by hide and show. Nothing in this
		/// class orders these three events, so the sequence is left to the caller.
		/// </summary>
		public void Modes_modes_empty()
		{
			Log.Info("Sending event Modes modes_empty", null);
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
		}
		/// <summary>
		/// With marshal false, modes_empty reaches SendEvent on the calling thread without logging.
		/// </summary>
		public void Modes_modes_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes modes_empty", null);
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
			}
		}
		/// <summary>
		/// Targets the close button's own StateMachine rather than Modes, so sound_play and
		/// sound_stop are sent to the button node.
		/// </summary>
		public void closeBtn_sound_play()
		{
			Log.Info("Sending event closeBtn sound_play", null);
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}
		/// <summary>
		/// With marshal false, sound_play is sent immediately on the calling thread with no log
		/// entry.
		/// </summary>
		public void closeBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn sound_play", null);
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		/// <summary>
		/// Paired with closeBtn_sound_play. This class never calls either one itself, not even when
		/// the button is clicked.
		/// </summary>
		public void closeBtn_sound_stop()
		{
			Log.Info("Sending event closeBtn sound_stop", null);
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}
		/// <summary>
		/// Same three paths as closeBtn_sound_play_Sync, with sound_stop as the event.
		/// </summary>
		public void closeBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn sound_stop", null);
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		/// <summary>
		/// Sends card_active to item_29's StateMachine through MarshalAsync. The cardHolder found
		/// inside item_29 is not addressed; only the slot node is.
		/// </summary>
		public void item_29_card_active()
		{
			Log.Info("Sending event item_29 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_29.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		/// <summary>
		/// With marshal false, SendEvent on item_29 is called before this method returns.
		/// </summary>
		public void item_29_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_29 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_29.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_29.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// Counterpart of item_29_card_active with card_dis. Nothing here records which of the two
		/// was sent last, so repeated calls each send the event again.
		/// </summary>
		public void item_29_card_dis()
		{
			Log.Info("Sending event item_29 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_29.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_29_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_29 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_29.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_29.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// Same as the item_29 pair, but for the slot resolved second. The number in each method
		/// name matches the name looked up in InitializeComponent, here item_28.
		/// </summary>
		public void item_28_card_active()
		{
			Log.Info("Sending event item_28 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_28.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_28_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_28 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_28.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_28.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_28, passed to MarshalAsync and logged before it runs.
		/// </summary>
		public void item_28_card_dis()
		{
			Log.Info("Sending event item_28 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_28.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_28_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_28 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_28.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_28.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// Each slot has its own state machine, so card_active sent to item_27 does not reach the
		/// neighbouring slots.
		/// </summary>
		public void item_27_card_active()
		{
			Log.Info("Sending event item_27 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_27.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_27_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_27 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_27.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_27.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// Sends card_dis to item_27 only. Changing several slots means calling one method per
		/// slot.
		/// </summary>
		public void item_27_card_dis()
		{
			Log.Info("Sending event item_27 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_27.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_27_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_27 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_27.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_27.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// This class has no method that takes a slot index, so code that picks a slot by number
		/// has to map that number to methods such as this one for item_26.
		/// </summary>
		public void item_26_card_active()
		{
			Log.Info("Sending event item_26 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_26.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_26_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_26 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_26.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_26.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_26 through MarshalAsync. The _Sync form below offers the Marshal or
		/// direct paths.
		/// </summary>
		public void item_26_card_dis()
		{
			Log.Info("Sending event item_26 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_26.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_26_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_26 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_26.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_26.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_25, through MarshalAsync, with the log entry written at call time.
		/// </summary>
		public void item_25_card_active()
		{
			Log.Info("Sending event item_25 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_25.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_25_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_25 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_25.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_25.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_25. It reads _item_25 when the lambda runs, not when the call is made.
		/// </summary>
		public void item_25_card_dis()
		{
			Log.Info("Sending event item_25 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_25.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_25_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_25 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_25.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_25.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_24. The matching _Sync method with marshal false calls SendEvent
		/// before returning.
		/// </summary>
		public void item_24_card_active()
		{
			Log.Info("Sending event item_24 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_24.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_24_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_24 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_24.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_24.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_24, the slot resolved sixth in InitializeComponent.
		/// </summary>
		public void item_24_card_dis()
		{
			Log.Info("Sending event item_24 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_24.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_24_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_24 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_24.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_24.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_23. The field is guaranteed non-null after construction, because a
		/// missing item_23 would have thrown.
		/// </summary>
		public void item_23_card_active()
		{
			Log.Info("Sending event item_23 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_23.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_23_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_23 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_23.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_23.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_23 through MarshalAsync.
		/// </summary>
		public void item_23_card_dis()
		{
			Log.Info("Sending event item_23 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_23.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_23_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_23 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_23.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_23.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_22 through MarshalAsync.
		/// </summary>
		public void item_22_card_active()
		{
			Log.Info("Sending event item_22 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_22.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_22_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_22 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_22.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_22.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_22. The direct branch of its _Sync form skips the log.
		/// </summary>
		public void item_22_card_dis()
		{
			Log.Info("Sending event item_22 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_22.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_22_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_22 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_22.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_22.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_21, the slot resolved ninth.
		/// </summary>
		public void item_21_card_active()
		{
			Log.Info("Sending event item_21 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_21.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_21_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_21 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_21.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_21.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_21 through MarshalAsync.
		/// </summary>
		public void item_21_card_dis()
		{
			Log.Info("Sending event item_21 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_21.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_21_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_21 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_21.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_21.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_20. Like every slot command, it sends only the event name and no
		/// other payload.
		/// </summary>
		public void item_20_card_active()
		{
			Log.Info("Sending event item_20 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_20.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_20_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_20 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_20.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_20.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_20 through MarshalAsync.
		/// </summary>
		public void item_20_card_dis()
		{
			Log.Info("Sending event item_20 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_20.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_20_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_20 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_20.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_20.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_19 through MarshalAsync.
		/// </summary>
		public void item_19_card_active()
		{
			Log.Info("Sending event item_19 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_19.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_19_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_19 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_19.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_19.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_19. The log entry names the slot and the event.
		/// </summary>
		public void item_19_card_dis()
		{
			Log.Info("Sending event item_19 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_19.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_19_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_19 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_19.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_19.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_18 through MarshalAsync.
		/// </summary>
		public void item_18_card_active()
		{
			Log.Info("Sending event item_18 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_18.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_18_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_18 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_18.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_18.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_18 through MarshalAsync.
		/// </summary>
		public void item_18_card_dis()
		{
			Log.Info("Sending event item_18 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_18.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_18_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_18 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_18.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_18.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_17, the slot resolved thirteenth.
		/// </summary>
		public void item_17_card_active()
		{
			Log.Info("Sending event item_17 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_17.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_17_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_17 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_17.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_17.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_17 through MarshalAsync.
		/// </summary>
		public void item_17_card_dis()
		{
			Log.Info("Sending event item_17 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_17.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_17_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_17 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_17.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_17.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_16 through MarshalAsync.
		/// </summary>
		public void item_16_card_active()
		{
			Log.Info("Sending event item_16 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_16.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_16_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_16 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_16.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_16.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_16 through MarshalAsync.
		/// </summary>
		public void item_16_card_dis()
		{
			Log.Info("Sending event item_16 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_16.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_16_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_16 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_16.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_16.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_15. This is the midpoint of the thirty slots, 15 of which sit above
		/// it.
		/// </summary>
		public void item_15_card_active()
		{
			Log.Info("Sending event item_15 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_15.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_15_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_15 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_15.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_15.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_15 through MarshalAsync.
		/// </summary>
		public void item_15_card_dis()
		{
			Log.Info("Sending event item_15 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_15.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_15_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_15 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_15.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_15.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_14 through MarshalAsync.
		/// </summary>
		public void item_14_card_active()
		{
			Log.Info("Sending event item_14 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_14.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_14_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_14 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_14.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_14.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_14 through MarshalAsync.
		/// </summary>
		public void item_14_card_dis()
		{
			Log.Info("Sending event item_14 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_14.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_14_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_14 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_14.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_14.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_13 through MarshalAsync.
		/// </summary>
		public void item_13_card_active()
		{
			Log.Info("Sending event item_13 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_13.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_13_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_13 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_13.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_13.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_13 through MarshalAsync.
		/// </summary>
		public void item_13_card_dis()
		{
			Log.Info("Sending event item_13 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_13.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_13_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_13 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_13.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_13.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_12 through MarshalAsync.
		/// </summary>
		public void item_12_card_active()
		{
			Log.Info("Sending event item_12 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_12.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_12_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_12 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_12.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_12.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_12 through MarshalAsync.
		/// </summary>
		public void item_12_card_dis()
		{
			Log.Info("Sending event item_12 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_12.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_12_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_12 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_12.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_12.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_11 through MarshalAsync.
		/// </summary>
		public void item_11_card_active()
		{
			Log.Info("Sending event item_11 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_11.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_11_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_11 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_11.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_11.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_11 through MarshalAsync.
		/// </summary>
		public void item_11_card_dis()
		{
			Log.Info("Sending event item_11 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_11.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_11_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_11 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_11.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_11.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_10 through MarshalAsync.
		/// </summary>
		public void item_10_card_active()
		{
			Log.Info("Sending event item_10 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_10.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_10_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_10 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_10.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_10.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_10 through MarshalAsync.
		/// </summary>
		public void item_10_card_dis()
		{
			Log.Info("Sending event item_10 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_10.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_10_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_10 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_10.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_10.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_9. From here on, the method names carry single-digit slot numbers
		/// without padding.
		/// </summary>
		public void item_9_card_active()
		{
			Log.Info("Sending event item_9 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_9.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_9_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_9 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_9.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_9.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_9 through MarshalAsync.
		/// </summary>
		public void item_9_card_dis()
		{
			Log.Info("Sending event item_9 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_9.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_9_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_9 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_9.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_9.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_8 through MarshalAsync.
		/// </summary>
		public void item_8_card_active()
		{
			Log.Info("Sending event item_8 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_8.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_8_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_8 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_8.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_8.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_8 through MarshalAsync.
		/// </summary>
		public void item_8_card_dis()
		{
			Log.Info("Sending event item_8 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_8.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_8_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_8 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_8.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_8.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_7 through MarshalAsync.
		/// </summary>
		public void item_7_card_active()
		{
			Log.Info("Sending event item_7 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_7.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_7_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_7 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_7.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_7.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_7 through MarshalAsync.
		/// </summary>
		public void item_7_card_dis()
		{
			Log.Info("Sending event item_7 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_7.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_7_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_7 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_7.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_7.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_6 through MarshalAsync.
		/// </summary>
		public void item_6_card_active()
		{
			Log.Info("Sending event item_6 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_6.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_6_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_6 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_6.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_6.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_6 through MarshalAsync.
		/// </summary>
		public void item_6_card_dis()
		{
			Log.Info("Sending event item_6 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_6.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_6_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_6 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_6.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_6.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_5 through MarshalAsync.
		/// </summary>
		public void item_5_card_active()
		{
			Log.Info("Sending event item_5 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_5.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_5_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_5.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_5.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_5 through MarshalAsync.
		/// </summary>
		public void item_5_card_dis()
		{
			Log.Info("Sending event item_5 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_5.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_5_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_5.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_5.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_4 through MarshalAsync.
		/// </summary>
		public void item_4_card_active()
		{
			Log.Info("Sending event item_4 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_4.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_4_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_4.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_4.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_4 through MarshalAsync.
		/// </summary>
		public void item_4_card_dis()
		{
			Log.Info("Sending event item_4 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_4.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_4_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_4.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_4.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_3 through MarshalAsync.
		/// </summary>
		public void item_3_card_active()
		{
			Log.Info("Sending event item_3 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_3_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_3 through MarshalAsync.
		/// </summary>
		public void item_3_card_dis()
		{
			Log.Info("Sending event item_3 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_3_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_3.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_2 through MarshalAsync.
		/// </summary>
		public void item_2_card_active()
		{
			Log.Info("Sending event item_2 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_2_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_2.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_2 through MarshalAsync.
		/// </summary>
		public void item_2_card_dis()
		{
			Log.Info("Sending event item_2 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_2_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_2.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_2.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_1 through MarshalAsync.
		/// </summary>
		public void item_1_card_active()
		{
			Log.Info("Sending event item_1 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_1_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_1.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_1 through MarshalAsync.
		/// </summary>
		public void item_1_card_dis()
		{
			Log.Info("Sending event item_1 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_1_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_1.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// card_active for item_0, the last slot resolved in InitializeComponent.
		/// </summary>
		public void item_0_card_active()
		{
			Log.Info("Sending event item_0 card_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
		}
		public void item_0_card_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 card_active", null);
				ContextMarshaller.Marshal(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("card_active")));
			}
			else
			{
				_item_0.StateMachine.SendEvent(new ParamEvent<string>("card_active"));
			}
		}
		/// <summary>
		/// card_dis for item_0, the last of the sixty slot commands in their async form.
		/// </summary>
		public void item_0_card_dis()
		{
			Log.Info("Sending event item_0 card_dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
		}
		public void item_0_card_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 card_dis", null);
				ContextMarshaller.Marshal(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("card_dis")));
			}
			else
			{
				_item_0.StateMachine.SendEvent(new ParamEvent<string>("card_dis"));
			}
		}
		/// <summary>
		/// Logs each click and then raises closeBtnClicked if it has subscribers. With none, the
		/// click is only logged. An override that does not call this base method stops both the log
		/// entry and the event.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked", null);
			// The null check means a click with no subscribers raises nothing rather than invoking
			// a null delegate.
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}
		/// <summary>
		/// Detaches the click handler and then runs Node's own disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose", null);
			// The null check covers a view whose _closeBtn was never assigned. Once the handler is
			// removed, OncloseBtnClicked no longer runs for this view, even if the button is still
			// referenced elsewhere.
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			base.Dispose(disposing);
		}
		/// <summary>
		/// Although it is declared last, this static field is initialized before the first
		/// constructor runs, so the trace calls in the constructor can use it. It is shared by all
		/// instances.
		/// </summary>
		static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(FishingPopupsalbumPopupViewBase));
	}
}
