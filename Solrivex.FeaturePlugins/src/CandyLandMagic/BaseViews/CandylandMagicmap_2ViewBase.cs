/*
 * Wraps an already built scene tree in a typed view that exposes named nodes and sends named
 * state-machine events to them. The constructor takes on the root's bounds, attaches the root as a
 * child, and then resolves every other node field by name. Each search is scoped under a parent
 * resolved earlier, so a missing node stops construction with a ViewVerificationException. After
 * that, the read-only properties hand out the resolved nodes, and the event methods send a string
 * ParamEvent to a node's StateMachine. Each event comes in two forms: one queues the send on the
 * Game context through ContextMarshaller.MarshalAsync, and a _Sync form uses
 * ContextMarshaller.Marshal or, when marshal is false, sends directly on the caller's thread.
 */
namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    /// <summary>
    /// Base for a view whose state is only the node references set in the constructor. Subclasses
    /// inherit the protected fields and can override OnInitialize and OnDeinitialize. Nothing here
    /// clears the references on deinitialize.
    /// </summary>
    public class CandylandMagicmap_2ViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// The node handed to the constructor, which is also attached as a child of this view. The
        /// search for Modes starts here, and every other search starts from Modes or one of its
        /// descendants.
        /// </summary>
        protected Pulse.Scene.Node _root;

        /// <summary>
        /// Found by the name Modes under _root. Every later lookup starts at this node or at a node
        /// found beneath it, so it has to resolve first. Its StateMachine receives the inactive,
        /// hide and show events.
        /// </summary>
        protected Pulse.Scene.Node _modes;

        /// <summary>
        /// Searched under _modes, not under _sledStates. Its events share names such as sled_0 with
        /// _sledStates, but they go to this node's own state machine.
        /// </summary>
        protected Pulse.Scene.Node _sledStates_top;

        /// <summary>
        /// Scope for the _greenGnomeHolder lookup and target of the greenGnome_* events.
        /// </summary>
        protected Pulse.Scene.Node _greenGnomeStates;

        /// <summary>
        /// Looked up only from _greenGnomeStates. No event method here targets it; it is reached
        /// only through GreenGnomeHolder.
        /// </summary>
        protected Pulse.Scene.Node _greenGnomeHolder;

        /// <summary>
        /// Second sled state node, searched under _modes. It receives the same sled_* event names
        /// as _sledStates_top, but through its own StateMachine.
        /// </summary>
        protected Pulse.Scene.Node _sledStates;

        /// <summary>
        /// Starting node for five lookups: the challenge holder, text states, giftBoxHolder_8, bag
        /// states and its own giftBoxHolder_fake. It also receives the machine_* events.
        /// </summary>
        protected Pulse.Scene.Node _machine_3;

        /// <summary>
        /// Resolved under _machine_3. No event method here targets it.
        /// </summary>
        protected Pulse.Scene.Node _machineChallengeHolder;

        /// <summary>
        /// Resolved under _machine_3 and used as the scope for _machineWinText. It receives the
        /// text_* events.
        /// </summary>
        protected Pulse.Scene.Node _textStates;

        /// <summary>
        /// BitmapTextNode found from _textStates and exposed through MachineWinText. Nothing in
        /// this class sets its text.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _machineWinText;

        /// <summary>
        /// Searched under _machine_3. By contrast, giftBoxHolder_1 to _6 are searched under _modes
        /// and giftBoxHolder_0 under _machine_2.
        /// </summary>
        protected Pulse.Scene.Node _giftBoxHolder_8;

        /// <summary>
        /// Found under _machine_3. It is the scope for the four bigBag lookups and the target of
        /// the step_* events.
        /// </summary>
        protected Pulse.Scene.Node _bagsStates;

        /// <summary>
        /// First of four bag nodes under _bagsStates. Each bag is the starting node for its own
        /// giftsWin and giftsCount text nodes.
        /// </summary>
        protected Pulse.Scene.Node _bigBag_0;

        /// <summary>
        /// Looked up by the plain name giftsWin starting at _bigBag_0. All four bags reuse that
        /// name, so the bag the search starts at is what tells them apart. The field name adds the
        /// bag prefix for the same reason.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _bigBag_0giftsWin;

        /// <summary>
        /// Same scoping as _bigBag_0giftsWin, for the giftsCount text of bag 0.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _bigBag_0giftsCount;

        /// <summary>
        /// Second bag under _bagsStates, with its own giftsWin and giftsCount children looked up
        /// from it.
        /// </summary>
        protected Pulse.Scene.Node _bigBag_1;

        /// <summary>
        /// giftsWin text searched from _bigBag_1 rather than from _bagsStates.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _bigBag_1giftsWin;

        protected Pulse.Scene.BitmapTextNode _bigBag_1giftsCount;

        /// <summary>
        /// Third bag under _bagsStates. Its two text children are resolved from this node.
        /// </summary>
        protected Pulse.Scene.Node _bigBag_2;

        protected Pulse.Scene.BitmapTextNode _bigBag_2giftsWin;

        protected Pulse.Scene.BitmapTextNode _bigBag_2giftsCount;

        /// <summary>
        /// Fourth bag under _bagsStates. Its two text children are resolved from this node.
        /// </summary>
        protected Pulse.Scene.Node _bigBag_3;

        protected Pulse.Scene.BitmapTextNode _bigBag_3giftsWin;

        protected Pulse.Scene.BitmapTextNode _bigBag_3giftsCount;

        /// <summary>
        /// ColorCorrectionNode named giftBoxHolder_fake, searched from _machine_3. _machine_2 is
        /// also searched for that name, so the field carries the machine prefix, and the starting
        /// node decides which node is found.
        /// </summary>
        protected Pulse.Scene.ColorCorrectionNode _machine_3giftBoxHolder_fake;

        /// <summary>
        /// Requested as a TileNode under _modes. It is paired with _tileGift_bot, which is resolved
        /// right after it.
        /// </summary>
        protected Pulse.Scene.TileNode _tileGift_top;

        protected Pulse.Scene.TileNode _tileGift_bot;

        /// <summary>
        /// giftBoxHolder_1 to _6 are each searched directly under _modes. None of them has an event
        /// method here.
        /// </summary>
        protected Pulse.Scene.Node _giftBoxHolder_1;

        protected Pulse.Scene.Node _giftBoxHolder_2;

        protected Pulse.Scene.Node _giftBoxHolder_3;

        protected Pulse.Scene.Node _giftBoxHolder_4;

        protected Pulse.Scene.Node _giftBoxHolder_5;

        protected Pulse.Scene.Node _giftBoxHolder_6;

        /// <summary>
        /// Starting node for giftBoxHolder_0, its own giftBoxHolder_fake and itemHolder_fake. Like
        /// the other two machines, it receives the machine_* events.
        /// </summary>
        protected Pulse.Scene.Node _machine_2;

        /// <summary>
        /// The only numbered gift box holder searched from _machine_2.
        /// </summary>
        protected Pulse.Scene.Node _giftBoxHolder_0;

        protected Pulse.Scene.ColorCorrectionNode _machine_2giftBoxHolder_fake;

        /// <summary>
        /// ColorCorrectionNode searched from _machine_2. No other lookup here uses this name, so
        /// its field has no machine prefix.
        /// </summary>
        protected Pulse.Scene.ColorCorrectionNode _itemHolder_fake;

        /// <summary>
        /// Scope for _redGmoneHolder and target of the machine_* events.
        /// </summary>
        protected Pulse.Scene.Node _machine_1;

        /// <summary>
        /// Resolved under _machine_1 by the exact string redGmoneHolder. The lookup is by name, so
        /// this spelling has to match the node in the tree.
        /// </summary>
        protected Pulse.Scene.Node _redGmoneHolder;

        /// <summary>
        /// TileNode under _modes, paired with _tileItem_bot.
        /// </summary>
        protected Pulse.Scene.TileNode _tileItem_top;

        protected Pulse.Scene.TileNode _tileItem_bot;

        /// <summary>
        /// itemHolder_6 down to itemHolder_0 are searched under _modes, in descending order. The
        /// order only changes which missing node is reported first.
        /// </summary>
        protected Pulse.Scene.Node _itemHolder_6;

        protected Pulse.Scene.Node _itemHolder_5;

        protected Pulse.Scene.Node _itemHolder_4;

        protected Pulse.Scene.Node _itemHolder_3;

        protected Pulse.Scene.Node _itemHolder_2;

        protected Pulse.Scene.Node _itemHolder_1;

        protected Pulse.Scene.Node _itemHolder_0;

        /// <summary>
        /// Returns the node that was passed to the constructor and added as a child, not this view
        /// itself.
        /// </summary>
        public Pulse.Scene.Node SceneRoot
        {
            get => _root;
        }

        /// <summary>
        /// These getters return the resolved nodes. After the constructor succeeds each one is
        /// non-null, because a null lookup would have thrown, unless a subclass later reassigns the
        /// protected field.
        /// </summary>
        public Pulse.Scene.Node Modes
        {
            get => _modes;
        }

        public Pulse.Scene.Node SledStates_top
        {
            get => _sledStates_top;
        }

        public Pulse.Scene.Node GreenGnomeStates
        {
            get => _greenGnomeStates;
        }

        public Pulse.Scene.Node GreenGnomeHolder
        {
            get => _greenGnomeHolder;
        }

        public Pulse.Scene.Node SledStates
        {
            get => _sledStates;
        }

        public Pulse.Scene.Node Machine_3
        {
            get => _machine_3;
        }

        public Pulse.Scene.Node MachineChallengeHolder
        {
            get => _machineChallengeHolder;
        }

        public Pulse.Scene.Node TextStates
        {
            get => _textStates;
        }

        /// <summary>
        /// Typed as BitmapTextNode, matching the type requested in its lookup.
        /// </summary>
        public Pulse.Scene.BitmapTextNode MachineWinText
        {
            get => _machineWinText;
        }

        public Pulse.Scene.Node GiftBoxHolder_8
        {
            get => _giftBoxHolder_8;
        }

        public Pulse.Scene.Node BagsStates
        {
            get => _bagsStates;
        }

        public Pulse.Scene.Node BigBag_0
        {
            get => _bigBag_0;
        }

        /// <summary>
        /// Gives the giftsWin node of bag 0 only. The other bags expose their own same-named node
        /// through the matching BigBag_N property.
        /// </summary>
        public Pulse.Scene.BitmapTextNode BigBag_0giftsWin
        {
            get => _bigBag_0giftsWin;
        }

        public Pulse.Scene.BitmapTextNode BigBag_0giftsCount
        {
            get => _bigBag_0giftsCount;
        }

        public Pulse.Scene.Node BigBag_1
        {
            get => _bigBag_1;
        }

        public Pulse.Scene.BitmapTextNode BigBag_1giftsWin
        {
            get => _bigBag_1giftsWin;
        }

        public Pulse.Scene.BitmapTextNode BigBag_1giftsCount
        {
            get => _bigBag_1giftsCount;
        }

        public Pulse.Scene.Node BigBag_2
        {
            get => _bigBag_2;
        }

        public Pulse.Scene.BitmapTextNode BigBag_2giftsWin
        {
            get => _bigBag_2giftsWin;
        }

        public Pulse.Scene.BitmapTextNode BigBag_2giftsCount
        {
            get => _bigBag_2giftsCount;
        }

        public Pulse.Scene.Node BigBag_3
        {
            get => _bigBag_3;
        }

        public Pulse.Scene.BitmapTextNode BigBag_3giftsWin
        {
            get => _bigBag_3giftsWin;
        }

        public Pulse.Scene.BitmapTextNode BigBag_3giftsCount
        {
            get => _bigBag_3giftsCount;
        }

        /// <summary>
        /// Exposes the copy found under machine_3. Machine_2giftBoxHolder_fake exposes the one
        /// found under machine_2.
        /// </summary>
        public Pulse.Scene.ColorCorrectionNode Machine_3giftBoxHolder_fake
        {
            get => _machine_3giftBoxHolder_fake;
        }

        public Pulse.Scene.TileNode TileGift_top
        {
            get => _tileGift_top;
        }

        public Pulse.Scene.TileNode TileGift_bot
        {
            get => _tileGift_bot;
        }

        public Pulse.Scene.Node GiftBoxHolder_1
        {
            get => _giftBoxHolder_1;
        }

        public Pulse.Scene.Node GiftBoxHolder_2
        {
            get => _giftBoxHolder_2;
        }

        public Pulse.Scene.Node GiftBoxHolder_3
        {
            get => _giftBoxHolder_3;
        }

        public Pulse.Scene.Node GiftBoxHolder_4
        {
            get => _giftBoxHolder_4;
        }

        public Pulse.Scene.Node GiftBoxHolder_5
        {
            get => _giftBoxHolder_5;
        }

        public Pulse.Scene.Node GiftBoxHolder_6
        {
            get => _giftBoxHolder_6;
        }

        public Pulse.Scene.Node Machine_2
        {
            get => _machine_2;
        }

        public Pulse.Scene.Node GiftBoxHolder_0
        {
            get => _giftBoxHolder_0;
        }

        public Pulse.Scene.ColorCorrectionNode Machine_2giftBoxHolder_fake
        {
            get => _machine_2giftBoxHolder_fake;
        }

        public Pulse.Scene.ColorCorrectionNode ItemHolder_fake
        {
            get => _itemHolder_fake;
        }

        public Pulse.Scene.Node Machine_1
        {
            get => _machine_1;
        }

        /// <summary>
        /// The property keeps the same spelling as the node name it was resolved from.
        /// </summary>
        public Pulse.Scene.Node RedGmoneHolder
        {
            get => _redGmoneHolder;
        }

        public Pulse.Scene.TileNode TileItem_top
        {
            get => _tileItem_top;
        }

        public Pulse.Scene.TileNode TileItem_bot
        {
            get => _tileItem_bot;
        }

        public Pulse.Scene.Node ItemHolder_6
        {
            get => _itemHolder_6;
        }

        public Pulse.Scene.Node ItemHolder_5
        {
            get => _itemHolder_5;
        }

        public Pulse.Scene.Node ItemHolder_4
        {
            get => _itemHolder_4;
        }

        public Pulse.Scene.Node ItemHolder_3
        {
            get => _itemHolder_3;
        }

        public Pulse.Scene.Node ItemHolder_2
        {
            get => _itemHolder_2;
        }

        public Pulse.Scene.Node ItemHolder_1
        {
            get => _itemHolder_1;
        }

        public Pulse.Scene.Node ItemHolder_0
        {
            get => _itemHolder_0;
        }

        /// <summary>
        /// root must be non-null. root.Game and root.ContentManager are read for the base
        /// constructor call before the body runs, so a null root throws NullReferenceException at
        /// that point.
        /// </summary>
        public CandylandMagicmap_2ViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copies the root's bounds so that this wrapper reports the same area as the tree it
            // holds.
            BoundingRect = root.BoundingRect;
            // The root is attached before any lookup runs. If a lookup then fails, the exception
            // leaves the constructor after the root is already a child of this partly filled view.
            AddChild(root);
            // Resolves every field and throws ViewVerificationException naming the first field
            // whose node could not be found.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line before the base logic. A subclass override that skips
        /// base.OnInitialize also skips this trace and the base behaviour.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Does not clear the node fields, so after deinitialize the properties still return the
        /// same nodes.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Sets _root, then resolves each field with BfSearch&lt;T&gt;(name) on a parent assigned
        /// earlier in this method. After each call it checks for null and throws
        /// ViewVerificationException with the field name. The order is therefore binding: a parent
        /// must be assigned before any child search uses it, for example _textStates before
        /// _machineWinText. Fields assigned before a failing lookup keep their values. The names
        /// searched are node names in the tree, not field names, so giftsWin and giftsCount are
        /// each searched four times from different bags.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");

            if (_modes == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");

            _sledStates_top = _modes.BfSearch<Pulse.Scene.Node>("sledStates_top");

            if (_sledStates_top == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _sledStates_top");

            _greenGnomeStates = _modes.BfSearch<Pulse.Scene.Node>("greenGnomeStates");

            if (_greenGnomeStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _greenGnomeStates");

            _greenGnomeHolder = _greenGnomeStates.BfSearch<Pulse.Scene.Node>("greenGnomeHolder");

            if (_greenGnomeHolder == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _greenGnomeHolder");

            _sledStates = _modes.BfSearch<Pulse.Scene.Node>("sledStates");

            if (_sledStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _sledStates");

            _machine_3 = _modes.BfSearch<Pulse.Scene.Node>("machine_3");

            if (_machine_3 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _machine_3");

            _machineChallengeHolder = _machine_3.BfSearch<Pulse.Scene.Node>("machineChallengeHolder");

            if (_machineChallengeHolder == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _machineChallengeHolder");

            _textStates = _machine_3.BfSearch<Pulse.Scene.Node>("textStates");

            if (_textStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _textStates");

            _machineWinText = _textStates.BfSearch<Pulse.Scene.BitmapTextNode>("machineWinText");

            if (_machineWinText == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _machineWinText");

            _giftBoxHolder_8 = _machine_3.BfSearch<Pulse.Scene.Node>("giftBoxHolder_8");

            if (_giftBoxHolder_8 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftBoxHolder_8");

            _bagsStates = _machine_3.BfSearch<Pulse.Scene.Node>("bagsStates");

            if (_bagsStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bagsStates");

            _bigBag_0 = _bagsStates.BfSearch<Pulse.Scene.Node>("bigBag_0");

            if (_bigBag_0 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bigBag_0");

            _bigBag_0giftsWin = _bigBag_0.BfSearch<Pulse.Scene.BitmapTextNode>("giftsWin");

            if (_bigBag_0giftsWin == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bigBag_0giftsWin");

            _bigBag_0giftsCount = _bigBag_0.BfSearch<Pulse.Scene.BitmapTextNode>("giftsCount");

            if (_bigBag_0giftsCount == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bigBag_0giftsCount");

            _bigBag_1 = _bagsStates.BfSearch<Pulse.Scene.Node>("bigBag_1");

            if (_bigBag_1 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bigBag_1");

            _bigBag_1giftsWin = _bigBag_1.BfSearch<Pulse.Scene.BitmapTextNode>("giftsWin");

            if (_bigBag_1giftsWin == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bigBag_1giftsWin");

            _bigBag_1giftsCount = _bigBag_1.BfSearch<Pulse.Scene.BitmapTextNode>("giftsCount");

            if (_bigBag_1giftsCount == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bigBag_1giftsCount");

            _bigBag_2 = _bagsStates.BfSearch<Pulse.Scene.Node>("bigBag_2");

            if (_bigBag_2 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bigBag_2");

            _bigBag_2giftsWin = _bigBag_2.BfSearch<Pulse.Scene.BitmapTextNode>("giftsWin");

            if (_bigBag_2giftsWin == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bigBag_2giftsWin");

            _bigBag_2giftsCount = _bigBag_2.BfSearch<Pulse.Scene.BitmapTextNode>("giftsCount");

            if (_bigBag_2giftsCount == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bigBag_2giftsCount");

            _bigBag_3 = _bagsStates.BfSearch<Pulse.Scene.Node>("bigBag_3");

            if (_bigBag_3 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bigBag_3");

            _bigBag_3giftsWin = _bigBag_3.BfSearch<Pulse.Scene.BitmapTextNode>("giftsWin");

            if (_bigBag_3giftsWin == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bigBag_3giftsWin");

            _bigBag_3giftsCount = _bigBag_3.BfSearch<Pulse.Scene.BitmapTextNode>("giftsCount");

            if (_bigBag_3giftsCount == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bigBag_3giftsCount");

            _machine_3giftBoxHolder_fake = _machine_3.BfSearch<Pulse.Scene.ColorCorrectionNode>("giftBoxHolder_fake");

            if (_machine_3giftBoxHolder_fake == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _machine_3giftBoxHolder_fake");

            _tileGift_top = _modes.BfSearch<Pulse.Scene.TileNode>("tileGift_top");

            if (_tileGift_top == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tileGift_top");

            _tileGift_bot = _modes.BfSearch<Pulse.Scene.TileNode>("tileGift_bot");

            if (_tileGift_bot == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tileGift_bot");

            _giftBoxHolder_1 = _modes.BfSearch<Pulse.Scene.Node>("giftBoxHolder_1");

            if (_giftBoxHolder_1 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftBoxHolder_1");

            _giftBoxHolder_2 = _modes.BfSearch<Pulse.Scene.Node>("giftBoxHolder_2");

            if (_giftBoxHolder_2 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftBoxHolder_2");

            _giftBoxHolder_3 = _modes.BfSearch<Pulse.Scene.Node>("giftBoxHolder_3");

            if (_giftBoxHolder_3 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftBoxHolder_3");

            _giftBoxHolder_4 = _modes.BfSearch<Pulse.Scene.Node>("giftBoxHolder_4");

            if (_giftBoxHolder_4 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftBoxHolder_4");

            _giftBoxHolder_5 = _modes.BfSearch<Pulse.Scene.Node>("giftBoxHolder_5");

            if (_giftBoxHolder_5 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftBoxHolder_5");

            _giftBoxHolder_6 = _modes.BfSearch<Pulse.Scene.Node>("giftBoxHolder_6");

            if (_giftBoxHolder_6 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftBoxHolder_6");

            _machine_2 = _modes.BfSearch<Pulse.Scene.Node>("machine_2");

            if (_machine_2 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _machine_2");

            _giftBoxHolder_0 = _machine_2.BfSearch<Pulse.Scene.Node>("giftBoxHolder_0");

            if (_giftBoxHolder_0 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftBoxHolder_0");

            _machine_2giftBoxHolder_fake = _machine_2.BfSearch<Pulse.Scene.ColorCorrectionNode>("giftBoxHolder_fake");

            if (_machine_2giftBoxHolder_fake == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _machine_2giftBoxHolder_fake");

            _itemHolder_fake = _machine_2.BfSearch<Pulse.Scene.ColorCorrectionNode>("itemHolder_fake");

            if (_itemHolder_fake == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemHolder_fake");

            _machine_1 = _modes.BfSearch<Pulse.Scene.Node>("machine_1");

            if (_machine_1 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _machine_1");

            _redGmoneHolder = _machine_1.BfSearch<Pulse.Scene.Node>("redGmoneHolder");

            if (_redGmoneHolder == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _redGmoneHolder");

            _tileItem_top = _modes.BfSearch<Pulse.Scene.TileNode>("tileItem_top");

            if (_tileItem_top == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tileItem_top");

            _tileItem_bot = _modes.BfSearch<Pulse.Scene.TileNode>("tileItem_bot");

            if (_tileItem_bot == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tileItem_bot");

            _itemHolder_6 = _modes.BfSearch<Pulse.Scene.Node>("itemHolder_6");

            if (_itemHolder_6 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemHolder_6");

            _itemHolder_5 = _modes.BfSearch<Pulse.Scene.Node>("itemHolder_5");

            if (_itemHolder_5 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemHolder_5");

            _itemHolder_4 = _modes.BfSearch<Pulse.Scene.Node>("itemHolder_4");

            if (_itemHolder_4 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemHolder_4");

            _itemHolder_3 = _modes.BfSearch<Pulse.Scene.Node>("itemHolder_3");

            if (_itemHolder_3 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemHolder_3");

            _itemHolder_2 = _modes.BfSearch<Pulse.Scene.Node>("itemHolder_2");

            if (_itemHolder_2 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemHolder_2");

            _itemHolder_1 = _modes.BfSearch<Pulse.Scene.Node>("itemHolder_1");

            if (_itemHolder_1 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemHolder_1");

            _itemHolder_0 = _modes.BfSearch<Pulse.Scene.Node>("itemHolder_0");

            if (_itemHolder_0 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemHolder_0");

        }

        /// <summary>
        /// Queues the inactive event for the Modes state machine on the Game context and returns
        /// without a result. The Info line is written on the calling thread before the send is
        /// queued.
        /// </summary>
        public void Modes_inactive()
        {
            Log.Info("Sending event Modes inactive");
            // The lambda reads _modes when it runs, not when it is queued, so it uses whatever the
            // field holds at that moment.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inactive")));
        }

        /// <summary>
        /// Same event as Modes_inactive. With marshal true, the default, it logs and goes through
        /// ContextMarshaller.Marshal. With marshal false it neither logs nor marshals and sends on
        /// the caller's thread.
        /// </summary>
        public void Modes_inactive_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event Modes inactive");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inactive")));
            }
            else {
                // Unlogged path: no Info entry is written for this send, so it does not appear
                // among the logged events.
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("inactive"));
            }
        }
        /// <summary>
        /// Queues hide for _modes. A new ParamEvent is built inside the lambda at send time, so no
        /// event object is shared between calls.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Hide through Marshal when marshal is true. Otherwise it sends directly and skips the log
        /// line.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event Modes hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Queues show for _modes through MarshalAsync on Game.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }

        /// <summary>
        /// show for _modes. The marshal flag picks between ContextMarshaller.Marshal with logging
        /// and a direct, unlogged send.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event Modes show");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            }
            else {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Queues sled_1_2 to _sledStates_top only. The same name sent through sledStates_sled_1_2
        /// reaches the other sled node.
        /// </summary>
        public void sledStates_top_sled_1_2()
        {
            Log.Info("Sending event sledStates_top sled_1_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_1_2")));
        }

        /// <summary>
        /// Marshalled or direct form of sled_1_2 for _sledStates_top. The logged text names the
        /// node and the event.
        /// </summary>
        public void sledStates_top_sled_1_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sledStates_top sled_1_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_1_2")));
            }
            else {
                _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_1_2"));
            }
        }
        /// <summary>
        /// Queues sled_4 to the top sled state machine.
        /// </summary>
        public void sledStates_top_sled_4()
        {
            Log.Info("Sending event sledStates_top sled_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_4")));
        }

        /// <summary>
        /// sled_4 for _sledStates_top. Passing false sends at once on the current thread, without
        /// logging.
        /// </summary>
        public void sledStates_top_sled_4_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sledStates_top sled_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_4")));
            }
            else {
                _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_4"));
            }
        }
        /// <summary>
        /// Queues sled_0_1 for _sledStates_top. sledStates_sled_0_1 carries the same string to
        /// _sledStates.
        /// </summary>
        public void sledStates_top_sled_0_1()
        {
            Log.Info("Sending event sledStates_top sled_0_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_0_1")));
        }

        /// <summary>
        /// sled_0_1 for the top sled. With the default true it marshals through Game and logs
        /// first.
        /// </summary>
        public void sledStates_top_sled_0_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sledStates_top sled_0_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_0_1")));
            }
            else {
                _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_0_1"));
            }
        }
        /// <summary>
        /// Queues sled_3_4 for _sledStates_top on the Game context.
        /// </summary>
        public void sledStates_top_sled_3_4()
        {
            Log.Info("Sending event sledStates_top sled_3_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_3_4")));
        }

        /// <summary>
        /// sled_3_4 for the top sled. With marshal false the send happens inline and is not logged.
        /// </summary>
        public void sledStates_top_sled_3_4_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sledStates_top sled_3_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_3_4")));
            }
            else {
                _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_3_4"));
            }
        }
        /// <summary>
        /// Queues sled_1 for _sledStates_top.
        /// </summary>
        public void sledStates_top_sled_1()
        {
            Log.Info("Sending event sledStates_top sled_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_1")));
        }

        /// <summary>
        /// sled_1 for the top sled, using Marshal instead of MarshalAsync when marshal is true.
        /// </summary>
        public void sledStates_top_sled_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sledStates_top sled_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_1")));
            }
            else {
                _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_1"));
            }
        }
        /// <summary>
        /// Queues sled_3 for _sledStates_top.
        /// </summary>
        public void sledStates_top_sled_3()
        {
            Log.Info("Sending event sledStates_top sled_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_3")));
        }

        /// <summary>
        /// sled_3 for the top sled. The false branch calls SendEvent directly on the caller's
        /// thread.
        /// </summary>
        public void sledStates_top_sled_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sledStates_top sled_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_3")));
            }
            else {
                _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_3"));
            }
        }
        /// <summary>
        /// Queues sled_2 for _sledStates_top.
        /// </summary>
        public void sledStates_top_sled_2()
        {
            Log.Info("Sending event sledStates_top sled_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_2")));
        }

        /// <summary>
        /// sled_2 for the top sled. Only the marshalled branch writes the Info line.
        /// </summary>
        public void sledStates_top_sled_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sledStates_top sled_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_2")));
            }
            else {
                _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_2"));
            }
        }
        /// <summary>
        /// Queues sled_2_3 for _sledStates_top.
        /// </summary>
        public void sledStates_top_sled_2_3()
        {
            Log.Info("Sending event sledStates_top sled_2_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_2_3")));
        }

        /// <summary>
        /// sled_2_3 for the top sled, marshalled by default or sent inline when marshal is false.
        /// </summary>
        public void sledStates_top_sled_2_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sledStates_top sled_2_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_2_3")));
            }
            else {
                _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_2_3"));
            }
        }
        /// <summary>
        /// Queues sled_0 for _sledStates_top.
        /// </summary>
        public void sledStates_top_sled_0()
        {
            Log.Info("Sending event sledStates_top sled_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_0")));
        }

        /// <summary>
        /// sled_0 for the top sled. Its two branches differ in thread and logging but build the
        /// same event.
        /// </summary>
        public void sledStates_top_sled_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sledStates_top sled_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_0")));
            }
            else {
                _sledStates_top.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_0"));
            }
        }
        /// <summary>
        /// Queues greenGnome_hideStatic to _greenGnomeStates. The holder node found beneath it
        /// receives no events here.
        /// </summary>
        public void greenGnomeStates_greenGnome_hideStatic()
        {
            Log.Info("Sending event greenGnomeStates greenGnome_hideStatic");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("greenGnome_hideStatic")));
        }

        /// <summary>
        /// greenGnome_hideStatic, marshalled and logged when marshal is true, or sent directly
        /// otherwise.
        /// </summary>
        public void greenGnomeStates_greenGnome_hideStatic_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event greenGnomeStates greenGnome_hideStatic");
                Pulse.ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("greenGnome_hideStatic")));
            }
            else {
                _greenGnomeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("greenGnome_hideStatic"));
            }
        }
        /// <summary>
        /// Queues greenGnome_anim for _greenGnomeStates.
        /// </summary>
        public void greenGnomeStates_greenGnome_anim()
        {
            Log.Info("Sending event greenGnomeStates greenGnome_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("greenGnome_anim")));
        }

        /// <summary>
        /// greenGnome_anim. The default true routes it through ContextMarshaller.Marshal on Game.
        /// </summary>
        public void greenGnomeStates_greenGnome_anim_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event greenGnomeStates greenGnome_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("greenGnome_anim")));
            }
            else {
                _greenGnomeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("greenGnome_anim"));
            }
        }
        /// <summary>
        /// Queues greenGnome_hide. This is a separate event string from greenGnome_hideStatic.
        /// </summary>
        public void greenGnomeStates_greenGnome_hide()
        {
            Log.Info("Sending event greenGnomeStates greenGnome_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("greenGnome_hide")));
        }

        /// <summary>
        /// greenGnome_hide. With false it is sent inline without an Info entry.
        /// </summary>
        public void greenGnomeStates_greenGnome_hide_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event greenGnomeStates greenGnome_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("greenGnome_hide")));
            }
            else {
                _greenGnomeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("greenGnome_hide"));
            }
        }
        /// <summary>
        /// Queues greenGnome_show for _greenGnomeStates.
        /// </summary>
        public void greenGnomeStates_greenGnome_show()
        {
            Log.Info("Sending event greenGnomeStates greenGnome_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("greenGnome_show")));
        }

        /// <summary>
        /// greenGnome_show, marshalled with logging or sent directly according to marshal.
        /// </summary>
        public void greenGnomeStates_greenGnome_show_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event greenGnomeStates greenGnome_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("greenGnome_show")));
            }
            else {
                _greenGnomeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("greenGnome_show"));
            }
        }
        /// <summary>
        /// Queues greenGnome_default for _greenGnomeStates.
        /// </summary>
        public void greenGnomeStates_greenGnome_default()
        {
            Log.Info("Sending event greenGnomeStates greenGnome_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("greenGnome_default")));
        }

        /// <summary>
        /// greenGnome_default. Only the marshalled branch logs.
        /// </summary>
        public void greenGnomeStates_greenGnome_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event greenGnomeStates greenGnome_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("greenGnome_default")));
            }
            else {
                _greenGnomeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("greenGnome_default"));
            }
        }
        /// <summary>
        /// Queues sled_0_1 for _sledStates, the node searched by the name sledStates rather than
        /// sledStates_top.
        /// </summary>
        public void sledStates_sled_0_1()
        {
            Log.Info("Sending event sledStates sled_0_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_0_1")));
        }

        /// <summary>
        /// sled_0_1 for _sledStates, marshalled by default or inline when marshal is false.
        /// </summary>
        public void sledStates_sled_0_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sledStates sled_0_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_0_1")));
            }
            else {
                _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_0_1"));
            }
        }
        /// <summary>
        /// Queues sled_1 for _sledStates.
        /// </summary>
        public void sledStates_sled_1()
        {
            Log.Info("Sending event sledStates sled_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_1")));
        }

        /// <summary>
        /// sled_1 for _sledStates. The false branch skips both ContextMarshaller and the log.
        /// </summary>
        public void sledStates_sled_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sledStates sled_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_1")));
            }
            else {
                _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_1"));
            }
        }
        /// <summary>
        /// Queues sled_1_2 for _sledStates.
        /// </summary>
        public void sledStates_sled_1_2()
        {
            Log.Info("Sending event sledStates sled_1_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_1_2")));
        }

        /// <summary>
        /// sled_1_2 for _sledStates through Marshal when marshal is true.
        /// </summary>
        public void sledStates_sled_1_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sledStates sled_1_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_1_2")));
            }
            else {
                _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_1_2"));
            }
        }
        /// <summary>
        /// Queues sled_2 for _sledStates.
        /// </summary>
        public void sledStates_sled_2()
        {
            Log.Info("Sending event sledStates sled_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_2")));
        }

        /// <summary>
        /// sled_2 for _sledStates. The direct branch sends on the caller's thread.
        /// </summary>
        public void sledStates_sled_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sledStates sled_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_2")));
            }
            else {
                _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_2"));
            }
        }
        /// <summary>
        /// Queues sled_2_3 for _sledStates.
        /// </summary>
        public void sledStates_sled_2_3()
        {
            Log.Info("Sending event sledStates sled_2_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_2_3")));
        }

        /// <summary>
        /// sled_2_3 for _sledStates. Logging happens only when marshal is true.
        /// </summary>
        public void sledStates_sled_2_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sledStates sled_2_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_2_3")));
            }
            else {
                _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_2_3"));
            }
        }
        /// <summary>
        /// Queues sled_3 for _sledStates.
        /// </summary>
        public void sledStates_sled_3()
        {
            Log.Info("Sending event sledStates sled_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_3")));
        }

        /// <summary>
        /// sled_3 for _sledStates, marshalled or inline.
        /// </summary>
        public void sledStates_sled_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sledStates sled_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_3")));
            }
            else {
                _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_3"));
            }
        }
        /// <summary>
        /// Queues sled_3_4 for _sledStates.
        /// </summary>
        public void sledStates_sled_3_4()
        {
            Log.Info("Sending event sledStates sled_3_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_3_4")));
        }

        /// <summary>
        /// sled_3_4 for _sledStates. Passing false gives an unlogged direct send.
        /// </summary>
        public void sledStates_sled_3_4_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sledStates sled_3_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_3_4")));
            }
            else {
                _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_3_4"));
            }
        }
        /// <summary>
        /// Queues sled_4 for _sledStates.
        /// </summary>
        public void sledStates_sled_4()
        {
            Log.Info("Sending event sledStates sled_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_4")));
        }

        /// <summary>
        /// sled_4 for _sledStates through Marshal by default.
        /// </summary>
        public void sledStates_sled_4_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sledStates sled_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_4")));
            }
            else {
                _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_4"));
            }
        }
        /// <summary>
        /// Queues sled_0 for _sledStates.
        /// </summary>
        public void sledStates_sled_0()
        {
            Log.Info("Sending event sledStates sled_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_0")));
        }

        /// <summary>
        /// sled_0 for _sledStates. It is the last of the sledStates pairs, and its branches match
        /// the others.
        /// </summary>
        public void sledStates_sled_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event sledStates sled_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_0")));
            }
            else {
                _sledStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sled_0"));
            }
        }
        /// <summary>
        /// Queues machine_inactive to _machine_3. The other two machines take the same string
        /// through their own methods.
        /// </summary>
        public void machine_3_machine_inactive()
        {
            Log.Info("Sending event machine_3 machine_inactive");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_inactive")));
        }

        /// <summary>
        /// machine_inactive for _machine_3, marshalled and logged unless marshal is false.
        /// </summary>
        public void machine_3_machine_inactive_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event machine_3 machine_inactive");
                Pulse.ContextMarshaller.Marshal(Game, () => _machine_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_inactive")));
            }
            else {
                _machine_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_inactive"));
            }
        }
        /// <summary>
        /// Queues machine_anim_start for _machine_3.
        /// </summary>
        public void machine_3_machine_anim_start()
        {
            Log.Info("Sending event machine_3 machine_anim_start");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_anim_start")));
        }

        /// <summary>
        /// machine_anim_start for _machine_3. The false branch sends inline.
        /// </summary>
        public void machine_3_machine_anim_start_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event machine_3 machine_anim_start");
                Pulse.ContextMarshaller.Marshal(Game, () => _machine_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_anim_start")));
            }
            else {
                _machine_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_anim_start"));
            }
        }
        /// <summary>
        /// Queues machine_anim_end for _machine_3.
        /// </summary>
        public void machine_3_machine_anim_end()
        {
            Log.Info("Sending event machine_3 machine_anim_end");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_anim_end")));
        }

        /// <summary>
        /// machine_anim_end for _machine_3 through Marshal when marshal is true.
        /// </summary>
        public void machine_3_machine_anim_end_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event machine_3 machine_anim_end");
                Pulse.ContextMarshaller.Marshal(Game, () => _machine_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_anim_end")));
            }
            else {
                _machine_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_anim_end"));
            }
        }
        /// <summary>
        /// Queues machine_default for _machine_3.
        /// </summary>
        public void machine_3_machine_default()
        {
            Log.Info("Sending event machine_3 machine_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_default")));
        }

        /// <summary>
        /// machine_default for _machine_3. Only the marshalled branch writes the Info line.
        /// </summary>
        public void machine_3_machine_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event machine_3 machine_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _machine_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_default")));
            }
            else {
                _machine_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_default"));
            }
        }
        /// <summary>
        /// Queues text_show to _textStates, the parent of MachineWinText. The text content itself
        /// is not touched.
        /// </summary>
        public void textStates_text_show()
        {
            Log.Info("Sending event textStates text_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_show")));
        }

        /// <summary>
        /// text_show, marshalled with logging by default or sent directly.
        /// </summary>
        public void textStates_text_show_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event textStates text_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_show")));
            }
            else {
                _textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_show"));
            }
        }
        /// <summary>
        /// Queues text_hide for _textStates.
        /// </summary>
        public void textStates_text_hide()
        {
            Log.Info("Sending event textStates text_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_hide")));
        }

        /// <summary>
        /// text_hide. With marshal false it is sent on the caller's thread without logging.
        /// </summary>
        public void textStates_text_hide_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event textStates text_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_hide")));
            }
            else {
                _textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_hide"));
            }
        }
        /// <summary>
        /// Queues text_static for _textStates.
        /// </summary>
        public void textStates_text_static()
        {
            Log.Info("Sending event textStates text_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_static")));
        }

        /// <summary>
        /// text_static through Marshal when marshal is true.
        /// </summary>
        public void textStates_text_static_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event textStates text_static");
                Pulse.ContextMarshaller.Marshal(Game, () => _textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_static")));
            }
            else {
                _textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_static"));
            }
        }
        /// <summary>
        /// Queues text_empty for _textStates. Only the event is sent; MachineWinText's text is not
        /// cleared here.
        /// </summary>
        public void textStates_text_empty()
        {
            Log.Info("Sending event textStates text_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_empty")));
        }

        /// <summary>
        /// text_empty, marshalled or inline according to marshal.
        /// </summary>
        public void textStates_text_empty_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event textStates text_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_empty")));
            }
            else {
                _textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_empty"));
            }
        }
        /// <summary>
        /// Queues step_1 to _bagsStates, which is separate from the per-bag state machines of
        /// bigBag_0 to _3.
        /// </summary>
        public void bagsStates_step_1()
        {
            Log.Info("Sending event bagsStates step_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1")));
        }

        /// <summary>
        /// step_1 for _bagsStates, marshalled and logged by default.
        /// </summary>
        public void bagsStates_step_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bagsStates step_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1")));
            }
            else {
                _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1"));
            }
        }
        /// <summary>
        /// Queues step_3 for _bagsStates.
        /// </summary>
        public void bagsStates_step_3()
        {
            Log.Info("Sending event bagsStates step_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3")));
        }

        /// <summary>
        /// step_3 for _bagsStates. The false branch skips marshalling and logging.
        /// </summary>
        public void bagsStates_step_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bagsStates step_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3")));
            }
            else {
                _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3"));
            }
        }
        /// <summary>
        /// Queues step_2 for _bagsStates.
        /// </summary>
        public void bagsStates_step_2()
        {
            Log.Info("Sending event bagsStates step_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2")));
        }

        /// <summary>
        /// step_2 for _bagsStates through Marshal when marshal is true.
        /// </summary>
        public void bagsStates_step_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bagsStates step_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2")));
            }
            else {
                _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2"));
            }
        }
        /// <summary>
        /// Queues step_4 for _bagsStates.
        /// </summary>
        public void bagsStates_step_4()
        {
            Log.Info("Sending event bagsStates step_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_4")));
        }

        /// <summary>
        /// step_4 for _bagsStates, sent inline when marshal is false.
        /// </summary>
        public void bagsStates_step_4_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bagsStates step_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_4")));
            }
            else {
                _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_4"));
            }
        }
        /// <summary>
        /// Queues step_0_1 for _bagsStates.
        /// </summary>
        public void bagsStates_step_0_1()
        {
            Log.Info("Sending event bagsStates step_0_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_1")));
        }

        /// <summary>
        /// step_0_1 for _bagsStates. Only the marshalled branch logs.
        /// </summary>
        public void bagsStates_step_0_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bagsStates step_0_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_1")));
            }
            else {
                _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_1"));
            }
        }
        /// <summary>
        /// Queues step_2_3 for _bagsStates.
        /// </summary>
        public void bagsStates_step_2_3()
        {
            Log.Info("Sending event bagsStates step_2_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2_3")));
        }

        /// <summary>
        /// step_2_3 for _bagsStates, marshalled or direct.
        /// </summary>
        public void bagsStates_step_2_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bagsStates step_2_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2_3")));
            }
            else {
                _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2_3"));
            }
        }
        /// <summary>
        /// Queues step_1_anim for _bagsStates. It is a separate event string from step_1.
        /// </summary>
        public void bagsStates_step_1_anim()
        {
            Log.Info("Sending event bagsStates step_1_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1_anim")));
        }

        /// <summary>
        /// step_1_anim for _bagsStates through Marshal by default.
        /// </summary>
        public void bagsStates_step_1_anim_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bagsStates step_1_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1_anim")));
            }
            else {
                _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1_anim"));
            }
        }
        /// <summary>
        /// Queues step_0_anim for _bagsStates.
        /// </summary>
        public void bagsStates_step_0_anim()
        {
            Log.Info("Sending event bagsStates step_0_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_anim")));
        }

        /// <summary>
        /// step_0_anim for _bagsStates. With false it is sent inline without an Info line.
        /// </summary>
        public void bagsStates_step_0_anim_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bagsStates step_0_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_anim")));
            }
            else {
                _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_anim"));
            }
        }
        /// <summary>
        /// Queues step_3_anim for _bagsStates.
        /// </summary>
        public void bagsStates_step_3_anim()
        {
            Log.Info("Sending event bagsStates step_3_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3_anim")));
        }

        /// <summary>
        /// step_3_anim for _bagsStates, marshalled and logged unless marshal is false.
        /// </summary>
        public void bagsStates_step_3_anim_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bagsStates step_3_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3_anim")));
            }
            else {
                _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3_anim"));
            }
        }
        /// <summary>
        /// Queues step_2_anim for _bagsStates.
        /// </summary>
        public void bagsStates_step_2_anim()
        {
            Log.Info("Sending event bagsStates step_2_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2_anim")));
        }

        /// <summary>
        /// step_2_anim for _bagsStates. The direct branch runs on the caller's thread.
        /// </summary>
        public void bagsStates_step_2_anim_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bagsStates step_2_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2_anim")));
            }
            else {
                _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2_anim"));
            }
        }
        /// <summary>
        /// Queues step_1_2 for _bagsStates.
        /// </summary>
        public void bagsStates_step_1_2()
        {
            Log.Info("Sending event bagsStates step_1_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1_2")));
        }

        /// <summary>
        /// step_1_2 for _bagsStates through Marshal when marshal is true.
        /// </summary>
        public void bagsStates_step_1_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bagsStates step_1_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1_2")));
            }
            else {
                _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1_2"));
            }
        }
        /// <summary>
        /// Queues step_0 for _bagsStates.
        /// </summary>
        public void bagsStates_step_0()
        {
            Log.Info("Sending event bagsStates step_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0")));
        }

        /// <summary>
        /// step_0 for _bagsStates. It is the last bagsStates pair and follows the same two
        /// branches.
        /// </summary>
        public void bagsStates_step_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bagsStates step_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0")));
            }
            else {
                _bagsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0"));
            }
        }
        /// <summary>
        /// Queues bag_inactive to bag 0 only. Each of the four bags has its own set of bag_*
        /// methods with the same event strings.
        /// </summary>
        public void bigBag_0_bag_inactive()
        {
            Log.Info("Sending event bigBag_0 bag_inactive");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_inactive")));
        }

        /// <summary>
        /// bag_inactive for bag 0, marshalled and logged by default or sent directly.
        /// </summary>
        public void bigBag_0_bag_inactive_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bigBag_0 bag_inactive");
                Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_inactive")));
            }
            else {
                _bigBag_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_inactive"));
            }
        }
        /// <summary>
        /// Queues bag_text_hide for bag 0. It goes to the bag's state machine, not to its giftsWin
        /// or giftsCount nodes.
        /// </summary>
        public void bigBag_0_bag_text_hide()
        {
            Log.Info("Sending event bigBag_0 bag_text_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_text_hide")));
        }

        /// <summary>
        /// bag_text_hide for bag 0. The false branch sends inline without logging.
        /// </summary>
        public void bigBag_0_bag_text_hide_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bigBag_0 bag_text_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_text_hide")));
            }
            else {
                _bigBag_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_text_hide"));
            }
        }
        /// <summary>
        /// Queues bag_anim for bag 0.
        /// </summary>
        public void bigBag_0_bag_anim()
        {
            Log.Info("Sending event bigBag_0 bag_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_anim")));
        }

        /// <summary>
        /// bag_anim for bag 0 through Marshal when marshal is true.
        /// </summary>
        public void bigBag_0_bag_anim_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bigBag_0 bag_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_anim")));
            }
            else {
                _bigBag_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_anim"));
            }
        }
        /// <summary>
        /// Queues bag_default for bag 0.
        /// </summary>
        public void bigBag_0_bag_default()
        {
            Log.Info("Sending event bigBag_0 bag_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_default")));
        }

        /// <summary>
        /// bag_default for bag 0. Only the marshalled branch logs.
        /// </summary>
        public void bigBag_0_bag_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bigBag_0 bag_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_default")));
            }
            else {
                _bigBag_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_default"));
            }
        }
        /// <summary>
        /// Queues bag_inactive for bag 1. Its log text names bigBag_1, which tells it apart from
        /// the other bags.
        /// </summary>
        public void bigBag_1_bag_inactive()
        {
            Log.Info("Sending event bigBag_1 bag_inactive");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_inactive")));
        }

        /// <summary>
        /// bag_inactive for bag 1, marshalled or inline.
        /// </summary>
        public void bigBag_1_bag_inactive_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bigBag_1 bag_inactive");
                Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_inactive")));
            }
            else {
                _bigBag_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_inactive"));
            }
        }
        /// <summary>
        /// Queues bag_text_hide for bag 1.
        /// </summary>
        public void bigBag_1_bag_text_hide()
        {
            Log.Info("Sending event bigBag_1 bag_text_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_text_hide")));
        }

        /// <summary>
        /// bag_text_hide for bag 1. With false it skips marshalling and the Info line.
        /// </summary>
        public void bigBag_1_bag_text_hide_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bigBag_1 bag_text_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_text_hide")));
            }
            else {
                _bigBag_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_text_hide"));
            }
        }
        /// <summary>
        /// Queues bag_anim for bag 1.
        /// </summary>
        public void bigBag_1_bag_anim()
        {
            Log.Info("Sending event bigBag_1 bag_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_anim")));
        }

        /// <summary>
        /// bag_anim for bag 1 through Marshal by default.
        /// </summary>
        public void bigBag_1_bag_anim_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bigBag_1 bag_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_anim")));
            }
            else {
                _bigBag_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_anim"));
            }
        }
        /// <summary>
        /// Queues bag_default for bag 1.
        /// </summary>
        public void bigBag_1_bag_default()
        {
            Log.Info("Sending event bigBag_1 bag_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_default")));
        }

        /// <summary>
        /// bag_default for bag 1, sent directly when marshal is false.
        /// </summary>
        public void bigBag_1_bag_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bigBag_1 bag_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_default")));
            }
            else {
                _bigBag_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_default"));
            }
        }
        /// <summary>
        /// Queues bag_inactive for bag 2.
        /// </summary>
        public void bigBag_2_bag_inactive()
        {
            Log.Info("Sending event bigBag_2 bag_inactive");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_inactive")));
        }

        /// <summary>
        /// bag_inactive for bag 2, marshalled with logging unless marshal is false.
        /// </summary>
        public void bigBag_2_bag_inactive_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bigBag_2 bag_inactive");
                Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_inactive")));
            }
            else {
                _bigBag_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_inactive"));
            }
        }
        /// <summary>
        /// Queues bag_text_hide for bag 2.
        /// </summary>
        public void bigBag_2_bag_text_hide()
        {
            Log.Info("Sending event bigBag_2 bag_text_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_text_hide")));
        }

        /// <summary>
        /// bag_text_hide for bag 2. The inline branch is unlogged.
        /// </summary>
        public void bigBag_2_bag_text_hide_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bigBag_2 bag_text_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_text_hide")));
            }
            else {
                _bigBag_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_text_hide"));
            }
        }
        /// <summary>
        /// Queues bag_anim for bag 2.
        /// </summary>
        public void bigBag_2_bag_anim()
        {
            Log.Info("Sending event bigBag_2 bag_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_anim")));
        }

        /// <summary>
        /// bag_anim for bag 2 through Marshal when marshal is true.
        /// </summary>
        public void bigBag_2_bag_anim_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bigBag_2 bag_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_anim")));
            }
            else {
                _bigBag_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_anim"));
            }
        }
        /// <summary>
        /// Queues bag_default for bag 2.
        /// </summary>
        public void bigBag_2_bag_default()
        {
            Log.Info("Sending event bigBag_2 bag_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_default")));
        }

        /// <summary>
        /// bag_default for bag 2, marshalled or direct.
        /// </summary>
        public void bigBag_2_bag_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bigBag_2 bag_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_default")));
            }
            else {
                _bigBag_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_default"));
            }
        }
        /// <summary>
        /// Queues bag_inactive for bag 3, the last of the four bags.
        /// </summary>
        public void bigBag_3_bag_inactive()
        {
            Log.Info("Sending event bigBag_3 bag_inactive");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_inactive")));
        }

        /// <summary>
        /// bag_inactive for bag 3. Passing false sends on the current thread.
        /// </summary>
        public void bigBag_3_bag_inactive_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bigBag_3 bag_inactive");
                Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_inactive")));
            }
            else {
                _bigBag_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_inactive"));
            }
        }
        /// <summary>
        /// Queues bag_text_hide for bag 3.
        /// </summary>
        public void bigBag_3_bag_text_hide()
        {
            Log.Info("Sending event bigBag_3 bag_text_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_text_hide")));
        }

        /// <summary>
        /// bag_text_hide for bag 3, with logging only on the marshalled branch.
        /// </summary>
        public void bigBag_3_bag_text_hide_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bigBag_3 bag_text_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_text_hide")));
            }
            else {
                _bigBag_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_text_hide"));
            }
        }
        /// <summary>
        /// Queues bag_anim for bag 3.
        /// </summary>
        public void bigBag_3_bag_anim()
        {
            Log.Info("Sending event bigBag_3 bag_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_anim")));
        }

        /// <summary>
        /// bag_anim for bag 3 through Marshal by default.
        /// </summary>
        public void bigBag_3_bag_anim_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bigBag_3 bag_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_anim")));
            }
            else {
                _bigBag_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_anim"));
            }
        }
        /// <summary>
        /// Queues bag_default for bag 3.
        /// </summary>
        public void bigBag_3_bag_default()
        {
            Log.Info("Sending event bigBag_3 bag_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_default")));
        }

        /// <summary>
        /// bag_default for bag 3, marshalled or inline.
        /// </summary>
        public void bigBag_3_bag_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event bigBag_3 bag_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_default")));
            }
            else {
                _bigBag_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bag_default"));
            }
        }
        /// <summary>
        /// Queues machine_inactive to _machine_2, the machine that holds giftBoxHolder_0 and the
        /// itemHolder_fake node.
        /// </summary>
        public void machine_2_machine_inactive()
        {
            Log.Info("Sending event machine_2 machine_inactive");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_inactive")));
        }

        /// <summary>
        /// machine_inactive for _machine_2, marshalled and logged unless marshal is false.
        /// </summary>
        public void machine_2_machine_inactive_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event machine_2 machine_inactive");
                Pulse.ContextMarshaller.Marshal(Game, () => _machine_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_inactive")));
            }
            else {
                _machine_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_inactive"));
            }
        }
        /// <summary>
        /// Queues machine_anim_start for _machine_2.
        /// </summary>
        public void machine_2_machine_anim_start()
        {
            Log.Info("Sending event machine_2 machine_anim_start");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_anim_start")));
        }

        /// <summary>
        /// machine_anim_start for _machine_2. The false branch sends inline.
        /// </summary>
        public void machine_2_machine_anim_start_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event machine_2 machine_anim_start");
                Pulse.ContextMarshaller.Marshal(Game, () => _machine_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_anim_start")));
            }
            else {
                _machine_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_anim_start"));
            }
        }
        /// <summary>
        /// Queues machine_anim_end for _machine_2.
        /// </summary>
        public void machine_2_machine_anim_end()
        {
            Log.Info("Sending event machine_2 machine_anim_end");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_anim_end")));
        }

        /// <summary>
        /// machine_anim_end for _machine_2 through Marshal by default.
        /// </summary>
        public void machine_2_machine_anim_end_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event machine_2 machine_anim_end");
                Pulse.ContextMarshaller.Marshal(Game, () => _machine_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_anim_end")));
            }
            else {
                _machine_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_anim_end"));
            }
        }
        /// <summary>
        /// Queues machine_default for _machine_2.
        /// </summary>
        public void machine_2_machine_default()
        {
            Log.Info("Sending event machine_2 machine_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_default")));
        }

        /// <summary>
        /// machine_default for _machine_2. Only the marshalled branch writes to the log.
        /// </summary>
        public void machine_2_machine_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event machine_2 machine_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _machine_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_default")));
            }
            else {
                _machine_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_default"));
            }
        }
        /// <summary>
        /// Queues machine_inactive to _machine_1, the machine that holds redGmoneHolder.
        /// </summary>
        public void machine_1_machine_inactive()
        {
            Log.Info("Sending event machine_1 machine_inactive");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_inactive")));
        }

        /// <summary>
        /// machine_inactive for _machine_1, marshalled or direct.
        /// </summary>
        public void machine_1_machine_inactive_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event machine_1 machine_inactive");
                Pulse.ContextMarshaller.Marshal(Game, () => _machine_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_inactive")));
            }
            else {
                _machine_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_inactive"));
            }
        }
        /// <summary>
        /// Queues machine_anim_start for _machine_1.
        /// </summary>
        public void machine_1_machine_anim_start()
        {
            Log.Info("Sending event machine_1 machine_anim_start");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_anim_start")));
        }

        /// <summary>
        /// machine_anim_start for _machine_1. Passing false skips ContextMarshaller and logging.
        /// </summary>
        public void machine_1_machine_anim_start_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event machine_1 machine_anim_start");
                Pulse.ContextMarshaller.Marshal(Game, () => _machine_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_anim_start")));
            }
            else {
                _machine_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_anim_start"));
            }
        }
        /// <summary>
        /// Queues machine_anim_end for _machine_1.
        /// </summary>
        public void machine_1_machine_anim_end()
        {
            Log.Info("Sending event machine_1 machine_anim_end");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_anim_end")));
        }

        /// <summary>
        /// machine_anim_end for _machine_1 through Marshal when marshal is true.
        /// </summary>
        public void machine_1_machine_anim_end_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event machine_1 machine_anim_end");
                Pulse.ContextMarshaller.Marshal(Game, () => _machine_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_anim_end")));
            }
            else {
                _machine_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_anim_end"));
            }
        }
        /// <summary>
        /// Queues machine_default for _machine_1, the last event method in the class.
        /// </summary>
        public void machine_1_machine_default()
        {
            Log.Info("Sending event machine_1 machine_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_default")));
        }

        /// <summary>
        /// machine_default for _machine_1, sent inline and unlogged when marshal is false.
        /// </summary>
        public void machine_1_machine_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event machine_1 machine_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _machine_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_default")));
            }
            else {
                _machine_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("machine_default"));
            }
        }

        /// <summary>
        /// One logger shared by every instance and named after the class. Trace covers construction
        /// and the lifecycle overrides, and Info covers every marshalled event send. As a static
        /// readonly field it is set before the first constructor runs, which the constructor's
        /// Trace call relies on.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicmap_2ViewBase");
    }
}
