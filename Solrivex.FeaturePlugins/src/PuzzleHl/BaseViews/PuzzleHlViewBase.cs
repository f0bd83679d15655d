/*
 * Exposes a fixed set of scene nodes to outside code. Each protected field holds one node, and a
 * get-only property of the same name returns it. Each ButtonNode field is paired with a
 * parameterless Action event declared just after it. Nothing here assigns a field or raises an
 * event, so every property returns null until its field is set, and C# lets only the declaring
 * type raise a field-like event. Four sets of members repeat once per index from 0 to 14, fifteen
 * each. The index lives only in the member name, so code that walks a set must name each member in
 * turn.
 */
using System;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    public partial class PuzzleHlViewBase : Node
    {
        #region Variables, Properties, Events
        /// <summary>
        /// _root is a separate reference even though the class itself derives from Node, and
        /// nothing here links the two, so SceneRoot need not return this instance. Like every field
        /// in the class it is protected, so a derived class can assign it, and until then it holds
        /// null.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Get-only, so code outside the class hierarchy cannot swap the node. Callers still
        /// receive the same reference and can change the node's own state, because Node is a class
        /// (this type derives from it).
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }

        protected Node _modes;

        public Node Modes
        {
            get { return _modes; }
        }

        protected Node _tutorialHolder;

        public Node TutorialHolder
        {
            get { return _tutorialHolder; }
        }

        protected Node _soundStates;

        public Node SoundStates
        {
            get { return _soundStates; }
        }

        protected Node _popupStates;

        public Node PopupStates
        {
            get { return _popupStates; }
        }

        protected Node _grandPrizeTooltip;

        public Node GrandPrizeTooltip
        {
            get { return _grandPrizeTooltip; }
        }

        /// <summary>
        /// _grandPrizeTooltipBtn and grandPrizeTooltipBtnClicked form the first button and event
        /// pair. The two are independent members, so a click on the button reaches subscribers only
        /// if code in this class raises the event.
        /// </summary>
        protected ButtonNode _grandPrizeTooltipBtn;

        /// <summary>
        /// Field-like Action event: it carries no arguments, so a handler learns which button fired
        /// only from which event it subscribed to. Its backing delegate is null while nobody is
        /// subscribed, so the code that raises it must allow for that, for example with ?.Invoke().
        /// </summary>
        public event Action grandPrizeTooltipBtnClicked;

        public ButtonNode GrandPrizeTooltipBtn
        {
            get { return _grandPrizeTooltipBtn; }
        }

        protected Node _miniPuzzleTooltip;

        public Node MiniPuzzleTooltip
        {
            get { return _miniPuzzleTooltip; }
        }

        protected Node _puzzleTooltipTextStates;

        public Node PuzzleTooltipTextStates
        {
            get { return _puzzleTooltipTextStates; }
        }

        protected Node _blackoutChoiceStates;

        public Node BlackoutChoiceStates
        {
            get { return _blackoutChoiceStates; }
        }

        protected Node _btnPlayTooltip;

        public Node BtnPlayTooltip
        {
            get { return _btnPlayTooltip; }
        }

        protected Node _balancePanel;

        public Node BalancePanel
        {
            get { return _balancePanel; }
        }

        protected Node _balancePanelTooltip;

        public Node BalancePanelTooltip
        {
            get { return _balancePanelTooltip; }
        }

        protected ButtonNode _balancePanelTooltipBtn;

        /// <summary>
        /// Handlers added with += stay attached until removed with -=. As long as this view lives,
        /// it keeps each subscribed handler's target object reachable.
        /// </summary>
        public event Action balancePanelTooltipBtnClicked;

        public ButtonNode BalancePanelTooltipBtn
        {
            get { return _balancePanelTooltipBtn; }
        }

        protected Node _balancePanelpartHolder;

        /// <summary>
        /// Each property name is its field name without the underscore and with the first letter
        /// raised, so a search for either spelling finds the pair. This holds for every member
        /// here, including the casing of BalancePanelpartHolder as written.
        /// </summary>
        public Node BalancePanelpartHolder
        {
            get { return _balancePanelpartHolder; }
        }

        /// <summary>
        /// _puzzleCount is typed as BitmapTextNode rather than Node, so PuzzleCount hands callers
        /// that type's members without a cast. The same holds for every BitmapTextNode field below.
        /// </summary>
        protected BitmapTextNode _puzzleCount;

        public BitmapTextNode PuzzleCount
        {
            get { return _puzzleCount; }
        }

        /// <summary>
        /// _partHolder_start is not part of the indexed PuzzlePr blocks that follow, although each
        /// of those blocks also carries a partHolder node of its own.
        /// </summary>
        protected Node _partHolder_start;

        public Node PartHolder_start
        {
            get { return _partHolder_start; }
        }

        /// <summary>
        /// First of fifteen PuzzlePr blocks, numbered 0 to 14 in ascending order. Each block
        /// declares the same members in the same order: a Node, a ButtonNode with its Clicked
        /// event, a partHolder Node and a lockNumberStates node. Adding an index means copying the
        /// whole block, event included, because no array or list groups these members.
        /// </summary>
        protected Node _puzzlePr_0;

        public Node PuzzlePr_0
        {
            get { return _puzzlePr_0; }
        }

        /// <summary>
        /// Button and event names join the block prefix and the child name. For example, PuzzlePr_0
        /// plus puzzlePrBtn gives PuzzlePr_0puzzlePrBtn and the event puzzlePr_0puzzlePrBtnClicked.
        /// </summary>
        protected ButtonNode _puzzlePr_0puzzlePrBtn;

        public event Action puzzlePr_0puzzlePrBtnClicked;

        public ButtonNode PuzzlePr_0puzzlePrBtn
        {
            get { return _puzzlePr_0puzzlePrBtn; }
        }

        protected Node _puzzlePr_0partHolder;

        public Node PuzzlePr_0partHolder
        {
            get { return _puzzlePr_0partHolder; }
        }

        /// <summary>
        /// Unlike the plain Node "States" members, this one is a ColorCorrectionNode, so the
        /// property returns that specific type. The same holds for lockNumberStates at every index
        /// from 0 to 14.
        /// </summary>
        protected ColorCorrectionNode _puzzlePr_0lockNumberStates;

        public ColorCorrectionNode PuzzlePr_0lockNumberStates
        {
            get { return _puzzlePr_0lockNumberStates; }
        }

        protected Node _puzzlePr_1;

        public Node PuzzlePr_1
        {
            get { return _puzzlePr_1; }
        }

        protected ButtonNode _puzzlePr_1puzzlePrBtn;

        /// <summary>
        /// Each PuzzlePr index has its own event, and Action carries no index. One shared handler
        /// attached to several of these events therefore cannot tell which one fired, so it needs a
        /// separate handler or a closure that captures the index for each.
        /// </summary>
        public event Action puzzlePr_1puzzlePrBtnClicked;

        public ButtonNode PuzzlePr_1puzzlePrBtn
        {
            get { return _puzzlePr_1puzzlePrBtn; }
        }

        protected Node _puzzlePr_1partHolder;

        public Node PuzzlePr_1partHolder
        {
            get { return _puzzlePr_1partHolder; }
        }

        protected ColorCorrectionNode _puzzlePr_1lockNumberStates;

        public ColorCorrectionNode PuzzlePr_1lockNumberStates
        {
            get { return _puzzlePr_1lockNumberStates; }
        }

        protected Node _puzzlePr_2;

        public Node PuzzlePr_2
        {
            get { return _puzzlePr_2; }
        }

        protected ButtonNode _puzzlePr_2puzzlePrBtn;

        public event Action puzzlePr_2puzzlePrBtnClicked;

        public ButtonNode PuzzlePr_2puzzlePrBtn
        {
            get { return _puzzlePr_2puzzlePrBtn; }
        }

        protected Node _puzzlePr_2partHolder;

        public Node PuzzlePr_2partHolder
        {
            get { return _puzzlePr_2partHolder; }
        }

        protected ColorCorrectionNode _puzzlePr_2lockNumberStates;

        public ColorCorrectionNode PuzzlePr_2lockNumberStates
        {
            get { return _puzzlePr_2lockNumberStates; }
        }

        protected Node _puzzlePr_3;

        public Node PuzzlePr_3
        {
            get { return _puzzlePr_3; }
        }

        protected ButtonNode _puzzlePr_3puzzlePrBtn;

        public event Action puzzlePr_3puzzlePrBtnClicked;

        public ButtonNode PuzzlePr_3puzzlePrBtn
        {
            get { return _puzzlePr_3puzzlePrBtn; }
        }

        protected Node _puzzlePr_3partHolder;

        public Node PuzzlePr_3partHolder
        {
            get { return _puzzlePr_3partHolder; }
        }

        protected ColorCorrectionNode _puzzlePr_3lockNumberStates;

        public ColorCorrectionNode PuzzlePr_3lockNumberStates
        {
            get { return _puzzlePr_3lockNumberStates; }
        }

        protected Node _puzzlePr_4;

        public Node PuzzlePr_4
        {
            get { return _puzzlePr_4; }
        }

        protected ButtonNode _puzzlePr_4puzzlePrBtn;

        public event Action puzzlePr_4puzzlePrBtnClicked;

        public ButtonNode PuzzlePr_4puzzlePrBtn
        {
            get { return _puzzlePr_4puzzlePrBtn; }
        }

        protected Node _puzzlePr_4partHolder;

        public Node PuzzlePr_4partHolder
        {
            get { return _puzzlePr_4partHolder; }
        }

        protected ColorCorrectionNode _puzzlePr_4lockNumberStates;

        public ColorCorrectionNode PuzzlePr_4lockNumberStates
        {
            get { return _puzzlePr_4lockNumberStates; }
        }

        protected Node _puzzlePr_5;

        public Node PuzzlePr_5
        {
            get { return _puzzlePr_5; }
        }

        protected ButtonNode _puzzlePr_5puzzlePrBtn;

        public event Action puzzlePr_5puzzlePrBtnClicked;

        public ButtonNode PuzzlePr_5puzzlePrBtn
        {
            get { return _puzzlePr_5puzzlePrBtn; }
        }

        protected Node _puzzlePr_5partHolder;

        public Node PuzzlePr_5partHolder
        {
            get { return _puzzlePr_5partHolder; }
        }

        protected ColorCorrectionNode _puzzlePr_5lockNumberStates;

        public ColorCorrectionNode PuzzlePr_5lockNumberStates
        {
            get { return _puzzlePr_5lockNumberStates; }
        }

        protected Node _puzzlePr_6;

        public Node PuzzlePr_6
        {
            get { return _puzzlePr_6; }
        }

        protected ButtonNode _puzzlePr_6puzzlePrBtn;

        public event Action puzzlePr_6puzzlePrBtnClicked;

        public ButtonNode PuzzlePr_6puzzlePrBtn
        {
            get { return _puzzlePr_6puzzlePrBtn; }
        }

        protected Node _puzzlePr_6partHolder;

        public Node PuzzlePr_6partHolder
        {
            get { return _puzzlePr_6partHolder; }
        }

        protected ColorCorrectionNode _puzzlePr_6lockNumberStates;

        public ColorCorrectionNode PuzzlePr_6lockNumberStates
        {
            get { return _puzzlePr_6lockNumberStates; }
        }

        protected Node _puzzlePr_7;

        public Node PuzzlePr_7
        {
            get { return _puzzlePr_7; }
        }

        protected ButtonNode _puzzlePr_7puzzlePrBtn;

        public event Action puzzlePr_7puzzlePrBtnClicked;

        public ButtonNode PuzzlePr_7puzzlePrBtn
        {
            get { return _puzzlePr_7puzzlePrBtn; }
        }

        protected Node _puzzlePr_7partHolder;

        public Node PuzzlePr_7partHolder
        {
            get { return _puzzlePr_7partHolder; }
        }

        protected ColorCorrectionNode _puzzlePr_7lockNumberStates;

        public ColorCorrectionNode PuzzlePr_7lockNumberStates
        {
            get { return _puzzlePr_7lockNumberStates; }
        }

        protected Node _puzzlePr_8;

        public Node PuzzlePr_8
        {
            get { return _puzzlePr_8; }
        }

        protected ButtonNode _puzzlePr_8puzzlePrBtn;

        /// <summary>
        /// The digit inside the names is the only thing that groups PuzzlePr_8, its button, its
        /// partHolder and its lockNumberStates. Renaming one member of a block leaves the others
        /// unchanged.
        /// </summary>
        public event Action puzzlePr_8puzzlePrBtnClicked;

        public ButtonNode PuzzlePr_8puzzlePrBtn
        {
            get { return _puzzlePr_8puzzlePrBtn; }
        }

        protected Node _puzzlePr_8partHolder;

        public Node PuzzlePr_8partHolder
        {
            get { return _puzzlePr_8partHolder; }
        }

        protected ColorCorrectionNode _puzzlePr_8lockNumberStates;

        public ColorCorrectionNode PuzzlePr_8lockNumberStates
        {
            get { return _puzzlePr_8lockNumberStates; }
        }

        protected Node _puzzlePr_9;

        public Node PuzzlePr_9
        {
            get { return _puzzlePr_9; }
        }

        protected ButtonNode _puzzlePr_9puzzlePrBtn;

        public event Action puzzlePr_9puzzlePrBtnClicked;

        public ButtonNode PuzzlePr_9puzzlePrBtn
        {
            get { return _puzzlePr_9puzzlePrBtn; }
        }

        protected Node _puzzlePr_9partHolder;

        public Node PuzzlePr_9partHolder
        {
            get { return _puzzlePr_9partHolder; }
        }

        protected ColorCorrectionNode _puzzlePr_9lockNumberStates;

        public ColorCorrectionNode PuzzlePr_9lockNumberStates
        {
            get { return _puzzlePr_9lockNumberStates; }
        }

        protected Node _puzzlePr_10;

        public Node PuzzlePr_10
        {
            get { return _puzzlePr_10; }
        }

        protected ButtonNode _puzzlePr_10puzzlePrBtn;

        public event Action puzzlePr_10puzzlePrBtnClicked;

        public ButtonNode PuzzlePr_10puzzlePrBtn
        {
            get { return _puzzlePr_10puzzlePrBtn; }
        }

        protected Node _puzzlePr_10partHolder;

        public Node PuzzlePr_10partHolder
        {
            get { return _puzzlePr_10partHolder; }
        }

        protected ColorCorrectionNode _puzzlePr_10lockNumberStates;

        public ColorCorrectionNode PuzzlePr_10lockNumberStates
        {
            get { return _puzzlePr_10lockNumberStates; }
        }

        protected Node _puzzlePr_11;

        public Node PuzzlePr_11
        {
            get { return _puzzlePr_11; }
        }

        protected ButtonNode _puzzlePr_11puzzlePrBtn;

        public event Action puzzlePr_11puzzlePrBtnClicked;

        public ButtonNode PuzzlePr_11puzzlePrBtn
        {
            get { return _puzzlePr_11puzzlePrBtn; }
        }

        protected Node _puzzlePr_11partHolder;

        public Node PuzzlePr_11partHolder
        {
            get { return _puzzlePr_11partHolder; }
        }

        protected ColorCorrectionNode _puzzlePr_11lockNumberStates;

        public ColorCorrectionNode PuzzlePr_11lockNumberStates
        {
            get { return _puzzlePr_11lockNumberStates; }
        }

        protected Node _puzzlePr_12;

        public Node PuzzlePr_12
        {
            get { return _puzzlePr_12; }
        }

        protected ButtonNode _puzzlePr_12puzzlePrBtn;

        public event Action puzzlePr_12puzzlePrBtnClicked;

        public ButtonNode PuzzlePr_12puzzlePrBtn
        {
            get { return _puzzlePr_12puzzlePrBtn; }
        }

        protected Node _puzzlePr_12partHolder;

        public Node PuzzlePr_12partHolder
        {
            get { return _puzzlePr_12partHolder; }
        }

        protected ColorCorrectionNode _puzzlePr_12lockNumberStates;

        public ColorCorrectionNode PuzzlePr_12lockNumberStates
        {
            get { return _puzzlePr_12lockNumberStates; }
        }

        protected Node _puzzlePr_13;

        public Node PuzzlePr_13
        {
            get { return _puzzlePr_13; }
        }

        protected ButtonNode _puzzlePr_13puzzlePrBtn;

        public event Action puzzlePr_13puzzlePrBtnClicked;

        public ButtonNode PuzzlePr_13puzzlePrBtn
        {
            get { return _puzzlePr_13puzzlePrBtn; }
        }

        protected Node _puzzlePr_13partHolder;

        public Node PuzzlePr_13partHolder
        {
            get { return _puzzlePr_13partHolder; }
        }

        protected ColorCorrectionNode _puzzlePr_13lockNumberStates;

        public ColorCorrectionNode PuzzlePr_13lockNumberStates
        {
            get { return _puzzlePr_13lockNumberStates; }
        }

        /// <summary>
        /// PuzzlePr_14 closes the ascending run, giving fifteen PuzzlePr blocks with indexes 0 to
        /// 14.
        /// </summary>
        protected Node _puzzlePr_14;

        public Node PuzzlePr_14
        {
            get { return _puzzlePr_14; }
        }

        protected ButtonNode _puzzlePr_14puzzlePrBtn;

        public event Action puzzlePr_14puzzlePrBtnClicked;

        public ButtonNode PuzzlePr_14puzzlePrBtn
        {
            get { return _puzzlePr_14puzzlePrBtn; }
        }

        protected Node _puzzlePr_14partHolder;

        public Node PuzzlePr_14partHolder
        {
            get { return _puzzlePr_14partHolder; }
        }

        protected ColorCorrectionNode _puzzlePr_14lockNumberStates;

        public ColorCorrectionNode PuzzlePr_14lockNumberStates
        {
            get { return _puzzlePr_14lockNumberStates; }
        }

        /// <summary>
        /// _grandPrizeText is a BitmapTextNode held apart from the GrandPrizeTooltip node above, so
        /// either reference can be set without the other.
        /// </summary>
        protected BitmapTextNode _grandPrizeText;

        public BitmapTextNode GrandPrizeText
        {
            get { return _grandPrizeText; }
        }

        /// <summary>
        /// _timerStates is a plain Node and _timerText is a BitmapTextNode. They are separate
        /// references, and no code here keeps their contents in step.
        /// </summary>
        protected Node _timerStates;

        public Node TimerStates
        {
            get { return _timerStates; }
        }

        protected BitmapTextNode _timerText;

        public BitmapTextNode TimerText
        {
            get { return _timerText; }
        }

        /// <summary>
        /// _hotDealController is typed only as Node, so callers get nothing beyond Node's members
        /// from HotDealController without a cast.
        /// </summary>
        protected Node _hotDealController;

        public Node HotDealController
        {
            get { return _hotDealController; }
        }

        /// <summary>
        /// _amount, _loyaltyTxt and _priceTxt are BitmapTextNode fields, and no code here connects
        /// any of them to _buyBtn or its event.
        /// </summary>
        protected BitmapTextNode _amount;

        public BitmapTextNode Amount
        {
            get { return _amount; }
        }

        protected BitmapTextNode _loyaltyTxt;

        public BitmapTextNode LoyaltyTxt
        {
            get { return _loyaltyTxt; }
        }

        protected ButtonNode _buyBtn;

        /// <summary>
        /// buyBtnClicked, closeBtnClicked, infoBtnClicked, btnPlayClicked and collectBtnClicked
        /// each pair with the ButtonNode declared just before them. Like every event here, each can
        /// be raised only by code in this class, not by a derived class.
        /// </summary>
        public event Action buyBtnClicked;

        public ButtonNode BuyBtn
        {
            get { return _buyBtn; }
        }

        protected BitmapTextNode _priceTxt;

        public BitmapTextNode PriceTxt
        {
            get { return _priceTxt; }
        }

        protected ButtonNode _closeBtn;

        public event Action closeBtnClicked;

        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        protected ButtonNode _infoBtn;

        public event Action infoBtnClicked;

        public ButtonNode InfoBtn
        {
            get { return _infoBtn; }
        }

        /// <summary>
        /// _btnPlay holds the button, while _btnPlayTooltip above holds a separate Node. This class
        /// keeps the two references independent.
        /// </summary>
        protected ButtonNode _btnPlay;

        public event Action btnPlayClicked;

        public ButtonNode BtnPlay
        {
            get { return _btnPlay; }
        }

        /// <summary>
        /// _collectPositionStates and _collectStates are both plain Node fields. A caller that
        /// swaps one for the other gets no compiler error, so the exact name is the only guard.
        /// </summary>
        protected Node _collectPositionStates;

        public Node CollectPositionStates
        {
            get { return _collectPositionStates; }
        }

        protected Node _collectStates;

        public Node CollectStates
        {
            get { return _collectStates; }
        }

        /// <summary>
        /// _coinsHolder is a plain Node with no event or button paired to it, unlike _collectBtn
        /// that follows.
        /// </summary>
        protected Node _coinsHolder;

        public Node CoinsHolder
        {
            get { return _coinsHolder; }
        }

        protected ButtonNode _collectBtn;

        public event Action collectBtnClicked;

        public ButtonNode CollectBtn
        {
            get { return _collectBtn; }
        }

        protected BitmapTextNode _prizeCollectText;

        public BitmapTextNode PrizeCollectText
        {
            get { return _prizeCollectText; }
        }

        /// <summary>
        /// Lock holders are declared from 14 down to 0, the reverse of the PuzzlePr blocks. The
        /// index in the name, not the declaration order, matches PuzzleLockHolder_14 with
        /// PuzzlePr_14 and PuzzleBtn_14. These are separate nodes from the lockNumberStates members
        /// above.
        /// </summary>
        protected Node _puzzleLockHolder_14;

        public Node PuzzleLockHolder_14
        {
            get { return _puzzleLockHolder_14; }
        }

        protected Node _puzzleLockHolder_13;

        public Node PuzzleLockHolder_13
        {
            get { return _puzzleLockHolder_13; }
        }

        protected Node _puzzleLockHolder_12;

        public Node PuzzleLockHolder_12
        {
            get { return _puzzleLockHolder_12; }
        }

        protected Node _puzzleLockHolder_11;

        public Node PuzzleLockHolder_11
        {
            get { return _puzzleLockHolder_11; }
        }

        protected Node _puzzleLockHolder_10;

        public Node PuzzleLockHolder_10
        {
            get { return _puzzleLockHolder_10; }
        }

        protected Node _puzzleLockHolder_9;

        public Node PuzzleLockHolder_9
        {
            get { return _puzzleLockHolder_9; }
        }

        protected Node _puzzleLockHolder_8;

        public Node PuzzleLockHolder_8
        {
            get { return _puzzleLockHolder_8; }
        }

        protected Node _puzzleLockHolder_7;

        public Node PuzzleLockHolder_7
        {
            get { return _puzzleLockHolder_7; }
        }

        protected Node _puzzleLockHolder_6;

        public Node PuzzleLockHolder_6
        {
            get { return _puzzleLockHolder_6; }
        }

        protected Node _puzzleLockHolder_5;

        public Node PuzzleLockHolder_5
        {
            get { return _puzzleLockHolder_5; }
        }

        protected Node _puzzleLockHolder_4;

        public Node PuzzleLockHolder_4
        {
            get { return _puzzleLockHolder_4; }
        }

        protected Node _puzzleLockHolder_3;

        public Node PuzzleLockHolder_3
        {
            get { return _puzzleLockHolder_3; }
        }

        protected Node _puzzleLockHolder_2;

        public Node PuzzleLockHolder_2
        {
            get { return _puzzleLockHolder_2; }
        }

        protected Node _puzzleLockHolder_1;

        public Node PuzzleLockHolder_1
        {
            get { return _puzzleLockHolder_1; }
        }

        /// <summary>
        /// PuzzleLockHolder_0 ends the descending run of fifteen holders.
        /// </summary>
        protected Node _puzzleLockHolder_0;

        public Node PuzzleLockHolder_0
        {
            get { return _puzzleLockHolder_0; }
        }

        /// <summary>
        /// PuzzleBtn blocks also run from 14 down to 0, each with a ButtonNode, its Clicked event
        /// and a shineStates Node. These events are distinct from the puzzlePrBtnClicked events, so
        /// a subscriber to PuzzlePr_14's button hears nothing from PuzzleBtn_14.
        /// </summary>
        protected ButtonNode _puzzleBtn_14;

        /// <summary>
        /// Here the index comes right before "Clicked", as in puzzleBtn_14Clicked. The PuzzlePr
        /// events put it in the middle instead, as in puzzlePr_14puzzlePrBtnClicked.
        /// </summary>
        public event Action puzzleBtn_14Clicked;

        public ButtonNode PuzzleBtn_14
        {
            get { return _puzzleBtn_14; }
        }

        /// <summary>
        /// shineStates is a plain Node, not a ColorCorrectionNode like lockNumberStates, so the two
        /// per-index "States" members offer callers different types.
        /// </summary>
        protected Node _puzzleBtn_14shineStates;

        public Node PuzzleBtn_14shineStates
        {
            get { return _puzzleBtn_14shineStates; }
        }

        protected ButtonNode _puzzleBtn_13;

        public event Action puzzleBtn_13Clicked;

        public ButtonNode PuzzleBtn_13
        {
            get { return _puzzleBtn_13; }
        }

        protected Node _puzzleBtn_13shineStates;

        public Node PuzzleBtn_13shineStates
        {
            get { return _puzzleBtn_13shineStates; }
        }

        protected ButtonNode _puzzleBtn_12;

        public event Action puzzleBtn_12Clicked;

        public ButtonNode PuzzleBtn_12
        {
            get { return _puzzleBtn_12; }
        }

        protected Node _puzzleBtn_12shineStates;

        public Node PuzzleBtn_12shineStates
        {
            get { return _puzzleBtn_12shineStates; }
        }

        protected ButtonNode _puzzleBtn_11;

        public event Action puzzleBtn_11Clicked;

        public ButtonNode PuzzleBtn_11
        {
            get { return _puzzleBtn_11; }
        }

        protected Node _puzzleBtn_11shineStates;

        public Node PuzzleBtn_11shineStates
        {
            get { return _puzzleBtn_11shineStates; }
        }

        protected ButtonNode _puzzleBtn_10;

        public event Action puzzleBtn_10Clicked;

        public ButtonNode PuzzleBtn_10
        {
            get { return _puzzleBtn_10; }
        }

        protected Node _puzzleBtn_10shineStates;

        public Node PuzzleBtn_10shineStates
        {
            get { return _puzzleBtn_10shineStates; }
        }

        protected ButtonNode _puzzleBtn_9;

        public event Action puzzleBtn_9Clicked;

        public ButtonNode PuzzleBtn_9
        {
            get { return _puzzleBtn_9; }
        }

        protected Node _puzzleBtn_9shineStates;

        public Node PuzzleBtn_9shineStates
        {
            get { return _puzzleBtn_9shineStates; }
        }

        protected ButtonNode _puzzleBtn_8;

        public event Action puzzleBtn_8Clicked;

        public ButtonNode PuzzleBtn_8
        {
            get { return _puzzleBtn_8; }
        }

        protected Node _puzzleBtn_8shineStates;

        public Node PuzzleBtn_8shineStates
        {
            get { return _puzzleBtn_8shineStates; }
        }

        protected ButtonNode _puzzleBtn_7;

        public event Action puzzleBtn_7Clicked;

        public ButtonNode PuzzleBtn_7
        {
            get { return _puzzleBtn_7; }
        }

        protected Node _puzzleBtn_7shineStates;

        public Node PuzzleBtn_7shineStates
        {
            get { return _puzzleBtn_7shineStates; }
        }

        protected ButtonNode _puzzleBtn_6;

        public event Action puzzleBtn_6Clicked;

        public ButtonNode PuzzleBtn_6
        {
            get { return _puzzleBtn_6; }
        }

        protected Node _puzzleBtn_6shineStates;

        public Node PuzzleBtn_6shineStates
        {
            get { return _puzzleBtn_6shineStates; }
        }

        protected ButtonNode _puzzleBtn_5;

        public event Action puzzleBtn_5Clicked;

        public ButtonNode PuzzleBtn_5
        {
            get { return _puzzleBtn_5; }
        }

        protected Node _puzzleBtn_5shineStates;

        public Node PuzzleBtn_5shineStates
        {
            get { return _puzzleBtn_5shineStates; }
        }

        protected ButtonNode _puzzleBtn_4;

        public event Action puzzleBtn_4Clicked;

        public ButtonNode PuzzleBtn_4
        {
            get { return _puzzleBtn_4; }
        }

        protected Node _puzzleBtn_4shineStates;

        public Node PuzzleBtn_4shineStates
        {
            get { return _puzzleBtn_4shineStates; }
        }

        protected ButtonNode _puzzleBtn_3;

        public event Action puzzleBtn_3Clicked;

        public ButtonNode PuzzleBtn_3
        {
            get { return _puzzleBtn_3; }
        }

        protected Node _puzzleBtn_3shineStates;

        public Node PuzzleBtn_3shineStates
        {
            get { return _puzzleBtn_3shineStates; }
        }

        protected ButtonNode _puzzleBtn_2;

        public event Action puzzleBtn_2Clicked;

        public ButtonNode PuzzleBtn_2
        {
            get { return _puzzleBtn_2; }
        }

        protected Node _puzzleBtn_2shineStates;

        public Node PuzzleBtn_2shineStates
        {
            get { return _puzzleBtn_2shineStates; }
        }

        protected ButtonNode _puzzleBtn_1;

        public event Action puzzleBtn_1Clicked;

        public ButtonNode PuzzleBtn_1
        {
            get { return _puzzleBtn_1; }
        }

        protected Node _puzzleBtn_1shineStates;

        public Node PuzzleBtn_1shineStates
        {
            get { return _puzzleBtn_1shineStates; }
        }

        protected ButtonNode _puzzleBtn_0;

        /// <summary>
        /// puzzleBtn_0Clicked is the last of fifteen PuzzleBtn events. Together with the fifteen
        /// PuzzlePr events and the seven single-button events, the class declares thirty-seven
        /// events, all of type Action, one for each ButtonNode field.
        /// </summary>
        public event Action puzzleBtn_0Clicked;

        public ButtonNode PuzzleBtn_0
        {
            get { return _puzzleBtn_0; }
        }

        protected Node _puzzleBtn_0shineStates;

        public Node PuzzleBtn_0shineStates
        {
            get { return _puzzleBtn_0shineStates; }
        }

        /// <summary>
        /// _bgAnimStates, _contentStates, _contentHolder and _progressAnimStates are plain Node
        /// fields, so their properties give callers only Node's members.
        /// </summary>
        protected Node _bgAnimStates;

        public Node BgAnimStates
        {
            get { return _bgAnimStates; }
        }

        protected Node _contentStates;

        public Node ContentStates
        {
            get { return _contentStates; }
        }

        protected Node _contentHolder;

        public Node ContentHolder
        {
            get { return _contentHolder; }
        }

        protected Node _progressAnimStates;

        public Node ProgressAnimStates
        {
            get { return _progressAnimStates; }
        }

        /// <summary>
        /// ProgressBarNode fields run from 14 down to 0, like the lock holders and PuzzleBtn
        /// blocks. Each has only a getter, so a caller changes a bar through the returned node
        /// rather than by replacing it.
        /// </summary>
        protected ProgressBarNode _progressB_14;

        public ProgressBarNode ProgressB_14
        {
            get { return _progressB_14; }
        }

        protected ProgressBarNode _progressB_13;

        public ProgressBarNode ProgressB_13
        {
            get { return _progressB_13; }
        }

        protected ProgressBarNode _progressB_12;

        public ProgressBarNode ProgressB_12
        {
            get { return _progressB_12; }
        }

        protected ProgressBarNode _progressB_11;

        public ProgressBarNode ProgressB_11
        {
            get { return _progressB_11; }
        }

        protected ProgressBarNode _progressB_10;

        public ProgressBarNode ProgressB_10
        {
            get { return _progressB_10; }
        }

        protected ProgressBarNode _progressB_9;

        public ProgressBarNode ProgressB_9
        {
            get { return _progressB_9; }
        }

        protected ProgressBarNode _progressB_8;

        public ProgressBarNode ProgressB_8
        {
            get { return _progressB_8; }
        }

        protected ProgressBarNode _progressB_7;

        public ProgressBarNode ProgressB_7
        {
            get { return _progressB_7; }
        }

        protected ProgressBarNode _progressB_6;

        public ProgressBarNode ProgressB_6
        {
            get { return _progressB_6; }
        }

        protected ProgressBarNode _progressB_5;

        public ProgressBarNode ProgressB_5
        {
            get { return _progressB_5; }
        }

        protected ProgressBarNode _progressB_4;

        public ProgressBarNode ProgressB_4
        {
            get { return _progressB_4; }
        }

        protected ProgressBarNode _progressB_3;

        public ProgressBarNode ProgressB_3
        {
            get { return _progressB_3; }
        }

        protected ProgressBarNode _progressB_2;

        public ProgressBarNode ProgressB_2
        {
            get { return _progressB_2; }
        }

        protected ProgressBarNode _progressB_1;

        public ProgressBarNode ProgressB_1
        {
            get { return _progressB_1; }
        }

        /// <summary>
        /// _progressB_0 closes the last indexed set of fifteen ProgressBarNode fields. The class
        /// has no indexer, so looping over the bars needs a hand-built array or a switch on the
        /// index.
        /// </summary>
        protected ProgressBarNode _progressB_0;

        public ProgressBarNode ProgressB_0
        {
            get { return _progressB_0; }
        }
        #endregion
    }
}
