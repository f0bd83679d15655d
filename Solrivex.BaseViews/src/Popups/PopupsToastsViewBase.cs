/*
 * Wraps a loaded scene tree of toast panels and close buttons as one Node. The constructor
 * attaches the given root. InitializeComponent then finds each named child under its section node
 * and throws ViewVerificationException at the first one absent. Once built, the nodes are reached
 * through read-only properties, and five button Clicked events are re-raised as plain Action
 * events. Each state-machine event has a pair of command methods that send a fixed string to a
 * section's StateMachine: the plain one through ContextMarshaller.MarshalAsync, the _Sync one
 * through Marshal or directly. Dispose detaches the button handlers before the base node is
 * disposed.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Subclasses reach every resolved node through the protected fields and can override the
    /// On...Clicked handlers. Callers use the properties, the five Action events and the command
    /// methods. All of these act on nodes resolved once, in the constructor; nothing re-resolves
    /// them later.
    /// </summary>
    public class PopupsToastsViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One logger, shared by every instance. Lifecycle steps log at Trace, while commands and
        /// clicks log at Info. A command's Info line is written before the send is handed over or
        /// made, so it records that the event was requested, not that the state machine has handled
        /// it.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsToastsViewBase");

        #region Fields

        /// <summary>
        /// The node handed to the constructor. It is stored here only after the constructor has
        /// already added it as this node's child, and every other lookup starts from it through
        /// _toastsHolder.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// The only node searched for directly under _root; every section node is then searched
        /// under it. If the scene lacks a toastsHolder node, this is the first and only check that
        /// fails, and no other field is assigned.
        /// </summary>
        protected Node _toastsHolder;
        /// <summary>
        /// The five ButtonNode fields are the only nodes whose Clicked events this class subscribes
        /// to. Each one is searched under its own parent: _closeBtn and _clickDetectBtn under
        /// _toastsHolder, _closeAlbumBtn under _toastFeatures, _closePiggyBankBtn under
        /// _piggyBankToasts, and _closeJackpotBtn under _jackpotToasts.
        /// </summary>
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Section node driven by the album and hide commands. It also scopes the search for
        /// _closeAlbumBtn, so that button must sit beneath it in the scene.
        /// </summary>
        protected Node _toastFeatures;
        protected ButtonNode _closeAlbumBtn;
        /// <summary>
        /// _boosterToasts, _piggyBankToasts and _jackpotToasts are the three sections whose command
        /// sets include default and no hide. Every other section with commands has a hide command.
        /// </summary>
        protected Node _boosterToasts;
        protected Node _piggyBankToasts;
        protected ButtonNode _closePiggyBankBtn;
        protected Node _jackpotToasts;
        /// <summary>
        /// Text fields come in two node types, TtfTextNode and BitmapTextNode. The generic argument
        /// passed to BfSearch for each lookup is the field's declared type, so changing a field's
        /// type means changing the type it is searched for as well.
        /// </summary>
        protected TtfTextNode _nameText;
        protected BitmapTextNode _jackpotPrizeToast;
        protected ButtonNode _closeJackpotBtn;
        /// <summary>
        /// Required child of _jackpotToasts: construction throws if the jackpot section has no
        /// child named avatar.
        /// </summary>
        protected Node _avatar;
        protected Node _continuousPurchase;
        protected Node _toastChallenge;
        /// <summary>
        /// Scene names that repeat across sections get a prefix naming the parent.
        /// ChallengeEndTimeText is searched here under _toastChallenge as a TtfTextNode, and again
        /// under _toastSituations as a BitmapTextNode.
        /// </summary>
        protected TtfTextNode _toastChallengeChallengeEndTimeText;
        protected Node _toastContests;
        protected Node _teamNameMerge;
        protected BitmapTextNode _teamName;
        /// <summary>
        /// Wrapper node that scopes the lookup of FriendName. TeamName, FriendName and
        /// ContestNameText are each searched under their own wrapper inside _toastContests, not
        /// under _toastContests directly.
        /// </summary>
        protected Node _kastilMergeFriendName;
        protected TtfTextNode _friendName;
        /// <summary>
        /// text1 is a scene name searched under three sections: _toastContests, _sendGifts and
        /// _giftFeed. Each lookup starts from its own section node rather than from _root, and the
        /// field name carries the section prefix to keep the three apart.
        /// </summary>
        protected BitmapTextNode _toastConteststext1;
        protected BitmapTextNode _contestPrizeFormulaText;
        protected BitmapTextNode _contestPlaceAndPercentText;
        /// <summary>
        /// _text0 and _text3 have no section prefix. Each of these scene names is searched in one
        /// section only: text0 under _toastContests and text3 under _giftFeed.
        /// </summary>
        protected BitmapTextNode _text0;
        protected BitmapTextNode _contestNameAndPlaceText;
        protected Node _kastilMerge;
        protected BitmapTextNode _contestNameText;
        protected Node _sendGifts;
        /// <summary>
        /// Within _sendGifts, text is a TtfTextNode while text1 and text2 are BitmapTextNode.
        /// _giftFeed mixes them differently, with text and text1 as TtfTextNode and text2 and text3
        /// as BitmapTextNode.
        /// </summary>
        protected TtfTextNode _sendGiftstext;
        protected BitmapTextNode _sendGiftstext1;
        /// <summary>
        /// TimerText is searched under both _sendGifts and _giftFeed, hence the two prefixed
        /// fields. The commands never write it; callers set it through the matching property.
        /// </summary>
        protected BitmapTextNode _sendGiftsTimerText;
        protected BitmapTextNode _descriptionText;
        protected BitmapTextNode _sendGiftstext2;
        protected Node _giftFeed;
        protected TtfTextNode _giftFeedtext1;
        protected TtfTextNode _giftFeedtext;
        protected BitmapTextNode _text3;
        protected BitmapTextNode _giftFeedTimerText;
        protected BitmapTextNode _giftFeedtext2;
        /// <summary>
        /// ToastSituations2 and ToastSituations are separate sections with separate command sets.
        /// The 2 is part of the scene name searched for.
        /// </summary>
        protected Node _toastSituations2;
        protected TtfTextNode _toastSituations2text2;
        protected TtfTextNode _level;
        /// <summary>
        /// MachineName is searched under _forMerge here and again under _toastMachine further down,
        /// which gives the two fields _forMergeMachineName and _toastMachineMachineName.
        /// </summary>
        protected Node _forMerge;
        protected TtfTextNode _forMergeMachineName;
        protected Node _toastSituations;
        protected BitmapTextNode _levelToUnlockText;
        protected BitmapTextNode _toastSituationsChallengeEndTimeText;
        /// <summary>
        /// The three merge_white fields keep the scene names as they stand, underscores included.
        /// All three are searched under _toastSituations.
        /// </summary>
        protected BitmapTextNode _merge_white_2;
        protected BitmapTextNode _merge_white_1;
        protected BitmapTextNode _merge_white;
        protected Node _toastMachine;
        protected TtfTextNode _toastMachineMachineName;
        protected Node _toastNetworkSwitch;
        /// <summary>
        /// Last lookup in InitializeComponent. Only after this one succeeds are any Clicked
        /// handlers attached, so a failed lookup anywhere leaves all five buttons unsubscribed.
        /// </summary>
        protected ButtonNode _clickDetectBtn;

        #endregion


        #region Properties

        /// <summary>
        /// Returns the root passed to the constructor, which is this node's child once construction
        /// finishes.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        
        /// <summary>
        /// Like every property below, a getter over a protected field. After a successful
        /// constructor it is non-null, because any null lookup throws. The exception is a subclass
        /// that later assigns the field.
        /// </summary>
        public Node ToastsHolder { get { return _toastsHolder; } }
        
        /// <summary>
        /// Exposes the button node itself. Its clicks reach callers through CloseBtnClicked, and
        /// its visual events are sent through the CloseBtn_ commands.
        /// </summary>
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        
        public Node ToastFeatures { get { return _toastFeatures; } }
        
        public ButtonNode CloseAlbumBtn { get { return _closeAlbumBtn; } }
        
        public Node BoosterToasts { get { return _boosterToasts; } }
        
        public Node PiggyBankToasts { get { return _piggyBankToasts; } }
        
        public ButtonNode ClosePiggyBankBtn { get { return _closePiggyBankBtn; } }
        
        public Node JackpotToasts { get { return _jackpotToasts; } }
        
        /// <summary>
        /// Exposed so callers can set the jackpot texts. The jackpotToasts commands only send state
        /// strings and never write NameText or JackpotPrizeToast.
        /// </summary>
        public TtfTextNode NameText { get { return _nameText; } }
        
        public BitmapTextNode JackpotPrizeToast { get { return _jackpotPrizeToast; } }
        
        public ButtonNode CloseJackpotBtn { get { return _closeJackpotBtn; } }
        
        public Node Avatar { get { return _avatar; } }
        
        public Node ContinuousPurchase { get { return _continuousPurchase; } }
        
        public Node ToastChallenge { get { return _toastChallenge; } }
        
        /// <summary>
        /// A TtfTextNode, while ToastSituationsChallengeEndTimeText is a BitmapTextNode, although
        /// both come from scene nodes named ChallengeEndTimeText.
        /// </summary>
        public TtfTextNode ToastChallengeChallengeEndTimeText { get { return _toastChallengeChallengeEndTimeText; } }
        
        public Node ToastContests { get { return _toastContests; } }
        
        public Node TeamNameMerge { get { return _teamNameMerge; } }
        
        public BitmapTextNode TeamName { get { return _teamName; } }
        
        public Node KastilMergeFriendName { get { return _kastilMergeFriendName; } }
        
        public TtfTextNode FriendName { get { return _friendName; } }
        
        public BitmapTextNode ToastConteststext1 { get { return _toastConteststext1; } }
        
        public BitmapTextNode ContestPrizeFormulaText { get { return _contestPrizeFormulaText; } }
        
        public BitmapTextNode ContestPlaceAndPercentText { get { return _contestPlaceAndPercentText; } }
        
        public BitmapTextNode Text0 { get { return _text0; } }
        
        public BitmapTextNode ContestNameAndPlaceText { get { return _contestNameAndPlaceText; } }
        
        public Node KastilMerge { get { return _kastilMerge; } }
        
        public BitmapTextNode ContestNameText { get { return _contestNameText; } }
        
        public Node SendGifts { get { return _sendGifts; } }
        
        public TtfTextNode SendGiftstext { get { return _sendGiftstext; } }
        
        public BitmapTextNode SendGiftstext1 { get { return _sendGiftstext1; } }
        
        public BitmapTextNode SendGiftsTimerText { get { return _sendGiftsTimerText; } }
        
        public BitmapTextNode DescriptionText { get { return _descriptionText; } }
        
        public BitmapTextNode SendGiftstext2 { get { return _sendGiftstext2; } }
        
        public Node GiftFeed { get { return _giftFeed; } }
        
        public TtfTextNode GiftFeedtext1 { get { return _giftFeedtext1; } }
        
        public TtfTextNode GiftFeedtext { get { return _giftFeedtext; } }
        
        public BitmapTextNode Text3 { get { return _text3; } }
        
        public BitmapTextNode GiftFeedTimerText { get { return _giftFeedTimerText; } }
        
        public BitmapTextNode GiftFeedtext2 { get { return _giftFeedtext2; } }
        
        public Node ToastSituations2 { get { return _toastSituations2; } }
        
        public TtfTextNode ToastSituations2text2 { get { return _toastSituations2text2; } }
        
        public TtfTextNode Level { get { return _level; } }
        
        public Node ForMerge { get { return _forMerge; } }
        
        public TtfTextNode ForMergeMachineName { get { return _forMergeMachineName; } }
        
        public Node ToastSituations { get { return _toastSituations; } }
        
        public BitmapTextNode LevelToUnlockText { get { return _levelToUnlockText; } }
        
        /// <summary>
        /// The BitmapTextNode found as ChallengeEndTimeText under ToastSituations, distinct from
        /// the TtfTextNode of the same scene name under ToastChallenge.
        /// </summary>
        public BitmapTextNode ToastSituationsChallengeEndTimeText { get { return _toastSituationsChallengeEndTimeText; } }
        
        public BitmapTextNode Merge_white_2 { get { return _merge_white_2; } }
        
        public BitmapTextNode Merge_white_1 { get { return _merge_white_1; } }
        
        public BitmapTextNode Merge_white { get { return _merge_white; } }
        
        public Node ToastMachine { get { return _toastMachine; } }
        
        public TtfTextNode ToastMachineMachineName { get { return _toastMachineMachineName; } }
        
        /// <summary>
        /// Exposes the network-switch section. Its four commands are the only way this class
        /// changes it.
        /// </summary>
        public Node ToastNetworkSwitch { get { return _toastNetworkSwitch; } }
        
        /// <summary>
        /// Exposes the button without any commands of its own; unlike the four close buttons, there
        /// is no command region for it. Its clicks reach callers only through
        /// clickDetectBtnClicked.
        /// </summary>
        public ButtonNode ClickDetectBtn { get { return _clickDetectBtn; } }
        #endregion


        #region Events

        /// <summary>
        /// Each event is raised by the matching protected On...Clicked handler, which
        /// InitializeComponent attaches to the button's Clicked. The handlers invoke these
        /// directly, with no marshalling, so subscribers run on whatever thread raised
        /// ButtonNode.Clicked.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action CloseAlbumBtnClicked;
        public event Action ClosePiggyBankBtnClicked;
        public event Action CloseJackpotBtnClicked;
        /// <summary>
        /// The lower-case first letter follows the button's scene name, clickDetectBtn, and is part
        /// of the public event name as written.
        /// </summary>
        public event Action clickDetectBtnClicked;

        #endregion


        #region Constructor

        /// <summary>
        /// root must not be null. root.Game and root.ContentManager are read for the base
        /// constructor call before the body runs, so a null root throws NullReferenceException
        /// there, before any logging.
        /// </summary>
        public PopupsToastsViewBase(Node root)
            :base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Takes the root's bounding rectangle, so this wrapper reports the same area as the
            // tree it wraps. It is set before the root is attached and before any lookup.
            BoundingRect = root.BoundingRect;
            // The root is attached before any lookup. If InitializeComponent then throws, the root
            // has already been added as a child of this partly built node.
            AddChild(root);
            // All field assignment and Clicked subscription happen inside this call. A scene
            // missing any required name makes the constructor throw ViewVerificationException,
            // with a message naming the field.
            InitializeComponent(root);
        }

        #endregion


        /// <summary>
        /// Adds only a trace line and then defers to base.OnInitialize. A subclass override should
        /// call this one so the base step still runs.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize: a trace line, then base.OnDeinitialize. It neither detaches button
        /// handlers nor clears fields; that happens only in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }


        #region Initialize  Childs

        /// <summary>
        /// Resolves the fields in dependency order. A child is searched under its parent field only
        /// after that parent has passed its null check, so moving a lookup above its parent's would
        /// dereference null instead of throwing ViewVerificationException. The first missing name
        /// stops the method, leaving later fields null and no handlers attached. Example: a scene
        /// without piggyBankToasts throws "Can not find field _piggyBankToasts", and
        /// _closePiggyBankBtn, _jackpotToasts and everything after stay unset.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _toastsHolder = _root.BfSearch<Node>("toastsHolder");

            if (_toastsHolder == null)
                throw new Common.View.ViewVerificationException("Can not find field _toastsHolder");

            _closeBtn = _toastsHolder.BfSearch<ButtonNode>("CloseBtn");

            if (_closeBtn == null)
                throw new Common.View.ViewVerificationException("Can not find field _closeBtn");

            _toastFeatures = _toastsHolder.BfSearch<Node>("ToastFeatures");

            if (_toastFeatures == null)
                throw new Common.View.ViewVerificationException("Can not find field _toastFeatures");

            _closeAlbumBtn = _toastFeatures.BfSearch<ButtonNode>("CloseAlbumBtn");

            if (_closeAlbumBtn == null)
                throw new Common.View.ViewVerificationException("Can not find field _closeAlbumBtn");

            _boosterToasts = _toastsHolder.BfSearch<Node>("BoosterToasts");

            if (_boosterToasts == null)
                throw new Common.View.ViewVerificationException("Can not find field _boosterToasts");

            _piggyBankToasts = _toastsHolder.BfSearch<Node>("piggyBankToasts");

            if (_piggyBankToasts == null)
                throw new Common.View.ViewVerificationException("Can not find field _piggyBankToasts");

            _closePiggyBankBtn = _piggyBankToasts.BfSearch<ButtonNode>("ClosePiggyBankBtn");

            if (_closePiggyBankBtn == null)
                throw new Common.View.ViewVerificationException("Can not find field _closePiggyBankBtn");

            _jackpotToasts = _toastsHolder.BfSearch<Node>("jackpotToasts");

            if (_jackpotToasts == null)
                throw new Common.View.ViewVerificationException("Can not find field _jackpotToasts");

            _nameText = _jackpotToasts.BfSearch<TtfTextNode>("NameText");

            if (_nameText == null)
                throw new Common.View.ViewVerificationException("Can not find field _nameText");

            _jackpotPrizeToast = _jackpotToasts.BfSearch<BitmapTextNode>("JackpotPrizeToast");

            if (_jackpotPrizeToast == null)
                throw new Common.View.ViewVerificationException("Can not find field _jackpotPrizeToast");

            _closeJackpotBtn = _jackpotToasts.BfSearch<ButtonNode>("CloseJackpotBtn");

            if (_closeJackpotBtn == null)
                throw new Common.View.ViewVerificationException("Can not find field _closeJackpotBtn");

            _avatar = _jackpotToasts.BfSearch<Node>("avatar");

            if (_avatar == null)
                throw new Common.View.ViewVerificationException("Can not find field _avatar");

            _continuousPurchase = _toastsHolder.BfSearch<Node>("ContinuousPurchase");

            if (_continuousPurchase == null)
                throw new Common.View.ViewVerificationException("Can not find field _continuousPurchase");

            _toastChallenge = _toastsHolder.BfSearch<Node>("ToastChallenge");

            if (_toastChallenge == null)
                throw new Common.View.ViewVerificationException("Can not find field _toastChallenge");

            _toastChallengeChallengeEndTimeText = _toastChallenge.BfSearch<TtfTextNode>("ChallengeEndTimeText");

            if (_toastChallengeChallengeEndTimeText == null)
                throw new Common.View.ViewVerificationException("Can not find field _toastChallengeChallengeEndTimeText");

            _toastContests = _toastsHolder.BfSearch<Node>("ToastContests");

            if (_toastContests == null)
                throw new Common.View.ViewVerificationException("Can not find field _toastContests");

            _teamNameMerge = _toastContests.BfSearch<Node>("TeamNameMerge");

            if (_teamNameMerge == null)
                throw new Common.View.ViewVerificationException("Can not find field _teamNameMerge");

            _teamName = _teamNameMerge.BfSearch<BitmapTextNode>("TeamName");

            if (_teamName == null)
                throw new Common.View.ViewVerificationException("Can not find field _teamName");

            _kastilMergeFriendName = _toastContests.BfSearch<Node>("kastilMergeFriendName");

            if (_kastilMergeFriendName == null)
                throw new Common.View.ViewVerificationException("Can not find field _kastilMergeFriendName");

            _friendName = _kastilMergeFriendName.BfSearch<TtfTextNode>("FriendName");

            if (_friendName == null)
                throw new Common.View.ViewVerificationException("Can not find field _friendName");

            _toastConteststext1 = _toastContests.BfSearch<BitmapTextNode>("text1");

            if (_toastConteststext1 == null)
                throw new Common.View.ViewVerificationException("Can not find field _toastConteststext1");

            _contestPrizeFormulaText = _toastContests.BfSearch<BitmapTextNode>("ContestPrizeFormulaText");

            if (_contestPrizeFormulaText == null)
                throw new Common.View.ViewVerificationException("Can not find field _contestPrizeFormulaText");

            _contestPlaceAndPercentText = _toastContests.BfSearch<BitmapTextNode>("ContestPlaceAndPercentText");

            if (_contestPlaceAndPercentText == null)
                throw new Common.View.ViewVerificationException("Can not find field _contestPlaceAndPercentText");

            _text0 = _toastContests.BfSearch<BitmapTextNode>("text0");

            if (_text0 == null)
                throw new Common.View.ViewVerificationException("Can not find field _text0");

            _contestNameAndPlaceText = _toastContests.BfSearch<BitmapTextNode>("ContestNameAndPlaceText");

            if (_contestNameAndPlaceText == null)
                throw new Common.View.ViewVerificationException("Can not find field _contestNameAndPlaceText");

            _kastilMerge = _toastContests.BfSearch<Node>("kastilMerge");

            if (_kastilMerge == null)
                throw new Common.View.ViewVerificationException("Can not find field _kastilMerge");

            _contestNameText = _kastilMerge.BfSearch<BitmapTextNode>("ContestNameText");

            if (_contestNameText == null)
                throw new Common.View.ViewVerificationException("Can not find field _contestNameText");

            _sendGifts = _toastsHolder.BfSearch<Node>("SendGifts");

            if (_sendGifts == null)
                throw new Common.View.ViewVerificationException("Can not find field _sendGifts");

            _sendGiftstext = _sendGifts.BfSearch<TtfTextNode>("text");

            if (_sendGiftstext == null)
                throw new Common.View.ViewVerificationException("Can not find field _sendGiftstext");

            _sendGiftstext1 = _sendGifts.BfSearch<BitmapTextNode>("text1");

            if (_sendGiftstext1 == null)
                throw new Common.View.ViewVerificationException("Can not find field _sendGiftstext1");

            _sendGiftsTimerText = _sendGifts.BfSearch<BitmapTextNode>("TimerText");

            if (_sendGiftsTimerText == null)
                throw new Common.View.ViewVerificationException("Can not find field _sendGiftsTimerText");

            _descriptionText = _sendGifts.BfSearch<BitmapTextNode>("descriptionText");

            if (_descriptionText == null)
                throw new Common.View.ViewVerificationException("Can not find field _descriptionText");

            _sendGiftstext2 = _sendGifts.BfSearch<BitmapTextNode>("text2");

            if (_sendGiftstext2 == null)
                throw new Common.View.ViewVerificationException("Can not find field _sendGiftstext2");

            _giftFeed = _toastsHolder.BfSearch<Node>("GiftFeed");

            if (_giftFeed == null)
                throw new Common.View.ViewVerificationException("Can not find field _giftFeed");

            _giftFeedtext1 = _giftFeed.BfSearch<TtfTextNode>("text1");

            if (_giftFeedtext1 == null)
                throw new Common.View.ViewVerificationException("Can not find field _giftFeedtext1");

            _giftFeedtext = _giftFeed.BfSearch<TtfTextNode>("text");

            if (_giftFeedtext == null)
                throw new Common.View.ViewVerificationException("Can not find field _giftFeedtext");

            _text3 = _giftFeed.BfSearch<BitmapTextNode>("text3");

            if (_text3 == null)
                throw new Common.View.ViewVerificationException("Can not find field _text3");

            _giftFeedTimerText = _giftFeed.BfSearch<BitmapTextNode>("TimerText");

            if (_giftFeedTimerText == null)
                throw new Common.View.ViewVerificationException("Can not find field _giftFeedTimerText");

            _giftFeedtext2 = _giftFeed.BfSearch<BitmapTextNode>("text2");

            if (_giftFeedtext2 == null)
                throw new Common.View.ViewVerificationException("Can not find field _giftFeedtext2");

            _toastSituations2 = _toastsHolder.BfSearch<Node>("ToastSituations2");

            if (_toastSituations2 == null)
                throw new Common.View.ViewVerificationException("Can not find field _toastSituations2");

            _toastSituations2text2 = _toastSituations2.BfSearch<TtfTextNode>("text2");

            if (_toastSituations2text2 == null)
                throw new Common.View.ViewVerificationException("Can not find field _toastSituations2text2");

            _level = _toastSituations2.BfSearch<TtfTextNode>("level");

            if (_level == null)
                throw new Common.View.ViewVerificationException("Can not find field _level");

            _forMerge = _toastSituations2.BfSearch<Node>("forMerge");

            if (_forMerge == null)
                throw new Common.View.ViewVerificationException("Can not find field _forMerge");

            _forMergeMachineName = _forMerge.BfSearch<TtfTextNode>("MachineName");

            if (_forMergeMachineName == null)
                throw new Common.View.ViewVerificationException("Can not find field _forMergeMachineName");

            _toastSituations = _toastsHolder.BfSearch<Node>("ToastSituations");

            if (_toastSituations == null)
                throw new Common.View.ViewVerificationException("Can not find field _toastSituations");

            _levelToUnlockText = _toastSituations.BfSearch<BitmapTextNode>("LevelToUnlockText");

            if (_levelToUnlockText == null)
                throw new Common.View.ViewVerificationException("Can not find field _levelToUnlockText");

            _toastSituationsChallengeEndTimeText = _toastSituations.BfSearch<BitmapTextNode>("ChallengeEndTimeText");

            if (_toastSituationsChallengeEndTimeText == null)
                throw new Common.View.ViewVerificationException("Can not find field _toastSituationsChallengeEndTimeText");

            _merge_white_2 = _toastSituations.BfSearch<BitmapTextNode>("merge_white_2");

            if (_merge_white_2 == null)
                throw new Common.View.ViewVerificationException("Can not find field _merge_white_2");

            _merge_white_1 = _toastSituations.BfSearch<BitmapTextNode>("merge_white_1");

            if (_merge_white_1 == null)
                throw new Common.View.ViewVerificationException("Can not find field _merge_white_1");

            _merge_white = _toastSituations.BfSearch<BitmapTextNode>("merge_white");

            if (_merge_white == null)
                throw new Common.View.ViewVerificationException("Can not find field _merge_white");

            _toastMachine = _toastsHolder.BfSearch<Node>("ToastMachine");

            if (_toastMachine == null)
                throw new Common.View.ViewVerificationException("Can not find field _toastMachine");

            _toastMachineMachineName = _toastMachine.BfSearch<TtfTextNode>("MachineName");

            if (_toastMachineMachineName == null)
                throw new Common.View.ViewVerificationException("Can not find field _toastMachineMachineName");

            _toastNetworkSwitch = _toastsHolder.BfSearch<Node>("ToastNetworkSwitch");

            if (_toastNetworkSwitch == null)
                throw new Common.View.ViewVerificationException("Can not find field _toastNetworkSwitch");

            _clickDetectBtn = _toastsHolder.BfSearch<ButtonNode>("clickDetectBtn");

            if (_clickDetectBtn == null)
                throw new Common.View.ViewVerificationException("Can not find field _clickDetectBtn");


            _closeBtn.Clicked += OnCloseBtnClicked;
            _closeAlbumBtn.Clicked += OnCloseAlbumBtnClicked;
            _closePiggyBankBtn.Clicked += OnClosePiggyBankBtnClicked;
            _closeJackpotBtn.Clicked += OnCloseJackpotBtnClicked;
            _clickDetectBtn.Clicked += OnclickDetectBtnClicked;
        }

        #endregion




        #region Available MVC commands

        #region _closeBtn

        /// <summary>
        /// Fire-and-forget form, and every plain command below has this same shape, differing only
        /// in target field and event string. It logs, then hands a lambda to
        /// ContextMarshaller.MarshalAsync with this node's Game. It returns void, so the caller
        /// gets no signal of when or whether hover reached the button's state machine.
        /// </summary>
        public void CloseBtn_hover()
        {
            Log.Info("Sending event CloseBtn hover");

            // The lambda reads _closeBtn when it runs, not when it is created, because it captures
            // this rather than the field's value. If a subclass reassigns the protected field
            // before the marshalled call runs, hover goes to the new node. Each send builds a
            // fresh ParamEvent<string>.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }

        /// <summary>
        /// Synchronous variant, repeated for every command. With marshal true, the default, it logs
        /// and goes through ContextMarshaller.Marshal. With marshal false it calls SendEvent on the
        /// calling thread and logs nothing. Example: CloseBtn_hover_Sync() logs "Sending event
        /// CloseBtn hover" and marshals, while CloseBtn_hover_Sync(false) does neither and sends at
        /// once.
        /// </summary>
        public void CloseBtn_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hover");

                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                // This branch bypasses ContextMarshaller entirely, so the caller takes on whatever
                // context the marshaller would otherwise arrange. This class does nothing to order
                // such a direct send against a MarshalAsync send still pending from an earlier
                // plain call.
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));

            }
        }

        /// <summary>
        /// up is sent exactly like hover, as a bare string to the button's state machine. What it
        /// changes is decided by that state machine, not by this class.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");

            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");

                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));

            }
        }

        /// <summary>
        /// hide on a button targets only that button's own state machine. It is separate from
        /// section commands such as ToastFeatures_hide, and sending one does not send the other.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");

            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");

                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));

            }
        }

        /// <summary>
        /// click_sound_play and click_sound_default are event strings like the rest. Nothing here
        /// plays a sound or records which of the two was sent last.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");

                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));

            }
        }

        /// <summary>
        /// The last of the five button commands. Each of the four close buttons has the same five
        /// strings, each in plain and _Sync form, for ten methods per button.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");

                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));

            }
        }

        #endregion

        #region _toastFeatures

        /// <summary>
        /// ToastFeatures takes two strings, album and hide. Its close button, _closeAlbumBtn, is
        /// searched under it and has its own command region below.
        /// </summary>
        public void ToastFeatures_album()
        {
            Log.Info("Sending event ToastFeatures album");

            ContextMarshaller.MarshalAsync(Game, () => _toastFeatures.StateMachine.SendEvent(new ParamEvent<string>("album")));
        }

        public void ToastFeatures_album_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastFeatures album");

                ContextMarshaller.Marshal(Game, () => _toastFeatures.StateMachine.SendEvent(new ParamEvent<string>("album")));
            }
            else
            {
                _toastFeatures.StateMachine.SendEvent(new ParamEvent<string>("album"));

            }
        }

        /// <summary>
        /// Section hide sends hide to _toastFeatures only and leaves every other section's state
        /// machine untouched. Hiding several toasts means calling several hide commands.
        /// </summary>
        public void ToastFeatures_hide()
        {
            Log.Info("Sending event ToastFeatures hide");

            ContextMarshaller.MarshalAsync(Game, () => _toastFeatures.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void ToastFeatures_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastFeatures hide");

                ContextMarshaller.Marshal(Game, () => _toastFeatures.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _toastFeatures.StateMachine.SendEvent(new ParamEvent<string>("hide"));

            }
        }

        #endregion

        #region _closeAlbumBtn

        /// <summary>
        /// Repeats CloseBtn's five commands (hover, up, hide, click_sound_play,
        /// click_sound_default) against _closeAlbumBtn. ClosePiggyBankBtn and CloseJackpotBtn below
        /// follow the same pattern.
        /// </summary>
        public void CloseAlbumBtn_hover()
        {
            Log.Info("Sending event CloseAlbumBtn hover");

            ContextMarshaller.MarshalAsync(Game, () => _closeAlbumBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }

        public void CloseAlbumBtn_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseAlbumBtn hover");

                ContextMarshaller.Marshal(Game, () => _closeAlbumBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _closeAlbumBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));

            }
        }

        public void CloseAlbumBtn_up()
        {
            Log.Info("Sending event CloseAlbumBtn up");

            ContextMarshaller.MarshalAsync(Game, () => _closeAlbumBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseAlbumBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseAlbumBtn up");

                ContextMarshaller.Marshal(Game, () => _closeAlbumBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeAlbumBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));

            }
        }

        public void CloseAlbumBtn_hide()
        {
            Log.Info("Sending event CloseAlbumBtn hide");

            ContextMarshaller.MarshalAsync(Game, () => _closeAlbumBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseAlbumBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseAlbumBtn hide");

                ContextMarshaller.Marshal(Game, () => _closeAlbumBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeAlbumBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));

            }
        }

        public void CloseAlbumBtn_click_sound_play()
        {
            Log.Info("Sending event CloseAlbumBtn click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () => _closeAlbumBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseAlbumBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseAlbumBtn click_sound_play");

                ContextMarshaller.Marshal(Game, () => _closeAlbumBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeAlbumBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));

            }
        }

        public void CloseAlbumBtn_click_sound_default()
        {
            Log.Info("Sending event CloseAlbumBtn click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () => _closeAlbumBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseAlbumBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseAlbumBtn click_sound_default");

                ContextMarshaller.Marshal(Game, () => _closeAlbumBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeAlbumBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));

            }
        }

        #endregion

        #region _boosterToasts

        /// <summary>
        /// BoosterToasts takes DailyBonusOff, XPBoosterOff and default, and has no hide command.
        /// The strings keep their mixed casing; the whole string is what the state machine
        /// receives.
        /// </summary>
        public void BoosterToasts_DailyBonusOff()
        {
            Log.Info("Sending event BoosterToasts DailyBonusOff");

            ContextMarshaller.MarshalAsync(Game, () => _boosterToasts.StateMachine.SendEvent(new ParamEvent<string>("DailyBonusOff")));
        }

        public void BoosterToasts_DailyBonusOff_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoosterToasts DailyBonusOff");

                ContextMarshaller.Marshal(Game, () => _boosterToasts.StateMachine.SendEvent(new ParamEvent<string>("DailyBonusOff")));
            }
            else
            {
                _boosterToasts.StateMachine.SendEvent(new ParamEvent<string>("DailyBonusOff"));

            }
        }

        public void BoosterToasts_XPBoosterOff()
        {
            Log.Info("Sending event BoosterToasts XPBoosterOff");

            ContextMarshaller.MarshalAsync(Game, () => _boosterToasts.StateMachine.SendEvent(new ParamEvent<string>("XPBoosterOff")));
        }

        public void BoosterToasts_XPBoosterOff_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoosterToasts XPBoosterOff");

                ContextMarshaller.Marshal(Game, () => _boosterToasts.StateMachine.SendEvent(new ParamEvent<string>("XPBoosterOff")));
            }
            else
            {
                _boosterToasts.StateMachine.SendEvent(new ParamEvent<string>("XPBoosterOff"));

            }
        }

        /// <summary>
        /// default reaches _boosterToasts alone. piggyBankToasts and jackpotToasts each have their
        /// own default command, and calling this one does not touch them.
        /// </summary>
        public void BoosterToasts_default()
        {
            Log.Info("Sending event BoosterToasts default");

            ContextMarshaller.MarshalAsync(Game, () => _boosterToasts.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void BoosterToasts_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoosterToasts default");

                ContextMarshaller.Marshal(Game, () => _boosterToasts.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _boosterToasts.StateMachine.SendEvent(new ParamEvent<string>("default"));

            }
        }

        #endregion

        #region _piggyBankToasts

        /// <summary>
        /// Method names keep the scene's lower-case section name, as the jackpotToasts_ methods do.
        /// They therefore differ in case from the PiggyBankToasts and JackpotToasts properties.
        /// </summary>
        public void piggyBankToasts_piggyBankNotification()
        {
            Log.Info("Sending event piggyBankToasts piggyBankNotification");

            ContextMarshaller.MarshalAsync(Game, () => _piggyBankToasts.StateMachine.SendEvent(new ParamEvent<string>("piggyBankNotification")));
        }

        public void piggyBankToasts_piggyBankNotification_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event piggyBankToasts piggyBankNotification");

                ContextMarshaller.Marshal(Game, () => _piggyBankToasts.StateMachine.SendEvent(new ParamEvent<string>("piggyBankNotification")));
            }
            else
            {
                _piggyBankToasts.StateMachine.SendEvent(new ParamEvent<string>("piggyBankNotification"));

            }
        }

        /// <summary>
        /// Sends default to the piggy-bank section only. No hide string exists for this section.
        /// </summary>
        public void piggyBankToasts_default()
        {
            Log.Info("Sending event piggyBankToasts default");

            ContextMarshaller.MarshalAsync(Game, () => _piggyBankToasts.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void piggyBankToasts_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event piggyBankToasts default");

                ContextMarshaller.Marshal(Game, () => _piggyBankToasts.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _piggyBankToasts.StateMachine.SendEvent(new ParamEvent<string>("default"));

            }
        }

        #endregion

        #region _closePiggyBankBtn

        /// <summary>
        /// ClosePiggyBankBtn has the same five commands. Its Clicked event is forwarded separately,
        /// as ClosePiggyBankBtnClicked.
        /// </summary>
        public void ClosePiggyBankBtn_hover()
        {
            Log.Info("Sending event ClosePiggyBankBtn hover");

            ContextMarshaller.MarshalAsync(Game, () => _closePiggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }

        public void ClosePiggyBankBtn_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ClosePiggyBankBtn hover");

                ContextMarshaller.Marshal(Game, () => _closePiggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _closePiggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));

            }
        }

        public void ClosePiggyBankBtn_up()
        {
            Log.Info("Sending event ClosePiggyBankBtn up");

            ContextMarshaller.MarshalAsync(Game, () => _closePiggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void ClosePiggyBankBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ClosePiggyBankBtn up");

                ContextMarshaller.Marshal(Game, () => _closePiggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closePiggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));

            }
        }

        public void ClosePiggyBankBtn_hide()
        {
            Log.Info("Sending event ClosePiggyBankBtn hide");

            ContextMarshaller.MarshalAsync(Game, () => _closePiggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void ClosePiggyBankBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ClosePiggyBankBtn hide");

                ContextMarshaller.Marshal(Game, () => _closePiggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closePiggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));

            }
        }

        public void ClosePiggyBankBtn_click_sound_play()
        {
            Log.Info("Sending event ClosePiggyBankBtn click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () => _closePiggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void ClosePiggyBankBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ClosePiggyBankBtn click_sound_play");

                ContextMarshaller.Marshal(Game, () => _closePiggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closePiggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));

            }
        }

        public void ClosePiggyBankBtn_click_sound_default()
        {
            Log.Info("Sending event ClosePiggyBankBtn click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () => _closePiggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void ClosePiggyBankBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ClosePiggyBankBtn click_sound_default");

                ContextMarshaller.Marshal(Game, () => _closePiggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closePiggyBankBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));

            }
        }

        #endregion

        #region _jackpotToasts

        /// <summary>
        /// jackpotToasts takes win, playing and default. The commands only pick a state; the name,
        /// prize and avatar nodes under this section are reached through their properties.
        /// </summary>
        public void jackpotToasts_win()
        {
            Log.Info("Sending event jackpotToasts win");

            ContextMarshaller.MarshalAsync(Game, () => _jackpotToasts.StateMachine.SendEvent(new ParamEvent<string>("win")));
        }

        public void jackpotToasts_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jackpotToasts win");

                ContextMarshaller.Marshal(Game, () => _jackpotToasts.StateMachine.SendEvent(new ParamEvent<string>("win")));
            }
            else
            {
                _jackpotToasts.StateMachine.SendEvent(new ParamEvent<string>("win"));

            }
        }

        /// <summary>
        /// playing and win are independent strings. The view keeps no record of which one was last
        /// sent, and it enforces no order between them.
        /// </summary>
        public void jackpotToasts_playing()
        {
            Log.Info("Sending event jackpotToasts playing");

            ContextMarshaller.MarshalAsync(Game, () => _jackpotToasts.StateMachine.SendEvent(new ParamEvent<string>("playing")));
        }

        public void jackpotToasts_playing_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jackpotToasts playing");

                ContextMarshaller.Marshal(Game, () => _jackpotToasts.StateMachine.SendEvent(new ParamEvent<string>("playing")));
            }
            else
            {
                _jackpotToasts.StateMachine.SendEvent(new ParamEvent<string>("playing"));

            }
        }

        public void jackpotToasts_default()
        {
            Log.Info("Sending event jackpotToasts default");

            ContextMarshaller.MarshalAsync(Game, () => _jackpotToasts.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void jackpotToasts_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jackpotToasts default");

                ContextMarshaller.Marshal(Game, () => _jackpotToasts.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _jackpotToasts.StateMachine.SendEvent(new ParamEvent<string>("default"));

            }
        }

        #endregion

        #region _closeJackpotBtn

        /// <summary>
        /// Aimed at _closeJackpotBtn, found under _jackpotToasts. It has the same five commands as
        /// the other close buttons.
        /// </summary>
        public void CloseJackpotBtn_hover()
        {
            Log.Info("Sending event CloseJackpotBtn hover");

            ContextMarshaller.MarshalAsync(Game, () => _closeJackpotBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }

        public void CloseJackpotBtn_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseJackpotBtn hover");

                ContextMarshaller.Marshal(Game, () => _closeJackpotBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _closeJackpotBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));

            }
        }

        public void CloseJackpotBtn_up()
        {
            Log.Info("Sending event CloseJackpotBtn up");

            ContextMarshaller.MarshalAsync(Game, () => _closeJackpotBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseJackpotBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseJackpotBtn up");

                ContextMarshaller.Marshal(Game, () => _closeJackpotBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeJackpotBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));

            }
        }

        public void CloseJackpotBtn_hide()
        {
            Log.Info("Sending event CloseJackpotBtn hide");

            ContextMarshaller.MarshalAsync(Game, () => _closeJackpotBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseJackpotBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseJackpotBtn hide");

                ContextMarshaller.Marshal(Game, () => _closeJackpotBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeJackpotBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));

            }
        }

        public void CloseJackpotBtn_click_sound_play()
        {
            Log.Info("Sending event CloseJackpotBtn click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () => _closeJackpotBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseJackpotBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseJackpotBtn click_sound_play");

                ContextMarshaller.Marshal(Game, () => _closeJackpotBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeJackpotBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));

            }
        }

        public void CloseJackpotBtn_click_sound_default()
        {
            Log.Info("Sending event CloseJackpotBtn click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () => _closeJackpotBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseJackpotBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseJackpotBtn click_sound_default");

                ContextMarshaller.Marshal(Game, () => _closeJackpotBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeJackpotBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));

            }
        }

        #endregion

        #region _continuousPurchase

        /// <summary>
        /// ContinuousPurchase takes only card_unavailable and hide. None of its child nodes are
        /// searched for or exposed.
        /// </summary>
        public void ContinuousPurchase_card_unavailable()
        {
            Log.Info("Sending event ContinuousPurchase card_unavailable");

            ContextMarshaller.MarshalAsync(Game, () => _continuousPurchase.StateMachine.SendEvent(new ParamEvent<string>("card_unavailable")));
        }

        public void ContinuousPurchase_card_unavailable_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContinuousPurchase card_unavailable");

                ContextMarshaller.Marshal(Game, () => _continuousPurchase.StateMachine.SendEvent(new ParamEvent<string>("card_unavailable")));
            }
            else
            {
                _continuousPurchase.StateMachine.SendEvent(new ParamEvent<string>("card_unavailable"));

            }
        }

        public void ContinuousPurchase_hide()
        {
            Log.Info("Sending event ContinuousPurchase hide");

            ContextMarshaller.MarshalAsync(Game, () => _continuousPurchase.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void ContinuousPurchase_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContinuousPurchase hide");

                ContextMarshaller.Marshal(Game, () => _continuousPurchase.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _continuousPurchase.StateMachine.SendEvent(new ParamEvent<string>("hide"));

            }
        }

        #endregion

        #region _toastChallenge

        /// <summary>
        /// ToastChallenge takes six strings: time_running_out, challenge_finished, coming_soon,
        /// new_challenge, challenge_step_finished and hide. Its end-time text is a separate
        /// TtfTextNode, found under this section.
        /// </summary>
        public void ToastChallenge_time_running_out()
        {
            Log.Info("Sending event ToastChallenge time_running_out");

            ContextMarshaller.MarshalAsync(Game, () => _toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("time_running_out")));
        }

        public void ToastChallenge_time_running_out_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastChallenge time_running_out");

                ContextMarshaller.Marshal(Game, () => _toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("time_running_out")));
            }
            else
            {
                _toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("time_running_out"));

            }
        }

        public void ToastChallenge_challenge_finished()
        {
            Log.Info("Sending event ToastChallenge challenge_finished");

            ContextMarshaller.MarshalAsync(Game, () => _toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("challenge_finished")));
        }

        public void ToastChallenge_challenge_finished_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastChallenge challenge_finished");

                ContextMarshaller.Marshal(Game, () => _toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("challenge_finished")));
            }
            else
            {
                _toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("challenge_finished"));

            }
        }

        /// <summary>
        /// This section's string is coming_soon, while ToastSituations2 sends comming_soon. Each
        /// string goes only to its own node, so changing either one changes what that node's state
        /// machine receives.
        /// </summary>
        public void ToastChallenge_coming_soon()
        {
            Log.Info("Sending event ToastChallenge coming_soon");

            ContextMarshaller.MarshalAsync(Game, () => _toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("coming_soon")));
        }

        public void ToastChallenge_coming_soon_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastChallenge coming_soon");

                ContextMarshaller.Marshal(Game, () => _toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("coming_soon")));
            }
            else
            {
                _toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("coming_soon"));

            }
        }

        public void ToastChallenge_new_challenge()
        {
            Log.Info("Sending event ToastChallenge new_challenge");

            ContextMarshaller.MarshalAsync(Game, () => _toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("new_challenge")));
        }

        public void ToastChallenge_new_challenge_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastChallenge new_challenge");

                ContextMarshaller.Marshal(Game, () => _toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("new_challenge")));
            }
            else
            {
                _toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("new_challenge"));

            }
        }

        public void ToastChallenge_challenge_step_finished()
        {
            Log.Info("Sending event ToastChallenge challenge_step_finished");

            ContextMarshaller.MarshalAsync(Game, () => _toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("challenge_step_finished")));
        }

        public void ToastChallenge_challenge_step_finished_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastChallenge challenge_step_finished");

                ContextMarshaller.Marshal(Game, () => _toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("challenge_step_finished")));
            }
            else
            {
                _toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("challenge_step_finished"));

            }
        }

        public void ToastChallenge_hide()
        {
            Log.Info("Sending event ToastChallenge hide");

            ContextMarshaller.MarshalAsync(Game, () => _toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void ToastChallenge_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastChallenge hide");

                ContextMarshaller.Marshal(Game, () => _toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _toastChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide"));

            }
        }

        #endregion

        #region _toastContests

        /// <summary>
        /// ToastContests takes thirteen strings, the last being hide. The commands only pick a
        /// state; texts such as ContestNameText or ContestPlaceAndPercentText are filled through
        /// their properties.
        /// </summary>
        public void ToastContests_contest_end_leaderboard_no_percent()
        {
            Log.Info("Sending event ToastContests contest_end_leaderboard_no_percent");

            ContextMarshaller.MarshalAsync(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("contest_end_leaderboard_no_percent")));
        }

        public void ToastContests_contest_end_leaderboard_no_percent_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastContests contest_end_leaderboard_no_percent");

                ContextMarshaller.Marshal(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("contest_end_leaderboard_no_percent")));
            }
            else
            {
                _toastContests.StateMachine.SendEvent(new ParamEvent<string>("contest_end_leaderboard_no_percent"));

            }
        }

        /// <summary>
        /// contest_end_leaderboard and contest_end_leaderboard_no_percent are two distinct strings.
        /// The caller picks which one to send; this class does not choose from any data.
        /// </summary>
        public void ToastContests_contest_end_leaderboard()
        {
            Log.Info("Sending event ToastContests contest_end_leaderboard");

            ContextMarshaller.MarshalAsync(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("contest_end_leaderboard")));
        }

        public void ToastContests_contest_end_leaderboard_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastContests contest_end_leaderboard");

                ContextMarshaller.Marshal(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("contest_end_leaderboard")));
            }
            else
            {
                _toastContests.StateMachine.SendEvent(new ParamEvent<string>("contest_end_leaderboard"));

            }
        }

        /// <summary>
        /// group_contest_finished, group_contest_lose and group_contest_win are three separate
        /// commands. Sending one does not clear a state set by another.
        /// </summary>
        public void ToastContests_group_contest_finished()
        {
            Log.Info("Sending event ToastContests group_contest_finished");

            ContextMarshaller.MarshalAsync(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("group_contest_finished")));
        }

        public void ToastContests_group_contest_finished_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastContests group_contest_finished");

                ContextMarshaller.Marshal(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("group_contest_finished")));
            }
            else
            {
                _toastContests.StateMachine.SendEvent(new ParamEvent<string>("group_contest_finished"));

            }
        }

        public void ToastContests_group_contest_lose()
        {
            Log.Info("Sending event ToastContests group_contest_lose");

            ContextMarshaller.MarshalAsync(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("group_contest_lose")));
        }

        public void ToastContests_group_contest_lose_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastContests group_contest_lose");

                ContextMarshaller.Marshal(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("group_contest_lose")));
            }
            else
            {
                _toastContests.StateMachine.SendEvent(new ParamEvent<string>("group_contest_lose"));

            }
        }

        /// <summary>
        /// Forwards friend_catching_up unchanged. The friend's name text is set separately through
        /// FriendName.
        /// </summary>
        public void ToastContests_friend_catching_up()
        {
            Log.Info("Sending event ToastContests friend_catching_up");

            ContextMarshaller.MarshalAsync(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("friend_catching_up")));
        }

        public void ToastContests_friend_catching_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastContests friend_catching_up");

                ContextMarshaller.Marshal(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("friend_catching_up")));
            }
            else
            {
                _toastContests.StateMachine.SendEvent(new ParamEvent<string>("friend_catching_up"));

            }
        }

        /// <summary>
        /// outpaced_by_friend and outpaced_friend further down are different strings. Each method
        /// name mirrors its string exactly.
        /// </summary>
        public void ToastContests_outpaced_by_friend()
        {
            Log.Info("Sending event ToastContests outpaced_by_friend");

            ContextMarshaller.MarshalAsync(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("outpaced_by_friend")));
        }

        public void ToastContests_outpaced_by_friend_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastContests outpaced_by_friend");

                ContextMarshaller.Marshal(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("outpaced_by_friend")));
            }
            else
            {
                _toastContests.StateMachine.SendEvent(new ParamEvent<string>("outpaced_by_friend"));

            }
        }

        /// <summary>
        /// Sends winner to the contests section. This is distinct from the jackpot section's win
        /// command.
        /// </summary>
        public void ToastContests_winner()
        {
            Log.Info("Sending event ToastContests winner");

            ContextMarshaller.MarshalAsync(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("winner")));
        }

        public void ToastContests_winner_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastContests winner");

                ContextMarshaller.Marshal(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("winner")));
            }
            else
            {
                _toastContests.StateMachine.SendEvent(new ParamEvent<string>("winner"));

            }
        }

        public void ToastContests_friend_joined()
        {
            Log.Info("Sending event ToastContests friend_joined");

            ContextMarshaller.MarshalAsync(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("friend_joined")));
        }

        public void ToastContests_friend_joined_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastContests friend_joined");

                ContextMarshaller.Marshal(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("friend_joined")));
            }
            else
            {
                _toastContests.StateMachine.SendEvent(new ParamEvent<string>("friend_joined"));

            }
        }

        /// <summary>
        /// rank is sent as a bare string. Place and percent values are not passed with it and must
        /// be written to their text properties.
        /// </summary>
        public void ToastContests_rank()
        {
            Log.Info("Sending event ToastContests rank");

            ContextMarshaller.MarshalAsync(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("rank")));
        }

        public void ToastContests_rank_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastContests rank");

                ContextMarshaller.Marshal(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("rank")));
            }
            else
            {
                _toastContests.StateMachine.SendEvent(new ParamEvent<string>("rank"));

            }
        }

        public void ToastContests_group_contest_win()
        {
            Log.Info("Sending event ToastContests group_contest_win");

            ContextMarshaller.MarshalAsync(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("group_contest_win")));
        }

        public void ToastContests_group_contest_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastContests group_contest_win");

                ContextMarshaller.Marshal(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("group_contest_win")));
            }
            else
            {
                _toastContests.StateMachine.SendEvent(new ParamEvent<string>("group_contest_win"));

            }
        }

        public void ToastContests_contest_finished()
        {
            Log.Info("Sending event ToastContests contest_finished");

            ContextMarshaller.MarshalAsync(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("contest_finished")));
        }

        public void ToastContests_contest_finished_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastContests contest_finished");

                ContextMarshaller.Marshal(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("contest_finished")));
            }
            else
            {
                _toastContests.StateMachine.SendEvent(new ParamEvent<string>("contest_finished"));

            }
        }

        public void ToastContests_outpaced_friend()
        {
            Log.Info("Sending event ToastContests outpaced_friend");

            ContextMarshaller.MarshalAsync(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("outpaced_friend")));
        }

        public void ToastContests_outpaced_friend_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastContests outpaced_friend");

                ContextMarshaller.Marshal(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("outpaced_friend")));
            }
            else
            {
                _toastContests.StateMachine.SendEvent(new ParamEvent<string>("outpaced_friend"));

            }
        }

        public void ToastContests_hide()
        {
            Log.Info("Sending event ToastContests hide");

            ContextMarshaller.MarshalAsync(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void ToastContests_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastContests hide");

                ContextMarshaller.Marshal(Game, () => _toastContests.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _toastContests.StateMachine.SendEvent(new ParamEvent<string>("hide"));

            }
        }

        #endregion

        #region _sendGifts

        /// <summary>
        /// SendGifts takes six strings: all_sent_one_time, all_sent, all_sent_timer,
        /// selection_saved, all_sent_one_time_timer and hide.
        /// </summary>
        public void SendGifts_all_sent_one_time()
        {
            Log.Info("Sending event SendGifts all_sent_one_time");

            ContextMarshaller.MarshalAsync(Game, () => _sendGifts.StateMachine.SendEvent(new ParamEvent<string>("all_sent_one_time")));
        }

        public void SendGifts_all_sent_one_time_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SendGifts all_sent_one_time");

                ContextMarshaller.Marshal(Game, () => _sendGifts.StateMachine.SendEvent(new ParamEvent<string>("all_sent_one_time")));
            }
            else
            {
                _sendGifts.StateMachine.SendEvent(new ParamEvent<string>("all_sent_one_time"));

            }
        }

        public void SendGifts_all_sent()
        {
            Log.Info("Sending event SendGifts all_sent");

            ContextMarshaller.MarshalAsync(Game, () => _sendGifts.StateMachine.SendEvent(new ParamEvent<string>("all_sent")));
        }

        public void SendGifts_all_sent_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SendGifts all_sent");

                ContextMarshaller.Marshal(Game, () => _sendGifts.StateMachine.SendEvent(new ParamEvent<string>("all_sent")));
            }
            else
            {
                _sendGifts.StateMachine.SendEvent(new ParamEvent<string>("all_sent"));

            }
        }

        /// <summary>
        /// The _timer variants are plain strings like the rest. This class neither starts a timer
        /// nor writes TimerText; callers reach that node through SendGiftsTimerText.
        /// </summary>
        public void SendGifts_all_sent_timer()
        {
            Log.Info("Sending event SendGifts all_sent_timer");

            ContextMarshaller.MarshalAsync(Game, () => _sendGifts.StateMachine.SendEvent(new ParamEvent<string>("all_sent_timer")));
        }

        public void SendGifts_all_sent_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SendGifts all_sent_timer");

                ContextMarshaller.Marshal(Game, () => _sendGifts.StateMachine.SendEvent(new ParamEvent<string>("all_sent_timer")));
            }
            else
            {
                _sendGifts.StateMachine.SendEvent(new ParamEvent<string>("all_sent_timer"));

            }
        }

        public void SendGifts_selection_saved()
        {
            Log.Info("Sending event SendGifts selection_saved");

            ContextMarshaller.MarshalAsync(Game, () => _sendGifts.StateMachine.SendEvent(new ParamEvent<string>("selection_saved")));
        }

        public void SendGifts_selection_saved_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SendGifts selection_saved");

                ContextMarshaller.Marshal(Game, () => _sendGifts.StateMachine.SendEvent(new ParamEvent<string>("selection_saved")));
            }
            else
            {
                _sendGifts.StateMachine.SendEvent(new ParamEvent<string>("selection_saved"));

            }
        }

        /// <summary>
        /// all_sent_one_time_timer is its own string, separate from both all_sent_one_time and
        /// all_sent_timer. No method combines two commands.
        /// </summary>
        public void SendGifts_all_sent_one_time_timer()
        {
            Log.Info("Sending event SendGifts all_sent_one_time_timer");

            ContextMarshaller.MarshalAsync(Game, () => _sendGifts.StateMachine.SendEvent(new ParamEvent<string>("all_sent_one_time_timer")));
        }

        public void SendGifts_all_sent_one_time_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SendGifts all_sent_one_time_timer");

                ContextMarshaller.Marshal(Game, () => _sendGifts.StateMachine.SendEvent(new ParamEvent<string>("all_sent_one_time_timer")));
            }
            else
            {
                _sendGifts.StateMachine.SendEvent(new ParamEvent<string>("all_sent_one_time_timer"));

            }
        }

        public void SendGifts_hide()
        {
            Log.Info("Sending event SendGifts hide");

            ContextMarshaller.MarshalAsync(Game, () => _sendGifts.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void SendGifts_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SendGifts hide");

                ContextMarshaller.Marshal(Game, () => _sendGifts.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _sendGifts.StateMachine.SendEvent(new ParamEvent<string>("hide"));

            }
        }

        #endregion

        #region _giftFeed

        /// <summary>
        /// GiftFeed takes five strings: all_collected, all_collected_timer, all_accepted,
        /// all_accepted_timer and hide. Its timer text is exposed as GiftFeedTimerText.
        /// </summary>
        public void GiftFeed_all_collected()
        {
            Log.Info("Sending event GiftFeed all_collected");

            ContextMarshaller.MarshalAsync(Game, () => _giftFeed.StateMachine.SendEvent(new ParamEvent<string>("all_collected")));
        }

        public void GiftFeed_all_collected_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GiftFeed all_collected");

                ContextMarshaller.Marshal(Game, () => _giftFeed.StateMachine.SendEvent(new ParamEvent<string>("all_collected")));
            }
            else
            {
                _giftFeed.StateMachine.SendEvent(new ParamEvent<string>("all_collected"));

            }
        }

        public void GiftFeed_all_collected_timer()
        {
            Log.Info("Sending event GiftFeed all_collected_timer");

            ContextMarshaller.MarshalAsync(Game, () => _giftFeed.StateMachine.SendEvent(new ParamEvent<string>("all_collected_timer")));
        }

        public void GiftFeed_all_collected_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GiftFeed all_collected_timer");

                ContextMarshaller.Marshal(Game, () => _giftFeed.StateMachine.SendEvent(new ParamEvent<string>("all_collected_timer")));
            }
            else
            {
                _giftFeed.StateMachine.SendEvent(new ParamEvent<string>("all_collected_timer"));

            }
        }

        /// <summary>
        /// all_accepted and all_collected are sent to the same section node. The caller alone
        /// decides which applies.
        /// </summary>
        public void GiftFeed_all_accepted()
        {
            Log.Info("Sending event GiftFeed all_accepted");

            ContextMarshaller.MarshalAsync(Game, () => _giftFeed.StateMachine.SendEvent(new ParamEvent<string>("all_accepted")));
        }

        public void GiftFeed_all_accepted_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GiftFeed all_accepted");

                ContextMarshaller.Marshal(Game, () => _giftFeed.StateMachine.SendEvent(new ParamEvent<string>("all_accepted")));
            }
            else
            {
                _giftFeed.StateMachine.SendEvent(new ParamEvent<string>("all_accepted"));

            }
        }

        public void GiftFeed_all_accepted_timer()
        {
            Log.Info("Sending event GiftFeed all_accepted_timer");

            ContextMarshaller.MarshalAsync(Game, () => _giftFeed.StateMachine.SendEvent(new ParamEvent<string>("all_accepted_timer")));
        }

        public void GiftFeed_all_accepted_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GiftFeed all_accepted_timer");

                ContextMarshaller.Marshal(Game, () => _giftFeed.StateMachine.SendEvent(new ParamEvent<string>("all_accepted_timer")));
            }
            else
            {
                _giftFeed.StateMachine.SendEvent(new ParamEvent<string>("all_accepted_timer"));

            }
        }

        public void GiftFeed_hide()
        {
            Log.Info("Sending event GiftFeed hide");

            ContextMarshaller.MarshalAsync(Game, () => _giftFeed.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void GiftFeed_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GiftFeed hide");

                ContextMarshaller.Marshal(Game, () => _giftFeed.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _giftFeed.StateMachine.SendEvent(new ParamEvent<string>("hide"));

            }
        }

        #endregion

        #region _toastSituations2

        /// <summary>
        /// ToastSituations2 takes twelve strings, ending in hide. Its level and machine-name texts
        /// are exposed through Level and ForMergeMachineName, and no command writes them.
        /// </summary>
        public void ToastSituations2_xp_booster()
        {
            Log.Info("Sending event ToastSituations2 xp_booster");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }

        public void ToastSituations2_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations2 xp_booster");

                ContextMarshaller.Marshal(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            }
            else
            {
                _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

            }
        }

        public void ToastSituations2_extra_bet()
        {
            Log.Info("Sending event ToastSituations2 extra_bet");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("extra_bet")));
        }

        public void ToastSituations2_extra_bet_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations2 extra_bet");

                ContextMarshaller.Marshal(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("extra_bet")));
            }
            else
            {
                _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("extra_bet"));

            }
        }

        public void ToastSituations2_closed_contests()
        {
            Log.Info("Sending event ToastSituations2 closed_contests");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("closed_contests")));
        }

        public void ToastSituations2_closed_contests_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations2 closed_contests");

                ContextMarshaller.Marshal(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("closed_contests")));
            }
            else
            {
                _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("closed_contests"));

            }
        }

        /// <summary>
        /// The method name and the string both read comming_soon. They must stay identical to what
        /// the _toastSituations2 state machine receives, and ToastChallenge_coming_soon sends a
        /// different string.
        /// </summary>
        public void ToastSituations2_comming_soon()
        {
            Log.Info("Sending event ToastSituations2 comming_soon");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("comming_soon")));
        }

        public void ToastSituations2_comming_soon_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations2 comming_soon");

                ContextMarshaller.Marshal(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("comming_soon")));
            }
            else
            {
                _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("comming_soon"));

            }
        }

        public void ToastSituations2_empty_inbox()
        {
            Log.Info("Sending event ToastSituations2 empty_inbox");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("empty_inbox")));
        }

        public void ToastSituations2_empty_inbox_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations2 empty_inbox");

                ContextMarshaller.Marshal(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("empty_inbox")));
            }
            else
            {
                _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("empty_inbox"));

            }
        }

        public void ToastSituations2_maintenance()
        {
            Log.Info("Sending event ToastSituations2 maintenance");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("maintenance")));
        }

        public void ToastSituations2_maintenance_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations2 maintenance");

                ContextMarshaller.Marshal(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("maintenance")));
            }
            else
            {
                _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("maintenance"));

            }
        }

        /// <summary>
        /// closed_high_roller_room_by_tier and closed_high_roller_room further down are two
        /// separate strings and two separate commands.
        /// </summary>
        public void ToastSituations2_closed_high_roller_room_by_tier()
        {
            Log.Info("Sending event ToastSituations2 closed_high_roller_room_by_tier");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("closed_high_roller_room_by_tier")));
        }

        public void ToastSituations2_closed_high_roller_room_by_tier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations2 closed_high_roller_room_by_tier");

                ContextMarshaller.Marshal(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("closed_high_roller_room_by_tier")));
            }
            else
            {
                _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("closed_high_roller_room_by_tier"));

            }
        }

        public void ToastSituations2_shared_video()
        {
            Log.Info("Sending event ToastSituations2 shared_video");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("shared_video")));
        }

        public void ToastSituations2_shared_video_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations2 shared_video");

                ContextMarshaller.Marshal(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("shared_video")));
            }
            else
            {
                _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("shared_video"));

            }
        }

        public void ToastSituations2_closed_machine()
        {
            Log.Info("Sending event ToastSituations2 closed_machine");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("closed_machine")));
        }

        public void ToastSituations2_closed_machine_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations2 closed_machine");

                ContextMarshaller.Marshal(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("closed_machine")));
            }
            else
            {
                _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("closed_machine"));

            }
        }

        /// <summary>
        /// Forwards video_error unchanged. This class sends strings only and carries no error
        /// detail with them.
        /// </summary>
        public void ToastSituations2_video_error()
        {
            Log.Info("Sending event ToastSituations2 video_error");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("video_error")));
        }

        public void ToastSituations2_video_error_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations2 video_error");

                ContextMarshaller.Marshal(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("video_error")));
            }
            else
            {
                _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("video_error"));

            }
        }

        public void ToastSituations2_closed_high_roller_room()
        {
            Log.Info("Sending event ToastSituations2 closed_high_roller_room");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("closed_high_roller_room")));
        }

        public void ToastSituations2_closed_high_roller_room_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations2 closed_high_roller_room");

                ContextMarshaller.Marshal(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("closed_high_roller_room")));
            }
            else
            {
                _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("closed_high_roller_room"));

            }
        }

        public void ToastSituations2_hide()
        {
            Log.Info("Sending event ToastSituations2 hide");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void ToastSituations2_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations2 hide");

                ContextMarshaller.Marshal(Game, () => _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _toastSituations2.StateMachine.SendEvent(new ParamEvent<string>("hide"));

            }
        }

        #endregion

        #region _toastSituations

        /// <summary>
        /// ToastSituations takes fourteen strings, ending in hide. Its three merge_white texts,
        /// LevelToUnlockText and ChallengeEndTimeText are written through their properties, not by
        /// these commands.
        /// </summary>
        public void ToastSituations_piggy_not_available()
        {
            Log.Info("Sending event ToastSituations piggy_not_available");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("piggy_not_available")));
        }

        public void ToastSituations_piggy_not_available_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations piggy_not_available");

                ContextMarshaller.Marshal(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("piggy_not_available")));
            }
            else
            {
                _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("piggy_not_available"));

            }
        }

        public void ToastSituations_server_error()
        {
            Log.Info("Sending event ToastSituations server_error");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("server_error")));
        }

        public void ToastSituations_server_error_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations server_error");

                ContextMarshaller.Marshal(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("server_error")));
            }
            else
            {
                _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("server_error"));

            }
        }

        public void ToastSituations_bonus_collected()
        {
            Log.Info("Sending event ToastSituations bonus_collected");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("bonus_collected")));
        }

        public void ToastSituations_bonus_collected_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations bonus_collected");

                ContextMarshaller.Marshal(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("bonus_collected")));
            }
            else
            {
                _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("bonus_collected"));

            }
        }

        public void ToastSituations_megaBonus_noFriends()
        {
            Log.Info("Sending event ToastSituations megaBonus_noFriends");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("megaBonus_noFriends")));
        }

        public void ToastSituations_megaBonus_noFriends_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations megaBonus_noFriends");

                ContextMarshaller.Marshal(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("megaBonus_noFriends")));
            }
            else
            {
                _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("megaBonus_noFriends"));

            }
        }

        public void ToastSituations_no_options_to_buy()
        {
            Log.Info("Sending event ToastSituations no_options_to_buy");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("no_options_to_buy")));
        }

        public void ToastSituations_no_options_to_buy_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations no_options_to_buy");

                ContextMarshaller.Marshal(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("no_options_to_buy")));
            }
            else
            {
                _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("no_options_to_buy"));

            }
        }

        public void ToastSituations_parlay_ending()
        {
            Log.Info("Sending event ToastSituations parlay_ending");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("parlay_ending")));
        }

        public void ToastSituations_parlay_ending_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations parlay_ending");

                ContextMarshaller.Marshal(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("parlay_ending")));
            }
            else
            {
                _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("parlay_ending"));

            }
        }

        public void ToastSituations_inapp_already_collected()
        {
            Log.Info("Sending event ToastSituations inapp_already_collected");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("inapp_already_collected")));
        }

        public void ToastSituations_inapp_already_collected_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations inapp_already_collected");

                ContextMarshaller.Marshal(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("inapp_already_collected")));
            }
            else
            {
                _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("inapp_already_collected"));

            }
        }

        public void ToastSituations_banned_user()
        {
            Log.Info("Sending event ToastSituations banned_user");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("banned_user")));
        }

        public void ToastSituations_banned_user_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations banned_user");

                ContextMarshaller.Marshal(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("banned_user")));
            }
            else
            {
                _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("banned_user"));

            }
        }

        /// <summary>
        /// The method name and the string both read piggy_wiil_back, and renaming either one alone
        /// would make them disagree. piggy_not_available is a separate command in this same
        /// section.
        /// </summary>
        public void ToastSituations_piggy_wiil_back()
        {
            Log.Info("Sending event ToastSituations piggy_wiil_back");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("piggy_wiil_back")));
        }

        public void ToastSituations_piggy_wiil_back_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations piggy_wiil_back");

                ContextMarshaller.Marshal(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("piggy_wiil_back")));
            }
            else
            {
                _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("piggy_wiil_back"));

            }
        }

        public void ToastSituations_challenge_almost_done()
        {
            Log.Info("Sending event ToastSituations challenge_almost_done");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("challenge_almost_done")));
        }

        public void ToastSituations_challenge_almost_done_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations challenge_almost_done");

                ContextMarshaller.Marshal(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("challenge_almost_done")));
            }
            else
            {
                _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("challenge_almost_done"));

            }
        }

        /// <summary>
        /// internet_lost goes to _toastSituations, while ToastNetworkSwitch_no_connection targets a
        /// different node. Sending one does not affect the other section.
        /// </summary>
        public void ToastSituations_internet_lost()
        {
            Log.Info("Sending event ToastSituations internet_lost");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("internet_lost")));
        }

        public void ToastSituations_internet_lost_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations internet_lost");

                ContextMarshaller.Marshal(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("internet_lost")));
            }
            else
            {
                _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("internet_lost"));

            }
        }

        public void ToastSituations_leaderboard_unlocked()
        {
            Log.Info("Sending event ToastSituations leaderboard_unlocked");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("leaderboard_unlocked")));
        }

        public void ToastSituations_leaderboard_unlocked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations leaderboard_unlocked");

                ContextMarshaller.Marshal(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("leaderboard_unlocked")));
            }
            else
            {
                _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("leaderboard_unlocked"));

            }
        }

        public void ToastSituations_have_shared()
        {
            Log.Info("Sending event ToastSituations have_shared");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("have_shared")));
        }

        public void ToastSituations_have_shared_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations have_shared");

                ContextMarshaller.Marshal(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("have_shared")));
            }
            else
            {
                _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("have_shared"));

            }
        }

        public void ToastSituations_hide()
        {
            Log.Info("Sending event ToastSituations hide");

            ContextMarshaller.MarshalAsync(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void ToastSituations_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastSituations hide");

                ContextMarshaller.Marshal(Game, () => _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _toastSituations.StateMachine.SendEvent(new ParamEvent<string>("hide"));

            }
        }

        #endregion

        #region _toastMachine

        /// <summary>
        /// ToastMachine takes five strings: cannot_be_removed, machines_not_available,
        /// not_available, unexp_problem and hide. Its MachineName text is exposed as
        /// ToastMachineMachineName.
        /// </summary>
        public void ToastMachine_cannot_be_removed()
        {
            Log.Info("Sending event ToastMachine cannot_be_removed");

            ContextMarshaller.MarshalAsync(Game, () => _toastMachine.StateMachine.SendEvent(new ParamEvent<string>("cannot_be_removed")));
        }

        public void ToastMachine_cannot_be_removed_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastMachine cannot_be_removed");

                ContextMarshaller.Marshal(Game, () => _toastMachine.StateMachine.SendEvent(new ParamEvent<string>("cannot_be_removed")));
            }
            else
            {
                _toastMachine.StateMachine.SendEvent(new ParamEvent<string>("cannot_be_removed"));

            }
        }

        public void ToastMachine_machines_not_available()
        {
            Log.Info("Sending event ToastMachine machines_not_available");

            ContextMarshaller.MarshalAsync(Game, () => _toastMachine.StateMachine.SendEvent(new ParamEvent<string>("machines_not_available")));
        }

        public void ToastMachine_machines_not_available_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastMachine machines_not_available");

                ContextMarshaller.Marshal(Game, () => _toastMachine.StateMachine.SendEvent(new ParamEvent<string>("machines_not_available")));
            }
            else
            {
                _toastMachine.StateMachine.SendEvent(new ParamEvent<string>("machines_not_available"));

            }
        }

        /// <summary>
        /// not_available and machines_not_available are distinct strings. Both are sent only to
        /// _toastMachine.
        /// </summary>
        public void ToastMachine_not_available()
        {
            Log.Info("Sending event ToastMachine not_available");

            ContextMarshaller.MarshalAsync(Game, () => _toastMachine.StateMachine.SendEvent(new ParamEvent<string>("not_available")));
        }

        public void ToastMachine_not_available_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastMachine not_available");

                ContextMarshaller.Marshal(Game, () => _toastMachine.StateMachine.SendEvent(new ParamEvent<string>("not_available")));
            }
            else
            {
                _toastMachine.StateMachine.SendEvent(new ParamEvent<string>("not_available"));

            }
        }

        public void ToastMachine_unexp_problem()
        {
            Log.Info("Sending event ToastMachine unexp_problem");

            ContextMarshaller.MarshalAsync(Game, () => _toastMachine.StateMachine.SendEvent(new ParamEvent<string>("unexp_problem")));
        }

        public void ToastMachine_unexp_problem_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastMachine unexp_problem");

                ContextMarshaller.Marshal(Game, () => _toastMachine.StateMachine.SendEvent(new ParamEvent<string>("unexp_problem")));
            }
            else
            {
                _toastMachine.StateMachine.SendEvent(new ParamEvent<string>("unexp_problem"));

            }
        }

        public void ToastMachine_hide()
        {
            Log.Info("Sending event ToastMachine hide");

            ContextMarshaller.MarshalAsync(Game, () => _toastMachine.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void ToastMachine_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastMachine hide");

                ContextMarshaller.Marshal(Game, () => _toastMachine.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _toastMachine.StateMachine.SendEvent(new ParamEvent<string>("hide"));

            }
        }

        #endregion

        #region _toastNetworkSwitch

        /// <summary>
        /// A C# identifier cannot start with a digit, so the 3g string can only appear in a method
        /// name after the ToastNetworkSwitch_ prefix. The string itself is sent unchanged.
        /// </summary>
        public void ToastNetworkSwitch_3g()
        {
            Log.Info("Sending event ToastNetworkSwitch 3g");

            ContextMarshaller.MarshalAsync(Game, () => _toastNetworkSwitch.StateMachine.SendEvent(new ParamEvent<string>("3g")));
        }

        public void ToastNetworkSwitch_3g_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastNetworkSwitch 3g");

                ContextMarshaller.Marshal(Game, () => _toastNetworkSwitch.StateMachine.SendEvent(new ParamEvent<string>("3g")));
            }
            else
            {
                _toastNetworkSwitch.StateMachine.SendEvent(new ParamEvent<string>("3g"));

            }
        }

        /// <summary>
        /// wifi, 3g and no_connection are independent commands. The view keeps no record of the
        /// current network state.
        /// </summary>
        public void ToastNetworkSwitch_wifi()
        {
            Log.Info("Sending event ToastNetworkSwitch wifi");

            ContextMarshaller.MarshalAsync(Game, () => _toastNetworkSwitch.StateMachine.SendEvent(new ParamEvent<string>("wifi")));
        }

        public void ToastNetworkSwitch_wifi_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastNetworkSwitch wifi");

                ContextMarshaller.Marshal(Game, () => _toastNetworkSwitch.StateMachine.SendEvent(new ParamEvent<string>("wifi")));
            }
            else
            {
                _toastNetworkSwitch.StateMachine.SendEvent(new ParamEvent<string>("wifi"));

            }
        }

        public void ToastNetworkSwitch_no_connection()
        {
            Log.Info("Sending event ToastNetworkSwitch no_connection");

            ContextMarshaller.MarshalAsync(Game, () => _toastNetworkSwitch.StateMachine.SendEvent(new ParamEvent<string>("no_connection")));
        }

        public void ToastNetworkSwitch_no_connection_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastNetworkSwitch no_connection");

                ContextMarshaller.Marshal(Game, () => _toastNetworkSwitch.StateMachine.SendEvent(new ParamEvent<string>("no_connection")));
            }
            else
            {
                _toastNetworkSwitch.StateMachine.SendEvent(new ParamEvent<string>("no_connection"));

            }
        }

        /// <summary>
        /// The last command region. It sends hide to the network-switch section only.
        /// </summary>
        public void ToastNetworkSwitch_hide()
        {
            Log.Info("Sending event ToastNetworkSwitch hide");

            ContextMarshaller.MarshalAsync(Game, () => _toastNetworkSwitch.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void ToastNetworkSwitch_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToastNetworkSwitch hide");

                ContextMarshaller.Marshal(Game, () => _toastNetworkSwitch.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _toastNetworkSwitch.StateMachine.SendEvent(new ParamEvent<string>("hide"));

            }
        }

        #endregion

        #endregion



        #region Events handlers

        /// <summary>
        /// Attached to _closeBtn.Clicked in InitializeComponent. The null-conditional invoke makes
        /// a click with no subscribers a logged no-op. An override that skips base stops
        /// CloseBtnClicked from ever being raised.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            CloseBtnClicked?.Invoke();
        }

        /// <summary>
        /// Same pattern for _closeAlbumBtn: log at Info, then raise CloseAlbumBtnClicked if anyone
        /// is subscribed.
        /// </summary>
        protected virtual void OnCloseAlbumBtnClicked()
        {
            Log.Info("CloseAlbumBtnClicked");

            CloseAlbumBtnClicked?.Invoke();
        }

        /// <summary>
        /// Raises ClosePiggyBankBtnClicked after logging. It is attached only if every lookup in
        /// InitializeComponent succeeded.
        /// </summary>
        protected virtual void OnClosePiggyBankBtnClicked()
        {
            Log.Info("ClosePiggyBankBtnClicked");

            ClosePiggyBankBtnClicked?.Invoke();
        }

        /// <summary>
        /// Raises CloseJackpotBtnClicked after logging. Subscribers run on the thread that raised
        /// the button's Clicked.
        /// </summary>
        protected virtual void OnCloseJackpotBtnClicked()
        {
            Log.Info("CloseJackpotBtnClicked");

            CloseJackpotBtnClicked?.Invoke();
        }

        /// <summary>
        /// Raises clickDetectBtnClicked. The handler and event names keep the lower-case c of the
        /// scene name clickDetectBtn.
        /// </summary>
        protected virtual void OnclickDetectBtnClicked()
        {
            Log.Info("clickDetectBtnClicked");

            clickDetectBtnClicked?.Invoke();
        }

        #endregion




        /// <summary>
        /// Detaches the five handlers first, then lets the base node dispose. Each removal is
        /// guarded because a button field can be null when InitializeComponent stopped before
        /// reaching it, or when a subclass cleared it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Removing the handler drops the button's delegate reference to this view. After that,
            // clicks on this button no longer reach OnCloseBtnClicked or raise CloseBtnClicked.
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_closeAlbumBtn != null) _closeAlbumBtn.Clicked -= OnCloseAlbumBtnClicked;
            if (_closePiggyBankBtn != null) _closePiggyBankBtn.Clicked -= OnClosePiggyBankBtnClicked;
            if (_closeJackpotBtn != null) _closeJackpotBtn.Clicked -= OnCloseJackpotBtnClicked;
            if (_clickDetectBtn != null) _clickDetectBtn.Clicked -= OnclickDetectBtnClicked;

            // Called last, after every button is detached, and regardless of the disposing flag,
            // which this override passes through without reading.
            base.Dispose(disposing);
        }
    }
}
