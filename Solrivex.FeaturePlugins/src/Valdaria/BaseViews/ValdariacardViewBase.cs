/*
 * Builds a Node that wraps a given scene root and exposes named sub-nodes through read-only
 * properties. The constructor uses the root's Game and ContentManager for the base Node and takes
 * the root's BoundingRect. It then attaches the root as a child and calls InitializeComponent with
 * it. The 140 protected fields hold node references: four standalone nodes, two sets of five
 * holders indexed 0 to 4, one prize text node, and twenty-five cells named by two indices from 0
 * to 4, each with five parts. Derived classes work through the fields, outside code through the
 * matching getters, and the initialize and deinitialize hooks only add trace logging around Node's
 * own behavior.
 */
using Pulse;
using Pulse.Scene;

using MetroLog;

namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
	public partial class ValdariacardViewBase : Node
	{
		/// <summary>
		/// Like every field here, it starts as null, and the constructor body writes none of the
		/// fields directly. SceneRoot exposes this one under a name that does not follow the
		/// field's own name.
		/// </summary>
		protected    Pulse.Scene.Node             _root;
		/// <summary>
		/// _modes, _dHolder and _bingoLabel are plain Node references with no indexed siblings, and
		/// each has one getter of the matching name.
		/// </summary>
		protected    Pulse.Scene.Node             _modes;
		protected    Pulse.Scene.Node             _dHolder;
		protected    Pulse.Scene.Node             _bingoLabel;
		/// <summary>
		/// The five _hHolder fields are declared from 4 down to 0. No array or lookup collects
		/// them, so code that needs a holder by index must name each field itself.
		/// </summary>
		protected    Pulse.Scene.Node             _hHolder_4;
		protected    Pulse.Scene.Node             _hHolder_3;
		protected    Pulse.Scene.Node             _hHolder_2;
		protected    Pulse.Scene.Node             _hHolder_1;
		protected    Pulse.Scene.Node             _hHolder_0;
		/// <summary>
		/// The _vHolder set is declared in the order 1, 2, 3, 4, 0, unlike the _hHolder set above.
		/// Nothing in the fields ties an _hHolder to the _vHolder of the same index.
		/// </summary>
		protected    Pulse.Scene.Node             _vHolder_1;
		protected    Pulse.Scene.Node             _vHolder_2;
		protected    Pulse.Scene.Node             _vHolder_3;
		protected    Pulse.Scene.Node             _vHolder_4;
		protected    Pulse.Scene.Node             _vHolder_0;
		/// <summary>
		/// Each grid cell takes five consecutive fields in the same order: the cell node,
		/// numberTxt, holder, presentHitCoinsTxt and elementlColor. Only the two Txt parts are
		/// typed BitmapTextNode, and the other three are plain Node. For example, cell 4_4 spans
		/// _element_4_4 through _element_4_4elementlColor.
		/// </summary>
		protected    Pulse.Scene.Node             _element_4_4;
		protected    Pulse.Scene.BitmapTextNode    _element_4_4numberTxt;
		protected    Pulse.Scene.Node             _element_4_4holder;
		protected    Pulse.Scene.BitmapTextNode    _element_4_4presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_4_4elementlColor;
		/// <summary>
		/// Cells are not declared in row order: 4_4 and 4_0 come first, then 2_4, 2_3, 2_1 and 2_0,
		/// then 4_3 to 4_1. Find a cell by its index pair rather than by its position in the list.
		/// </summary>
		protected    Pulse.Scene.Node             _element_4_0;
		protected    Pulse.Scene.BitmapTextNode    _element_4_0numberTxt;
		protected    Pulse.Scene.Node             _element_4_0holder;
		protected    Pulse.Scene.BitmapTextNode    _element_4_0presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_4_0elementlColor;
		/// <summary>
		/// This run of row 2 skips 2_2, whose five fields are declared after _prizeTxt at the end
		/// of the list.
		/// </summary>
		protected    Pulse.Scene.Node             _element_2_4;
		protected    Pulse.Scene.BitmapTextNode    _element_2_4numberTxt;
		protected    Pulse.Scene.Node             _element_2_4holder;
		protected    Pulse.Scene.BitmapTextNode    _element_2_4presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_2_4elementlColor;
		protected    Pulse.Scene.Node             _element_2_3;
		protected    Pulse.Scene.BitmapTextNode    _element_2_3numberTxt;
		protected    Pulse.Scene.Node             _element_2_3holder;
		protected    Pulse.Scene.BitmapTextNode    _element_2_3presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_2_3elementlColor;
		protected    Pulse.Scene.Node             _element_2_1;
		protected    Pulse.Scene.BitmapTextNode    _element_2_1numberTxt;
		protected    Pulse.Scene.Node             _element_2_1holder;
		protected    Pulse.Scene.BitmapTextNode    _element_2_1presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_2_1elementlColor;
		protected    Pulse.Scene.Node             _element_2_0;
		protected    Pulse.Scene.BitmapTextNode    _element_2_0numberTxt;
		protected    Pulse.Scene.Node             _element_2_0holder;
		protected    Pulse.Scene.BitmapTextNode    _element_2_0presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_2_0elementlColor;
		/// <summary>
		/// Row 4 resumes here with 4_3, 4_2 and 4_1, completing the five row 4 cells begun with 4_4
		/// and 4_0.
		/// </summary>
		protected    Pulse.Scene.Node             _element_4_3;
		protected    Pulse.Scene.BitmapTextNode    _element_4_3numberTxt;
		protected    Pulse.Scene.Node             _element_4_3holder;
		protected    Pulse.Scene.BitmapTextNode    _element_4_3presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_4_3elementlColor;
		protected    Pulse.Scene.Node             _element_4_2;
		protected    Pulse.Scene.BitmapTextNode    _element_4_2numberTxt;
		protected    Pulse.Scene.Node             _element_4_2holder;
		protected    Pulse.Scene.BitmapTextNode    _element_4_2presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_4_2elementlColor;
		protected    Pulse.Scene.Node             _element_4_1;
		protected    Pulse.Scene.BitmapTextNode    _element_4_1numberTxt;
		protected    Pulse.Scene.Node             _element_4_1holder;
		protected    Pulse.Scene.BitmapTextNode    _element_4_1presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_4_1elementlColor;
		/// <summary>
		/// From 3_4 onward, rows 3, 1 and 0 each appear in full, with the second index descending
		/// from 4 to 0.
		/// </summary>
		protected    Pulse.Scene.Node             _element_3_4;
		protected    Pulse.Scene.BitmapTextNode    _element_3_4numberTxt;
		protected    Pulse.Scene.Node             _element_3_4holder;
		protected    Pulse.Scene.BitmapTextNode    _element_3_4presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_3_4elementlColor;
		protected    Pulse.Scene.Node             _element_3_3;
		protected    Pulse.Scene.BitmapTextNode    _element_3_3numberTxt;
		protected    Pulse.Scene.Node             _element_3_3holder;
		protected    Pulse.Scene.BitmapTextNode    _element_3_3presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_3_3elementlColor;
		protected    Pulse.Scene.Node             _element_3_2;
		protected    Pulse.Scene.BitmapTextNode    _element_3_2numberTxt;
		protected    Pulse.Scene.Node             _element_3_2holder;
		protected    Pulse.Scene.BitmapTextNode    _element_3_2presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_3_2elementlColor;
		protected    Pulse.Scene.Node             _element_3_1;
		protected    Pulse.Scene.BitmapTextNode    _element_3_1numberTxt;
		protected    Pulse.Scene.Node             _element_3_1holder;
		protected    Pulse.Scene.BitmapTextNode    _element_3_1presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_3_1elementlColor;
		protected    Pulse.Scene.Node             _element_3_0;
		protected    Pulse.Scene.BitmapTextNode    _element_3_0numberTxt;
		protected    Pulse.Scene.Node             _element_3_0holder;
		protected    Pulse.Scene.BitmapTextNode    _element_3_0presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_3_0elementlColor;
		/// <summary>
		/// Row 1 follows row 3 rather than row 2, and within it the second index still runs 4 down
		/// to 0.
		/// </summary>
		protected    Pulse.Scene.Node             _element_1_4;
		protected    Pulse.Scene.BitmapTextNode    _element_1_4numberTxt;
		protected    Pulse.Scene.Node             _element_1_4holder;
		protected    Pulse.Scene.BitmapTextNode    _element_1_4presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_1_4elementlColor;
		protected    Pulse.Scene.Node             _element_1_3;
		protected    Pulse.Scene.BitmapTextNode    _element_1_3numberTxt;
		protected    Pulse.Scene.Node             _element_1_3holder;
		protected    Pulse.Scene.BitmapTextNode    _element_1_3presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_1_3elementlColor;
		protected    Pulse.Scene.Node             _element_1_2;
		protected    Pulse.Scene.BitmapTextNode    _element_1_2numberTxt;
		protected    Pulse.Scene.Node             _element_1_2holder;
		protected    Pulse.Scene.BitmapTextNode    _element_1_2presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_1_2elementlColor;
		protected    Pulse.Scene.Node             _element_1_1;
		protected    Pulse.Scene.BitmapTextNode    _element_1_1numberTxt;
		protected    Pulse.Scene.Node             _element_1_1holder;
		protected    Pulse.Scene.BitmapTextNode    _element_1_1presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_1_1elementlColor;
		protected    Pulse.Scene.Node             _element_1_0;
		protected    Pulse.Scene.BitmapTextNode    _element_1_0numberTxt;
		protected    Pulse.Scene.Node             _element_1_0holder;
		protected    Pulse.Scene.BitmapTextNode    _element_1_0presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_1_0elementlColor;
		protected    Pulse.Scene.Node             _element_0_4;
		protected    Pulse.Scene.BitmapTextNode    _element_0_4numberTxt;
		protected    Pulse.Scene.Node             _element_0_4holder;
		protected    Pulse.Scene.BitmapTextNode    _element_0_4presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_0_4elementlColor;
		protected    Pulse.Scene.Node             _element_0_3;
		protected    Pulse.Scene.BitmapTextNode    _element_0_3numberTxt;
		protected    Pulse.Scene.Node             _element_0_3holder;
		protected    Pulse.Scene.BitmapTextNode    _element_0_3presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_0_3elementlColor;
		protected    Pulse.Scene.Node             _element_0_2;
		protected    Pulse.Scene.BitmapTextNode    _element_0_2numberTxt;
		protected    Pulse.Scene.Node             _element_0_2holder;
		protected    Pulse.Scene.BitmapTextNode    _element_0_2presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_0_2elementlColor;
		protected    Pulse.Scene.Node             _element_0_1;
		protected    Pulse.Scene.BitmapTextNode    _element_0_1numberTxt;
		protected    Pulse.Scene.Node             _element_0_1holder;
		protected    Pulse.Scene.BitmapTextNode    _element_0_1presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_0_1elementlColor;
		/// <summary>
		/// _element_0_0 closes the descending rows. With 2_2 below, all twenty-five index pairs
		/// from 0_0 to 4_4 appear exactly once.
		/// </summary>
		protected    Pulse.Scene.Node             _element_0_0;
		protected    Pulse.Scene.BitmapTextNode    _element_0_0numberTxt;
		protected    Pulse.Scene.Node             _element_0_0holder;
		protected    Pulse.Scene.BitmapTextNode    _element_0_0presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_0_0elementlColor;
		/// <summary>
		/// _prizeTxt is the only BitmapTextNode outside the grid cells, so its text can be set
		/// without a cast. It sits between the cell groups rather than with the four standalone
		/// nodes.
		/// </summary>
		protected    Pulse.Scene.BitmapTextNode    _prizeTxt;
		/// <summary>
		/// Cell 2_2, the middle of the 0 to 4 range on both indices, closes the field list with the
		/// same five-part layout as every other cell.
		/// </summary>
		protected    Pulse.Scene.Node             _element_2_2;
		protected    Pulse.Scene.BitmapTextNode    _element_2_2numberTxt;
		protected    Pulse.Scene.Node             _element_2_2holder;
		protected    Pulse.Scene.BitmapTextNode    _element_2_2presentHitCoinsTxt;
		protected    Pulse.Scene.Node             _element_2_2elementlColor;

		/// <summary>
		/// Each property is get-only and returns the field reference itself. Callers cannot swap a
		/// node through it, but they can change the node they receive, and they see null for any
		/// field not yet set.
		/// </summary>
		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		public Pulse.Scene.Node Modes { get { return _modes; } }
		public Pulse.Scene.Node DHolder { get { return _dHolder; } }
		public Pulse.Scene.Node BingoLabel { get { return _bingoLabel; } }
		/// <summary>
		/// The HHolder and VHolder getters keep the same mixed index order as their fields.
		/// Declaration order has no effect on behavior.
		/// </summary>
		public Pulse.Scene.Node HHolder_4 { get { return _hHolder_4; } }
		public Pulse.Scene.Node HHolder_3 { get { return _hHolder_3; } }
		public Pulse.Scene.Node HHolder_2 { get { return _hHolder_2; } }
		public Pulse.Scene.Node HHolder_1 { get { return _hHolder_1; } }
		public Pulse.Scene.Node HHolder_0 { get { return _hHolder_0; } }
		public Pulse.Scene.Node VHolder_1 { get { return _vHolder_1; } }
		public Pulse.Scene.Node VHolder_2 { get { return _vHolder_2; } }
		public Pulse.Scene.Node VHolder_3 { get { return _vHolder_3; } }
		public Pulse.Scene.Node VHolder_4 { get { return _vHolder_4; } }
		public Pulse.Scene.Node VHolder_0 { get { return _vHolder_0; } }
		/// <summary>
		/// Cell getters repeat the field names with a capital first letter and keep the field
		/// types. For example, Element_4_4numberTxt returns _element_4_4numberTxt as a
		/// BitmapTextNode, and Element_4_4holder returns a plain Node.
		/// </summary>
		public Pulse.Scene.Node Element_4_4 { get { return _element_4_4; } }
		public Pulse.Scene.BitmapTextNode Element_4_4numberTxt { get { return _element_4_4numberTxt; } }
		public Pulse.Scene.Node Element_4_4holder { get { return _element_4_4holder; } }
		public Pulse.Scene.BitmapTextNode Element_4_4presentHitCoinsTxt { get { return _element_4_4presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_4_4elementlColor { get { return _element_4_4elementlColor; } }
		public Pulse.Scene.Node Element_4_0 { get { return _element_4_0; } }
		public Pulse.Scene.BitmapTextNode Element_4_0numberTxt { get { return _element_4_0numberTxt; } }
		public Pulse.Scene.Node Element_4_0holder { get { return _element_4_0holder; } }
		public Pulse.Scene.BitmapTextNode Element_4_0presentHitCoinsTxt { get { return _element_4_0presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_4_0elementlColor { get { return _element_4_0elementlColor; } }
		public Pulse.Scene.Node Element_2_4 { get { return _element_2_4; } }
		public Pulse.Scene.BitmapTextNode Element_2_4numberTxt { get { return _element_2_4numberTxt; } }
		public Pulse.Scene.Node Element_2_4holder { get { return _element_2_4holder; } }
		public Pulse.Scene.BitmapTextNode Element_2_4presentHitCoinsTxt { get { return _element_2_4presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_2_4elementlColor { get { return _element_2_4elementlColor; } }
		public Pulse.Scene.Node Element_2_3 { get { return _element_2_3; } }
		public Pulse.Scene.BitmapTextNode Element_2_3numberTxt { get { return _element_2_3numberTxt; } }
		public Pulse.Scene.Node Element_2_3holder { get { return _element_2_3holder; } }
		public Pulse.Scene.BitmapTextNode Element_2_3presentHitCoinsTxt { get { return _element_2_3presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_2_3elementlColor { get { return _element_2_3elementlColor; } }
		public Pulse.Scene.Node Element_2_1 { get { return _element_2_1; } }
		public Pulse.Scene.BitmapTextNode Element_2_1numberTxt { get { return _element_2_1numberTxt; } }
		public Pulse.Scene.Node Element_2_1holder { get { return _element_2_1holder; } }
		public Pulse.Scene.BitmapTextNode Element_2_1presentHitCoinsTxt { get { return _element_2_1presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_2_1elementlColor { get { return _element_2_1elementlColor; } }
		public Pulse.Scene.Node Element_2_0 { get { return _element_2_0; } }
		public Pulse.Scene.BitmapTextNode Element_2_0numberTxt { get { return _element_2_0numberTxt; } }
		public Pulse.Scene.Node Element_2_0holder { get { return _element_2_0holder; } }
		public Pulse.Scene.BitmapTextNode Element_2_0presentHitCoinsTxt { get { return _element_2_0presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_2_0elementlColor { get { return _element_2_0elementlColor; } }
		public Pulse.Scene.Node Element_4_3 { get { return _element_4_3; } }
		public Pulse.Scene.BitmapTextNode Element_4_3numberTxt { get { return _element_4_3numberTxt; } }
		public Pulse.Scene.Node Element_4_3holder { get { return _element_4_3holder; } }
		public Pulse.Scene.BitmapTextNode Element_4_3presentHitCoinsTxt { get { return _element_4_3presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_4_3elementlColor { get { return _element_4_3elementlColor; } }
		public Pulse.Scene.Node Element_4_2 { get { return _element_4_2; } }
		public Pulse.Scene.BitmapTextNode Element_4_2numberTxt { get { return _element_4_2numberTxt; } }
		public Pulse.Scene.Node Element_4_2holder { get { return _element_4_2holder; } }
		public Pulse.Scene.BitmapTextNode Element_4_2presentHitCoinsTxt { get { return _element_4_2presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_4_2elementlColor { get { return _element_4_2elementlColor; } }
		public Pulse.Scene.Node Element_4_1 { get { return _element_4_1; } }
		public Pulse.Scene.BitmapTextNode Element_4_1numberTxt { get { return _element_4_1numberTxt; } }
		public Pulse.Scene.Node Element_4_1holder { get { return _element_4_1holder; } }
		public Pulse.Scene.BitmapTextNode Element_4_1presentHitCoinsTxt { get { return _element_4_1presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_4_1elementlColor { get { return _element_4_1elementlColor; } }
		public Pulse.Scene.Node Element_3_4 { get { return _element_3_4; } }
		public Pulse.Scene.BitmapTextNode Element_3_4numberTxt { get { return _element_3_4numberTxt; } }
		public Pulse.Scene.Node Element_3_4holder { get { return _element_3_4holder; } }
		public Pulse.Scene.BitmapTextNode Element_3_4presentHitCoinsTxt { get { return _element_3_4presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_3_4elementlColor { get { return _element_3_4elementlColor; } }
		public Pulse.Scene.Node Element_3_3 { get { return _element_3_3; } }
		public Pulse.Scene.BitmapTextNode Element_3_3numberTxt { get { return _element_3_3numberTxt; } }
		public Pulse.Scene.Node Element_3_3holder { get { return _element_3_3holder; } }
		public Pulse.Scene.BitmapTextNode Element_3_3presentHitCoinsTxt { get { return _element_3_3presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_3_3elementlColor { get { return _element_3_3elementlColor; } }
		public Pulse.Scene.Node Element_3_2 { get { return _element_3_2; } }
		public Pulse.Scene.BitmapTextNode Element_3_2numberTxt { get { return _element_3_2numberTxt; } }
		public Pulse.Scene.Node Element_3_2holder { get { return _element_3_2holder; } }
		public Pulse.Scene.BitmapTextNode Element_3_2presentHitCoinsTxt { get { return _element_3_2presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_3_2elementlColor { get { return _element_3_2elementlColor; } }
		public Pulse.Scene.Node Element_3_1 { get { return _element_3_1; } }
		public Pulse.Scene.BitmapTextNode Element_3_1numberTxt { get { return _element_3_1numberTxt; } }
		public Pulse.Scene.Node Element_3_1holder { get { return _element_3_1holder; } }
		public Pulse.Scene.BitmapTextNode Element_3_1presentHitCoinsTxt { get { return _element_3_1presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_3_1elementlColor { get { return _element_3_1elementlColor; } }
		public Pulse.Scene.Node Element_3_0 { get { return _element_3_0; } }
		public Pulse.Scene.BitmapTextNode Element_3_0numberTxt { get { return _element_3_0numberTxt; } }
		public Pulse.Scene.Node Element_3_0holder { get { return _element_3_0holder; } }
		public Pulse.Scene.BitmapTextNode Element_3_0presentHitCoinsTxt { get { return _element_3_0presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_3_0elementlColor { get { return _element_3_0elementlColor; } }
		public Pulse.Scene.Node Element_1_4 { get { return _element_1_4; } }
		public Pulse.Scene.BitmapTextNode Element_1_4numberTxt { get { return _element_1_4numberTxt; } }
		public Pulse.Scene.Node Element_1_4holder { get { return _element_1_4holder; } }
		public Pulse.Scene.BitmapTextNode Element_1_4presentHitCoinsTxt { get { return _element_1_4presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_1_4elementlColor { get { return _element_1_4elementlColor; } }
		public Pulse.Scene.Node Element_1_3 { get { return _element_1_3; } }
		public Pulse.Scene.BitmapTextNode Element_1_3numberTxt { get { return _element_1_3numberTxt; } }
		public Pulse.Scene.Node Element_1_3holder { get { return _element_1_3holder; } }
		public Pulse.Scene.BitmapTextNode Element_1_3presentHitCoinsTxt { get { return _element_1_3presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_1_3elementlColor { get { return _element_1_3elementlColor; } }
		public Pulse.Scene.Node Element_1_2 { get { return _element_1_2; } }
		public Pulse.Scene.BitmapTextNode Element_1_2numberTxt { get { return _element_1_2numberTxt; } }
		public Pulse.Scene.Node Element_1_2holder { get { return _element_1_2holder; } }
		public Pulse.Scene.BitmapTextNode Element_1_2presentHitCoinsTxt { get { return _element_1_2presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_1_2elementlColor { get { return _element_1_2elementlColor; } }
		public Pulse.Scene.Node Element_1_1 { get { return _element_1_1; } }
		public Pulse.Scene.BitmapTextNode Element_1_1numberTxt { get { return _element_1_1numberTxt; } }
		public Pulse.Scene.Node Element_1_1holder { get { return _element_1_1holder; } }
		public Pulse.Scene.BitmapTextNode Element_1_1presentHitCoinsTxt { get { return _element_1_1presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_1_1elementlColor { get { return _element_1_1elementlColor; } }
		public Pulse.Scene.Node Element_1_0 { get { return _element_1_0; } }
		public Pulse.Scene.BitmapTextNode Element_1_0numberTxt { get { return _element_1_0numberTxt; } }
		public Pulse.Scene.Node Element_1_0holder { get { return _element_1_0holder; } }
		public Pulse.Scene.BitmapTextNode Element_1_0presentHitCoinsTxt { get { return _element_1_0presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_1_0elementlColor { get { return _element_1_0elementlColor; } }
		public Pulse.Scene.Node Element_0_4 { get { return _element_0_4; } }
		public Pulse.Scene.BitmapTextNode Element_0_4numberTxt { get { return _element_0_4numberTxt; } }
		public Pulse.Scene.Node Element_0_4holder { get { return _element_0_4holder; } }
		public Pulse.Scene.BitmapTextNode Element_0_4presentHitCoinsTxt { get { return _element_0_4presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_0_4elementlColor { get { return _element_0_4elementlColor; } }
		public Pulse.Scene.Node Element_0_3 { get { return _element_0_3; } }
		public Pulse.Scene.BitmapTextNode Element_0_3numberTxt { get { return _element_0_3numberTxt; } }
		public Pulse.Scene.Node Element_0_3holder { get { return _element_0_3holder; } }
		public Pulse.Scene.BitmapTextNode Element_0_3presentHitCoinsTxt { get { return _element_0_3presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_0_3elementlColor { get { return _element_0_3elementlColor; } }
		public Pulse.Scene.Node Element_0_2 { get { return _element_0_2; } }
		public Pulse.Scene.BitmapTextNode Element_0_2numberTxt { get { return _element_0_2numberTxt; } }
		public Pulse.Scene.Node Element_0_2holder { get { return _element_0_2holder; } }
		public Pulse.Scene.BitmapTextNode Element_0_2presentHitCoinsTxt { get { return _element_0_2presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_0_2elementlColor { get { return _element_0_2elementlColor; } }
		public Pulse.Scene.Node Element_0_1 { get { return _element_0_1; } }
		public Pulse.Scene.BitmapTextNode Element_0_1numberTxt { get { return _element_0_1numberTxt; } }
		public Pulse.Scene.Node Element_0_1holder { get { return _element_0_1holder; } }
		public Pulse.Scene.BitmapTextNode Element_0_1presentHitCoinsTxt { get { return _element_0_1presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_0_1elementlColor { get { return _element_0_1elementlColor; } }
		public Pulse.Scene.Node Element_0_0 { get { return _element_0_0; } }
		public Pulse.Scene.BitmapTextNode Element_0_0numberTxt { get { return _element_0_0numberTxt; } }
		public Pulse.Scene.Node Element_0_0holder { get { return _element_0_0holder; } }
		public Pulse.Scene.BitmapTextNode Element_0_0presentHitCoinsTxt { get { return _element_0_0presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_0_0elementlColor { get { return _element_0_0elementlColor; } }
		/// <summary>
		/// PrizeTxt keeps its field's BitmapTextNode type, like the numberTxt and
		/// presentHitCoinsTxt getters of the cells.
		/// </summary>
		public Pulse.Scene.BitmapTextNode PrizeTxt { get { return _prizeTxt; } }
		/// <summary>
		/// The getters for cell 2_2 come last, matching where its fields are declared.
		/// </summary>
		public Pulse.Scene.Node Element_2_2 { get { return _element_2_2; } }
		public Pulse.Scene.BitmapTextNode Element_2_2numberTxt { get { return _element_2_2numberTxt; } }
		public Pulse.Scene.Node Element_2_2holder { get { return _element_2_2holder; } }
		public Pulse.Scene.BitmapTextNode Element_2_2presentHitCoinsTxt { get { return _element_2_2presentHitCoinsTxt; } }
		public Pulse.Scene.Node Element_2_2elementlColor { get { return _element_2_2elementlColor; } }

		/// <summary>
		/// A null root throws in the base call, and no part of the view is built.
		/// </summary>
		public ValdariacardViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			// This runs only after the base constructor has returned, so a null root throws before
			// anything is logged.
			Log.Trace("Constructor");
			// The node takes the root's BoundingRect once, at construction. Nothing in this class
			// updates it if the root's rect changes later.
			this.BoundingRect = root.BoundingRect;
			// Calling base.AddChild binds to Node's implementation directly, so an AddChild
			// override in this class or a derived one does not run for this call. The root is
			// already a child when InitializeComponent receives it.
			base.AddChild(root);
			// InitializeComponent is the last step and runs inside the base constructor. A derived
			// class's constructor body therefore runs only after it returns, and can read the
			// fields and getters from that point on.
			InitializeComponent(root);
		}

		/// <summary>
		/// Writes a trace line, then defers wholly to Node.OnInitialize. A derived override that
		/// skips base.OnInitialize() loses both the trace and Node's own handling.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			// The base call follows the trace, so the trace is written even if Node's
			// initialization throws.
			base.OnInitialize();
		}

		/// <summary>
		/// Mirrors OnInitialize: trace first, then Node's own deinitialization. Derived overrides
		/// must call base to keep both.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			// This method clears none of the stored node references. They keep whatever values
			// they held before deinitialization.
			base.OnDeinitialize();
		}
	}
}
