/*
 * Wraps a loaded scene node in a view class and exposes its named child nodes and bitmap text
 * labels through read-only properties. The constructor takes the root node, copies its bounding
 * rectangle, makes it a child of this node and then passes it to InitializeComponent. After that,
 * the properties return whatever their backing fields hold. The properties cover numbered
 * bonus-win slots, several "_new" slot variants, a flag with its content node and a standalone
 * multiplier label. The lifecycle overrides only add trace logging around the Node base behaviour.
 */
using System;
using Pulse.Scene;
using MetroLog;
using Pulse.Components;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelMegaWheelViewBase : Node
	{
		/// <summary>
		/// Handlers take no arguments because the type is Action. While no handler is attached, the
		/// underlying delegate is null, so any code raising it has to check for null first.
		/// </summary>
		public event Action spinBtnClicked;

		/// <summary>
		/// Every property here is getter-only and returns its field as it is at call time, so
		/// callers can read a node but not replace it. A field that has not yet been assigned reads
		/// as null. Of the "_new" slots, this class exposes only the multiplier text for slot 4,
		/// while slots 3, 2 and 1 have the full set.
		/// </summary>
		public BitmapTextNode BonusWin_4_newmultiplierTxt { get { return _bonusWin_4_newmultiplierTxt; } }
		/// <summary>
		/// Slots 3, 2 and 1 in their "_new" form repeat the six-member layout of the plain slots,
		/// so code written against a plain slot can be pointed at its "_new" twin by name.
		/// </summary>
		public Node BonusWin_3_new { get { return _bonusWin_3_new; } }
		public BitmapTextNode BonusWin_3_newjackpotTxt { get { return _bonusWin_3_newjackpotTxt; } }
		/// <summary>
		/// The XPDuration entry is a Node of its own, separate from its timer text. A caller can
		/// therefore act on the whole duration block or on just the label.
		/// </summary>
		public Node BonusWin_3_newXPDuration { get { return _bonusWin_3_newXPDuration; } }
		public BitmapTextNode BonusWin_3_newXPDurationtimerText { get { return _bonusWin_3_newXPDurationtimerText; } }
		public BitmapTextNode BonusWin_3_newcoinsTxt { get { return _bonusWin_3_newcoinsTxt; } }
		public BitmapTextNode BonusWin_3_newmultiplierTxt { get { return _bonusWin_3_newmultiplierTxt; } }
		public Node BonusWin_2_new { get { return _bonusWin_2_new; } }
		public BitmapTextNode BonusWin_2_newjackpotTxt { get { return _bonusWin_2_newjackpotTxt; } }
		public Node BonusWin_2_newXPDuration { get { return _bonusWin_2_newXPDuration; } }
		public BitmapTextNode BonusWin_2_newXPDurationtimerText { get { return _bonusWin_2_newXPDurationtimerText; } }
		public BitmapTextNode BonusWin_2_newcoinsTxt { get { return _bonusWin_2_newcoinsTxt; } }
		public BitmapTextNode BonusWin_2_newmultiplierTxt { get { return _bonusWin_2_newmultiplierTxt; } }
		public Node BonusWin_1_new { get { return _bonusWin_1_new; } }
		public BitmapTextNode BonusWin_1_newjackpotTxt { get { return _bonusWin_1_newjackpotTxt; } }
		public Node BonusWin_1_newXPDuration { get { return _bonusWin_1_newXPDuration; } }
		public BitmapTextNode BonusWin_1_newXPDurationtimerText { get { return _bonusWin_1_newXPDurationtimerText; } }
		public BitmapTextNode BonusWin_1_newcoinsTxt { get { return _bonusWin_1_newcoinsTxt; } }
		public BitmapTextNode BonusWin_1_newmultiplierTxt { get { return _bonusWin_1_newmultiplierTxt; } }
		/// <summary>
		/// Each plain slot from 0 to 15 follows one pattern: a container Node, jackpot, coins and
		/// multiplier texts, and an XPDuration node with its own timer text. Code that builds a
		/// name from a slot number finds the same suffixes on every slot.
		/// </summary>
		public Node BonusWin_0 { get { return _bonusWin_0; } }
		public BitmapTextNode BonusWin_0jackpotTxt { get { return _bonusWin_0jackpotTxt; } }
		public Node BonusWin_0XPDuration { get { return _bonusWin_0XPDuration; } }
		public BitmapTextNode BonusWin_0XPDurationtimerText { get { return _bonusWin_0XPDurationtimerText; } }
		public BitmapTextNode BonusWin_0coinsTxt { get { return _bonusWin_0coinsTxt; } }
		public BitmapTextNode BonusWin_0multiplierTxt { get { return _bonusWin_0multiplierTxt; } }
		/// <summary>
		/// The listing runs from 15 down to 1 after slot 0. Declaration order has no effect on the
		/// properties themselves.
		/// </summary>
		public Node BonusWin_15 { get { return _bonusWin_15; } }
		public BitmapTextNode BonusWin_15jackpotTxt { get { return _bonusWin_15jackpotTxt; } }
		public Node BonusWin_15XPDuration { get { return _bonusWin_15XPDuration; } }
		public BitmapTextNode BonusWin_15XPDurationtimerText { get { return _bonusWin_15XPDurationtimerText; } }
		public BitmapTextNode BonusWin_15coinsTxt { get { return _bonusWin_15coinsTxt; } }
		public BitmapTextNode BonusWin_15multiplierTxt { get { return _bonusWin_15multiplierTxt; } }
		public Node BonusWin_14 { get { return _bonusWin_14; } }
		public BitmapTextNode BonusWin_14jackpotTxt { get { return _bonusWin_14jackpotTxt; } }
		public Node BonusWin_14XPDuration { get { return _bonusWin_14XPDuration; } }
		public BitmapTextNode BonusWin_14XPDurationtimerText { get { return _bonusWin_14XPDurationtimerText; } }
		public BitmapTextNode BonusWin_14coinsTxt { get { return _bonusWin_14coinsTxt; } }
		public BitmapTextNode BonusWin_14multiplierTxt { get { return _bonusWin_14multiplierTxt; } }
		public Node BonusWin_13 { get { return _bonusWin_13; } }
		public BitmapTextNode BonusWin_13jackpotTxt { get { return _bonusWin_13jackpotTxt; } }
		public Node BonusWin_13XPDuration { get { return _bonusWin_13XPDuration; } }
		public BitmapTextNode BonusWin_13XPDurationtimerText { get { return _bonusWin_13XPDurationtimerText; } }
		public BitmapTextNode BonusWin_13coinsTxt { get { return _bonusWin_13coinsTxt; } }
		public BitmapTextNode BonusWin_13multiplierTxt { get { return _bonusWin_13multiplierTxt; } }
		public Node BonusWin_12 { get { return _bonusWin_12; } }
		public BitmapTextNode BonusWin_12jackpotTxt { get { return _bonusWin_12jackpotTxt; } }
		public Node BonusWin_12XPDuration { get { return _bonusWin_12XPDuration; } }
		public BitmapTextNode BonusWin_12XPDurationtimerText { get { return _bonusWin_12XPDurationtimerText; } }
		public BitmapTextNode BonusWin_12coinsTxt { get { return _bonusWin_12coinsTxt; } }
		public BitmapTextNode BonusWin_12multiplierTxt { get { return _bonusWin_12multiplierTxt; } }
		public Node BonusWin_11 { get { return _bonusWin_11; } }
		public BitmapTextNode BonusWin_11jackpotTxt { get { return _bonusWin_11jackpotTxt; } }
		public Node BonusWin_11XPDuration { get { return _bonusWin_11XPDuration; } }
		public BitmapTextNode BonusWin_11XPDurationtimerText { get { return _bonusWin_11XPDurationtimerText; } }
		public BitmapTextNode BonusWin_11coinsTxt { get { return _bonusWin_11coinsTxt; } }
		public BitmapTextNode BonusWin_11multiplierTxt { get { return _bonusWin_11multiplierTxt; } }
		public Node BonusWin_10 { get { return _bonusWin_10; } }
		public BitmapTextNode BonusWin_10jackpotTxt { get { return _bonusWin_10jackpotTxt; } }
		public Node BonusWin_10XPDuration { get { return _bonusWin_10XPDuration; } }
		public BitmapTextNode BonusWin_10XPDurationtimerText { get { return _bonusWin_10XPDurationtimerText; } }
		public BitmapTextNode BonusWin_10coinsTxt { get { return _bonusWin_10coinsTxt; } }
		public BitmapTextNode BonusWin_10multiplierTxt { get { return _bonusWin_10multiplierTxt; } }
		public Node BonusWin_9 { get { return _bonusWin_9; } }
		public BitmapTextNode BonusWin_9jackpotTxt { get { return _bonusWin_9jackpotTxt; } }
		public Node BonusWin_9XPDuration { get { return _bonusWin_9XPDuration; } }
		public BitmapTextNode BonusWin_9XPDurationtimerText { get { return _bonusWin_9XPDurationtimerText; } }
		public BitmapTextNode BonusWin_9coinsTxt { get { return _bonusWin_9coinsTxt; } }
		public BitmapTextNode BonusWin_9multiplierTxt { get { return _bonusWin_9multiplierTxt; } }
		public Node BonusWin_8 { get { return _bonusWin_8; } }
		public BitmapTextNode BonusWin_8jackpotTxt { get { return _bonusWin_8jackpotTxt; } }
		public Node BonusWin_8XPDuration { get { return _bonusWin_8XPDuration; } }
		public BitmapTextNode BonusWin_8XPDurationtimerText { get { return _bonusWin_8XPDurationtimerText; } }
		public BitmapTextNode BonusWin_8coinsTxt { get { return _bonusWin_8coinsTxt; } }
		public BitmapTextNode BonusWin_8multiplierTxt { get { return _bonusWin_8multiplierTxt; } }
		public Node BonusWin_7 { get { return _bonusWin_7; } }
		public BitmapTextNode BonusWin_7jackpotTxt { get { return _bonusWin_7jackpotTxt; } }
		public Node BonusWin_7XPDuration { get { return _bonusWin_7XPDuration; } }
		public BitmapTextNode BonusWin_7XPDurationtimerText { get { return _bonusWin_7XPDurationtimerText; } }
		public BitmapTextNode BonusWin_7coinsTxt { get { return _bonusWin_7coinsTxt; } }
		public BitmapTextNode BonusWin_7multiplierTxt { get { return _bonusWin_7multiplierTxt; } }
		public Node BonusWin_6 { get { return _bonusWin_6; } }
		public BitmapTextNode BonusWin_6jackpotTxt { get { return _bonusWin_6jackpotTxt; } }
		public Node BonusWin_6XPDuration { get { return _bonusWin_6XPDuration; } }
		public BitmapTextNode BonusWin_6XPDurationtimerText { get { return _bonusWin_6XPDurationtimerText; } }
		public BitmapTextNode BonusWin_6coinsTxt { get { return _bonusWin_6coinsTxt; } }
		public BitmapTextNode BonusWin_6multiplierTxt { get { return _bonusWin_6multiplierTxt; } }
		public Node BonusWin_5 { get { return _bonusWin_5; } }
		public BitmapTextNode BonusWin_5jackpotTxt { get { return _bonusWin_5jackpotTxt; } }
		public Node BonusWin_5XPDuration { get { return _bonusWin_5XPDuration; } }
		public BitmapTextNode BonusWin_5XPDurationtimerText { get { return _bonusWin_5XPDurationtimerText; } }
		public BitmapTextNode BonusWin_5coinsTxt { get { return _bonusWin_5coinsTxt; } }
		public BitmapTextNode BonusWin_5multiplierTxt { get { return _bonusWin_5multiplierTxt; } }
		public Node BonusWin_4 { get { return _bonusWin_4; } }
		public BitmapTextNode BonusWin_4jackpotTxt { get { return _bonusWin_4jackpotTxt; } }
		public Node BonusWin_4XPDuration { get { return _bonusWin_4XPDuration; } }
		public BitmapTextNode BonusWin_4XPDurationtimerText { get { return _bonusWin_4XPDurationtimerText; } }
		public BitmapTextNode BonusWin_4coinsTxt { get { return _bonusWin_4coinsTxt; } }
		public BitmapTextNode BonusWin_4multiplierTxt { get { return _bonusWin_4multiplierTxt; } }
		public Node BonusWin_3 { get { return _bonusWin_3; } }
		public BitmapTextNode BonusWin_3jackpotTxt { get { return _bonusWin_3jackpotTxt; } }
		public Node BonusWin_3XPDuration { get { return _bonusWin_3XPDuration; } }
		public BitmapTextNode BonusWin_3XPDurationtimerText { get { return _bonusWin_3XPDurationtimerText; } }
		public BitmapTextNode BonusWin_3coinsTxt { get { return _bonusWin_3coinsTxt; } }
		public BitmapTextNode BonusWin_3multiplierTxt { get { return _bonusWin_3multiplierTxt; } }
		public Node BonusWin_2 { get { return _bonusWin_2; } }
		public BitmapTextNode BonusWin_2jackpotTxt { get { return _bonusWin_2jackpotTxt; } }
		public Node BonusWin_2XPDuration { get { return _bonusWin_2XPDuration; } }
		public BitmapTextNode BonusWin_2XPDurationtimerText { get { return _bonusWin_2XPDurationtimerText; } }
		public BitmapTextNode BonusWin_2coinsTxt { get { return _bonusWin_2coinsTxt; } }
		public BitmapTextNode BonusWin_2multiplierTxt { get { return _bonusWin_2multiplierTxt; } }
		public Node BonusWin_1 { get { return _bonusWin_1; } }
		public BitmapTextNode BonusWin_1jackpotTxt { get { return _bonusWin_1jackpotTxt; } }
		public Node BonusWin_1XPDuration { get { return _bonusWin_1XPDuration; } }
		public BitmapTextNode BonusWin_1XPDurationtimerText { get { return _bonusWin_1XPDurationtimerText; } }
		public BitmapTextNode BonusWin_1coinsTxt { get { return _bonusWin_1coinsTxt; } }
		public BitmapTextNode BonusWin_1multiplierTxt { get { return _bonusWin_1multiplierTxt; } }
		/// <summary>
		/// Flag and Flag_content are exposed separately, so the outer node and its inner content
		/// can be reached independently of each other.
		/// </summary>
		public Node Flag { get { return _flag; } }
		public Node Flag_content { get { return _flag_content; } }
		/// <summary>
		/// This multiplier label belongs to no numbered slot, unlike the per-slot multiplierTxt
		/// members above.
		/// </summary>
		public BitmapTextNode CrmMultiplierTxt { get { return _crmMultiplierTxt; } }

		/// <summary>
		/// Game and ContentManager come from the root, so this wrapper shares them with the node it
		/// wraps. A null root throws before any of the body runs, because the base call
		/// dereferences it.
		/// </summary>
		public BonusWheelMegaWheelViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// This copy is taken once, at construction. A later change to the root's BoundingRect
			// is not mirrored here by this code.
			BoundingRect = root.BoundingRect;
			// The root is attached before InitializeComponent runs, so the root is already part of
			// this node's tree when it is passed on.
			AddChild(root);
			// Receives the same root instance just added as a child. The property fields are read
			// only after this call.
			InitializeComponent(root);
		}

		/// <summary>
		/// Overrides the Node initialize hook only to add a trace entry. The real work stays in the
		/// base implementation.
		/// </summary>
		protected override void OnInitialize()
		{
			// Logged at trace level, the lowest MetroLog level, so it appears only when the
			// logging configuration includes trace output.
			Log.Trace("OnInitialize");
			// Without this base call, whatever Node does on initialize would be skipped for this
			// view and for every subclass that relies on this override.
			base.OnInitialize();
		}

		/// <summary>
		/// Mirrors OnInitialize: it logs and then defers to Node for the actual teardown.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			// Keeps Node's deinitialize handling in place. Dropping this call would leave the base
			// teardown unrun for this view.
			base.OnDeinitialize();
		}
	}
}
