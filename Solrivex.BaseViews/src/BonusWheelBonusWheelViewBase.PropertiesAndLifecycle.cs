/*
 * Exposes a prebuilt scene tree as a typed view: the constructor adopts a root node's game,
 * content manager and bounds, attaches the root as a child, then hands it to InitializeComponent.
 * The rest of the class reads the tree through read-only properties, one per named node or bitmap
 * text node of the bonus wheel. Each wheel slot has the same set of parts: a container node,
 * jackpot, coins and multiplier texts, and an XP-duration node with its timer text. The lifecycle
 * overrides only add trace logging around the base behaviour.
 */
using Pulse.Scene;
using MetroLog;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelBonusWheelViewBase : Node
    {
        /// <summary>
        /// Each property here is an expression-bodied pass-through, so every read returns the
        /// backing field's current value with no caching. Whatever is assigned to a field later is
        /// seen at once, and a field never assigned reads as null.
        /// </summary>
        public BitmapTextNode BonusWin_4_newmultiplierTxt => _bonusWin_4_newmultiplierTxt;
        /// <summary>
        /// The "_new" slot groups from 3 down to 1 repeat the plain slot layout below: a container
        /// Node with jackpot, XP-duration, timer, coins and multiplier members.
        /// </summary>
        public Node BonusWin_3_new => _bonusWin_3_new;
        public BitmapTextNode BonusWin_3_newjackpotTxt => _bonusWin_3_newjackpotTxt;
        public Node BonusWin_3_newXPDuration => _bonusWin_3_newXPDuration;
        public BitmapTextNode BonusWin_3_newXPDurationtimerText => _bonusWin_3_newXPDurationtimerText;
        public BitmapTextNode BonusWin_3_newcoinsTxt => _bonusWin_3_newcoinsTxt;
        public BitmapTextNode BonusWin_3_newmultiplierTxt => _bonusWin_3_newmultiplierTxt;
        public Node BonusWin_2_new => _bonusWin_2_new;
        public BitmapTextNode BonusWin_2_newjackpotTxt => _bonusWin_2_newjackpotTxt;
        public Node BonusWin_2_newXPDuration => _bonusWin_2_newXPDuration;
        public BitmapTextNode BonusWin_2_newXPDurationtimerText => _bonusWin_2_newXPDurationtimerText;
        public BitmapTextNode BonusWin_2_newcoinsTxt => _bonusWin_2_newcoinsTxt;
        public BitmapTextNode BonusWin_2_newmultiplierTxt => _bonusWin_2_newmultiplierTxt;
        /// <summary>
        /// Callers reach a slot's texts by name, so a slot's members have to be updated together if
        /// one is renamed.
        /// </summary>
        public Node BonusWin_1_new => _bonusWin_1_new;
        public BitmapTextNode BonusWin_1_newjackpotTxt => _bonusWin_1_newjackpotTxt;
        public Node BonusWin_1_newXPDuration => _bonusWin_1_newXPDuration;
        public BitmapTextNode BonusWin_1_newXPDurationtimerText => _bonusWin_1_newXPDurationtimerText;
        public BitmapTextNode BonusWin_1_newcoinsTxt => _bonusWin_1_newcoinsTxt;
        public BitmapTextNode BonusWin_1_newmultiplierTxt => _bonusWin_1_newmultiplierTxt;
        /// <summary>
        /// Slot 0 begins the plain series. The groups that follow run from 15 down to 1, not in
        /// numeric order, so a slot is found by its name and not by where it sits.
        /// </summary>
        public Node BonusWin_0 => _bonusWin_0;
        public BitmapTextNode BonusWin_0jackpotTxt => _bonusWin_0jackpotTxt;
        /// <summary>
        /// The XP-duration member is a plain Node, not text. It is the parent-level handle for the
        /// timer text exposed on the next line.
        /// </summary>
        public Node BonusWin_0XPDuration => _bonusWin_0XPDuration;
        public BitmapTextNode BonusWin_0XPDurationtimerText => _bonusWin_0XPDurationtimerText;
        public BitmapTextNode BonusWin_0coinsTxt => _bonusWin_0coinsTxt;
        public BitmapTextNode BonusWin_0multiplierTxt => _bonusWin_0multiplierTxt;
        /// <summary>
        /// Slot 15 is the highest index in this list. Across the shown groups the plain slots cover
        /// 0 through 15, sixteen in all.
        /// </summary>
        public Node BonusWin_15 => _bonusWin_15;
        public BitmapTextNode BonusWin_15jackpotTxt => _bonusWin_15jackpotTxt;
        public Node BonusWin_15XPDuration => _bonusWin_15XPDuration;
        public BitmapTextNode BonusWin_15XPDurationtimerText => _bonusWin_15XPDurationtimerText;
        public BitmapTextNode BonusWin_15coinsTxt => _bonusWin_15coinsTxt;
        public BitmapTextNode BonusWin_15multiplierTxt => _bonusWin_15multiplierTxt;
        public Node BonusWin_14 => _bonusWin_14;
        public BitmapTextNode BonusWin_14jackpotTxt => _bonusWin_14jackpotTxt;
        public Node BonusWin_14XPDuration => _bonusWin_14XPDuration;
        public BitmapTextNode BonusWin_14XPDurationtimerText => _bonusWin_14XPDurationtimerText;
        public BitmapTextNode BonusWin_14coinsTxt => _bonusWin_14coinsTxt;
        public BitmapTextNode BonusWin_14multiplierTxt => _bonusWin_14multiplierTxt;
        public Node BonusWin_13 => _bonusWin_13;
        public BitmapTextNode BonusWin_13jackpotTxt => _bonusWin_13jackpotTxt;
        public Node BonusWin_13XPDuration => _bonusWin_13XPDuration;
        public BitmapTextNode BonusWin_13XPDurationtimerText => _bonusWin_13XPDurationtimerText;
        public BitmapTextNode BonusWin_13coinsTxt => _bonusWin_13coinsTxt;
        public BitmapTextNode BonusWin_13multiplierTxt => _bonusWin_13multiplierTxt;
        public Node BonusWin_12 => _bonusWin_12;
        public BitmapTextNode BonusWin_12jackpotTxt => _bonusWin_12jackpotTxt;
        public Node BonusWin_12XPDuration => _bonusWin_12XPDuration;
        public BitmapTextNode BonusWin_12XPDurationtimerText => _bonusWin_12XPDurationtimerText;
        public BitmapTextNode BonusWin_12coinsTxt => _bonusWin_12coinsTxt;
        public BitmapTextNode BonusWin_12multiplierTxt => _bonusWin_12multiplierTxt;
        public Node BonusWin_11 => _bonusWin_11;
        public BitmapTextNode BonusWin_11jackpotTxt => _bonusWin_11jackpotTxt;
        public Node BonusWin_11XPDuration => _bonusWin_11XPDuration;
        public BitmapTextNode BonusWin_11XPDurationtimerText => _bonusWin_11XPDurationtimerText;
        public BitmapTextNode BonusWin_11coinsTxt => _bonusWin_11coinsTxt;
        public BitmapTextNode BonusWin_11multiplierTxt => _bonusWin_11multiplierTxt;
        /// <summary>
        /// Two-digit slots keep the same six-member pattern, so code that walks slots by index can
        /// build the same six names for any of them.
        /// </summary>
        public Node BonusWin_10 => _bonusWin_10;
        public BitmapTextNode BonusWin_10jackpotTxt => _bonusWin_10jackpotTxt;
        public Node BonusWin_10XPDuration => _bonusWin_10XPDuration;
        public BitmapTextNode BonusWin_10XPDurationtimerText => _bonusWin_10XPDurationtimerText;
        public BitmapTextNode BonusWin_10coinsTxt => _bonusWin_10coinsTxt;
        public BitmapTextNode BonusWin_10multiplierTxt => _bonusWin_10multiplierTxt;
        public Node BonusWin_9 => _bonusWin_9;
        public BitmapTextNode BonusWin_9jackpotTxt => _bonusWin_9jackpotTxt;
        public Node BonusWin_9XPDuration => _bonusWin_9XPDuration;
        public BitmapTextNode BonusWin_9XPDurationtimerText => _bonusWin_9XPDurationtimerText;
        public BitmapTextNode BonusWin_9coinsTxt => _bonusWin_9coinsTxt;
        public BitmapTextNode BonusWin_9multiplierTxt => _bonusWin_9multiplierTxt;
        public Node BonusWin_8 => _bonusWin_8;
        public BitmapTextNode BonusWin_8jackpotTxt => _bonusWin_8jackpotTxt;
        public Node BonusWin_8XPDuration => _bonusWin_8XPDuration;
        public BitmapTextNode BonusWin_8XPDurationtimerText => _bonusWin_8XPDurationtimerText;
        public BitmapTextNode BonusWin_8coinsTxt => _bonusWin_8coinsTxt;
        public BitmapTextNode BonusWin_8multiplierTxt => _bonusWin_8multiplierTxt;
        public Node BonusWin_7 => _bonusWin_7;
        public BitmapTextNode BonusWin_7jackpotTxt => _bonusWin_7jackpotTxt;
        public Node BonusWin_7XPDuration => _bonusWin_7XPDuration;
        public BitmapTextNode BonusWin_7XPDurationtimerText => _bonusWin_7XPDurationtimerText;
        public BitmapTextNode BonusWin_7coinsTxt => _bonusWin_7coinsTxt;
        public BitmapTextNode BonusWin_7multiplierTxt => _bonusWin_7multiplierTxt;
        public Node BonusWin_6 => _bonusWin_6;
        public BitmapTextNode BonusWin_6jackpotTxt => _bonusWin_6jackpotTxt;
        public Node BonusWin_6XPDuration => _bonusWin_6XPDuration;
        public BitmapTextNode BonusWin_6XPDurationtimerText => _bonusWin_6XPDurationtimerText;
        public BitmapTextNode BonusWin_6coinsTxt => _bonusWin_6coinsTxt;
        public BitmapTextNode BonusWin_6multiplierTxt => _bonusWin_6multiplierTxt;
        public Node BonusWin_5 => _bonusWin_5;
        public BitmapTextNode BonusWin_5jackpotTxt => _bonusWin_5jackpotTxt;
        public Node BonusWin_5XPDuration => _bonusWin_5XPDuration;
        public BitmapTextNode BonusWin_5XPDurationtimerText => _bonusWin_5XPDurationtimerText;
        public BitmapTextNode BonusWin_5coinsTxt => _bonusWin_5coinsTxt;
        public BitmapTextNode BonusWin_5multiplierTxt => _bonusWin_5multiplierTxt;
        /// <summary>
        /// The plain slot 4 group is separate from the "_new" multiplier text at the top of the
        /// list; the two names differ only by the "_new" part.
        /// </summary>
        public Node BonusWin_4 => _bonusWin_4;
        public BitmapTextNode BonusWin_4jackpotTxt => _bonusWin_4jackpotTxt;
        public Node BonusWin_4XPDuration => _bonusWin_4XPDuration;
        public BitmapTextNode BonusWin_4XPDurationtimerText => _bonusWin_4XPDurationtimerText;
        public BitmapTextNode BonusWin_4coinsTxt => _bonusWin_4coinsTxt;
        public BitmapTextNode BonusWin_4multiplierTxt => _bonusWin_4multiplierTxt;
        public Node BonusWin_3 => _bonusWin_3;
        public BitmapTextNode BonusWin_3jackpotTxt => _bonusWin_3jackpotTxt;
        public Node BonusWin_3XPDuration => _bonusWin_3XPDuration;
        public BitmapTextNode BonusWin_3XPDurationtimerText => _bonusWin_3XPDurationtimerText;
        public BitmapTextNode BonusWin_3coinsTxt => _bonusWin_3coinsTxt;
        public BitmapTextNode BonusWin_3multiplierTxt => _bonusWin_3multiplierTxt;
        public Node BonusWin_2 => _bonusWin_2;
        public BitmapTextNode BonusWin_2jackpotTxt => _bonusWin_2jackpotTxt;
        public Node BonusWin_2XPDuration => _bonusWin_2XPDuration;
        public BitmapTextNode BonusWin_2XPDurationtimerText => _bonusWin_2XPDurationtimerText;
        public BitmapTextNode BonusWin_2coinsTxt => _bonusWin_2coinsTxt;
        public BitmapTextNode BonusWin_2multiplierTxt => _bonusWin_2multiplierTxt;
        /// <summary>
        /// Slot 1 closes the per-slot series. Every member after it belongs to the view as a whole,
        /// not to one slot.
        /// </summary>
        public Node BonusWin_1 => _bonusWin_1;
        public BitmapTextNode BonusWin_1jackpotTxt => _bonusWin_1jackpotTxt;
        public Node BonusWin_1XPDuration => _bonusWin_1XPDuration;
        public BitmapTextNode BonusWin_1XPDurationtimerText => _bonusWin_1XPDurationtimerText;
        public BitmapTextNode BonusWin_1coinsTxt => _bonusWin_1coinsTxt;
        public BitmapTextNode BonusWin_1multiplierTxt => _bonusWin_1multiplierTxt;
        /// <summary>
        /// Flag and Flag_content are exposed as two separate nodes, so a caller can reach the inner
        /// content directly without walking down from Flag.
        /// </summary>
        public Node Flag => _flag;
        public Node Flag_content => _flag_content;
        /// <summary>
        /// This multiplier text has no slot index, unlike the per-slot multiplier texts above.
        /// </summary>
        public BitmapTextNode CrmMultiplierTxt => _crmMultiplierTxt;

        /// <summary>
        /// The handler takes no arguments. As a field-like event it holds null while nobody has
        /// subscribed, so it must be raised with a null check, for example
        /// spinBtnClicked?.Invoke().
        /// </summary>
        public event System.Action spinBtnClicked;

        /// <summary>
        /// Wraps an already built scene node as this view's only child.
        /// </summary>
        public BonusWheelBonusWheelViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // The trace runs after the base constructor, because the base call in the initializer
            // always runs before this body.
            Log.Trace("Constructor");
            // The bounds are copied from the root, so the view reports the same rectangle as the
            // tree it wraps, e.g. a root of 800 by 600 gives a view of 800 by 600.
            BoundingRect = root.BoundingRect;
            // Calling base.AddChild explicitly uses the inherited attach logic even if this class
            // or a subclass hides AddChild.
            base.AddChild(root);
            // This runs last, after the root is attached and the bounds are set, so anything it
            // does sees the root already in place under this view.
            InitializeComponent(root);
        }

        /// <summary>
        /// The override adds only a trace; the real initialization stays in the base class.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            // The trace comes before the base call, so a log shows that the view was entered even
            // if base initialization then fails.
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            // The same order applies on teardown: the trace, then the base deinitialization.
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
    }
}
