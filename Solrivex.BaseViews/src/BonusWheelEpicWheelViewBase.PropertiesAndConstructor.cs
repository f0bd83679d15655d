/*
 * Wraps a root scene node as a view and exposes its parts through read-only properties: sixteen
 * numbered BonusWin slots (0 to 15) and the _new slots 1 to 3 each expose a container Node, an
 * XPDuration Node, and jackpot, coins, multiplier and timer text nodes, plus one lone _4_new
 * multiplier text, a Flag pair and CrmMultiplierTxt. The constructor builds the node from the
 * root's game and content manager, copies the root's bounds, attaches the root as a child and only
 * then calls InitializeComponent with it. The initialize and deinitialize overrides trace a log
 * line and defer to the base node, and a spinBtnClicked event is declared for subscribers.
 */
using System;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Content;
using Pulse.Input;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelEpicWheelViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Each property is a getter-only pass-through to its backing field, so outside code can
        /// read and change the returned node but cannot swap in a different node; a null field
        /// yields null here. This one stands alone, with no other _4_new members beside it.
        /// </summary>
        public BitmapTextNode BonusWin_4_newmultiplierTxt { get => _bonusWin_4_newmultiplierTxt; }
        /// <summary>
        /// The _new slots follow the same six-member layout as the numbered slots below, except
        /// that they list the container first, then the jackpot text, the XPDuration node and its
        /// timer text, then coins and multiplier.
        /// </summary>
        public Node BonusWin_3_new { get => _bonusWin_3_new; }
        public BitmapTextNode BonusWin_3_newjackpotTxt { get => _bonusWin_3_newjackpotTxt; }
        /// <summary>
        /// The XPDuration entry is a plain Node and its timerText is a separate BitmapTextNode, so
        /// a caller can reach the container and the label on their own.
        /// </summary>
        public Node BonusWin_3_newXPDuration { get => _bonusWin_3_newXPDuration; }
        public BitmapTextNode BonusWin_3_newXPDurationtimerText { get => _bonusWin_3_newXPDurationtimerText; }
        public BitmapTextNode BonusWin_3_newcoinsTxt { get => _bonusWin_3_newcoinsTxt; }
        public BitmapTextNode BonusWin_3_newmultiplierTxt { get => _bonusWin_3_newmultiplierTxt; }
        public Node BonusWin_2_new { get => _bonusWin_2_new; }
        public BitmapTextNode BonusWin_2_newjackpotTxt { get => _bonusWin_2_newjackpotTxt; }
        public Node BonusWin_2_newXPDuration { get => _bonusWin_2_newXPDuration; }
        public BitmapTextNode BonusWin_2_newXPDurationtimerText { get => _bonusWin_2_newXPDurationtimerText; }
        public BitmapTextNode BonusWin_2_newcoinsTxt { get => _bonusWin_2_newcoinsTxt; }
        public BitmapTextNode BonusWin_2_newmultiplierTxt { get => _bonusWin_2_newmultiplierTxt; }
        public Node BonusWin_1_new { get => _bonusWin_1_new; }
        public BitmapTextNode BonusWin_1_newjackpotTxt { get => _bonusWin_1_newjackpotTxt; }
        public Node BonusWin_1_newXPDuration { get => _bonusWin_1_newXPDuration; }
        public BitmapTextNode BonusWin_1_newXPDurationtimerText { get => _bonusWin_1_newXPDurationtimerText; }
        public BitmapTextNode BonusWin_1_newcoinsTxt { get => _bonusWin_1_newcoinsTxt; }
        public BitmapTextNode BonusWin_1_newmultiplierTxt { get => _bonusWin_1_newmultiplierTxt; }
        /// <summary>
        /// The numbered slots run from 0 up to 15, listed 0 first and then 15 down to 1; every one
        /// exposes the same six members, so code that picks a slot by number must map each number
        /// to its own property by name.
        /// </summary>
        public Node BonusWin_0 { get => _bonusWin_0; }
        public BitmapTextNode BonusWin_0jackpotTxt { get => _bonusWin_0jackpotTxt; }
        public Node BonusWin_0XPDuration { get => _bonusWin_0XPDuration; }
        public BitmapTextNode BonusWin_0XPDurationtimerText { get => _bonusWin_0XPDurationtimerText; }
        public BitmapTextNode BonusWin_0coinsTxt { get => _bonusWin_0coinsTxt; }
        public BitmapTextNode BonusWin_0multiplierTxt { get => _bonusWin_0multiplierTxt; }
        public Node BonusWin_15 { get => _bonusWin_15; }
        public BitmapTextNode BonusWin_15jackpotTxt { get => _bonusWin_15jackpotTxt; }
        public Node BonusWin_15XPDuration { get => _bonusWin_15XPDuration; }
        public BitmapTextNode BonusWin_15XPDurationtimerText { get => _bonusWin_15XPDurationtimerText; }
        public BitmapTextNode BonusWin_15coinsTxt { get => _bonusWin_15coinsTxt; }
        public BitmapTextNode BonusWin_15multiplierTxt { get => _bonusWin_15multiplierTxt; }
        public Node BonusWin_14 { get => _bonusWin_14; }
        public BitmapTextNode BonusWin_14jackpotTxt { get => _bonusWin_14jackpotTxt; }
        public Node BonusWin_14XPDuration { get => _bonusWin_14XPDuration; }
        public BitmapTextNode BonusWin_14XPDurationtimerText { get => _bonusWin_14XPDurationtimerText; }
        public BitmapTextNode BonusWin_14coinsTxt { get => _bonusWin_14coinsTxt; }
        public BitmapTextNode BonusWin_14multiplierTxt { get => _bonusWin_14multiplierTxt; }
        public Node BonusWin_13 { get => _bonusWin_13; }
        public BitmapTextNode BonusWin_13jackpotTxt { get => _bonusWin_13jackpotTxt; }
        public Node BonusWin_13XPDuration { get => _bonusWin_13XPDuration; }
        public BitmapTextNode BonusWin_13XPDurationtimerText { get => _bonusWin_13XPDurationtimerText; }
        public BitmapTextNode BonusWin_13coinsTxt { get => _bonusWin_13coinsTxt; }
        public BitmapTextNode BonusWin_13multiplierTxt { get => _bonusWin_13multiplierTxt; }
        public Node BonusWin_12 { get => _bonusWin_12; }
        public BitmapTextNode BonusWin_12jackpotTxt { get => _bonusWin_12jackpotTxt; }
        public Node BonusWin_12XPDuration { get => _bonusWin_12XPDuration; }
        public BitmapTextNode BonusWin_12XPDurationtimerText { get => _bonusWin_12XPDurationtimerText; }
        public BitmapTextNode BonusWin_12coinsTxt { get => _bonusWin_12coinsTxt; }
        public BitmapTextNode BonusWin_12multiplierTxt { get => _bonusWin_12multiplierTxt; }
        public Node BonusWin_11 { get => _bonusWin_11; }
        public BitmapTextNode BonusWin_11jackpotTxt { get => _bonusWin_11jackpotTxt; }
        public Node BonusWin_11XPDuration { get => _bonusWin_11XPDuration; }
        public BitmapTextNode BonusWin_11XPDurationtimerText { get => _bonusWin_11XPDurationtimerText; }
        public BitmapTextNode BonusWin_11coinsTxt { get => _bonusWin_11coinsTxt; }
        public BitmapTextNode BonusWin_11multiplierTxt { get => _bonusWin_11multiplierTxt; }
        public Node BonusWin_10 { get => _bonusWin_10; }
        public BitmapTextNode BonusWin_10jackpotTxt { get => _bonusWin_10jackpotTxt; }
        public Node BonusWin_10XPDuration { get => _bonusWin_10XPDuration; }
        public BitmapTextNode BonusWin_10XPDurationtimerText { get => _bonusWin_10XPDurationtimerText; }
        public BitmapTextNode BonusWin_10coinsTxt { get => _bonusWin_10coinsTxt; }
        public BitmapTextNode BonusWin_10multiplierTxt { get => _bonusWin_10multiplierTxt; }
        public Node BonusWin_9 { get => _bonusWin_9; }
        public BitmapTextNode BonusWin_9jackpotTxt { get => _bonusWin_9jackpotTxt; }
        public Node BonusWin_9XPDuration { get => _bonusWin_9XPDuration; }
        public BitmapTextNode BonusWin_9XPDurationtimerText { get => _bonusWin_9XPDurationtimerText; }
        public BitmapTextNode BonusWin_9coinsTxt { get => _bonusWin_9coinsTxt; }
        public BitmapTextNode BonusWin_9multiplierTxt { get => _bonusWin_9multiplierTxt; }
        public Node BonusWin_8 { get => _bonusWin_8; }
        public BitmapTextNode BonusWin_8jackpotTxt { get => _bonusWin_8jackpotTxt; }
        public Node BonusWin_8XPDuration { get => _bonusWin_8XPDuration; }
        public BitmapTextNode BonusWin_8XPDurationtimerText { get => _bonusWin_8XPDurationtimerText; }
        public BitmapTextNode BonusWin_8coinsTxt { get => _bonusWin_8coinsTxt; }
        public BitmapTextNode BonusWin_8multiplierTxt { get => _bonusWin_8multiplierTxt; }
        public Node BonusWin_7 { get => _bonusWin_7; }
        public BitmapTextNode BonusWin_7jackpotTxt { get => _bonusWin_7jackpotTxt; }
        public Node BonusWin_7XPDuration { get => _bonusWin_7XPDuration; }
        public BitmapTextNode BonusWin_7XPDurationtimerText { get => _bonusWin_7XPDurationtimerText; }
        public BitmapTextNode BonusWin_7coinsTxt { get => _bonusWin_7coinsTxt; }
        public BitmapTextNode BonusWin_7multiplierTxt { get => _bonusWin_7multiplierTxt; }
        public Node BonusWin_6 { get => _bonusWin_6; }
        public BitmapTextNode BonusWin_6jackpotTxt { get => _bonusWin_6jackpotTxt; }
        public Node BonusWin_6XPDuration { get => _bonusWin_6XPDuration; }
        public BitmapTextNode BonusWin_6XPDurationtimerText { get => _bonusWin_6XPDurationtimerText; }
        public BitmapTextNode BonusWin_6coinsTxt { get => _bonusWin_6coinsTxt; }
        public BitmapTextNode BonusWin_6multiplierTxt { get => _bonusWin_6multiplierTxt; }
        public Node BonusWin_5 { get => _bonusWin_5; }
        public BitmapTextNode BonusWin_5jackpotTxt { get => _bonusWin_5jackpotTxt; }
        public Node BonusWin_5XPDuration { get => _bonusWin_5XPDuration; }
        public BitmapTextNode BonusWin_5XPDurationtimerText { get => _bonusWin_5XPDurationtimerText; }
        public BitmapTextNode BonusWin_5coinsTxt { get => _bonusWin_5coinsTxt; }
        public BitmapTextNode BonusWin_5multiplierTxt { get => _bonusWin_5multiplierTxt; }
        public Node BonusWin_4 { get => _bonusWin_4; }
        public BitmapTextNode BonusWin_4jackpotTxt { get => _bonusWin_4jackpotTxt; }
        public Node BonusWin_4XPDuration { get => _bonusWin_4XPDuration; }
        public BitmapTextNode BonusWin_4XPDurationtimerText { get => _bonusWin_4XPDurationtimerText; }
        public BitmapTextNode BonusWin_4coinsTxt { get => _bonusWin_4coinsTxt; }
        public BitmapTextNode BonusWin_4multiplierTxt { get => _bonusWin_4multiplierTxt; }
        public Node BonusWin_3 { get => _bonusWin_3; }
        public BitmapTextNode BonusWin_3jackpotTxt { get => _bonusWin_3jackpotTxt; }
        public Node BonusWin_3XPDuration { get => _bonusWin_3XPDuration; }
        public BitmapTextNode BonusWin_3XPDurationtimerText { get => _bonusWin_3XPDurationtimerText; }
        public BitmapTextNode BonusWin_3coinsTxt { get => _bonusWin_3coinsTxt; }
        public BitmapTextNode BonusWin_3multiplierTxt { get => _bonusWin_3multiplierTxt; }
        public Node BonusWin_2 { get => _bonusWin_2; }
        public BitmapTextNode BonusWin_2jackpotTxt { get => _bonusWin_2jackpotTxt; }
        public Node BonusWin_2XPDuration { get => _bonusWin_2XPDuration; }
        public BitmapTextNode BonusWin_2XPDurationtimerText { get => _bonusWin_2XPDurationtimerText; }
        public BitmapTextNode BonusWin_2coinsTxt { get => _bonusWin_2coinsTxt; }
        public BitmapTextNode BonusWin_2multiplierTxt { get => _bonusWin_2multiplierTxt; }
        public Node BonusWin_1 { get => _bonusWin_1; }
        public BitmapTextNode BonusWin_1jackpotTxt { get => _bonusWin_1jackpotTxt; }
        public Node BonusWin_1XPDuration { get => _bonusWin_1XPDuration; }
        public BitmapTextNode BonusWin_1XPDurationtimerText { get => _bonusWin_1XPDurationtimerText; }
        public BitmapTextNode BonusWin_1coinsTxt { get => _bonusWin_1coinsTxt; }
        public BitmapTextNode BonusWin_1multiplierTxt { get => _bonusWin_1multiplierTxt; }
        /// <summary>
        /// Flag and Flag_content are plain Nodes with no text, while CrmMultiplierTxt is the only
        /// text node outside the BonusWin groups.
        /// </summary>
        public Node Flag { get => _flag; }
        public Node Flag_content { get => _flag_content; }
        public BitmapTextNode CrmMultiplierTxt { get => _crmMultiplierTxt; }
        
        /// <summary>
        /// A field-like event, so only this class can raise it; other code can only attach or
        /// detach handlers, and with no handlers attached the event value is null.
        /// </summary>
        public event Action spinBtnClicked;

        /// <summary>
        /// The base constructor gets the root's Game and ContentManager, so this wrapper and the
        /// wrapped tree share one game and one content manager.
        /// </summary>
        public BonusWheelEpicWheelViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the root's bounds onto this node, so the wrapper reports the same rectangle
            // as the scene it holds.
            BoundingRect = root.BoundingRect;

            // The root becomes a child of this node, so whatever is done to the wrapper in the
            // scene graph also reaches the wrapped tree.
            AddChild(root);

            // Called last, after the bounds are set and the root is attached, so whatever it does
            // with the root finds it already inside this node's tree.
            InitializeComponent(root);
        }

        /// <summary>
        /// Override of the base node's initialize hook; a derived view that overrides it again
        /// should call this version so that the trace line and the base initialization still run.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            // Runs after the trace line, so the log shows the hook was entered before any base
            // initialization work happens.
            base.OnInitialize();
        }

        /// <summary>
        /// Mirror of OnInitialize for teardown; a subclass override should still call down to here
        /// so the base deinitialization is not skipped.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            // Base deinitialization runs after the trace line, matching the order used in
            // OnInitialize.
            base.OnDeinitialize();
        }
    }
}
