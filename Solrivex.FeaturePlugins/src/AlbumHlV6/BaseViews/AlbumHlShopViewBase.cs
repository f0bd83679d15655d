/*
 * Wraps a prebuilt scene node tree for a shop screen in a Node subclass and keeps typed references
 * to its parts: header and status nodes, a close button, a tooltip, and six item slots numbered 0
 * to 5 that share one layout. The constructor borrows the given root's Game and ContentManager for
 * the base Node, copies the root's bounding rectangle, attaches the root as a child, and then
 * passes it to InitializeComponent. Read-only properties expose every stored reference. Seven
 * parameterless events give subscribers one hook per button: the close button, plus one buy button
 * per slot. The initialize and deinitialize overrides only trace a message and then defer to Node.
 */
using Pulse.Components;
using Pulse.Scene;
using Pulse.Content;
using MetroLog;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
	/// <summary>
	/// Class that defines the base view
	/// </summary>
	public partial class AlbumHlShopViewBase : Node
	{
		/// <summary>
		/// Root node of the view
		/// </summary>
		protected Node _root;
		/// <summary>
		/// These are the view's parts outside the item slots. Text labels are typed BitmapTextNode
		/// and the close control is typed ButtonNode, so callers reach their text or button members
		/// without a cast. The remaining parts are plain Node, and code that needs more than the
		/// Node members must cast them itself.
		/// </summary>
		protected Node _modes;
		protected Node _soundsStates;
		protected Node _packCollect;
		protected BitmapTextNode _packCount;
		protected Node _tutorialHolder;
		protected Node _storeTextStates;
		protected BitmapTextNode _storeBtnText;
		/// <summary>
		/// This is the only ButtonNode outside the item slots, and closeBtnClicked below is its
		/// matching event.
		/// </summary>
		protected ButtonNode _closeBtn;
		protected Node _tooltip;
		/// <summary>
		/// Slot 5 starts a block of fifteen fields, and slots 4 down to 0 repeat the same fifteen
		/// in the same order. The order is: the slot node, its buy button, a node over three button
		/// labels, a node over six item labels, an icon animation node and a nested icon node.
		/// Changing one slot's layout means editing all six field blocks and their property blocks
		/// so they stay parallel.
		/// </summary>
		protected Node _item_5;
		protected ButtonNode _item_5buyBtn;
		/// <summary>
		/// This is the parent of the three button labels that follow. It is stored separately from
		/// them, so code can address either the whole group or a single label.
		/// </summary>
		protected Node _item_5buyBtntextBtnStates;
		protected BitmapTextNode _item_5buyBtntextBtnStatesbuyBtnText;
		protected BitmapTextNode _item_5buyBtntextBtnStatestimerBtnText;
		protected BitmapTextNode _item_5buyBtntextBtnStatesfreeBtnText;
		/// <summary>
		/// This is the parent of the six item labels that follow. As with the button labels, both
		/// the group and each label have their own reference.
		/// </summary>
		protected Node _item_5textStates;
		protected BitmapTextNode _item_5textStatespackOne;
		protected BitmapTextNode _item_5textStatespacks;
		protected BitmapTextNode _item_5textStatescardOne;
		protected BitmapTextNode _item_5textStatescards;
		protected BitmapTextNode _item_5textStatescoins;
		protected BitmapTextNode _item_5textStatesjoker;
		/// <summary>
		/// The icon animation node holds a second stored node beneath it, so the icon can be
		/// reached at either level.
		/// </summary>
		protected Node _item_5iconAnimStates;
		protected Node _item_5iconAnimStatesiconsStates;
		protected Node _item_4;
		protected ButtonNode _item_4buyBtn;
		protected Node _item_4buyBtntextBtnStates;
		protected BitmapTextNode _item_4buyBtntextBtnStatesbuyBtnText;
		protected BitmapTextNode _item_4buyBtntextBtnStatestimerBtnText;
		protected BitmapTextNode _item_4buyBtntextBtnStatesfreeBtnText;
		protected Node _item_4textStates;
		protected BitmapTextNode _item_4textStatespackOne;
		protected BitmapTextNode _item_4textStatespacks;
		protected BitmapTextNode _item_4textStatescardOne;
		protected BitmapTextNode _item_4textStatescards;
		protected BitmapTextNode _item_4textStatescoins;
		protected BitmapTextNode _item_4textStatesjoker;
		protected Node _item_4iconAnimStates;
		protected Node _item_4iconAnimStatesiconsStates;
		protected Node _item_3;
		protected ButtonNode _item_3buyBtn;
		protected Node _item_3buyBtntextBtnStates;
		protected BitmapTextNode _item_3buyBtntextBtnStatesbuyBtnText;
		protected BitmapTextNode _item_3buyBtntextBtnStatestimerBtnText;
		protected BitmapTextNode _item_3buyBtntextBtnStatesfreeBtnText;
		protected Node _item_3textStates;
		protected BitmapTextNode _item_3textStatespackOne;
		protected BitmapTextNode _item_3textStatespacks;
		protected BitmapTextNode _item_3textStatescardOne;
		protected BitmapTextNode _item_3textStatescards;
		protected BitmapTextNode _item_3textStatescoins;
		protected BitmapTextNode _item_3textStatesjoker;
		protected Node _item_3iconAnimStates;
		protected Node _item_3iconAnimStatesiconsStates;
		protected Node _item_2;
		protected ButtonNode _item_2buyBtn;
		protected Node _item_2buyBtntextBtnStates;
		protected BitmapTextNode _item_2buyBtntextBtnStatesbuyBtnText;
		protected BitmapTextNode _item_2buyBtntextBtnStatestimerBtnText;
		protected BitmapTextNode _item_2buyBtntextBtnStatesfreeBtnText;
		protected Node _item_2textStates;
		protected BitmapTextNode _item_2textStatespackOne;
		protected BitmapTextNode _item_2textStatespacks;
		protected BitmapTextNode _item_2textStatescardOne;
		protected BitmapTextNode _item_2textStatescards;
		protected BitmapTextNode _item_2textStatescoins;
		protected BitmapTextNode _item_2textStatesjoker;
		protected Node _item_2iconAnimStates;
		protected Node _item_2iconAnimStatesiconsStates;
		protected Node _item_1;
		protected ButtonNode _item_1buyBtn;
		protected Node _item_1buyBtntextBtnStates;
		protected BitmapTextNode _item_1buyBtntextBtnStatesbuyBtnText;
		protected BitmapTextNode _item_1buyBtntextBtnStatestimerBtnText;
		protected BitmapTextNode _item_1buyBtntextBtnStatesfreeBtnText;
		protected Node _item_1textStates;
		protected BitmapTextNode _item_1textStatespackOne;
		protected BitmapTextNode _item_1textStatespacks;
		protected BitmapTextNode _item_1textStatescardOne;
		protected BitmapTextNode _item_1textStatescards;
		protected BitmapTextNode _item_1textStatescoins;
		protected BitmapTextNode _item_1textStatesjoker;
		protected Node _item_1iconAnimStates;
		protected Node _item_1iconAnimStatesiconsStates;
		/// <summary>
		/// Slot 0 comes last. The slots are declared from 5 down to 0, and the properties and
		/// events below keep that descending order.
		/// </summary>
		protected Node _item_0;
		protected ButtonNode _item_0buyBtn;
		protected Node _item_0buyBtntextBtnStates;
		protected BitmapTextNode _item_0buyBtntextBtnStatesbuyBtnText;
		protected BitmapTextNode _item_0buyBtntextBtnStatestimerBtnText;
		protected BitmapTextNode _item_0buyBtntextBtnStatesfreeBtnText;
		protected Node _item_0textStates;
		protected BitmapTextNode _item_0textStatespackOne;
		protected BitmapTextNode _item_0textStatespacks;
		protected BitmapTextNode _item_0textStatescardOne;
		protected BitmapTextNode _item_0textStatescards;
		protected BitmapTextNode _item_0textStatescoins;
		protected BitmapTextNode _item_0textStatesjoker;
		protected Node _item_0iconAnimStates;
		protected Node _item_0iconAnimStatesiconsStates;
				
		/// <summary>
		/// Instances that can be used in the code
		/// </summary>
		public Node SceneRoot { get { return _root; } }
		/// <summary>
		/// Each property is get-only and returns its field directly. Outside code cannot swap a
		/// reference, but it can still change the node the reference points to. A property returns
		/// null for as long as its field has not been assigned.
		/// </summary>
		public Node Modes { get { return _modes; } }
		public Node SoundsStates { get { return _soundsStates; } }
		public Node PackCollect { get { return _packCollect; } }
		public BitmapTextNode PackCount { get { return _packCount; } }
		public Node TutorialHolder { get { return _tutorialHolder; } }
		public Node StoreTextStates { get { return _storeTextStates; } }
		public BitmapTextNode StoreBtnText { get { return _storeBtnText; } }
		public ButtonNode CloseBtn { get { return _closeBtn; } }
		public Node Tooltip { get { return _tooltip; } }
		/// <summary>
		/// The slot properties follow the same fifteen-per-slot pattern as the fields, so the
		/// Item_N members all belong to slot N.
		/// </summary>
		public Node Item_5 { get { return _item_5; } }
		public ButtonNode Item_5buyBtn { get { return _item_5buyBtn; } }
		public Node Item_5buyBtntextBtnStates { get { return _item_5buyBtntextBtnStates; } }
		public BitmapTextNode Item_5buyBtntextBtnStatesbuyBtnText { get { return _item_5buyBtntextBtnStatesbuyBtnText; } }
		public BitmapTextNode Item_5buyBtntextBtnStatestimerBtnText { get { return _item_5buyBtntextBtnStatestimerBtnText; } }
		public BitmapTextNode Item_5buyBtntextBtnStatesfreeBtnText { get { return _item_5buyBtntextBtnStatesfreeBtnText; } }
		public Node Item_5textStates { get { return _item_5textStates; } }
		public BitmapTextNode Item_5textStatespackOne { get { return _item_5textStatespackOne; } }
		public BitmapTextNode Item_5textStatespacks { get { return _item_5textStatespacks; } }
		public BitmapTextNode Item_5textStatescardOne { get { return _item_5textStatescardOne; } }
		public BitmapTextNode Item_5textStatescards { get { return _item_5textStatescards; } }
		public BitmapTextNode Item_5textStatescoins { get { return _item_5textStatescoins; } }
		public BitmapTextNode Item_5textStatesjoker { get { return _item_5textStatesjoker; } }
		public Node Item_5iconAnimStates { get { return _item_5iconAnimStates; } }
		public Node Item_5iconAnimStatesiconsStates { get { return _item_5iconAnimStatesiconsStates; } }
		public Node Item_4 { get { return _item_4; } }
		public ButtonNode Item_4buyBtn { get { return _item_4buyBtn; } }
		public Node Item_4buyBtntextBtnStates { get { return _item_4buyBtntextBtnStates; } }
		public BitmapTextNode Item_4buyBtntextBtnStatesbuyBtnText { get { return _item_4buyBtntextBtnStatesbuyBtnText; } }
		public BitmapTextNode Item_4buyBtntextBtnStatestimerBtnText { get { return _item_4buyBtntextBtnStatestimerBtnText; } }
		public BitmapTextNode Item_4buyBtntextBtnStatesfreeBtnText { get { return _item_4buyBtntextBtnStatesfreeBtnText; } }
		public Node Item_4textStates { get { return _item_4textStates; } }
		public BitmapTextNode Item_4textStatespackOne { get { return _item_4textStatespackOne; } }
		public BitmapTextNode Item_4textStatespacks { get { return _item_4textStatespacks; } }
		public BitmapTextNode Item_4textStatescardOne { get { return _item_4textStatescardOne; } }
		public BitmapTextNode Item_4textStatescards { get { return _item_4textStatescards; } }
		public BitmapTextNode Item_4textStatescoins { get { return _item_4textStatescoins; } }
		public BitmapTextNode Item_4textStatesjoker { get { return _item_4textStatesjoker; } }
		public Node Item_4iconAnimStates { get { return _item_4iconAnimStates; } }
		public Node Item_4iconAnimStatesiconsStates { get { return _item_4iconAnimStatesiconsStates; } }
		public Node Item_3 { get { return _item_3; } }
		public ButtonNode Item_3buyBtn { get { return _item_3buyBtn; } }
		public Node Item_3buyBtntextBtnStates { get { return _item_3buyBtntextBtnStates; } }
		public BitmapTextNode Item_3buyBtntextBtnStatesbuyBtnText { get { return _item_3buyBtntextBtnStatesbuyBtnText; } }
		public BitmapTextNode Item_3buyBtntextBtnStatestimerBtnText { get { return _item_3buyBtntextBtnStatestimerBtnText; } }
		public BitmapTextNode Item_3buyBtntextBtnStatesfreeBtnText { get { return _item_3buyBtntextBtnStatesfreeBtnText; } }
		public Node Item_3textStates { get { return _item_3textStates; } }
		public BitmapTextNode Item_3textStatespackOne { get { return _item_3textStatespackOne; } }
		public BitmapTextNode Item_3textStatespacks { get { return _item_3textStatespacks; } }
		public BitmapTextNode Item_3textStatescardOne { get { return _item_3textStatescardOne; } }
		public BitmapTextNode Item_3textStatescards { get { return _item_3textStatescards; } }
		public BitmapTextNode Item_3textStatescoins { get { return _item_3textStatescoins; } }
		public BitmapTextNode Item_3textStatesjoker { get { return _item_3textStatesjoker; } }
		public Node Item_3iconAnimStates { get { return _item_3iconAnimStates; } }
		public Node Item_3iconAnimStatesiconsStates { get { return _item_3iconAnimStatesiconsStates; } }
		public Node Item_2 { get { return _item_2; } }
		public ButtonNode Item_2buyBtn { get { return _item_2buyBtn; } }
		public Node Item_2buyBtntextBtnStates { get { return _item_2buyBtntextBtnStates; } }
		public BitmapTextNode Item_2buyBtntextBtnStatesbuyBtnText { get { return _item_2buyBtntextBtnStatesbuyBtnText; } }
		public BitmapTextNode Item_2buyBtntextBtnStatestimerBtnText { get { return _item_2buyBtntextBtnStatestimerBtnText; } }
		public BitmapTextNode Item_2buyBtntextBtnStatesfreeBtnText { get { return _item_2buyBtntextBtnStatesfreeBtnText; } }
		public Node Item_2textStates { get { return _item_2textStates; } }
		public BitmapTextNode Item_2textStatespackOne { get { return _item_2textStatespackOne; } }
		public BitmapTextNode Item_2textStatespacks { get { return _item_2textStatespacks; } }
		public BitmapTextNode Item_2textStatescardOne { get { return _item_2textStatescardOne; } }
		public BitmapTextNode Item_2textStatescards { get { return _item_2textStatescards; } }
		public BitmapTextNode Item_2textStatescoins { get { return _item_2textStatescoins; } }
		public BitmapTextNode Item_2textStatesjoker { get { return _item_2textStatesjoker; } }
		public Node Item_2iconAnimStates { get { return _item_2iconAnimStates; } }
		public Node Item_2iconAnimStatesiconsStates { get { return _item_2iconAnimStatesiconsStates; } }
		public Node Item_1 { get { return _item_1; } }
		public ButtonNode Item_1buyBtn { get { return _item_1buyBtn; } }
		public Node Item_1buyBtntextBtnStates { get { return _item_1buyBtntextBtnStates; } }
		public BitmapTextNode Item_1buyBtntextBtnStatesbuyBtnText { get { return _item_1buyBtntextBtnStatesbuyBtnText; } }
		public BitmapTextNode Item_1buyBtntextBtnStatestimerBtnText { get { return _item_1buyBtntextBtnStatestimerBtnText; } }
		public BitmapTextNode Item_1buyBtntextBtnStatesfreeBtnText { get { return _item_1buyBtntextBtnStatesfreeBtnText; } }
		public Node Item_1textStates { get { return _item_1textStates; } }
		public BitmapTextNode Item_1textStatespackOne { get { return _item_1textStatespackOne; } }
		public BitmapTextNode Item_1textStatespacks { get { return _item_1textStatespacks; } }
		public BitmapTextNode Item_1textStatescardOne { get { return _item_1textStatescardOne; } }
		public BitmapTextNode Item_1textStatescards { get { return _item_1textStatescards; } }
		public BitmapTextNode Item_1textStatescoins { get { return _item_1textStatescoins; } }
		public BitmapTextNode Item_1textStatesjoker { get { return _item_1textStatesjoker; } }
		public Node Item_1iconAnimStates { get { return _item_1iconAnimStates; } }
		public Node Item_1iconAnimStatesiconsStates { get { return _item_1iconAnimStatesiconsStates; } }
		public Node Item_0 { get { return _item_0; } }
		public ButtonNode Item_0buyBtn { get { return _item_0buyBtn; } }
		public Node Item_0buyBtntextBtnStates { get { return _item_0buyBtntextBtnStates; } }
		public BitmapTextNode Item_0buyBtntextBtnStatesbuyBtnText { get { return _item_0buyBtntextBtnStatesbuyBtnText; } }
		public BitmapTextNode Item_0buyBtntextBtnStatestimerBtnText { get { return _item_0buyBtntextBtnStatestimerBtnText; } }
		public BitmapTextNode Item_0buyBtntextBtnStatesfreeBtnText { get { return _item_0buyBtntextBtnStatesfreeBtnText; } }
		public Node Item_0textStates { get { return _item_0textStates; } }
		public BitmapTextNode Item_0textStatespackOne { get { return _item_0textStatespackOne; } }
		public BitmapTextNode Item_0textStatespacks { get { return _item_0textStatespacks; } }
		public BitmapTextNode Item_0textStatescardOne { get { return _item_0textStatescardOne; } }
		public BitmapTextNode Item_0textStatescards { get { return _item_0textStatescards; } }
		public BitmapTextNode Item_0textStatescoins { get { return _item_0textStatescoins; } }
		public BitmapTextNode Item_0textStatesjoker { get { return _item_0textStatesjoker; } }
		public Node Item_0iconAnimStates { get { return _item_0iconAnimStates; } }
		public Node Item_0iconAnimStatesiconsStates { get { return _item_0iconAnimStatesiconsStates; } }
		
		/// <summary>
		/// events that can be used in the code
		/// </summary>
		public event System.Action closeBtnClicked;
		/// <summary>
		/// There is one event per slot's buy button. Each is a System.Action with no arguments, so
		/// a handler that needs to know the slot must subscribe to that slot's own event; it cannot
		/// share a handler that reads an index.
		/// </summary>
		public event System.Action item_5buyBtnClicked;
		public event System.Action item_4buyBtnClicked;
		public event System.Action item_3buyBtnClicked;
		public event System.Action item_2buyBtnClicked;
		public event System.Action item_1buyBtnClicked;
		public event System.Action item_0buyBtnClicked;
				
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="root">Root scene node</param>
		public AlbumHlShopViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// This runs after the base Node constructor, which reads root.Game and
			// root.ContentManager. A null root therefore throws NullReferenceException before this
			// line is reached.
			Log.Trace("Constructor");
			
			// The bounds are assigned once at construction, so the view's bounds equal the root's
			// at that moment.
			this.BoundingRect = root.BoundingRect;
			// The root is attached before InitializeComponent runs, so that call sees the root
			// already inside this view's tree.
			AddChild(root);
			// This receives the same root that was just added. Because it is the last step, it
			// runs with the bounds and the child already in place.
			InitializeComponent(root);
		}
		
		/// <summary>
		/// Called whilst the state is being initalized.
		/// </summary>
		protected override void OnInitialize()
		{
			// The trace is written before base.OnInitialize, so the log entry marks entry into
			// this override, not the completion of Node's own initialization.
			Log.Trace("OnInitialize");
						
			// Calling the base keeps Node's own initialization step; removing this call would skip
			// it for this view.
			base.OnInitialize();
		}
		
		/// <summary>
		/// Called whilst the state is being deinitalized.
		/// </summary>
		protected override void OnDeinitialize()
		{
			// This mirrors OnInitialize: the trace is written first, and then control passes to
			// Node.
			Log.Trace("OnDeinitialize");
			

			// Base deinitialization runs last, so any steps added above this call run before
			// Node's own deinitialization.
			base.OnDeinitialize();
		}
	}
}
