/*
 * Wraps an already loaded scene tree for a map of three card items (item_0 to item_2) and a fourth
 * item (item_3) that holds a progress button, a lock state node and a progress bar. It binds the
 * named nodes to typed fields and turns button clicks into public events. The constructor adds the
 * root as a child and then resolves every node by name, throwing on the first one that is missing.
 * Clicked handlers are attached only after every lookup has succeeded. Callers then drive the
 * scene by sending fixed event names to the bound nodes' state machines, either queued, marshalled
 * or direct, and Dispose detaches the same handlers.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews {

    #region ScratchCardmap_2ViewBase

    /// <summary>
    /// The class derives from Node, so the view is itself a scene node, and the loaded root is the
    /// child it adds. Fields are protected so subclasses can use them, and each has a read-only
    /// public getter. Within this class they are assigned only inside InitializeComponent, which
    /// runs once from the constructor. A reference read after construction is therefore the one the
    /// view keeps using, unless a subclass reassigns it.
    /// </summary>
    public class ScratchCardmap_2ViewBase : Node {

        #region Static Fields

        /// <summary>
        /// One static logger serves every instance of the view and is named after the class.
        /// Lifecycle steps log at Trace level, while event sends and clicks log at Info. A log
        /// filter set to Info therefore keeps the trail of sent events and clicks but hides
        /// constructor, initialize and Dispose traces.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardmap_2ViewBase");
        #endregion

        #region Scene Root Field

        /// <summary>
        /// The reference of the root node
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Accessor for the root node.
        /// </summary>
        /// <returns>
        /// returns _root
        /// </returns>
        public Node SceneRoot {
            // _root is assigned as the first step of InitializeComponent, which the constructor
            // always runs. A view that was constructed successfully therefore returns the node it
            // was built from. That is the same node added as this view's child, not a copy of it.
            get {
                return _root;
            }
        }
        #endregion

        #region State Machine Fields

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _biggerPrizeTooltipStates = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _scratchTooltipStates = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _lockTooltipsStates = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _tooltipProgressStates = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _keyAnimStates = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _mapSoundStates = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _item_0 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected ButtonNode _item_0scratchTooltipBtn = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected ButtonNode _item_0keyBtn = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected ButtonNode _item_0revealBtn = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _item_0cardHolder = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected ButtonNode _item_0paytableBtn = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _item_0keyStates = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected ButtonNode _item_0playBtn = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _item_0playBtnplayBtnAnimStates = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_0playBtnplayBtnAnimStatesplayAmount = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _item_0playBtnplayBtnBgStates = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_0paytableText_6 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_0paytableText_3 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_0paytableText_2 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_0paytableText_1 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_0paytableText_0 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_0winUpText = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _item_1 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected ButtonNode _item_1scratchTooltipBtn = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected ButtonNode _item_1keyBtn = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected ButtonNode _item_1biggerPrizeBtn = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected ButtonNode _item_1revealBtn = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _item_1cardHolder = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected ButtonNode _item_1paytableBtn = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _item_1keyStates = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected ButtonNode _item_1playBtn = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _item_1playBtnplayBtnAnimStates = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_1playBtnplayBtnAnimStatesplayAmount = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _item_1playBtnplayBtnBgStates = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_1paytableText_6 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_1paytableText_5 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_1paytableText_4 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_1paytableText_3 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_1paytableText_2 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_1paytableText_1 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_1paytableText_0 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_1winUpText = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _item_2 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected ButtonNode _item_2scratchTooltipBtn = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected ButtonNode _item_2keyBtn = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected ButtonNode _item_2biggerPrizeBtn = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected ButtonNode _item_2revealBtn = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _item_2cardHolder = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected ButtonNode _item_2paytableBtn = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _item_2keyStates = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected ButtonNode _item_2playBtn = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _item_2playBtnplayBtnAnimStates = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_2playBtnplayBtnAnimStatesplayAmount = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _item_2playBtnplayBtnBgStates = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_2paytableText_6 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_2paytableText_5 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_2paytableText_4 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_2paytableText_3 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_2paytableText_2 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_2paytableText_1 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_2paytableText_0 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected BitmapTextNode _item_2winUpText = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _item_3 = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected ButtonNode _progressBtn = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected Node _lockStates = null;

        /// <summary>
        /// The field referencing to the node scene tree.
        /// </summary>
        protected ProgressBarNode _item_progress = null;

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _biggerPrizeTooltipStates
        /// </returns>
        public Node BiggerPrizeTooltipStates {
            // Found under the root by the name biggerPrizeTooltipStates. Its machine receives show
            // and hide events for item indexes 1 to 3 and tooltip_empty, sent through the methods
            // further down. No click handler in this class sends to it, so a caller that reacts to
            // a bigger prize button must send the tooltip event itself.
            get {
                return _biggerPrizeTooltipStates;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _scratchTooltipStates
        /// </returns>
        public Node ScratchTooltipStates {
            // Found under the root by the name scratchTooltipStates. Its machine receives show and
            // hide events for item indexes 0 to 2 and tooltip_empty. The class keeps no record of
            // which tooltip is showing, so the caller decides which hide event matches an earlier
            // show.
            get {
                return _scratchTooltipStates;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _lockTooltipsStates
        /// </returns>
        public Node LockTooltipsStates {
            // Found under the root with the lookup string lockTooltipsStates, which is spelled
            // exactly as the field. It takes the same event set as the scratch tooltip machine
            // (show and hide for items 0 to 2, and tooltip_empty), but it is a separate node with
            // its own state.
            get {
                return _lockTooltipsStates;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _tooltipProgressStates
        /// </returns>
        public Node TooltipProgressStates {
            // Found under the root. Its machine takes only tooltip_show, tooltip_hide and
            // tooltip_empty with no item index, so one tooltip is addressed for the whole map.
            get {
                return _tooltipProgressStates;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _keyAnimStates
        /// </returns>
        public Node KeyAnimStates {
            // Found under the root rather than under a card. It receives key_anim_0 to key_anim_2
            // and keyAnim_empty. Each card also has its own keyStates machine, and sending to this
            // one does not touch those.
            get {
                return _keyAnimStates;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _mapSoundStates
        /// </returns>
        public Node MapSoundStates {
            // Found under the root. Its machine starts and stops the button sound and the
            // open-card sound through four separate events. The view does not remember whether a
            // sound is playing.
            get {
                return _mapSoundStates;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_0
        /// </returns>
        public Node Item_0 {
            // The first card's container. Every item_0 child field was looked up by calling
            // BfSearch on this node, so same-named children of other cards are never bound here.
            // Its own machine takes item_hide, item_open_card, item_empty and item_idle.
            get {
                return _item_0;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_0scratchTooltipBtn
        /// </returns>
        public ButtonNode Item_0scratchTooltipBtn {
            // Bound by the name scratchTooltipBtn under item_0. Items 1 and 2 have buttons with
            // the same name, told apart only by which item node was searched. A click runs
            // Onitem_0scratchTooltipBtnClicked, which raises item_0scratchTooltipBtnClicked.
            get {
                return _item_0scratchTooltipBtn;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_0keyBtn
        /// </returns>
        public ButtonNode Item_0keyBtn {
            // The key button of the first card. Its clicks raise item_0keyBtnClicked. Any
            // animation shown in response is left to the subscriber, for example through
            // item_0keyStates_key_anim.
            get {
                return _item_0keyBtn;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_0revealBtn
        /// </returns>
        public ButtonNode Item_0revealBtn {
            // The reveal button under item_0. A click only raises item_0revealBtnClicked; opening
            // the card through item_0_item_open_card is up to whoever subscribes.
            get {
                return _item_0revealBtn;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_0cardHolder
        /// </returns>
        public Node Item_0cardHolder {
            // A plain node under item_0 with no click handler and no state machine method in this
            // class. It is only bound, checked for presence and exposed.
            get {
                return _item_0cardHolder;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_0paytableBtn
        /// </returns>
        public ButtonNode Item_0paytableBtn {
            // The paytable button of the first card. Its clicks raise item_0paytableBtnClicked and
            // nothing else happens in this class.
            get {
                return _item_0paytableBtn;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_0keyStates
        /// </returns>
        public Node Item_0keyStates {
            // The first card's own key state node. It takes key_anim and key_default and is
            // separate from the map-wide keyAnimStates.
            get {
                return _item_0keyStates;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_0playBtn
        /// </returns>
        public ButtonNode Item_0playBtn {
            // This node is both clickable (raising item_0playBtnClicked) and a state machine
            // target for dis and up. It is also the search start for its two child state nodes, so
            // it must be bound before them.
            get {
                return _item_0playBtn;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_0playBtnplayBtnAnimStates
        /// </returns>
        public Node Item_0playBtnplayBtnAnimStates {
            // Found by calling BfSearch on the play button, not on item_0. It accepts
            // playBtn_anim, playBtn_flyAnim, playBtn_default and its own dis event.
            get {
                return _item_0playBtnplayBtnAnimStates;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_0playBtnplayBtnAnimStatesplayAmount
        /// </returns>
        public BitmapTextNode Item_0playBtnplayBtnAnimStatesplayAmount {
            // A bitmap text node two levels below the card, found under the anim-states node.
            // Nothing in this class writes its text, so callers set the shown amount through this
            // getter.
            get {
                return _item_0playBtnplayBtnAnimStatesplayAmount;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_0playBtnplayBtnBgStates
        /// </returns>
        public Node Item_0playBtnplayBtnBgStates {
            // The background state node, found under the play button. It takes only playBtnBg_anim
            // and playBtnBg_default, independently of the anim machine next to it.
            get {
                return _item_0playBtnplayBtnBgStates;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_0paytableText_6
        /// </returns>
        public BitmapTextNode Item_0paytableText_6 {
            // item_0 binds paytable texts 6, 3, 2, 1 and 0 only, so there are no
            // Item_0paytableText_4 or _5 members. Items 1 and 2 bind all seven.
            get {
                return _item_0paytableText_6;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_0paytableText_3
        /// </returns>
        public BitmapTextNode Item_0paytableText_3 {
            // A text node under item_0. Like the other paytable texts it has no methods here
            // beyond this getter, so its content is set from outside.
            get {
                return _item_0paytableText_3;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_0paytableText_2
        /// </returns>
        public BitmapTextNode Item_0paytableText_2 {
            // Found by name under item_0. Its content is left to callers.
            get {
                return _item_0paytableText_2;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_0paytableText_1
        /// </returns>
        public BitmapTextNode Item_0paytableText_1 {
            // Found by name under item_0. Its content is left to callers.
            get {
                return _item_0paytableText_1;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_0paytableText_0
        /// </returns>
        public BitmapTextNode Item_0paytableText_0 {
            // Lowest-numbered paytable text of the first card, bound the same way as the others.
            get {
                return _item_0paytableText_0;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_0winUpText
        /// </returns>
        public BitmapTextNode Item_0winUpText {
            // A bitmap text node under item_0. Nothing in this class reads or writes it.
            get {
                return _item_0winUpText;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1
        /// </returns>
        public Node Item_1 {
            // The second card's container. Unlike item_0 it also has a biggerPrizeBtn, so it
            // exposes six buttons where item_0 exposes five.
            get {
                return _item_1;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1scratchTooltipBtn
        /// </returns>
        public ButtonNode Item_1scratchTooltipBtn {
            // Same child name as on item_0 but resolved under item_1. Its click raises
            // item_1scratchTooltipBtnClicked.
            get {
                return _item_1scratchTooltipBtn;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1keyBtn
        /// </returns>
        public ButtonNode Item_1keyBtn {
            // The key button of the second card. Its clicks raise item_1keyBtnClicked.
            get {
                return _item_1keyBtn;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1biggerPrizeBtn
        /// </returns>
        public ButtonNode Item_1biggerPrizeBtn {
            // Bound only for items 1 and 2. Its click raises item_1biggerPrizeBtnClicked and sends
            // nothing to biggerPrizeTooltipStates by itself.
            get {
                return _item_1biggerPrizeBtn;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1revealBtn
        /// </returns>
        public ButtonNode Item_1revealBtn {
            // The reveal button under item_1. Its clicks raise item_1revealBtnClicked.
            get {
                return _item_1revealBtn;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1cardHolder
        /// </returns>
        public Node Item_1cardHolder {
            // A plain node under item_1 that is only bound and exposed.
            get {
                return _item_1cardHolder;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1paytableBtn
        /// </returns>
        public ButtonNode Item_1paytableBtn {
            // The paytable button of the second card. Its clicks raise item_1paytableBtnClicked.
            get {
                return _item_1paytableBtn;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1keyStates
        /// </returns>
        public Node Item_1keyStates {
            // item_1's own key state node, which takes key_anim and key_default.
            get {
                return _item_1keyStates;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1playBtn
        /// </returns>
        public ButtonNode Item_1playBtn {
            // Clickable and also a target for the dis and up events. It is the search start for
            // item_1's play-button child nodes.
            get {
                return _item_1playBtn;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1playBtnplayBtnAnimStates
        /// </returns>
        public Node Item_1playBtnplayBtnAnimStates {
            // Found under item_1's play button. It takes playBtn_anim, dis, playBtn_flyAnim and
            // playBtn_default.
            get {
                return _item_1playBtnplayBtnAnimStates;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1playBtnplayBtnAnimStatesplayAmount
        /// </returns>
        public BitmapTextNode Item_1playBtnplayBtnAnimStatesplayAmount {
            // Text node below item_1's play-button anim node. Its value is set from outside this
            // class.
            get {
                return _item_1playBtnplayBtnAnimStatesplayAmount;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1playBtnplayBtnBgStates
        /// </returns>
        public Node Item_1playBtnplayBtnBgStates {
            // item_1's play-button background node, which takes playBtnBg_anim and
            // playBtnBg_default.
            get {
                return _item_1playBtnplayBtnBgStates;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1paytableText_6
        /// </returns>
        public BitmapTextNode Item_1paytableText_6 {
            // The highest of seven paytable texts bound for item_1.
            get {
                return _item_1paytableText_6;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1paytableText_5
        /// </returns>
        public BitmapTextNode Item_1paytableText_5 {
            // One of the two paytable texts that item_1 and item_2 have and item_0 does not.
            get {
                return _item_1paytableText_5;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1paytableText_4
        /// </returns>
        public BitmapTextNode Item_1paytableText_4 {
            // The other paytable text that exists for items 1 and 2 but not for item_0.
            get {
                return _item_1paytableText_4;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1paytableText_3
        /// </returns>
        public BitmapTextNode Item_1paytableText_3 {
            // Found by name under item_1. Its content is left to callers.
            get {
                return _item_1paytableText_3;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1paytableText_2
        /// </returns>
        public BitmapTextNode Item_1paytableText_2 {
            // Found by name under item_1. Its content is left to callers.
            get {
                return _item_1paytableText_2;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1paytableText_1
        /// </returns>
        public BitmapTextNode Item_1paytableText_1 {
            // Found by name under item_1. Its content is left to callers.
            get {
                return _item_1paytableText_1;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1paytableText_0
        /// </returns>
        public BitmapTextNode Item_1paytableText_0 {
            // Lowest-numbered paytable text of the second card.
            get {
                return _item_1paytableText_0;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_1winUpText
        /// </returns>
        public BitmapTextNode Item_1winUpText {
            // Text node under item_1 that is exposed only through this getter.
            get {
                return _item_1winUpText;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2
        /// </returns>
        public Node Item_2 {
            // The third card's container. It has the same child layout as item_1, including
            // biggerPrizeBtn and seven paytable texts.
            get {
                return _item_2;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2scratchTooltipBtn
        /// </returns>
        public ButtonNode Item_2scratchTooltipBtn {
            // Resolved under item_2. Its clicks raise item_2scratchTooltipBtnClicked.
            get {
                return _item_2scratchTooltipBtn;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2keyBtn
        /// </returns>
        public ButtonNode Item_2keyBtn {
            // The key button of the third card. Its clicks raise item_2keyBtnClicked.
            get {
                return _item_2keyBtn;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2biggerPrizeBtn
        /// </returns>
        public ButtonNode Item_2biggerPrizeBtn {
            // The second and last biggerPrizeBtn in the view. Its click raises
            // item_2biggerPrizeBtnClicked.
            get {
                return _item_2biggerPrizeBtn;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2revealBtn
        /// </returns>
        public ButtonNode Item_2revealBtn {
            // The reveal button under item_2. Its clicks raise item_2revealBtnClicked.
            get {
                return _item_2revealBtn;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2cardHolder
        /// </returns>
        public Node Item_2cardHolder {
            // A plain node under item_2 that is only bound and exposed.
            get {
                return _item_2cardHolder;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2paytableBtn
        /// </returns>
        public ButtonNode Item_2paytableBtn {
            // The paytable button of the third card. Its clicks raise item_2paytableBtnClicked.
            get {
                return _item_2paytableBtn;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2keyStates
        /// </returns>
        public Node Item_2keyStates {
            // item_2's own key state node, which takes key_anim and key_default.
            get {
                return _item_2keyStates;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2playBtn
        /// </returns>
        public ButtonNode Item_2playBtn {
            // Clickable and a target for dis and up. It is the search start for item_2's
            // play-button child nodes.
            get {
                return _item_2playBtn;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2playBtnplayBtnAnimStates
        /// </returns>
        public Node Item_2playBtnplayBtnAnimStates {
            // Found under item_2's play button. It takes the same four events as the other cards'
            // anim nodes.
            get {
                return _item_2playBtnplayBtnAnimStates;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2playBtnplayBtnAnimStatesplayAmount
        /// </returns>
        public BitmapTextNode Item_2playBtnplayBtnAnimStatesplayAmount {
            // Text node below item_2's play-button anim node. Its value is set from outside this
            // class.
            get {
                return _item_2playBtnplayBtnAnimStatesplayAmount;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2playBtnplayBtnBgStates
        /// </returns>
        public Node Item_2playBtnplayBtnBgStates {
            // item_2's play-button background node, which takes playBtnBg_anim and
            // playBtnBg_default.
            get {
                return _item_2playBtnplayBtnBgStates;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2paytableText_6
        /// </returns>
        public BitmapTextNode Item_2paytableText_6 {
            // The highest of seven paytable texts bound for item_2.
            get {
                return _item_2paytableText_6;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2paytableText_5
        /// </returns>
        public BitmapTextNode Item_2paytableText_5 {
            // Exists for items 1 and 2 only.
            get {
                return _item_2paytableText_5;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2paytableText_4
        /// </returns>
        public BitmapTextNode Item_2paytableText_4 {
            // Exists for items 1 and 2 only.
            get {
                return _item_2paytableText_4;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2paytableText_3
        /// </returns>
        public BitmapTextNode Item_2paytableText_3 {
            // Found by name under item_2. Its content is left to callers.
            get {
                return _item_2paytableText_3;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2paytableText_2
        /// </returns>
        public BitmapTextNode Item_2paytableText_2 {
            // Found by name under item_2. Its content is left to callers.
            get {
                return _item_2paytableText_2;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2paytableText_1
        /// </returns>
        public BitmapTextNode Item_2paytableText_1 {
            // Found by name under item_2. Its content is left to callers.
            get {
                return _item_2paytableText_1;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2paytableText_0
        /// </returns>
        public BitmapTextNode Item_2paytableText_0 {
            // Lowest-numbered paytable text of the third card.
            get {
                return _item_2paytableText_0;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_2winUpText
        /// </returns>
        public BitmapTextNode Item_2winUpText {
            // Text node under item_2 that is exposed only through this getter.
            get {
                return _item_2winUpText;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_3
        /// </returns>
        public Node Item_3 {
            // The fourth item has no card buttons. Its children are the progress button, the lock
            // state node and the progress bar. Its own machine takes item_unlock in place of
            // item_open_card.
            get {
                return _item_3;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _progressBtn
        /// </returns>
        public ButtonNode ProgressBtn {
            // The only button under item_3. Its clicks raise progressBtnClicked, and nothing in
            // this class sends to tooltipProgressStates in response.
            get {
                return _progressBtn;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _lockStates
        /// </returns>
        public Node LockStates {
            // Found under item_3, not under the root. It takes lock_anim_0 to lock_anim_2 and
            // lock_default.
            get {
                return _lockStates;
            }
        }

        /// <summary>
        /// Accessor for the node scene graph.
        /// </summary>
        /// <returns>
        /// returns _item_progress
        /// </returns>
        public ProgressBarNode Item_progress {
            // The only ProgressBarNode the view binds, found under item_3. Nothing in this class
            // sets its value, so progress is driven through this getter.
            get {
                return _item_progress;
            }
        }
        #endregion

        #region Lifecycle Methods

        /// <summary>
        /// Builds the view around an already loaded scene root. The root must carry a Game and a
        /// ContentManager, because they are read before any other work is done.
        /// </summary>
        public ScratchCardmap_2ViewBase(Node root) : base(root.Game, root.ContentManager) {
            // The base initializer has already read root.Game and root.ContentManager before this
            // line, so a null root fails there with NullReferenceException and nothing is logged.
            Log.Trace("Constructor");
            // The view takes the root's bounds so that it occupies the same area as the scene it
            // wraps.
            BoundingRect = root.BoundingRect;
            // The root is attached as a child before any node lookup runs. The bound nodes
            // therefore stay inside this view's own subtree.
            AddChild(root);
            // If any expected node is missing, this call throws ViewVerificationException and the
            // constructor fails. No partly bound view is handed to the caller.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only logs and defers to the base class. Subclasses can hook in here without changing how
        /// nodes are bound.
        /// </summary>
        protected override void OnInitialize() {
            // Logging happens before the base call, so the trace appears even if the base step
            // throws. Keeping the base call preserves whatever Node does when it initializes.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Only logs and defers to the base class. Click handlers are not detached here; that
        /// happens in Dispose.
        /// </summary>
        protected override void OnDeinitialize() {
            // Clicks can still arrive after deinitialization, because detaching happens only in
            // Dispose. Subscribers must tolerate events between these two steps.
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// The life cycle method to release locally used resources and unsubscribe from registered events.
        /// </summary>
        protected override void Dispose(Boolean disposing) {
            // Every Clicked handler attached in InitializeComponent is detached here, one for one.
            // A button bound later must be added in both places, or its handler will outlive the
            // view.
            Log.Trace("Dispose");
            // The null checks let Dispose run even when binding stopped before a field was set.
            if(_item_0scratchTooltipBtn != null) _item_0scratchTooltipBtn.Clicked -= Onitem_0scratchTooltipBtnClicked;
            // The detach runs whether disposing is true or false. With standard event accessors,
            // removing a handler that was never added leaves the list unchanged. That covers a
            // constructor that threw after some fields were set but before the attach block ran.
            if(_item_0keyBtn != null) _item_0keyBtn.Clicked -= Onitem_0keyBtnClicked;
            if(_item_0revealBtn != null) _item_0revealBtn.Clicked -= Onitem_0revealBtnClicked;
            if(_item_0paytableBtn != null) _item_0paytableBtn.Clicked -= Onitem_0paytableBtnClicked;
            if(_item_0playBtn != null) _item_0playBtn.Clicked -= Onitem_0playBtnClicked;
            if(_item_1scratchTooltipBtn != null) _item_1scratchTooltipBtn.Clicked -= Onitem_1scratchTooltipBtnClicked;
            if(_item_1keyBtn != null) _item_1keyBtn.Clicked -= Onitem_1keyBtnClicked;
            // item_0 has no biggerPrizeBtn, so the first group detaches five handlers and the
            // item_1 and item_2 groups six each. With progressBtn that makes eighteen, the same
            // count the attach block adds.
            if(_item_1biggerPrizeBtn != null) _item_1biggerPrizeBtn.Clicked -= Onitem_1biggerPrizeBtnClicked;
            if(_item_1revealBtn != null) _item_1revealBtn.Clicked -= Onitem_1revealBtnClicked;
            if(_item_1paytableBtn != null) _item_1paytableBtn.Clicked -= Onitem_1paytableBtnClicked;
            if(_item_1playBtn != null) _item_1playBtn.Clicked -= Onitem_1playBtnClicked;
            if(_item_2scratchTooltipBtn != null) _item_2scratchTooltipBtn.Clicked -= Onitem_2scratchTooltipBtnClicked;
            if(_item_2keyBtn != null) _item_2keyBtn.Clicked -= Onitem_2keyBtnClicked;
            if(_item_2biggerPrizeBtn != null) _item_2biggerPrizeBtn.Clicked -= Onitem_2biggerPrizeBtnClicked;
            if(_item_2revealBtn != null) _item_2revealBtn.Clicked -= Onitem_2revealBtnClicked;
            if(_item_2paytableBtn != null) _item_2paytableBtn.Clicked -= Onitem_2paytableBtnClicked;
            if(_item_2playBtn != null) _item_2playBtn.Clicked -= Onitem_2playBtnClicked;
            // The progress button's handler is removed last, in the same position it was attached.
            // Dispose does not clear subscribers of the public click events; those stay referenced
            // until they unsubscribe.
            if(_progressBtn != null) _progressBtn.Clicked -= OnprogressBtnClicked;
            // Handlers are removed before the base class disposes the node tree, so no click can
            // reach this view while it is being torn down.
            base.Dispose(disposing);
        }
        #endregion

        #region Component Methods

        /// <summary>
        /// Resolves every named node the view needs and fails fast on the first one that is
        /// missing. Each exception message names the field that could not be found.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
            _biggerPrizeTooltipStates = _root.BfSearch<Node>("biggerPrizeTooltipStates");
            if(_biggerPrizeTooltipStates == null) throw new ViewVerificationException("Can not find field _biggerPrizeTooltipStates");
            _scratchTooltipStates = _root.BfSearch<Node>("scratchTooltipStates");
            if(_scratchTooltipStates == null) throw new ViewVerificationException("Can not find field _scratchTooltipStates");
            _lockTooltipsStates = _root.BfSearch<Node>("lockTooltipsStates");
            if(_lockTooltipsStates == null) throw new ViewVerificationException("Can not find field _lockTooltipsStates");
            _tooltipProgressStates = _root.BfSearch<Node>("tooltipProgressStates");
            if(_tooltipProgressStates == null) throw new ViewVerificationException("Can not find field _tooltipProgressStates");
            _keyAnimStates = _root.BfSearch<Node>("keyAnimStates");
            if(_keyAnimStates == null) throw new ViewVerificationException("Can not find field _keyAnimStates");
            _mapSoundStates = _root.BfSearch<Node>("mapSoundStates");
            if(_mapSoundStates == null) throw new ViewVerificationException("Can not find field _mapSoundStates");
            _item_0 = _root.BfSearch<Node>("item_0");
            if(_item_0 == null) throw new ViewVerificationException("Can not find field _item_0");
            _item_0scratchTooltipBtn = _item_0.BfSearch<ButtonNode>("scratchTooltipBtn");
            if(_item_0scratchTooltipBtn == null) throw new ViewVerificationException("Can not find field _item_0scratchTooltipBtn");
            _item_0keyBtn = _item_0.BfSearch<ButtonNode>("keyBtn");
            if(_item_0keyBtn == null) throw new ViewVerificationException("Can not find field _item_0keyBtn");
            _item_0revealBtn = _item_0.BfSearch<ButtonNode>("revealBtn");
            if(_item_0revealBtn == null) throw new ViewVerificationException("Can not find field _item_0revealBtn");
            _item_0cardHolder = _item_0.BfSearch<Node>("cardHolder");
            if(_item_0cardHolder == null) throw new ViewVerificationException("Can not find field _item_0cardHolder");
            _item_0paytableBtn = _item_0.BfSearch<ButtonNode>("paytableBtn");
            if(_item_0paytableBtn == null) throw new ViewVerificationException("Can not find field _item_0paytableBtn");
            _item_0keyStates = _item_0.BfSearch<Node>("keyStates");
            if(_item_0keyStates == null) throw new ViewVerificationException("Can not find field _item_0keyStates");
            _item_0playBtn = _item_0.BfSearch<ButtonNode>("playBtn");
            if(_item_0playBtn == null) throw new ViewVerificationException("Can not find field _item_0playBtn");
            _item_0playBtnplayBtnAnimStates = _item_0playBtn.BfSearch<Node>("playBtnAnimStates");
            if(_item_0playBtnplayBtnAnimStates == null) throw new ViewVerificationException("Can not find field _item_0playBtnplayBtnAnimStates");
            _item_0playBtnplayBtnAnimStatesplayAmount = _item_0playBtnplayBtnAnimStates.BfSearch<BitmapTextNode>("playAmount");
            if(_item_0playBtnplayBtnAnimStatesplayAmount == null) throw new ViewVerificationException("Can not find field _item_0playBtnplayBtnAnimStatesplayAmount");
            _item_0playBtnplayBtnBgStates = _item_0playBtn.BfSearch<Node>("playBtnBgStates");
            if(_item_0playBtnplayBtnBgStates == null) throw new ViewVerificationException("Can not find field _item_0playBtnplayBtnBgStates");
            _item_0paytableText_6 = _item_0.BfSearch<BitmapTextNode>("paytableText_6");
            if(_item_0paytableText_6 == null) throw new ViewVerificationException("Can not find field _item_0paytableText_6");
            _item_0paytableText_3 = _item_0.BfSearch<BitmapTextNode>("paytableText_3");
            if(_item_0paytableText_3 == null) throw new ViewVerificationException("Can not find field _item_0paytableText_3");
            _item_0paytableText_2 = _item_0.BfSearch<BitmapTextNode>("paytableText_2");
            if(_item_0paytableText_2 == null) throw new ViewVerificationException("Can not find field _item_0paytableText_2");
            _item_0paytableText_1 = _item_0.BfSearch<BitmapTextNode>("paytableText_1");
            if(_item_0paytableText_1 == null) throw new ViewVerificationException("Can not find field _item_0paytableText_1");
            _item_0paytableText_0 = _item_0.BfSearch<BitmapTextNode>("paytableText_0");
            if(_item_0paytableText_0 == null) throw new ViewVerificationException("Can not find field _item_0paytableText_0");
            _item_0winUpText = _item_0.BfSearch<BitmapTextNode>("winUpText");
            if(_item_0winUpText == null) throw new ViewVerificationException("Can not find field _item_0winUpText");
            _item_1 = _root.BfSearch<Node>("item_1");
            if(_item_1 == null) throw new ViewVerificationException("Can not find field _item_1");
            _item_1scratchTooltipBtn = _item_1.BfSearch<ButtonNode>("scratchTooltipBtn");
            if(_item_1scratchTooltipBtn == null) throw new ViewVerificationException("Can not find field _item_1scratchTooltipBtn");
            _item_1keyBtn = _item_1.BfSearch<ButtonNode>("keyBtn");
            if(_item_1keyBtn == null) throw new ViewVerificationException("Can not find field _item_1keyBtn");
            _item_1biggerPrizeBtn = _item_1.BfSearch<ButtonNode>("biggerPrizeBtn");
            if(_item_1biggerPrizeBtn == null) throw new ViewVerificationException("Can not find field _item_1biggerPrizeBtn");
            _item_1revealBtn = _item_1.BfSearch<ButtonNode>("revealBtn");
            if(_item_1revealBtn == null) throw new ViewVerificationException("Can not find field _item_1revealBtn");
            _item_1cardHolder = _item_1.BfSearch<Node>("cardHolder");
            if(_item_1cardHolder == null) throw new ViewVerificationException("Can not find field _item_1cardHolder");
            _item_1paytableBtn = _item_1.BfSearch<ButtonNode>("paytableBtn");
            if(_item_1paytableBtn == null) throw new ViewVerificationException("Can not find field _item_1paytableBtn");
            _item_1keyStates = _item_1.BfSearch<Node>("keyStates");
            if(_item_1keyStates == null) throw new ViewVerificationException("Can not find field _item_1keyStates");
            _item_1playBtn = _item_1.BfSearch<ButtonNode>("playBtn");
            if(_item_1playBtn == null) throw new ViewVerificationException("Can not find field _item_1playBtn");
            _item_1playBtnplayBtnAnimStates = _item_1playBtn.BfSearch<Node>("playBtnAnimStates");
            if(_item_1playBtnplayBtnAnimStates == null) throw new ViewVerificationException("Can not find field _item_1playBtnplayBtnAnimStates");
            _item_1playBtnplayBtnAnimStatesplayAmount = _item_1playBtnplayBtnAnimStates.BfSearch<BitmapTextNode>("playAmount");
            if(_item_1playBtnplayBtnAnimStatesplayAmount == null) throw new ViewVerificationException("Can not find field _item_1playBtnplayBtnAnimStatesplayAmount");
            _item_1playBtnplayBtnBgStates = _item_1playBtn.BfSearch<Node>("playBtnBgStates");
            if(_item_1playBtnplayBtnBgStates == null) throw new ViewVerificationException("Can not find field _item_1playBtnplayBtnBgStates");
            _item_1paytableText_6 = _item_1.BfSearch<BitmapTextNode>("paytableText_6");
            if(_item_1paytableText_6 == null) throw new ViewVerificationException("Can not find field _item_1paytableText_6");
            _item_1paytableText_5 = _item_1.BfSearch<BitmapTextNode>("paytableText_5");
            if(_item_1paytableText_5 == null) throw new ViewVerificationException("Can not find field _item_1paytableText_5");
            _item_1paytableText_4 = _item_1.BfSearch<BitmapTextNode>("paytableText_4");
            if(_item_1paytableText_4 == null) throw new ViewVerificationException("Can not find field _item_1paytableText_4");
            _item_1paytableText_3 = _item_1.BfSearch<BitmapTextNode>("paytableText_3");
            if(_item_1paytableText_3 == null) throw new ViewVerificationException("Can not find field _item_1paytableText_3");
            _item_1paytableText_2 = _item_1.BfSearch<BitmapTextNode>("paytableText_2");
            if(_item_1paytableText_2 == null) throw new ViewVerificationException("Can not find field _item_1paytableText_2");
            _item_1paytableText_1 = _item_1.BfSearch<BitmapTextNode>("paytableText_1");
            if(_item_1paytableText_1 == null) throw new ViewVerificationException("Can not find field _item_1paytableText_1");
            _item_1paytableText_0 = _item_1.BfSearch<BitmapTextNode>("paytableText_0");
            if(_item_1paytableText_0 == null) throw new ViewVerificationException("Can not find field _item_1paytableText_0");
            _item_1winUpText = _item_1.BfSearch<BitmapTextNode>("winUpText");
            if(_item_1winUpText == null) throw new ViewVerificationException("Can not find field _item_1winUpText");
            _item_2 = _root.BfSearch<Node>("item_2");
            if(_item_2 == null) throw new ViewVerificationException("Can not find field _item_2");
            _item_2scratchTooltipBtn = _item_2.BfSearch<ButtonNode>("scratchTooltipBtn");
            if(_item_2scratchTooltipBtn == null) throw new ViewVerificationException("Can not find field _item_2scratchTooltipBtn");
            _item_2keyBtn = _item_2.BfSearch<ButtonNode>("keyBtn");
            if(_item_2keyBtn == null) throw new ViewVerificationException("Can not find field _item_2keyBtn");
            _item_2biggerPrizeBtn = _item_2.BfSearch<ButtonNode>("biggerPrizeBtn");
            if(_item_2biggerPrizeBtn == null) throw new ViewVerificationException("Can not find field _item_2biggerPrizeBtn");
            _item_2revealBtn = _item_2.BfSearch<ButtonNode>("revealBtn");
            if(_item_2revealBtn == null) throw new ViewVerificationException("Can not find field _item_2revealBtn");
            _item_2cardHolder = _item_2.BfSearch<Node>("cardHolder");
            if(_item_2cardHolder == null) throw new ViewVerificationException("Can not find field _item_2cardHolder");
            _item_2paytableBtn = _item_2.BfSearch<ButtonNode>("paytableBtn");
            if(_item_2paytableBtn == null) throw new ViewVerificationException("Can not find field _item_2paytableBtn");
            _item_2keyStates = _item_2.BfSearch<Node>("keyStates");
            if(_item_2keyStates == null) throw new ViewVerificationException("Can not find field _item_2keyStates");
            _item_2playBtn = _item_2.BfSearch<ButtonNode>("playBtn");
            if(_item_2playBtn == null) throw new ViewVerificationException("Can not find field _item_2playBtn");
            _item_2playBtnplayBtnAnimStates = _item_2playBtn.BfSearch<Node>("playBtnAnimStates");
            if(_item_2playBtnplayBtnAnimStates == null) throw new ViewVerificationException("Can not find field _item_2playBtnplayBtnAnimStates");
            _item_2playBtnplayBtnAnimStatesplayAmount = _item_2playBtnplayBtnAnimStates.BfSearch<BitmapTextNode>("playAmount");
            if(_item_2playBtnplayBtnAnimStatesplayAmount == null) throw new ViewVerificationException("Can not find field _item_2playBtnplayBtnAnimStatesplayAmount");
            _item_2playBtnplayBtnBgStates = _item_2playBtn.BfSearch<Node>("playBtnBgStates");
            if(_item_2playBtnplayBtnBgStates == null) throw new ViewVerificationException("Can not find field _item_2playBtnplayBtnBgStates");
            _item_2paytableText_6 = _item_2.BfSearch<BitmapTextNode>("paytableText_6");
            if(_item_2paytableText_6 == null) throw new ViewVerificationException("Can not find field _item_2paytableText_6");
            _item_2paytableText_5 = _item_2.BfSearch<BitmapTextNode>("paytableText_5");
            if(_item_2paytableText_5 == null) throw new ViewVerificationException("Can not find field _item_2paytableText_5");
            _item_2paytableText_4 = _item_2.BfSearch<BitmapTextNode>("paytableText_4");
            if(_item_2paytableText_4 == null) throw new ViewVerificationException("Can not find field _item_2paytableText_4");
            _item_2paytableText_3 = _item_2.BfSearch<BitmapTextNode>("paytableText_3");
            if(_item_2paytableText_3 == null) throw new ViewVerificationException("Can not find field _item_2paytableText_3");
            _item_2paytableText_2 = _item_2.BfSearch<BitmapTextNode>("paytableText_2");
            if(_item_2paytableText_2 == null) throw new ViewVerificationException("Can not find field _item_2paytableText_2");
            _item_2paytableText_1 = _item_2.BfSearch<BitmapTextNode>("paytableText_1");
            if(_item_2paytableText_1 == null) throw new ViewVerificationException("Can not find field _item_2paytableText_1");
            _item_2paytableText_0 = _item_2.BfSearch<BitmapTextNode>("paytableText_0");
            if(_item_2paytableText_0 == null) throw new ViewVerificationException("Can not find field _item_2paytableText_0");
            _item_2winUpText = _item_2.BfSearch<BitmapTextNode>("winUpText");
            if(_item_2winUpText == null) throw new ViewVerificationException("Can not find field _item_2winUpText");
            _item_3 = _root.BfSearch<Node>("item_3");
            if(_item_3 == null) throw new ViewVerificationException("Can not find field _item_3");
            _progressBtn = _item_3.BfSearch<ButtonNode>("progressBtn");
            if(_progressBtn == null) throw new ViewVerificationException("Can not find field _progressBtn");
            _lockStates = _item_3.BfSearch<Node>("lockStates");
            if(_lockStates == null) throw new ViewVerificationException("Can not find field _lockStates");
            _item_progress = _item_3.BfSearch<ProgressBarNode>("item_progress");
            if(_item_progress == null) throw new ViewVerificationException("Can not find field _item_progress");
            _item_0scratchTooltipBtn.Clicked += Onitem_0scratchTooltipBtnClicked;
            _item_0keyBtn.Clicked += Onitem_0keyBtnClicked;
            _item_0revealBtn.Clicked += Onitem_0revealBtnClicked;
            _item_0paytableBtn.Clicked += Onitem_0paytableBtnClicked;
            _item_0playBtn.Clicked += Onitem_0playBtnClicked;
            _item_1scratchTooltipBtn.Clicked += Onitem_1scratchTooltipBtnClicked;
            _item_1keyBtn.Clicked += Onitem_1keyBtnClicked;
            _item_1biggerPrizeBtn.Clicked += Onitem_1biggerPrizeBtnClicked;
            _item_1revealBtn.Clicked += Onitem_1revealBtnClicked;
            _item_1paytableBtn.Clicked += Onitem_1paytableBtnClicked;
            _item_1playBtn.Clicked += Onitem_1playBtnClicked;
            _item_2scratchTooltipBtn.Clicked += Onitem_2scratchTooltipBtnClicked;
            _item_2keyBtn.Clicked += Onitem_2keyBtnClicked;
            _item_2biggerPrizeBtn.Clicked += Onitem_2biggerPrizeBtnClicked;
            _item_2revealBtn.Clicked += Onitem_2revealBtnClicked;
            _item_2paytableBtn.Clicked += Onitem_2paytableBtnClicked;
            _item_2playBtn.Clicked += Onitem_2playBtnClicked;
            _progressBtn.Clicked += OnprogressBtnClicked;
        }
        #endregion

        #region State Machines Methods

        /// <summary>
        /// Every state machine method below sends one named event to the state machine of a bound
        /// node. The plain form queues the send through ContextMarshaller.MarshalAsync and returns
        /// without waiting.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_3_hide() {
            // The event name is a literal that must match the scene's machine exactly. The lambda
            // captures this view and reads _biggerPrizeTooltipStates only when the queued action
            // runs, not at call time.
            Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_3_hide");
            // A new ParamEvent is built on each send. Because the method returns before the event
            // is delivered, a caller that checks the machine's state right after this call cannot
            // assume the transition has happened.
            ContextMarshaller.MarshalAsync(Game, () => 
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_3_hide")));
        }

        /// <summary>
        /// The _Sync form with marshal true goes through ContextMarshaller.Marshal instead of the
        /// async queue.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_3_hide_Sync(Boolean marshal = true) {
            // marshal defaults to true, so a call with no argument takes this branch, logs, and
            // hands the send to ContextMarshaller.Marshal.
            if(marshal) {
                // The log line is written only in the marshalled branch. A call with marshal false
                // leaves no record of the event in the log.
                Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_3_hide");
                // Marshal gets the same kind of lambda as the async form, so the node is read when
                // the action runs.
                ContextMarshaller.Marshal(Game, () => _biggerPrizeTooltipStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_item_3_hide")));
            }
            else{
                // With marshal false, SendEvent runs on the caller's thread with no marshalling
                // and no log, and anything it throws reaches the caller directly. For example,
                // biggerPrizeTooltipStates_tooltip_item_3_hide_Sync(false) sends at once and
                // writes nothing.
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_3_hide"));
            }
        }
        /// <summary>
        /// The biggerPrizeTooltipStates events use item indexes 1 to 3. The scratch and lock
        /// tooltip machines use indexes 0 to 2, so the same index does not point to the same card
        /// across these machines.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_2_show() {
            Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_2_show");
            // Queued like every plain form. Pairing with tooltip_item_2_hide is left to the
            // caller, since the view stores no tooltip state.
            ContextMarshaller.MarshalAsync(Game, () => 
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_2_show")));
        }

        /// <summary>
        /// Synchronous counterpart of the show event for index 2. Its branch rules match the _Sync
        /// form for tooltip_item_3_hide.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_2_show_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_2_show");
                ContextMarshaller.Marshal(Game, () => _biggerPrizeTooltipStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_item_2_show")));
            }
            else{
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_2_show"));
            }
        }
        /// <summary>
        /// Shows the bigger prize tooltip for index 1. It is queued and returns at once.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_1_show() {
            Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_1_show");
            ContextMarshaller.MarshalAsync(Game, () => 
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_1_show")));
        }

        /// <summary>
        /// Passing false skips both Marshal and the log line. Passing true or nothing goes through
        /// Marshal.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_1_show_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_1_show");
                ContextMarshaller.Marshal(Game, () => _biggerPrizeTooltipStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_item_1_show")));
            }
            else{
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_1_show"));
            }
        }
        /// <summary>
        /// Index 3 exists on this machine, unlike the scratch and lock tooltip machines, whose
        /// indexes stop at 2.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_3_show() {
            Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_3_show");
            ContextMarshaller.MarshalAsync(Game, () => 
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_3_show")));
        }

        /// <summary>
        /// Synchronous form of the index 3 show. With marshal false it runs directly on the calling
        /// thread.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_3_show_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_3_show");
                ContextMarshaller.Marshal(Game, () => _biggerPrizeTooltipStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_item_3_show")));
            }
            else{
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_3_show"));
            }
        }
        /// <summary>
        /// Hide for index 1. Sending it when that tooltip is not showing is left to the scene's
        /// machine; nothing here checks.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_1_hide() {
            Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_1_hide");
            ContextMarshaller.MarshalAsync(Game, () => 
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_1_hide")));
        }

        /// <summary>
        /// Direct or marshalled hide for index 1, chosen by the marshal flag.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_1_hide_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_1_hide");
                ContextMarshaller.Marshal(Game, () => _biggerPrizeTooltipStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_item_1_hide")));
            }
            else{
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_1_hide"));
            }
        }
        /// <summary>
        /// Hide for index 2, queued.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_2_hide() {
            Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_2_hide");
            ContextMarshaller.MarshalAsync(Game, () => 
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_2_hide")));
        }

        /// <summary>
        /// The same three-way choice as the other _Sync forms: default Marshal with a log line, or
        /// direct without one.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_item_2_hide_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event biggerPrizeTooltipStates tooltip_item_2_hide");
                ContextMarshaller.Marshal(Game, () => _biggerPrizeTooltipStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_item_2_hide")));
            }
            else{
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_2_hide"));
            }
        }
        /// <summary>
        /// tooltip_empty is an event name shared by several tooltip machines. Each method sends it
        /// only to its own machine.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_empty() {
            Log.Info("Sending event biggerPrizeTooltipStates tooltip_empty");
            // Sent to the bigger prize machine only. The scratch, lock and progress tooltip
            // machines each have their own tooltip_empty method.
            ContextMarshaller.MarshalAsync(Game, () => 
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_empty")));
        }

        /// <summary>
        /// Synchronous tooltip_empty for this machine alone.
        /// </summary>
        public void biggerPrizeTooltipStates_tooltip_empty_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event biggerPrizeTooltipStates tooltip_empty");
                ContextMarshaller.Marshal(Game, () => _biggerPrizeTooltipStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_empty")));
            }
            else{
                _biggerPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_empty"));
            }
        }
        /// <summary>
        /// This scratchTooltipStates method sends the same event name as the
        /// biggerPrizeTooltipStates method above it, but to a different machine.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_1_hide() {
            // A caller that wants to clear several tooltip machines must call each machine's
            // method separately. There is no method that broadcasts an event to all of them.
            Log.Info("Sending event scratchTooltipStates tooltip_item_1_hide");
            ContextMarshaller.MarshalAsync(Game, () => 
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_1_hide")));
        }

        /// <summary>
        /// The marshal flag decides between Marshal with logging and a direct, unlogged SendEvent.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_1_hide_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event scratchTooltipStates tooltip_item_1_hide");
                ContextMarshaller.Marshal(Game, () => _scratchTooltipStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_item_1_hide")));
            }
            else{
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_1_hide"));
            }
        }
        /// <summary>
        /// Shows the scratch tooltip at index 2, queued.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_2_show() {
            Log.Info("Sending event scratchTooltipStates tooltip_item_2_show");
            ContextMarshaller.MarshalAsync(Game, () => 
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_2_show")));
        }

        /// <summary>
        /// Synchronous form of the index 2 show on the scratch machine.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_2_show_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event scratchTooltipStates tooltip_item_2_show");
                ContextMarshaller.Marshal(Game, () => _scratchTooltipStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_item_2_show")));
            }
            else{
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_2_show"));
            }
        }
        /// <summary>
        /// Shows the scratch tooltip at index 1. The same index on biggerPrizeTooltipStates does
        /// not address the same card.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_1_show() {
            Log.Info("Sending event scratchTooltipStates tooltip_item_1_show");
            ContextMarshaller.MarshalAsync(Game, () => 
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_1_show")));
        }

        /// <summary>
        /// Direct or marshalled form of the index 1 show.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_1_show_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event scratchTooltipStates tooltip_item_1_show");
                ContextMarshaller.Marshal(Game, () => _scratchTooltipStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_item_1_show")));
            }
            else{
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_1_show"));
            }
        }
        /// <summary>
        /// Index 0 exists on the scratch and lock machines but not on biggerPrizeTooltipStates,
        /// which starts at 1.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_0_show() {
            Log.Info("Sending event scratchTooltipStates tooltip_item_0_show");
            ContextMarshaller.MarshalAsync(Game, () => 
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_0_show")));
        }

        /// <summary>
        /// Synchronous show for index 0. With marshal false there is no log entry.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_0_show_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event scratchTooltipStates tooltip_item_0_show");
                ContextMarshaller.Marshal(Game, () => _scratchTooltipStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_item_0_show")));
            }
            else{
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_0_show"));
            }
        }
        /// <summary>
        /// Hides the scratch tooltip at index 0, queued.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_0_hide() {
            Log.Info("Sending event scratchTooltipStates tooltip_item_0_hide");
            ContextMarshaller.MarshalAsync(Game, () => 
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_0_hide")));
        }

        /// <summary>
        /// Synchronous hide for index 0, chosen by the marshal flag.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_0_hide_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event scratchTooltipStates tooltip_item_0_hide");
                ContextMarshaller.Marshal(Game, () => _scratchTooltipStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_item_0_hide")));
            }
            else{
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_0_hide"));
            }
        }
        /// <summary>
        /// Hides the scratch tooltip at index 2, queued.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_2_hide() {
            Log.Info("Sending event scratchTooltipStates tooltip_item_2_hide");
            ContextMarshaller.MarshalAsync(Game, () => 
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_2_hide")));
        }

        /// <summary>
        /// Direct or marshalled hide for index 2.
        /// </summary>
        public void scratchTooltipStates_tooltip_item_2_hide_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event scratchTooltipStates tooltip_item_2_hide");
                ContextMarshaller.Marshal(Game, () => _scratchTooltipStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_item_2_hide")));
            }
            else{
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_2_hide"));
            }
        }
        /// <summary>
        /// Sent only to the scratch tooltip machine. The other tooltip machines keep their state.
        /// </summary>
        public void scratchTooltipStates_tooltip_empty() {
            Log.Info("Sending event scratchTooltipStates tooltip_empty");
            ContextMarshaller.MarshalAsync(Game, () => 
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_empty")));
        }

        /// <summary>
        /// Synchronous tooltip_empty for the scratch machine.
        /// </summary>
        public void scratchTooltipStates_tooltip_empty_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event scratchTooltipStates tooltip_empty");
                ContextMarshaller.Marshal(Game, () => _scratchTooltipStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_empty")));
            }
            else{
                _scratchTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_empty"));
            }
        }
        /// <summary>
        /// lockTooltipsStates offers show, hide and empty events for items 0 to 2.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_1_hide() {
            // Hides the lock tooltip at index 1. This is its own machine, separate from lockStates
            // under item_3.
            Log.Info("Sending event lockTooltipsStates tooltip_item_1_hide");
            ContextMarshaller.MarshalAsync(Game, () => 
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_1_hide")));
        }

        /// <summary>
        /// Direct or marshalled hide for index 1 on the lock tooltip machine.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_1_hide_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event lockTooltipsStates tooltip_item_1_hide");
                ContextMarshaller.Marshal(Game, () => _lockTooltipsStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_item_1_hide")));
            }
            else{
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_1_hide"));
            }
        }
        /// <summary>
        /// Shows the lock tooltip at index 2, queued.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_2_show() {
            Log.Info("Sending event lockTooltipsStates tooltip_item_2_show");
            ContextMarshaller.MarshalAsync(Game, () => 
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_2_show")));
        }

        /// <summary>
        /// Synchronous index 2 show. Passing false runs it on the caller's thread.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_2_show_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event lockTooltipsStates tooltip_item_2_show");
                ContextMarshaller.Marshal(Game, () => _lockTooltipsStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_item_2_show")));
            }
            else{
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_2_show"));
            }
        }
        /// <summary>
        /// Shows the lock tooltip at index 1, queued.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_1_show() {
            Log.Info("Sending event lockTooltipsStates tooltip_item_1_show");
            ContextMarshaller.MarshalAsync(Game, () => 
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_1_show")));
        }

        /// <summary>
        /// Synchronous index 1 show, chosen by the marshal flag.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_1_show_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event lockTooltipsStates tooltip_item_1_show");
                ContextMarshaller.Marshal(Game, () => _lockTooltipsStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_item_1_show")));
            }
            else{
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_1_show"));
            }
        }
        /// <summary>
        /// Shows the lock tooltip at index 0, queued.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_0_show() {
            Log.Info("Sending event lockTooltipsStates tooltip_item_0_show");
            ContextMarshaller.MarshalAsync(Game, () => 
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_0_show")));
        }

        /// <summary>
        /// Synchronous index 0 show. The log line appears only when marshal is true.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_0_show_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event lockTooltipsStates tooltip_item_0_show");
                ContextMarshaller.Marshal(Game, () => _lockTooltipsStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_item_0_show")));
            }
            else{
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_0_show"));
            }
        }
        /// <summary>
        /// Hides the lock tooltip at index 0, queued.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_0_hide() {
            Log.Info("Sending event lockTooltipsStates tooltip_item_0_hide");
            ContextMarshaller.MarshalAsync(Game, () => 
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_0_hide")));
        }

        /// <summary>
        /// Direct or marshalled hide for index 0.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_0_hide_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event lockTooltipsStates tooltip_item_0_hide");
                ContextMarshaller.Marshal(Game, () => _lockTooltipsStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_item_0_hide")));
            }
            else{
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_0_hide"));
            }
        }
        /// <summary>
        /// Hides the lock tooltip at index 2, queued.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_2_hide() {
            Log.Info("Sending event lockTooltipsStates tooltip_item_2_hide");
            ContextMarshaller.MarshalAsync(Game, () => 
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_2_hide")));
        }

        /// <summary>
        /// Synchronous hide for index 2.
        /// </summary>
        public void lockTooltipsStates_tooltip_item_2_hide_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event lockTooltipsStates tooltip_item_2_hide");
                ContextMarshaller.Marshal(Game, () => _lockTooltipsStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_item_2_hide")));
            }
            else{
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_item_2_hide"));
            }
        }
        /// <summary>
        /// tooltip_empty for the lock tooltip machine only.
        /// </summary>
        public void lockTooltipsStates_tooltip_empty() {
            Log.Info("Sending event lockTooltipsStates tooltip_empty");
            ContextMarshaller.MarshalAsync(Game, () => 
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_empty")));
        }

        /// <summary>
        /// Synchronous tooltip_empty on the lock tooltip machine.
        /// </summary>
        public void lockTooltipsStates_tooltip_empty_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event lockTooltipsStates tooltip_empty");
                ContextMarshaller.Marshal(Game, () => _lockTooltipsStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_empty")));
            }
            else{
                _lockTooltipsStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_empty"));
            }
        }
        /// <summary>
        /// tooltipProgressStates has no item index. It handles a single tooltip.
        /// </summary>
        public void tooltipProgressStates_tooltip_hide() {
            // Hides the single progress tooltip. The progress button's click handler does not call
            // this, so callers send it themselves.
            Log.Info("Sending event tooltipProgressStates tooltip_hide");
            ContextMarshaller.MarshalAsync(Game, () => 
                _tooltipProgressStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_hide")));
        }

        /// <summary>
        /// Direct or marshalled progress tooltip hide.
        /// </summary>
        public void tooltipProgressStates_tooltip_hide_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event tooltipProgressStates tooltip_hide");
                ContextMarshaller.Marshal(Game, () => _tooltipProgressStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_hide")));
            }
            else{
                _tooltipProgressStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_hide"));
            }
        }
        /// <summary>
        /// Shows the progress tooltip, queued. The machine takes no item index.
        /// </summary>
        public void tooltipProgressStates_tooltip_show() {
            Log.Info("Sending event tooltipProgressStates tooltip_show");
            ContextMarshaller.MarshalAsync(Game, () => 
                _tooltipProgressStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_show")));
        }

        /// <summary>
        /// Synchronous show for the progress tooltip.
        /// </summary>
        public void tooltipProgressStates_tooltip_show_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event tooltipProgressStates tooltip_show");
                ContextMarshaller.Marshal(Game, () => _tooltipProgressStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_show")));
            }
            else{
                _tooltipProgressStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_show"));
            }
        }
        /// <summary>
        /// tooltip_empty sent only to the progress tooltip machine.
        /// </summary>
        public void tooltipProgressStates_tooltip_empty() {
            Log.Info("Sending event tooltipProgressStates tooltip_empty");
            ContextMarshaller.MarshalAsync(Game, () => 
                _tooltipProgressStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_empty")));
        }

        /// <summary>
        /// Synchronous tooltip_empty for the progress tooltip.
        /// </summary>
        public void tooltipProgressStates_tooltip_empty_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event tooltipProgressStates tooltip_empty");
                ContextMarshaller.Marshal(Game, () => _tooltipProgressStates.StateMachine.SendEvent(
                    new ParamEvent<String>("tooltip_empty")));
            }
            else{
                _tooltipProgressStates.StateMachine.SendEvent(new ParamEvent<String>("tooltip_empty"));
            }
        }
        /// <summary>
        /// keyAnimStates takes key_anim_0 to key_anim_2 and keyAnim_empty. Note that the last name
        /// uses a different casing pattern from the other events.
        /// </summary>
        public void keyAnimStates_key_anim_0() {
            // Starts the map-wide key animation with index 0. Per-card key nodes are not touched.
            Log.Info("Sending event keyAnimStates key_anim_0");
            ContextMarshaller.MarshalAsync(Game, () => 
                _keyAnimStates.StateMachine.SendEvent(new ParamEvent<String>("key_anim_0")));
        }

        /// <summary>
        /// Synchronous form. For example, keyAnimStates_key_anim_0_Sync() logs and then marshals,
        /// while keyAnimStates_key_anim_0_Sync(false) sends at once and logs nothing.
        /// </summary>
        public void keyAnimStates_key_anim_0_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event keyAnimStates key_anim_0");
                ContextMarshaller.Marshal(Game, () => _keyAnimStates.StateMachine.SendEvent(
                    new ParamEvent<String>("key_anim_0")));
            }
            else{
                _keyAnimStates.StateMachine.SendEvent(new ParamEvent<String>("key_anim_0"));
            }
        }
        /// <summary>
        /// Key animation with index 2, queued.
        /// </summary>
        public void keyAnimStates_key_anim_2() {
            Log.Info("Sending event keyAnimStates key_anim_2");
            ContextMarshaller.MarshalAsync(Game, () => 
                _keyAnimStates.StateMachine.SendEvent(new ParamEvent<String>("key_anim_2")));
        }

        /// <summary>
        /// Synchronous form of key_anim_2.
        /// </summary>
        public void keyAnimStates_key_anim_2_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event keyAnimStates key_anim_2");
                ContextMarshaller.Marshal(Game, () => _keyAnimStates.StateMachine.SendEvent(
                    new ParamEvent<String>("key_anim_2")));
            }
            else{
                _keyAnimStates.StateMachine.SendEvent(new ParamEvent<String>("key_anim_2"));
            }
        }
        /// <summary>
        /// Key animation with index 1, queued.
        /// </summary>
        public void keyAnimStates_key_anim_1() {
            Log.Info("Sending event keyAnimStates key_anim_1");
            ContextMarshaller.MarshalAsync(Game, () => 
                _keyAnimStates.StateMachine.SendEvent(new ParamEvent<String>("key_anim_1")));
        }

        /// <summary>
        /// Synchronous form of key_anim_1, chosen by the marshal flag.
        /// </summary>
        public void keyAnimStates_key_anim_1_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event keyAnimStates key_anim_1");
                ContextMarshaller.Marshal(Game, () => _keyAnimStates.StateMachine.SendEvent(
                    new ParamEvent<String>("key_anim_1")));
            }
            else{
                _keyAnimStates.StateMachine.SendEvent(new ParamEvent<String>("key_anim_1"));
            }
        }
        /// <summary>
        /// The name here is "keyAnim_empty", not "key_anim_empty". The string must match the scene
        /// exactly.
        /// </summary>
        public void keyAnimStates_keyAnim_empty() {
            Log.Info("Sending event keyAnimStates keyAnim_empty");
            // The log text and the sent string both use keyAnim_empty, so a search of the log
            // matches the scene's event name.
            ContextMarshaller.MarshalAsync(Game, () => 
                _keyAnimStates.StateMachine.SendEvent(new ParamEvent<String>("keyAnim_empty")));
        }

        /// <summary>
        /// Synchronous form of keyAnim_empty, with the same spelling rule.
        /// </summary>
        public void keyAnimStates_keyAnim_empty_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event keyAnimStates keyAnim_empty");
                ContextMarshaller.Marshal(Game, () => _keyAnimStates.StateMachine.SendEvent(
                    new ParamEvent<String>("keyAnim_empty")));
            }
            else{
                _keyAnimStates.StateMachine.SendEvent(new ParamEvent<String>("keyAnim_empty"));
            }
        }
        /// <summary>
        /// Button and open-card sounds are started and stopped by separate events. A play event
        /// sent without a matching stop is left to the scene to handle.
        /// </summary>
        public void mapSoundStates_btn_sound_play() {
            // Starts the button sound, queued. The matching stop is a separate method, and nothing
            // here pairs them.
            Log.Info("Sending event mapSoundStates btn_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => 
                _mapSoundStates.StateMachine.SendEvent(new ParamEvent<String>("btn_sound_play")));
        }

        /// <summary>
        /// Direct or marshalled start of the button sound.
        /// </summary>
        public void mapSoundStates_btn_sound_play_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event mapSoundStates btn_sound_play");
                ContextMarshaller.Marshal(Game, () => _mapSoundStates.StateMachine.SendEvent(
                    new ParamEvent<String>("btn_sound_play")));
            }
            else{
                _mapSoundStates.StateMachine.SendEvent(new ParamEvent<String>("btn_sound_play"));
            }
        }
        /// <summary>
        /// Stops the button sound, queued.
        /// </summary>
        public void mapSoundStates_btn_sound_stop() {
            Log.Info("Sending event mapSoundStates btn_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => 
                _mapSoundStates.StateMachine.SendEvent(new ParamEvent<String>("btn_sound_stop")));
        }

        /// <summary>
        /// Synchronous stop of the button sound.
        /// </summary>
        public void mapSoundStates_btn_sound_stop_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event mapSoundStates btn_sound_stop");
                ContextMarshaller.Marshal(Game, () => _mapSoundStates.StateMachine.SendEvent(
                    new ParamEvent<String>("btn_sound_stop")));
            }
            else{
                _mapSoundStates.StateMachine.SendEvent(new ParamEvent<String>("btn_sound_stop"));
            }
        }
        /// <summary>
        /// Starts the open-card sound. Sending item_open_card to a card does not do this by itself.
        /// </summary>
        public void mapSoundStates_open_card_sound_play() {
            Log.Info("Sending event mapSoundStates open_card_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => 
                _mapSoundStates.StateMachine.SendEvent(new ParamEvent<String>("open_card_sound_play")));
        }

        /// <summary>
        /// Synchronous start of the open-card sound.
        /// </summary>
        public void mapSoundStates_open_card_sound_play_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event mapSoundStates open_card_sound_play");
                ContextMarshaller.Marshal(Game, () => _mapSoundStates.StateMachine.SendEvent(
                    new ParamEvent<String>("open_card_sound_play")));
            }
            else{
                _mapSoundStates.StateMachine.SendEvent(new ParamEvent<String>("open_card_sound_play"));
            }
        }
        /// <summary>
        /// Stops the open-card sound, queued.
        /// </summary>
        public void mapSoundStates_open_card_sound_stop() {
            Log.Info("Sending event mapSoundStates open_card_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => 
                _mapSoundStates.StateMachine.SendEvent(new ParamEvent<String>("open_card_sound_stop")));
        }

        /// <summary>
        /// Synchronous stop of the open-card sound.
        /// </summary>
        public void mapSoundStates_open_card_sound_stop_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event mapSoundStates open_card_sound_stop");
                ContextMarshaller.Marshal(Game, () => _mapSoundStates.StateMachine.SendEvent(
                    new ParamEvent<String>("open_card_sound_stop")));
            }
            else{
                _mapSoundStates.StateMachine.SendEvent(new ParamEvent<String>("open_card_sound_stop"));
            }
        }
        /// <summary>
        /// The per-card machines item_0 to item_2 all take the same four event names. Each method
        /// addresses only the machine of its own card.
        /// </summary>
        public void item_0_item_hide() {
            // Hides the first card through its own machine. The other cards and item_3 keep their
            // state.
            Log.Info("Sending event item_0 item_hide");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_0.StateMachine.SendEvent(new ParamEvent<String>("item_hide")));
        }

        /// <summary>
        /// Direct or marshalled item_hide for item_0.
        /// </summary>
        public void item_0_item_hide_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_0 item_hide");
                ContextMarshaller.Marshal(Game, () => _item_0.StateMachine.SendEvent(
                    new ParamEvent<String>("item_hide")));
            }
            else{
                _item_0.StateMachine.SendEvent(new ParamEvent<String>("item_hide"));
            }
        }
        /// <summary>
        /// Opens the first card. The sound and the key animation need their own sends.
        /// </summary>
        public void item_0_item_open_card() {
            Log.Info("Sending event item_0 item_open_card");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_0.StateMachine.SendEvent(new ParamEvent<String>("item_open_card")));
        }

        /// <summary>
        /// Synchronous item_open_card for item_0.
        /// </summary>
        public void item_0_item_open_card_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_0 item_open_card");
                ContextMarshaller.Marshal(Game, () => _item_0.StateMachine.SendEvent(
                    new ParamEvent<String>("item_open_card")));
            }
            else{
                _item_0.StateMachine.SendEvent(new ParamEvent<String>("item_open_card"));
            }
        }
        /// <summary>
        /// Sends item_empty to the first card's machine, queued.
        /// </summary>
        public void item_0_item_empty() {
            Log.Info("Sending event item_0 item_empty");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_0.StateMachine.SendEvent(new ParamEvent<String>("item_empty")));
        }

        /// <summary>
        /// Synchronous item_empty for item_0.
        /// </summary>
        public void item_0_item_empty_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_0 item_empty");
                ContextMarshaller.Marshal(Game, () => _item_0.StateMachine.SendEvent(
                    new ParamEvent<String>("item_empty")));
            }
            else{
                _item_0.StateMachine.SendEvent(new ParamEvent<String>("item_empty"));
            }
        }
        /// <summary>
        /// Sends item_idle to the first card's machine, queued.
        /// </summary>
        public void item_0_item_idle() {
            Log.Info("Sending event item_0 item_idle");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_0.StateMachine.SendEvent(new ParamEvent<String>("item_idle")));
        }

        /// <summary>
        /// Synchronous item_idle for item_0. Passing false runs it directly.
        /// </summary>
        public void item_0_item_idle_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_0 item_idle");
                ContextMarshaller.Marshal(Game, () => _item_0.StateMachine.SendEvent(
                    new ParamEvent<String>("item_idle")));
            }
            else{
                _item_0.StateMachine.SendEvent(new ParamEvent<String>("item_idle"));
            }
        }
        /// <summary>
        /// keyStates belongs to one card, unlike keyAnimStates, which is shared by the whole map.
        /// </summary>
        public void item_0keyStates_key_anim() {
            // Starts item_0's own key animation. The map-wide keyAnimStates is a different node
            // and needs its own event.
            Log.Info("Sending event item_0keyStates key_anim");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_0keyStates.StateMachine.SendEvent(new ParamEvent<String>("key_anim")));
        }

        /// <summary>
        /// Direct or marshalled key_anim for item_0's keys.
        /// </summary>
        public void item_0keyStates_key_anim_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_0keyStates key_anim");
                ContextMarshaller.Marshal(Game, () => _item_0keyStates.StateMachine.SendEvent(
                    new ParamEvent<String>("key_anim")));
            }
            else{
                _item_0keyStates.StateMachine.SendEvent(new ParamEvent<String>("key_anim"));
            }
        }
        /// <summary>
        /// Returns item_0's key node with key_default, queued.
        /// </summary>
        public void item_0keyStates_key_default() {
            Log.Info("Sending event item_0keyStates key_default");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_0keyStates.StateMachine.SendEvent(new ParamEvent<String>("key_default")));
        }

        /// <summary>
        /// Synchronous key_default for item_0.
        /// </summary>
        public void item_0keyStates_key_default_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_0keyStates key_default");
                ContextMarshaller.Marshal(Game, () => _item_0keyStates.StateMachine.SendEvent(
                    new ParamEvent<String>("key_default")));
            }
            else{
                _item_0keyStates.StateMachine.SendEvent(new ParamEvent<String>("key_default"));
            }
        }
        /// <summary>
        /// "dis" and "up" are sent to the play button's own state machine, not to its anim or bg
        /// child machines.
        /// </summary>
        public void item_0playBtn_dis() {
            // Sends dis to the first card's play button. Its anim and bg child nodes get nothing
            // from this call.
            Log.Info("Sending event item_0playBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_0playBtn.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }

        /// <summary>
        /// Synchronous dis on the play button itself.
        /// </summary>
        public void item_0playBtn_dis_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_0playBtn dis");
                ContextMarshaller.Marshal(Game, () => _item_0playBtn.StateMachine.SendEvent(
                    new ParamEvent<String>("dis")));
            }
            else{
                _item_0playBtn.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }
        /// <summary>
        /// Sends up to the play button's own machine, queued.
        /// </summary>
        public void item_0playBtn_up() {
            Log.Info("Sending event item_0playBtn up");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_0playBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
        }

        /// <summary>
        /// Synchronous up on item_0's play button.
        /// </summary>
        public void item_0playBtn_up_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_0playBtn up");
                ContextMarshaller.Marshal(Game, () => _item_0playBtn.StateMachine.SendEvent(
                    new ParamEvent<String>("up")));
            }
            else{
                _item_0playBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
        }
        /// <summary>
        /// Starts the play button's anim machine. The background machine is driven separately with
        /// playBtnBg_anim.
        /// </summary>
        public void item_0playBtnplayBtnAnimStates_playBtn_anim() {
            Log.Info("Sending event item_0playBtnplayBtnAnimStates playBtn_anim");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("playBtn_anim")));
        }

        /// <summary>
        /// Synchronous playBtn_anim for item_0.
        /// </summary>
        public void item_0playBtnplayBtnAnimStates_playBtn_anim_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_0playBtnplayBtnAnimStates playBtn_anim");
                ContextMarshaller.Marshal(Game, () => _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(
                    new ParamEvent<String>("playBtn_anim")));
            }
            else{
                _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("playBtn_anim"));
            }
        }
        /// <summary>
        /// The anim machine also accepts "dis". Changing the button's state and this machine's
        /// state are separate calls.
        /// </summary>
        public void item_0playBtnplayBtnAnimStates_dis() {
            Log.Info("Sending event item_0playBtnplayBtnAnimStates dis");
            // This dis goes to the anim machine only. Sending dis to both machines takes this call
            // and item_0playBtn_dis.
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }

        /// <summary>
        /// Synchronous dis on item_0's anim machine.
        /// </summary>
        public void item_0playBtnplayBtnAnimStates_dis_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_0playBtnplayBtnAnimStates dis");
                ContextMarshaller.Marshal(Game, () => _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(
                    new ParamEvent<String>("dis")));
            }
            else{
                _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }
        /// <summary>
        /// The fly animation on item_0's anim machine, queued.
        /// </summary>
        public void item_0playBtnplayBtnAnimStates_playBtn_flyAnim() {
            Log.Info("Sending event item_0playBtnplayBtnAnimStates playBtn_flyAnim");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("playBtn_flyAnim")));
        }

        /// <summary>
        /// Synchronous playBtn_flyAnim for item_0.
        /// </summary>
        public void item_0playBtnplayBtnAnimStates_playBtn_flyAnim_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_0playBtnplayBtnAnimStates playBtn_flyAnim");
                ContextMarshaller.Marshal(Game, () => _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(
                    new ParamEvent<String>("playBtn_flyAnim")));
            }
            else{
                _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("playBtn_flyAnim"));
            }
        }
        /// <summary>
        /// Returns item_0's anim machine with playBtn_default.
        /// </summary>
        public void item_0playBtnplayBtnAnimStates_playBtn_default() {
            Log.Info("Sending event item_0playBtnplayBtnAnimStates playBtn_default");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("playBtn_default")));
        }

        /// <summary>
        /// Synchronous playBtn_default for item_0.
        /// </summary>
        public void item_0playBtnplayBtnAnimStates_playBtn_default_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_0playBtnplayBtnAnimStates playBtn_default");
                ContextMarshaller.Marshal(Game, () => _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(
                    new ParamEvent<String>("playBtn_default")));
            }
            else{
                _item_0playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("playBtn_default"));
            }
        }
        /// <summary>
        /// Starts the play button background animation for item_0, independently of the anim
        /// machine.
        /// </summary>
        public void item_0playBtnplayBtnBgStates_playBtnBg_anim() {
            Log.Info("Sending event item_0playBtnplayBtnBgStates playBtnBg_anim");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_0playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<String>("playBtnBg_anim")));
        }

        /// <summary>
        /// Synchronous playBtnBg_anim for item_0.
        /// </summary>
        public void item_0playBtnplayBtnBgStates_playBtnBg_anim_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_0playBtnplayBtnBgStates playBtnBg_anim");
                ContextMarshaller.Marshal(Game, () => _item_0playBtnplayBtnBgStates.StateMachine.SendEvent(
                    new ParamEvent<String>("playBtnBg_anim")));
            }
            else{
                _item_0playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<String>("playBtnBg_anim"));
            }
        }
        /// <summary>
        /// Returns item_0's background machine with playBtnBg_default.
        /// </summary>
        public void item_0playBtnplayBtnBgStates_playBtnBg_default() {
            Log.Info("Sending event item_0playBtnplayBtnBgStates playBtnBg_default");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_0playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<String>("playBtnBg_default")));
        }

        /// <summary>
        /// Synchronous playBtnBg_default for item_0.
        /// </summary>
        public void item_0playBtnplayBtnBgStates_playBtnBg_default_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_0playBtnplayBtnBgStates playBtnBg_default");
                ContextMarshaller.Marshal(Game, () => _item_0playBtnplayBtnBgStates.StateMachine.SendEvent(
                    new ParamEvent<String>("playBtnBg_default")));
            }
            else{
                _item_0playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<String>("playBtnBg_default"));
            }
        }
        /// <summary>
        /// Same event as item_0_item_hide, but it reaches only the second card's machine.
        /// </summary>
        public void item_1_item_hide() {
            Log.Info("Sending event item_1 item_hide");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_1.StateMachine.SendEvent(new ParamEvent<String>("item_hide")));
        }

        /// <summary>
        /// Direct or marshalled item_hide for item_1.
        /// </summary>
        public void item_1_item_hide_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_1 item_hide");
                ContextMarshaller.Marshal(Game, () => _item_1.StateMachine.SendEvent(
                    new ParamEvent<String>("item_hide")));
            }
            else{
                _item_1.StateMachine.SendEvent(new ParamEvent<String>("item_hide"));
            }
        }
        /// <summary>
        /// Opens the second card only.
        /// </summary>
        public void item_1_item_open_card() {
            Log.Info("Sending event item_1 item_open_card");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_1.StateMachine.SendEvent(new ParamEvent<String>("item_open_card")));
        }

        /// <summary>
        /// Synchronous item_open_card for item_1.
        /// </summary>
        public void item_1_item_open_card_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_1 item_open_card");
                ContextMarshaller.Marshal(Game, () => _item_1.StateMachine.SendEvent(
                    new ParamEvent<String>("item_open_card")));
            }
            else{
                _item_1.StateMachine.SendEvent(new ParamEvent<String>("item_open_card"));
            }
        }
        /// <summary>
        /// item_empty for item_1, queued.
        /// </summary>
        public void item_1_item_empty() {
            Log.Info("Sending event item_1 item_empty");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_1.StateMachine.SendEvent(new ParamEvent<String>("item_empty")));
        }

        /// <summary>
        /// Synchronous item_empty for item_1.
        /// </summary>
        public void item_1_item_empty_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_1 item_empty");
                ContextMarshaller.Marshal(Game, () => _item_1.StateMachine.SendEvent(
                    new ParamEvent<String>("item_empty")));
            }
            else{
                _item_1.StateMachine.SendEvent(new ParamEvent<String>("item_empty"));
            }
        }
        /// <summary>
        /// item_idle for item_1, queued.
        /// </summary>
        public void item_1_item_idle() {
            Log.Info("Sending event item_1 item_idle");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_1.StateMachine.SendEvent(new ParamEvent<String>("item_idle")));
        }

        /// <summary>
        /// Synchronous item_idle for item_1.
        /// </summary>
        public void item_1_item_idle_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_1 item_idle");
                ContextMarshaller.Marshal(Game, () => _item_1.StateMachine.SendEvent(
                    new ParamEvent<String>("item_idle")));
            }
            else{
                _item_1.StateMachine.SendEvent(new ParamEvent<String>("item_idle"));
            }
        }
        /// <summary>
        /// item_1's own key animation, separate from keyAnimStates.
        /// </summary>
        public void item_1keyStates_key_anim() {
            Log.Info("Sending event item_1keyStates key_anim");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_1keyStates.StateMachine.SendEvent(new ParamEvent<String>("key_anim")));
        }

        /// <summary>
        /// Synchronous key_anim for item_1.
        /// </summary>
        public void item_1keyStates_key_anim_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_1keyStates key_anim");
                ContextMarshaller.Marshal(Game, () => _item_1keyStates.StateMachine.SendEvent(
                    new ParamEvent<String>("key_anim")));
            }
            else{
                _item_1keyStates.StateMachine.SendEvent(new ParamEvent<String>("key_anim"));
            }
        }
        /// <summary>
        /// key_default for item_1's key node.
        /// </summary>
        public void item_1keyStates_key_default() {
            Log.Info("Sending event item_1keyStates key_default");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_1keyStates.StateMachine.SendEvent(new ParamEvent<String>("key_default")));
        }

        /// <summary>
        /// Synchronous key_default for item_1.
        /// </summary>
        public void item_1keyStates_key_default_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_1keyStates key_default");
                ContextMarshaller.Marshal(Game, () => _item_1keyStates.StateMachine.SendEvent(
                    new ParamEvent<String>("key_default")));
            }
            else{
                _item_1keyStates.StateMachine.SendEvent(new ParamEvent<String>("key_default"));
            }
        }
        /// <summary>
        /// dis for item_1's play button itself, not its child machines.
        /// </summary>
        public void item_1playBtn_dis() {
            Log.Info("Sending event item_1playBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_1playBtn.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }

        /// <summary>
        /// Synchronous dis on item_1's play button.
        /// </summary>
        public void item_1playBtn_dis_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_1playBtn dis");
                ContextMarshaller.Marshal(Game, () => _item_1playBtn.StateMachine.SendEvent(
                    new ParamEvent<String>("dis")));
            }
            else{
                _item_1playBtn.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }
        /// <summary>
        /// up for item_1's play button, queued.
        /// </summary>
        public void item_1playBtn_up() {
            Log.Info("Sending event item_1playBtn up");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_1playBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
        }

        /// <summary>
        /// Synchronous up on item_1's play button.
        /// </summary>
        public void item_1playBtn_up_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_1playBtn up");
                ContextMarshaller.Marshal(Game, () => _item_1playBtn.StateMachine.SendEvent(
                    new ParamEvent<String>("up")));
            }
            else{
                _item_1playBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
        }
        /// <summary>
        /// playBtn_anim on item_1's anim machine.
        /// </summary>
        public void item_1playBtnplayBtnAnimStates_playBtn_anim() {
            Log.Info("Sending event item_1playBtnplayBtnAnimStates playBtn_anim");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("playBtn_anim")));
        }

        /// <summary>
        /// Synchronous playBtn_anim for item_1.
        /// </summary>
        public void item_1playBtnplayBtnAnimStates_playBtn_anim_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_1playBtnplayBtnAnimStates playBtn_anim");
                ContextMarshaller.Marshal(Game, () => _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(
                    new ParamEvent<String>("playBtn_anim")));
            }
            else{
                _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("playBtn_anim"));
            }
        }
        /// <summary>
        /// dis on item_1's anim machine, separate from the button's own dis.
        /// </summary>
        public void item_1playBtnplayBtnAnimStates_dis() {
            Log.Info("Sending event item_1playBtnplayBtnAnimStates dis");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }

        /// <summary>
        /// Synchronous dis on item_1's anim machine.
        /// </summary>
        public void item_1playBtnplayBtnAnimStates_dis_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_1playBtnplayBtnAnimStates dis");
                ContextMarshaller.Marshal(Game, () => _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(
                    new ParamEvent<String>("dis")));
            }
            else{
                _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }
        /// <summary>
        /// Fly animation for item_1, queued.
        /// </summary>
        public void item_1playBtnplayBtnAnimStates_playBtn_flyAnim() {
            Log.Info("Sending event item_1playBtnplayBtnAnimStates playBtn_flyAnim");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("playBtn_flyAnim")));
        }

        /// <summary>
        /// Synchronous playBtn_flyAnim for item_1.
        /// </summary>
        public void item_1playBtnplayBtnAnimStates_playBtn_flyAnim_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_1playBtnplayBtnAnimStates playBtn_flyAnim");
                ContextMarshaller.Marshal(Game, () => _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(
                    new ParamEvent<String>("playBtn_flyAnim")));
            }
            else{
                _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("playBtn_flyAnim"));
            }
        }
        /// <summary>
        /// playBtn_default on item_1's anim machine.
        /// </summary>
        public void item_1playBtnplayBtnAnimStates_playBtn_default() {
            Log.Info("Sending event item_1playBtnplayBtnAnimStates playBtn_default");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("playBtn_default")));
        }

        /// <summary>
        /// Synchronous playBtn_default for item_1.
        /// </summary>
        public void item_1playBtnplayBtnAnimStates_playBtn_default_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_1playBtnplayBtnAnimStates playBtn_default");
                ContextMarshaller.Marshal(Game, () => _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(
                    new ParamEvent<String>("playBtn_default")));
            }
            else{
                _item_1playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("playBtn_default"));
            }
        }
        /// <summary>
        /// Background animation for item_1's play button.
        /// </summary>
        public void item_1playBtnplayBtnBgStates_playBtnBg_anim() {
            Log.Info("Sending event item_1playBtnplayBtnBgStates playBtnBg_anim");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_1playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<String>("playBtnBg_anim")));
        }

        /// <summary>
        /// Synchronous playBtnBg_anim for item_1.
        /// </summary>
        public void item_1playBtnplayBtnBgStates_playBtnBg_anim_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_1playBtnplayBtnBgStates playBtnBg_anim");
                ContextMarshaller.Marshal(Game, () => _item_1playBtnplayBtnBgStates.StateMachine.SendEvent(
                    new ParamEvent<String>("playBtnBg_anim")));
            }
            else{
                _item_1playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<String>("playBtnBg_anim"));
            }
        }
        /// <summary>
        /// playBtnBg_default for item_1.
        /// </summary>
        public void item_1playBtnplayBtnBgStates_playBtnBg_default() {
            Log.Info("Sending event item_1playBtnplayBtnBgStates playBtnBg_default");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_1playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<String>("playBtnBg_default")));
        }

        /// <summary>
        /// Synchronous playBtnBg_default for item_1.
        /// </summary>
        public void item_1playBtnplayBtnBgStates_playBtnBg_default_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_1playBtnplayBtnBgStates playBtnBg_default");
                ContextMarshaller.Marshal(Game, () => _item_1playBtnplayBtnBgStates.StateMachine.SendEvent(
                    new ParamEvent<String>("playBtnBg_default")));
            }
            else{
                _item_1playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<String>("playBtnBg_default"));
            }
        }
        /// <summary>
        /// item_hide for the third card only.
        /// </summary>
        public void item_2_item_hide() {
            Log.Info("Sending event item_2 item_hide");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_2.StateMachine.SendEvent(new ParamEvent<String>("item_hide")));
        }

        /// <summary>
        /// Direct or marshalled item_hide for item_2.
        /// </summary>
        public void item_2_item_hide_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_2 item_hide");
                ContextMarshaller.Marshal(Game, () => _item_2.StateMachine.SendEvent(
                    new ParamEvent<String>("item_hide")));
            }
            else{
                _item_2.StateMachine.SendEvent(new ParamEvent<String>("item_hide"));
            }
        }
        /// <summary>
        /// Opens the third card only.
        /// </summary>
        public void item_2_item_open_card() {
            Log.Info("Sending event item_2 item_open_card");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_2.StateMachine.SendEvent(new ParamEvent<String>("item_open_card")));
        }

        /// <summary>
        /// Synchronous item_open_card for item_2.
        /// </summary>
        public void item_2_item_open_card_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_2 item_open_card");
                ContextMarshaller.Marshal(Game, () => _item_2.StateMachine.SendEvent(
                    new ParamEvent<String>("item_open_card")));
            }
            else{
                _item_2.StateMachine.SendEvent(new ParamEvent<String>("item_open_card"));
            }
        }
        /// <summary>
        /// item_empty for item_2, queued.
        /// </summary>
        public void item_2_item_empty() {
            Log.Info("Sending event item_2 item_empty");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_2.StateMachine.SendEvent(new ParamEvent<String>("item_empty")));
        }

        /// <summary>
        /// Synchronous item_empty for item_2.
        /// </summary>
        public void item_2_item_empty_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_2 item_empty");
                ContextMarshaller.Marshal(Game, () => _item_2.StateMachine.SendEvent(
                    new ParamEvent<String>("item_empty")));
            }
            else{
                _item_2.StateMachine.SendEvent(new ParamEvent<String>("item_empty"));
            }
        }
        /// <summary>
        /// item_idle for item_2, queued.
        /// </summary>
        public void item_2_item_idle() {
            Log.Info("Sending event item_2 item_idle");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_2.StateMachine.SendEvent(new ParamEvent<String>("item_idle")));
        }

        /// <summary>
        /// Synchronous item_idle for item_2.
        /// </summary>
        public void item_2_item_idle_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_2 item_idle");
                ContextMarshaller.Marshal(Game, () => _item_2.StateMachine.SendEvent(
                    new ParamEvent<String>("item_idle")));
            }
            else{
                _item_2.StateMachine.SendEvent(new ParamEvent<String>("item_idle"));
            }
        }
        /// <summary>
        /// item_2's own key animation.
        /// </summary>
        public void item_2keyStates_key_anim() {
            Log.Info("Sending event item_2keyStates key_anim");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_2keyStates.StateMachine.SendEvent(new ParamEvent<String>("key_anim")));
        }

        /// <summary>
        /// Synchronous key_anim for item_2.
        /// </summary>
        public void item_2keyStates_key_anim_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_2keyStates key_anim");
                ContextMarshaller.Marshal(Game, () => _item_2keyStates.StateMachine.SendEvent(
                    new ParamEvent<String>("key_anim")));
            }
            else{
                _item_2keyStates.StateMachine.SendEvent(new ParamEvent<String>("key_anim"));
            }
        }
        /// <summary>
        /// key_default for item_2's key node.
        /// </summary>
        public void item_2keyStates_key_default() {
            Log.Info("Sending event item_2keyStates key_default");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_2keyStates.StateMachine.SendEvent(new ParamEvent<String>("key_default")));
        }

        /// <summary>
        /// Synchronous key_default for item_2.
        /// </summary>
        public void item_2keyStates_key_default_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_2keyStates key_default");
                ContextMarshaller.Marshal(Game, () => _item_2keyStates.StateMachine.SendEvent(
                    new ParamEvent<String>("key_default")));
            }
            else{
                _item_2keyStates.StateMachine.SendEvent(new ParamEvent<String>("key_default"));
            }
        }
        /// <summary>
        /// dis for item_2's play button itself.
        /// </summary>
        public void item_2playBtn_dis() {
            Log.Info("Sending event item_2playBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_2playBtn.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }

        /// <summary>
        /// Synchronous dis on item_2's play button.
        /// </summary>
        public void item_2playBtn_dis_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_2playBtn dis");
                ContextMarshaller.Marshal(Game, () => _item_2playBtn.StateMachine.SendEvent(
                    new ParamEvent<String>("dis")));
            }
            else{
                _item_2playBtn.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }
        /// <summary>
        /// up for item_2's play button, queued.
        /// </summary>
        public void item_2playBtn_up() {
            Log.Info("Sending event item_2playBtn up");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_2playBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
        }

        /// <summary>
        /// Synchronous up on item_2's play button.
        /// </summary>
        public void item_2playBtn_up_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_2playBtn up");
                ContextMarshaller.Marshal(Game, () => _item_2playBtn.StateMachine.SendEvent(
                    new ParamEvent<String>("up")));
            }
            else{
                _item_2playBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
        }
        /// <summary>
        /// playBtn_anim on item_2's anim machine.
        /// </summary>
        public void item_2playBtnplayBtnAnimStates_playBtn_anim() {
            Log.Info("Sending event item_2playBtnplayBtnAnimStates playBtn_anim");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("playBtn_anim")));
        }

        /// <summary>
        /// Synchronous playBtn_anim for item_2.
        /// </summary>
        public void item_2playBtnplayBtnAnimStates_playBtn_anim_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_2playBtnplayBtnAnimStates playBtn_anim");
                ContextMarshaller.Marshal(Game, () => _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(
                    new ParamEvent<String>("playBtn_anim")));
            }
            else{
                _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("playBtn_anim"));
            }
        }
        /// <summary>
        /// dis on item_2's anim machine, separate from the button's own dis.
        /// </summary>
        public void item_2playBtnplayBtnAnimStates_dis() {
            Log.Info("Sending event item_2playBtnplayBtnAnimStates dis");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }

        /// <summary>
        /// Synchronous dis on item_2's anim machine.
        /// </summary>
        public void item_2playBtnplayBtnAnimStates_dis_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_2playBtnplayBtnAnimStates dis");
                ContextMarshaller.Marshal(Game, () => _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(
                    new ParamEvent<String>("dis")));
            }
            else{
                _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }
        /// <summary>
        /// Fly animation for item_2, queued.
        /// </summary>
        public void item_2playBtnplayBtnAnimStates_playBtn_flyAnim() {
            Log.Info("Sending event item_2playBtnplayBtnAnimStates playBtn_flyAnim");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("playBtn_flyAnim")));
        }

        /// <summary>
        /// Synchronous playBtn_flyAnim for item_2.
        /// </summary>
        public void item_2playBtnplayBtnAnimStates_playBtn_flyAnim_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_2playBtnplayBtnAnimStates playBtn_flyAnim");
                ContextMarshaller.Marshal(Game, () => _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(
                    new ParamEvent<String>("playBtn_flyAnim")));
            }
            else{
                _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("playBtn_flyAnim"));
            }
        }
        /// <summary>
        /// playBtn_default on item_2's anim machine.
        /// </summary>
        public void item_2playBtnplayBtnAnimStates_playBtn_default() {
            Log.Info("Sending event item_2playBtnplayBtnAnimStates playBtn_default");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("playBtn_default")));
        }

        /// <summary>
        /// Synchronous playBtn_default for item_2.
        /// </summary>
        public void item_2playBtnplayBtnAnimStates_playBtn_default_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_2playBtnplayBtnAnimStates playBtn_default");
                ContextMarshaller.Marshal(Game, () => _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(
                    new ParamEvent<String>("playBtn_default")));
            }
            else{
                _item_2playBtnplayBtnAnimStates.StateMachine.SendEvent(new ParamEvent<String>("playBtn_default"));
            }
        }
        /// <summary>
        /// Background animation for item_2's play button.
        /// </summary>
        public void item_2playBtnplayBtnBgStates_playBtnBg_anim() {
            Log.Info("Sending event item_2playBtnplayBtnBgStates playBtnBg_anim");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_2playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<String>("playBtnBg_anim")));
        }

        /// <summary>
        /// Synchronous playBtnBg_anim for item_2.
        /// </summary>
        public void item_2playBtnplayBtnBgStates_playBtnBg_anim_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_2playBtnplayBtnBgStates playBtnBg_anim");
                ContextMarshaller.Marshal(Game, () => _item_2playBtnplayBtnBgStates.StateMachine.SendEvent(
                    new ParamEvent<String>("playBtnBg_anim")));
            }
            else{
                _item_2playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<String>("playBtnBg_anim"));
            }
        }
        /// <summary>
        /// playBtnBg_default for item_2.
        /// </summary>
        public void item_2playBtnplayBtnBgStates_playBtnBg_default() {
            Log.Info("Sending event item_2playBtnplayBtnBgStates playBtnBg_default");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_2playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<String>("playBtnBg_default")));
        }

        /// <summary>
        /// Synchronous playBtnBg_default for item_2, the last of the card-level methods.
        /// </summary>
        public void item_2playBtnplayBtnBgStates_playBtnBg_default_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_2playBtnplayBtnBgStates playBtnBg_default");
                ContextMarshaller.Marshal(Game, () => _item_2playBtnplayBtnBgStates.StateMachine.SendEvent(
                    new ParamEvent<String>("playBtnBg_default")));
            }
            else{
                _item_2playBtnplayBtnBgStates.StateMachine.SendEvent(new ParamEvent<String>("playBtnBg_default"));
            }
        }
        /// <summary>
        /// item_3 takes item_unlock where the card items take item_open_card. Sending
        /// item_open_card here is not provided for.
        /// </summary>
        public void item_3_item_hide() {
            // item_hide on the fourth item. Its progress bar and lock node get no event from this
            // call.
            Log.Info("Sending event item_3 item_hide");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_3.StateMachine.SendEvent(new ParamEvent<String>("item_hide")));
        }

        /// <summary>
        /// Direct or marshalled item_hide for item_3.
        /// </summary>
        public void item_3_item_hide_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_3 item_hide");
                ContextMarshaller.Marshal(Game, () => _item_3.StateMachine.SendEvent(
                    new ParamEvent<String>("item_hide")));
            }
            else{
                _item_3.StateMachine.SendEvent(new ParamEvent<String>("item_hide"));
            }
        }
        /// <summary>
        /// The event that only item_3 offers among the items. It goes to item_3's machine, not to
        /// lockStates, which has its own events.
        /// </summary>
        public void item_3_item_unlock() {
            Log.Info("Sending event item_3 item_unlock");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_3.StateMachine.SendEvent(new ParamEvent<String>("item_unlock")));
        }

        /// <summary>
        /// Synchronous item_unlock. With marshal false it runs directly and is not logged.
        /// </summary>
        public void item_3_item_unlock_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_3 item_unlock");
                ContextMarshaller.Marshal(Game, () => _item_3.StateMachine.SendEvent(
                    new ParamEvent<String>("item_unlock")));
            }
            else{
                _item_3.StateMachine.SendEvent(new ParamEvent<String>("item_unlock"));
            }
        }
        /// <summary>
        /// item_empty for item_3, queued.
        /// </summary>
        public void item_3_item_empty() {
            Log.Info("Sending event item_3 item_empty");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_3.StateMachine.SendEvent(new ParamEvent<String>("item_empty")));
        }

        /// <summary>
        /// Synchronous item_empty for item_3.
        /// </summary>
        public void item_3_item_empty_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_3 item_empty");
                ContextMarshaller.Marshal(Game, () => _item_3.StateMachine.SendEvent(
                    new ParamEvent<String>("item_empty")));
            }
            else{
                _item_3.StateMachine.SendEvent(new ParamEvent<String>("item_empty"));
            }
        }
        /// <summary>
        /// item_idle for item_3, queued.
        /// </summary>
        public void item_3_item_idle() {
            Log.Info("Sending event item_3 item_idle");
            ContextMarshaller.MarshalAsync(Game, () => 
                _item_3.StateMachine.SendEvent(new ParamEvent<String>("item_idle")));
        }

        /// <summary>
        /// Synchronous item_idle for item_3.
        /// </summary>
        public void item_3_item_idle_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event item_3 item_idle");
                ContextMarshaller.Marshal(Game, () => _item_3.StateMachine.SendEvent(
                    new ParamEvent<String>("item_idle")));
            }
            else{
                _item_3.StateMachine.SendEvent(new ParamEvent<String>("item_idle"));
            }
        }
        /// <summary>
        /// lockStates takes lock_anim_0 to lock_anim_2 and lock_default. These are sent only to the
        /// lock under item_3.
        /// </summary>
        public void lockStates_lock_anim_1() {
            // Lock animation with index 1 on the lock under item_3, queued.
            Log.Info("Sending event lockStates lock_anim_1");
            ContextMarshaller.MarshalAsync(Game, () => 
                _lockStates.StateMachine.SendEvent(new ParamEvent<String>("lock_anim_1")));
        }

        /// <summary>
        /// Synchronous lock_anim_1.
        /// </summary>
        public void lockStates_lock_anim_1_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event lockStates lock_anim_1");
                ContextMarshaller.Marshal(Game, () => _lockStates.StateMachine.SendEvent(
                    new ParamEvent<String>("lock_anim_1")));
            }
            else{
                _lockStates.StateMachine.SendEvent(new ParamEvent<String>("lock_anim_1"));
            }
        }
        /// <summary>
        /// Lock animation with index 0, queued.
        /// </summary>
        public void lockStates_lock_anim_0() {
            Log.Info("Sending event lockStates lock_anim_0");
            ContextMarshaller.MarshalAsync(Game, () => 
                _lockStates.StateMachine.SendEvent(new ParamEvent<String>("lock_anim_0")));
        }

        /// <summary>
        /// Synchronous lock_anim_0.
        /// </summary>
        public void lockStates_lock_anim_0_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event lockStates lock_anim_0");
                ContextMarshaller.Marshal(Game, () => _lockStates.StateMachine.SendEvent(
                    new ParamEvent<String>("lock_anim_0")));
            }
            else{
                _lockStates.StateMachine.SendEvent(new ParamEvent<String>("lock_anim_0"));
            }
        }
        /// <summary>
        /// Lock animation with index 2, queued.
        /// </summary>
        public void lockStates_lock_anim_2() {
            Log.Info("Sending event lockStates lock_anim_2");
            ContextMarshaller.MarshalAsync(Game, () => 
                _lockStates.StateMachine.SendEvent(new ParamEvent<String>("lock_anim_2")));
        }

        /// <summary>
        /// Synchronous lock_anim_2.
        /// </summary>
        public void lockStates_lock_anim_2_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event lockStates lock_anim_2");
                ContextMarshaller.Marshal(Game, () => _lockStates.StateMachine.SendEvent(
                    new ParamEvent<String>("lock_anim_2")));
            }
            else{
                _lockStates.StateMachine.SendEvent(new ParamEvent<String>("lock_anim_2"));
            }
        }
        /// <summary>
        /// Returns the lock to lock_default, queued.
        /// </summary>
        public void lockStates_lock_default() {
            Log.Info("Sending event lockStates lock_default");
            ContextMarshaller.MarshalAsync(Game, () => 
                _lockStates.StateMachine.SendEvent(new ParamEvent<String>("lock_default")));
        }

        /// <summary>
        /// Synchronous lock_default, the last state machine method in the class.
        /// </summary>
        public void lockStates_lock_default_Sync(Boolean marshal = true) {
            if(marshal) {
                Log.Info("Sending event lockStates lock_default");
                ContextMarshaller.Marshal(Game, () => _lockStates.StateMachine.SendEvent(
                    new ParamEvent<String>("lock_default")));
            }
            else{
                _lockStates.StateMachine.SendEvent(new ParamEvent<String>("lock_default"));
            }
        }
        #endregion

        #region Input Events

        // Button Events:

        /// <summary>
        /// Occurs wehen the button node is clicked
        /// </summary>
        public event Action item_0scratchTooltipBtnClicked;   

        /// <summary>
        /// Occurs wehen the button node is clicked
        /// </summary>
        public event Action item_0keyBtnClicked;   

        /// <summary>
        /// Occurs wehen the button node is clicked
        /// </summary>
        public event Action item_0revealBtnClicked;   

        /// <summary>
        /// Occurs wehen the button node is clicked
        /// </summary>
        public event Action item_0paytableBtnClicked;   

        /// <summary>
        /// Occurs wehen the button node is clicked
        /// </summary>
        public event Action item_0playBtnClicked;   

        /// <summary>
        /// Occurs wehen the button node is clicked
        /// </summary>
        public event Action item_1scratchTooltipBtnClicked;   

        /// <summary>
        /// Occurs wehen the button node is clicked
        /// </summary>
        public event Action item_1keyBtnClicked;   

        /// <summary>
        /// Occurs wehen the button node is clicked
        /// </summary>
        public event Action item_1biggerPrizeBtnClicked;   

        /// <summary>
        /// Occurs wehen the button node is clicked
        /// </summary>
        public event Action item_1revealBtnClicked;   

        /// <summary>
        /// Occurs wehen the button node is clicked
        /// </summary>
        public event Action item_1paytableBtnClicked;   

        /// <summary>
        /// Occurs wehen the button node is clicked
        /// </summary>
        public event Action item_1playBtnClicked;   

        /// <summary>
        /// Occurs wehen the button node is clicked
        /// </summary>
        public event Action item_2scratchTooltipBtnClicked;   

        /// <summary>
        /// Occurs wehen the button node is clicked
        /// </summary>
        public event Action item_2keyBtnClicked;   

        /// <summary>
        /// Occurs wehen the button node is clicked
        /// </summary>
        public event Action item_2biggerPrizeBtnClicked;   

        /// <summary>
        /// Occurs wehen the button node is clicked
        /// </summary>
        public event Action item_2revealBtnClicked;   

        /// <summary>
        /// Occurs wehen the button node is clicked
        /// </summary>
        public event Action item_2paytableBtnClicked;   

        /// <summary>
        /// Occurs wehen the button node is clicked
        /// </summary>
        public event Action item_2playBtnClicked;   

        /// <summary>
        /// Occurs wehen the button node is clicked
        /// </summary>
        public event Action progressBtnClicked;   

        /// <summary>
        /// Each handler logs the click and raises the matching public event.
        /// </summary>
        protected virtual void Onitem_0scratchTooltipBtnClicked() { 
            // The handler is attached to the button's Clicked event by its method group. The
            // delegate binds through virtual dispatch, so a subclass override is what runs and
            // what Dispose removes.
            Log.Info("item_0scratchTooltipBtnClicked");
            // With no subscribers the event field is null and the click is only logged.
            if(item_0scratchTooltipBtnClicked != null) {
                // Subscribers run in subscription order, synchronously within the button's click.
                // An exception from one stops the rest and propagates to the code that raised
                // Clicked.
                item_0scratchTooltipBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// An override can react before raising item_0keyBtnClicked, or can skip the raise by not
        /// calling this base method.
        /// </summary>
        protected virtual void Onitem_0keyBtnClicked() { 
            Log.Info("item_0keyBtnClicked");
            if(item_0keyBtnClicked != null) {
                item_0keyBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Logs and then raises item_0revealBtnClicked. No card is opened here.
        /// </summary>
        protected virtual void Onitem_0revealBtnClicked() { 
            Log.Info("item_0revealBtnClicked");
            if(item_0revealBtnClicked != null) {
                item_0revealBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Logs and then raises item_0paytableBtnClicked.
        /// </summary>
        protected virtual void Onitem_0paytableBtnClicked() { 
            Log.Info("item_0paytableBtnClicked");
            if(item_0paytableBtnClicked != null) {
                item_0paytableBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Logs and then raises item_0playBtnClicked. The play button's dis state is not checked
        /// here.
        /// </summary>
        protected virtual void Onitem_0playBtnClicked() { 
            Log.Info("item_0playBtnClicked");
            if(item_0playBtnClicked != null) {
                item_0playBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Same pattern for the second card's scratch tooltip button.
        /// </summary>
        protected virtual void Onitem_1scratchTooltipBtnClicked() { 
            Log.Info("item_1scratchTooltipBtnClicked");
            if(item_1scratchTooltipBtnClicked != null) {
                item_1scratchTooltipBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Logs and then raises item_1keyBtnClicked.
        /// </summary>
        protected virtual void Onitem_1keyBtnClicked() { 
            Log.Info("item_1keyBtnClicked");
            if(item_1keyBtnClicked != null) {
                item_1keyBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// item_0 has no counterpart to this handler, because no biggerPrizeBtn is bound for the
        /// first card.
        /// </summary>
        protected virtual void Onitem_1biggerPrizeBtnClicked() { 
            // Logs and then raises item_1biggerPrizeBtnClicked.
            Log.Info("item_1biggerPrizeBtnClicked");
            if(item_1biggerPrizeBtnClicked != null) {
                item_1biggerPrizeBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Logs and then raises item_1revealBtnClicked.
        /// </summary>
        protected virtual void Onitem_1revealBtnClicked() { 
            Log.Info("item_1revealBtnClicked");
            if(item_1revealBtnClicked != null) {
                item_1revealBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Logs and then raises item_1paytableBtnClicked.
        /// </summary>
        protected virtual void Onitem_1paytableBtnClicked() { 
            Log.Info("item_1paytableBtnClicked");
            if(item_1paytableBtnClicked != null) {
                item_1paytableBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Logs and then raises item_1playBtnClicked.
        /// </summary>
        protected virtual void Onitem_1playBtnClicked() { 
            Log.Info("item_1playBtnClicked");
            if(item_1playBtnClicked != null) {
                item_1playBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Same pattern for the third card's scratch tooltip button.
        /// </summary>
        protected virtual void Onitem_2scratchTooltipBtnClicked() { 
            Log.Info("item_2scratchTooltipBtnClicked");
            if(item_2scratchTooltipBtnClicked != null) {
                item_2scratchTooltipBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Logs and then raises item_2keyBtnClicked.
        /// </summary>
        protected virtual void Onitem_2keyBtnClicked() { 
            Log.Info("item_2keyBtnClicked");
            if(item_2keyBtnClicked != null) {
                item_2keyBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// The second and last bigger prize handler. Its event has no item_0 counterpart.
        /// </summary>
        protected virtual void Onitem_2biggerPrizeBtnClicked() { 
            Log.Info("item_2biggerPrizeBtnClicked");
            if(item_2biggerPrizeBtnClicked != null) {
                item_2biggerPrizeBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Logs and then raises item_2revealBtnClicked.
        /// </summary>
        protected virtual void Onitem_2revealBtnClicked() { 
            Log.Info("item_2revealBtnClicked");
            if(item_2revealBtnClicked != null) {
                item_2revealBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Logs and then raises item_2paytableBtnClicked.
        /// </summary>
        protected virtual void Onitem_2paytableBtnClicked() { 
            Log.Info("item_2paytableBtnClicked");
            if(item_2paytableBtnClicked != null) {
                item_2paytableBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Logs and then raises item_2playBtnClicked.
        /// </summary>
        protected virtual void Onitem_2playBtnClicked() { 
            Log.Info("item_2playBtnClicked");
            if(item_2playBtnClicked != null) {
                item_2playBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Raised from the single progress button under item_3.
        /// </summary>
        protected virtual void OnprogressBtnClicked() { 
            // The log text drops the item_3 prefix that the card handlers carry, matching the
            // event name progressBtnClicked.
            Log.Info("progressBtnClicked");
            if(progressBtnClicked != null) {
                progressBtnClicked.Invoke();
            }
        }
        #endregion

    }
    #endregion
}
