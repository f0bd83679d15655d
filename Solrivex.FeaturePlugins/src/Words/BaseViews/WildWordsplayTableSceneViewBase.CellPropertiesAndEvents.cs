/*
 * Wraps an existing scene node tree in a Pulse.Scene.Node subclass and exposes read-only handles
 * to its per-cell nodes and buttons, plus one argument-free Action event per cell tooltip button
 * and one for closing the table. The constructor builds the wrapper from the root's Game and
 * ContentManager, takes the root's BoundingRect, attaches the root with AddChild, and only then
 * calls InitializeComponent(root). That method therefore always sees a wrapper whose bounds are
 * set and whose root is attached. The getters only return fields and never create or look up
 * nodes. The two lifecycle overrides only write a trace entry and defer to the base class.
 */
namespace Solrivex.FeaturePlugins.Words.BaseViews 
{
	public partial class WildWordsplayTableSceneViewBase : Pulse.Scene.Node
	{
		#region Public Properties

		/// <summary>
		/// Each cell index N has up to five getters in this region: Cell_N for the cell node,
		/// Cell_NtileTooltipBtn typed as ButtonNode, and Cell_NminiGiftStates, Cell_NtooltipHolder
		/// and Cell_NtileHolder typed as plain Node. None has a setter, so callers can read these
		/// references but cannot replace them. Swapping a node means changing the backing field
		/// inside the class.
		/// </summary>
		public Pulse.Scene.ButtonNode Cell_36tileTooltipBtn
		{
			get { return _cell_36tileTooltipBtn; }
		}

		/// <summary>
		/// Returns whatever the field holds at the moment of the call, with no null check. Before
		/// the field is assigned, this yields null, as it does for any reference-type field.
		/// </summary>
		public Pulse.Scene.Node Cell_36miniGiftStates
		{
			get { return _cell_36miniGiftStates; }
		}

		/// <summary>
		/// Holder and button getters for the same index read independent fields. Nothing in these
		/// getters ties Cell_36tooltipHolder to Cell_36tileTooltipBtn.
		/// </summary>
		public Pulse.Scene.Node Cell_36tooltipHolder
		{
			get { return _cell_36tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_36tileHolder
		{
			get { return _cell_36tileHolder; }
		}

		/// <summary>
		/// The cell node itself is returned as a plain Node. Of the getters for a cell, only the
		/// tileTooltipBtn one exposes the ButtonNode type; for this cell that is
		/// Cell_27tileTooltipBtn, the next getter.
		/// </summary>
		public Pulse.Scene.Node Cell_27
		{
			get { return _cell_27; }
		}

		/// <summary>
		/// Reading this getter does not subscribe to clicks. Click notification for this cell goes
		/// through the separate cell_27tileTooltipBtnClicked event. That event passes no arguments,
		/// so a handler knows which cell was clicked only from the event it was attached to.
		/// </summary>
		public Pulse.Scene.ButtonNode Cell_27tileTooltipBtn
		{
			get { return _cell_27tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_27miniGiftStates
		{
			get { return _cell_27miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_27tooltipHolder
		{
			get { return _cell_27tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_27tileHolder
		{
			get { return _cell_27tileHolder; }
		}

		/// <summary>
		/// Repeated reads return the same reference until the backing field changes. A caller that
		/// caches the node holds on to it even if the class later assigns a different one.
		/// </summary>
		public Pulse.Scene.Node Cell_18
		{
			get { return _cell_18; }
		}

		public Pulse.Scene.ButtonNode Cell_18tileTooltipBtn
		{
			get { return _cell_18tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_18miniGiftStates
		{
			get { return _cell_18miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_18tooltipHolder
		{
			get { return _cell_18tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_18tileHolder
		{
			get { return _cell_18tileHolder; }
		}

		/// <summary>
		/// The getter sequence follows the cell event list from index 36 on, in runs that step down
		/// by 9: 36, 27, 18, 9, 0, then 55, 46, 37, 28, 19, 10, 1, and so on. The order has no
		/// effect at runtime, since each getter stands alone.
		/// </summary>
		public Pulse.Scene.Node Cell_9
		{
			get { return _cell_9; }
		}

		public Pulse.Scene.ButtonNode Cell_9tileTooltipBtn
		{
			get { return _cell_9tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_9miniGiftStates
		{
			get { return _cell_9miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_9tooltipHolder
		{
			get { return _cell_9tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_9tileHolder
		{
			get { return _cell_9tileHolder; }
		}

		public Pulse.Scene.Node Cell_0
		{
			get { return _cell_0; }
		}

		public Pulse.Scene.ButtonNode Cell_0tileTooltipBtn
		{
			get { return _cell_0tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_0miniGiftStates
		{
			get { return _cell_0miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_0tooltipHolder
		{
			get { return _cell_0tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_0tileHolder
		{
			get { return _cell_0tileHolder; }
		}

		/// <summary>
		/// Index 55 is the highest in use. It starts the second run, 55 down to 1, after 0 closes
		/// the first.
		/// </summary>
		public Pulse.Scene.Node Cell_55
		{
			get { return _cell_55; }
		}

		public Pulse.Scene.ButtonNode Cell_55tileTooltipBtn
		{
			get { return _cell_55tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_55miniGiftStates
		{
			get { return _cell_55miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_55tooltipHolder
		{
			get { return _cell_55tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_55tileHolder
		{
			get { return _cell_55tileHolder; }
		}

		public Pulse.Scene.Node Cell_46
		{
			get { return _cell_46; }
		}

		public Pulse.Scene.ButtonNode Cell_46tileTooltipBtn
		{
			get { return _cell_46tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_46miniGiftStates
		{
			get { return _cell_46miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_46tooltipHolder
		{
			get { return _cell_46tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_46tileHolder
		{
			get { return _cell_46tileHolder; }
		}

		public Pulse.Scene.Node Cell_37
		{
			get { return _cell_37; }
		}

		public Pulse.Scene.ButtonNode Cell_37tileTooltipBtn
		{
			get { return _cell_37tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_37miniGiftStates
		{
			get { return _cell_37miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_37tooltipHolder
		{
			get { return _cell_37tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_37tileHolder
		{
			get { return _cell_37tileHolder; }
		}

		public Pulse.Scene.Node Cell_28
		{
			get { return _cell_28; }
		}

		public Pulse.Scene.ButtonNode Cell_28tileTooltipBtn
		{
			get { return _cell_28tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_28miniGiftStates
		{
			get { return _cell_28miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_28tooltipHolder
		{
			get { return _cell_28tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_28tileHolder
		{
			get { return _cell_28tileHolder; }
		}

		public Pulse.Scene.Node Cell_19
		{
			get { return _cell_19; }
		}

		public Pulse.Scene.ButtonNode Cell_19tileTooltipBtn
		{
			get { return _cell_19tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_19miniGiftStates
		{
			get { return _cell_19miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_19tooltipHolder
		{
			get { return _cell_19tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_19tileHolder
		{
			get { return _cell_19tileHolder; }
		}

		public Pulse.Scene.Node Cell_10
		{
			get { return _cell_10; }
		}

		public Pulse.Scene.ButtonNode Cell_10tileTooltipBtn
		{
			get { return _cell_10tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_10miniGiftStates
		{
			get { return _cell_10miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_10tooltipHolder
		{
			get { return _cell_10tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_10tileHolder
		{
			get { return _cell_10tileHolder; }
		}

		public Pulse.Scene.Node Cell_1
		{
			get { return _cell_1; }
		}

		public Pulse.Scene.ButtonNode Cell_1tileTooltipBtn
		{
			get { return _cell_1tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_1miniGiftStates
		{
			get { return _cell_1miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_1tooltipHolder
		{
			get { return _cell_1tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_1tileHolder
		{
			get { return _cell_1tileHolder; }
		}

		/// <summary>
		/// Index 47 starts the run 47, 38, 29, 20, 11, 2. Each step is 9 lower than the one before,
		/// like the runs above.
		/// </summary>
		public Pulse.Scene.Node Cell_47
		{
			get { return _cell_47; }
		}

		public Pulse.Scene.ButtonNode Cell_47tileTooltipBtn
		{
			get { return _cell_47tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_47miniGiftStates
		{
			get { return _cell_47miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_47tooltipHolder
		{
			get { return _cell_47tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_47tileHolder
		{
			get { return _cell_47tileHolder; }
		}

		public Pulse.Scene.Node Cell_38
		{
			get { return _cell_38; }
		}

		public Pulse.Scene.ButtonNode Cell_38tileTooltipBtn
		{
			get { return _cell_38tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_38miniGiftStates
		{
			get { return _cell_38miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_38tooltipHolder
		{
			get { return _cell_38tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_38tileHolder
		{
			get { return _cell_38tileHolder; }
		}

		public Pulse.Scene.Node Cell_29
		{
			get { return _cell_29; }
		}

		public Pulse.Scene.ButtonNode Cell_29tileTooltipBtn
		{
			get { return _cell_29tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_29miniGiftStates
		{
			get { return _cell_29miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_29tooltipHolder
		{
			get { return _cell_29tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_29tileHolder
		{
			get { return _cell_29tileHolder; }
		}

		public Pulse.Scene.Node Cell_20
		{
			get { return _cell_20; }
		}

		public Pulse.Scene.ButtonNode Cell_20tileTooltipBtn
		{
			get { return _cell_20tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_20miniGiftStates
		{
			get { return _cell_20miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_20tooltipHolder
		{
			get { return _cell_20tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_20tileHolder
		{
			get { return _cell_20tileHolder; }
		}

		public Pulse.Scene.Node Cell_11
		{
			get { return _cell_11; }
		}

		public Pulse.Scene.ButtonNode Cell_11tileTooltipBtn
		{
			get { return _cell_11tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_11miniGiftStates
		{
			get { return _cell_11miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_11tooltipHolder
		{
			get { return _cell_11tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_11tileHolder
		{
			get { return _cell_11tileHolder; }
		}

		public Pulse.Scene.Node Cell_2
		{
			get { return _cell_2; }
		}

		public Pulse.Scene.ButtonNode Cell_2tileTooltipBtn
		{
			get { return _cell_2tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_2miniGiftStates
		{
			get { return _cell_2miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_2tooltipHolder
		{
			get { return _cell_2tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_2tileHolder
		{
			get { return _cell_2tileHolder; }
		}

		/// <summary>
		/// Index 39 starts the run 39, 30, 21, 12, 3.
		/// </summary>
		public Pulse.Scene.Node Cell_39
		{
			get { return _cell_39; }
		}

		public Pulse.Scene.ButtonNode Cell_39tileTooltipBtn
		{
			get { return _cell_39tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_39miniGiftStates
		{
			get { return _cell_39miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_39tooltipHolder
		{
			get { return _cell_39tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_39tileHolder
		{
			get { return _cell_39tileHolder; }
		}

		public Pulse.Scene.Node Cell_30
		{
			get { return _cell_30; }
		}

		public Pulse.Scene.ButtonNode Cell_30tileTooltipBtn
		{
			get { return _cell_30tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_30miniGiftStates
		{
			get { return _cell_30miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_30tooltipHolder
		{
			get { return _cell_30tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_30tileHolder
		{
			get { return _cell_30tileHolder; }
		}

		public Pulse.Scene.Node Cell_21
		{
			get { return _cell_21; }
		}

		public Pulse.Scene.ButtonNode Cell_21tileTooltipBtn
		{
			get { return _cell_21tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_21miniGiftStates
		{
			get { return _cell_21miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_21tooltipHolder
		{
			get { return _cell_21tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_21tileHolder
		{
			get { return _cell_21tileHolder; }
		}

		public Pulse.Scene.Node Cell_12
		{
			get { return _cell_12; }
		}

		public Pulse.Scene.ButtonNode Cell_12tileTooltipBtn
		{
			get { return _cell_12tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_12miniGiftStates
		{
			get { return _cell_12miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_12tooltipHolder
		{
			get { return _cell_12tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_12tileHolder
		{
			get { return _cell_12tileHolder; }
		}

		public Pulse.Scene.Node Cell_3
		{
			get { return _cell_3; }
		}

		public Pulse.Scene.ButtonNode Cell_3tileTooltipBtn
		{
			get { return _cell_3tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_3miniGiftStates
		{
			get { return _cell_3miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_3tooltipHolder
		{
			get { return _cell_3tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_3tileHolder
		{
			get { return _cell_3tileHolder; }
		}

		/// <summary>
		/// Index 31 starts the run 31, 22, 13, 4. It is followed by the shorter runs 23, 14, 5,
		/// then 15, 6, and finally 7 alone.
		/// </summary>
		public Pulse.Scene.Node Cell_31
		{
			get { return _cell_31; }
		}

		public Pulse.Scene.ButtonNode Cell_31tileTooltipBtn
		{
			get { return _cell_31tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_31miniGiftStates
		{
			get { return _cell_31miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_31tooltipHolder
		{
			get { return _cell_31tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_31tileHolder
		{
			get { return _cell_31tileHolder; }
		}

		public Pulse.Scene.Node Cell_22
		{
			get { return _cell_22; }
		}

		public Pulse.Scene.ButtonNode Cell_22tileTooltipBtn
		{
			get { return _cell_22tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_22miniGiftStates
		{
			get { return _cell_22miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_22tooltipHolder
		{
			get { return _cell_22tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_22tileHolder
		{
			get { return _cell_22tileHolder; }
		}

		public Pulse.Scene.Node Cell_13
		{
			get { return _cell_13; }
		}

		public Pulse.Scene.ButtonNode Cell_13tileTooltipBtn
		{
			get { return _cell_13tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_13miniGiftStates
		{
			get { return _cell_13miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_13tooltipHolder
		{
			get { return _cell_13tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_13tileHolder
		{
			get { return _cell_13tileHolder; }
		}

		public Pulse.Scene.Node Cell_4
		{
			get { return _cell_4; }
		}

		public Pulse.Scene.ButtonNode Cell_4tileTooltipBtn
		{
			get { return _cell_4tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_4miniGiftStates
		{
			get { return _cell_4miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_4tooltipHolder
		{
			get { return _cell_4tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_4tileHolder
		{
			get { return _cell_4tileHolder; }
		}

		public Pulse.Scene.Node Cell_23
		{
			get { return _cell_23; }
		}

		public Pulse.Scene.ButtonNode Cell_23tileTooltipBtn
		{
			get { return _cell_23tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_23miniGiftStates
		{
			get { return _cell_23miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_23tooltipHolder
		{
			get { return _cell_23tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_23tileHolder
		{
			get { return _cell_23tileHolder; }
		}

		public Pulse.Scene.Node Cell_14
		{
			get { return _cell_14; }
		}

		public Pulse.Scene.ButtonNode Cell_14tileTooltipBtn
		{
			get { return _cell_14tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_14miniGiftStates
		{
			get { return _cell_14miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_14tooltipHolder
		{
			get { return _cell_14tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_14tileHolder
		{
			get { return _cell_14tileHolder; }
		}

		public Pulse.Scene.Node Cell_5
		{
			get { return _cell_5; }
		}

		public Pulse.Scene.ButtonNode Cell_5tileTooltipBtn
		{
			get { return _cell_5tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_5miniGiftStates
		{
			get { return _cell_5miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_5tooltipHolder
		{
			get { return _cell_5tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_5tileHolder
		{
			get { return _cell_5tileHolder; }
		}

		public Pulse.Scene.Node Cell_15
		{
			get { return _cell_15; }
		}

		public Pulse.Scene.ButtonNode Cell_15tileTooltipBtn
		{
			get { return _cell_15tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_15miniGiftStates
		{
			get { return _cell_15miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_15tooltipHolder
		{
			get { return _cell_15tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_15tileHolder
		{
			get { return _cell_15tileHolder; }
		}

		public Pulse.Scene.Node Cell_6
		{
			get { return _cell_6; }
		}

		public Pulse.Scene.ButtonNode Cell_6tileTooltipBtn
		{
			get { return _cell_6tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_6miniGiftStates
		{
			get { return _cell_6miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_6tooltipHolder
		{
			get { return _cell_6tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_6tileHolder
		{
			get { return _cell_6tileHolder; }
		}

		/// <summary>
		/// Index 7 is the last cell in both the getter sequence and the event list. A cell added to
		/// or removed from one list has to be handled in the other as well if the two are to stay
		/// aligned.
		/// </summary>
		public Pulse.Scene.Node Cell_7
		{
			get { return _cell_7; }
		}

		public Pulse.Scene.ButtonNode Cell_7tileTooltipBtn
		{
			get { return _cell_7tileTooltipBtn; }
		}

		public Pulse.Scene.Node Cell_7miniGiftStates
		{
			get { return _cell_7miniGiftStates; }
		}

		public Pulse.Scene.Node Cell_7tooltipHolder
		{
			get { return _cell_7tooltipHolder; }
		}

		public Pulse.Scene.Node Cell_7tileHolder
		{
			get { return _cell_7tileHolder; }
		}

		/// <summary>
		/// This node is table-wide and not tied to any cell index; use the name as spelled. Like
		/// the cell getters, it only returns its field.
		/// </summary>
		public Pulse.Scene.Node PlayTableCompliteStates
		{
			get { return _playTableCompliteStates; }
		}

		/// <summary>
		/// This is the second table-wide node. It has no matching event, so anything that shows or
		/// hides it has to go through the node reference itself.
		/// </summary>
		public Pulse.Scene.Node PlayTableBlackout
		{
			get { return _playTableBlackout; }
		}

		#endregion

		#region Public Events

		/// <summary>
		/// closeTableBtnClicked and every cell event are field-like events of type System.Action.
		/// Subscribers attach with += and detach with -=. Outside the class they can be neither
		/// invoked nor reassigned. With no subscribers the delegate is null, so code inside the
		/// class that raises one has to allow for that.
		/// </summary>
		public event System.Action closeTableBtnClicked;
		/// <summary>
		/// There are 56 cell events, one for each index from 0 through 55, with no index repeated.
		/// Their order has no runtime effect; it is kept in runs stepping down by 9, starting with
		/// 48, 49, 40, then 50, 41, 32.
		/// </summary>
		public event System.Action cell_48tileTooltipBtnClicked;
		public event System.Action cell_49tileTooltipBtnClicked;
		public event System.Action cell_40tileTooltipBtnClicked;
		public event System.Action cell_50tileTooltipBtnClicked;
		public event System.Action cell_41tileTooltipBtnClicked;
		public event System.Action cell_32tileTooltipBtnClicked;
		public event System.Action cell_51tileTooltipBtnClicked;
		public event System.Action cell_42tileTooltipBtnClicked;
		public event System.Action cell_33tileTooltipBtnClicked;
		public event System.Action cell_24tileTooltipBtnClicked;
		public event System.Action cell_52tileTooltipBtnClicked;
		public event System.Action cell_43tileTooltipBtnClicked;
		public event System.Action cell_34tileTooltipBtnClicked;
		public event System.Action cell_25tileTooltipBtnClicked;
		public event System.Action cell_16tileTooltipBtnClicked;
		public event System.Action cell_53tileTooltipBtnClicked;
		public event System.Action cell_44tileTooltipBtnClicked;
		public event System.Action cell_35tileTooltipBtnClicked;
		public event System.Action cell_26tileTooltipBtnClicked;
		public event System.Action cell_17tileTooltipBtnClicked;
		public event System.Action cell_8tileTooltipBtnClicked;
		public event System.Action cell_54tileTooltipBtnClicked;
		public event System.Action cell_45tileTooltipBtnClicked;
		/// <summary>
		/// Subscribers run in the order they were attached. A handler attached twice with += runs
		/// twice per raise, and a single -= removes only one copy.
		/// </summary>
		public event System.Action cell_36tileTooltipBtnClicked;
		public event System.Action cell_27tileTooltipBtnClicked;
		public event System.Action cell_18tileTooltipBtnClicked;
		public event System.Action cell_9tileTooltipBtnClicked;
		/// <summary>
		/// If one subscriber of a multicast Action throws, the remaining subscribers do not run. A
		/// handler for this or any other cell event that can fail should therefore catch its own
		/// errors.
		/// </summary>
		public event System.Action cell_0tileTooltipBtnClicked;
		public event System.Action cell_55tileTooltipBtnClicked;
		public event System.Action cell_46tileTooltipBtnClicked;
		public event System.Action cell_37tileTooltipBtnClicked;
		public event System.Action cell_28tileTooltipBtnClicked;
		public event System.Action cell_19tileTooltipBtnClicked;
		public event System.Action cell_10tileTooltipBtnClicked;
		public event System.Action cell_1tileTooltipBtnClicked;
		public event System.Action cell_47tileTooltipBtnClicked;
		public event System.Action cell_38tileTooltipBtnClicked;
		public event System.Action cell_29tileTooltipBtnClicked;
		public event System.Action cell_20tileTooltipBtnClicked;
		public event System.Action cell_11tileTooltipBtnClicked;
		public event System.Action cell_2tileTooltipBtnClicked;
		public event System.Action cell_39tileTooltipBtnClicked;
		public event System.Action cell_30tileTooltipBtnClicked;
		public event System.Action cell_21tileTooltipBtnClicked;
		public event System.Action cell_12tileTooltipBtnClicked;
		public event System.Action cell_3tileTooltipBtnClicked;
		public event System.Action cell_31tileTooltipBtnClicked;
		public event System.Action cell_22tileTooltipBtnClicked;
		public event System.Action cell_13tileTooltipBtnClicked;
		public event System.Action cell_4tileTooltipBtnClicked;
		public event System.Action cell_23tileTooltipBtnClicked;
		public event System.Action cell_14tileTooltipBtnClicked;
		public event System.Action cell_5tileTooltipBtnClicked;
		public event System.Action cell_15tileTooltipBtnClicked;
		public event System.Action cell_6tileTooltipBtnClicked;
		/// <summary>
		/// This is the last declared event. Each event is independent, so a handler attached to one
		/// cell's event never fires for another cell.
		/// </summary>
		public event System.Action cell_7tileTooltipBtnClicked;

		#endregion

		#region Constructors

		/// <summary>
		/// root must be non-null. Its Game and ContentManager are read in the base constructor
		/// call, so a null root throws NullReferenceException there, before the Log.Trace line
		/// runs.
		/// </summary>
		public WildWordsplayTableSceneViewBase (Pulse.Scene.Node root)
			: base(root.Game, root.ContentManager)
		{
			// Runs after the base constructor returns, so this trace entry marks a wrapper that
			// already has its Game and ContentManager.
			Log.Trace("Constructor");

			// The wrapper's bounds are taken from root at construction time and assigned before
			// AddChild. Later changes to root's rect are not picked up by this line.
			this.BoundingRect = root.BoundingRect;
			// Root is attached under the wrapper before InitializeComponent runs, so that method
			// receives a root already added to this node.
			this.AddChild(root);

			// InitializeComponent gets the same root passed to the constructor. It is called last;
			// moving it above AddChild or the BoundingRect assignment would hand it a wrapper
			// without those steps done.
			this.InitializeComponent(root);
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Adds only a trace entry ahead of the inherited initialization. A derived class that
		/// overrides this and calls base.OnInitialize() gets the trace and then the base behaviour.
		/// </summary>
		protected override void OnInitialize()
		{
			// The trace is written before the base call, so it appears even if base.OnInitialize()
			// throws.
			Log.Trace("OnInitialize");

			// Removing this call would make the override replace the inherited initialization
			// instead of extending it.
			base.OnInitialize();
		}

		/// <summary>
		/// Mirrors OnInitialize: a trace entry, then the inherited teardown, with no state of its
		/// own to release.
		/// </summary>
		protected override void OnDeinitialize()
		{
			// Written before the base call, so the entry is logged even when base.OnDeinitialize()
			// fails.
			Log.Trace("OnDeinitialize");

			// Required for the base class's own teardown to run; without it, this override would
			// silently skip that teardown.
			base.OnDeinitialize();
		}

		#endregion
	}
}
