/*
 * Declares part of a Node subclass that stores typed references to other scene nodes in protected
 * fields and exposes most of them through get-only public properties. No method here reads or
 * writes the fields. Each property returns its field's value at the moment of the call, so a read
 * before the field is assigned yields null, and every later read sees the latest assignment. Code
 * in this class or a subclass can set the fields because they are protected, while outside callers
 * can only read them through the properties. The members fall into a few groups: standalone text,
 * button and container nodes; a long run of Round_ nodes; eleven Basket_ groups of five nodes
 * each; and a closing block of fields that have no public property.
 */
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews {
	public partial class PlinGoViewBase : Node {
		/// <summary>
		/// Backing field for SceneRoot. This is the only pair here whose field and property names
		/// differ, so code that sets the root writes _root, and a search for SceneRoot finds only
		/// reads.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Get-only, so outside code can read the reference but cannot replace it. Like every
		/// property in this class, it returns the current field value, which is null until the
		/// field is set.
		/// </summary>
		public Node SceneRoot { get {return _root;} }
		protected Node _modes;
		public Node Modes { get {return _modes;} }
		/// <summary>
		/// HotDealController shares a name prefix with HotDealControlleramount and
		/// HotDealControllerboosterHolder declared below. Amount_1 and BoosterHolder_1, declared
		/// between them, are separate fields with their own getters, not aliases of those.
		/// </summary>
		protected Node _hotDealController;
		public Node HotDealController { get {return _hotDealController;} }
		/// <summary>
		/// Typed as BitmapTextNode rather than Node, so callers reach text-node members through the
		/// property without a cast. Each field and its getter are declared with the same type, so
		/// changing one type means changing both.
		/// </summary>
		protected BitmapTextNode _amount_1;
		public BitmapTextNode Amount_1 { get {return _amount_1;} }
		protected Node _boosterHolder_1;
		public Node BoosterHolder_1 { get {return _boosterHolder_1;} }
		/// <summary>
		/// The property name keeps the field's lower-case second word ('amount'), as all the joined
		/// names in this class do. Callers must match that exact casing.
		/// </summary>
		protected BitmapTextNode _hotDealControlleramount;
		public BitmapTextNode HotDealControlleramount { get {return _hotDealControlleramount;} }
		/// <summary>
		/// HotDealDisksTxt and HotDealPrizeTxt are independent BitmapTextNode fields. Setting one
		/// has no effect on the other or on the HotDealController fields around them.
		/// </summary>
		protected BitmapTextNode _hotDealDisksTxt;
		public BitmapTextNode HotDealDisksTxt { get {return _hotDealDisksTxt;} }
		protected Node _hotDealControllerboosterHolder;
		public Node HotDealControllerboosterHolder { get {return _hotDealControllerboosterHolder;} }
		protected BitmapTextNode _hotDealPrizeTxt;
		public BitmapTextNode HotDealPrizeTxt { get {return _hotDealPrizeTxt;} }
		/// <summary>
		/// Typed as ButtonNode, so ButtonNode-specific members are reachable straight from the
		/// BuyBtn property without casting.
		/// </summary>
		protected ButtonNode _buyBtn;
		public ButtonNode BuyBtn { get {return _buyBtn;} }
		protected BitmapTextNode _loyaltyTxt;
		public BitmapTextNode LoyaltyTxt { get {return _loyaltyTxt;} }
		protected BitmapTextNode _priceTxt;
		public BitmapTextNode PriceTxt { get {return _priceTxt;} }
		/// <summary>
		/// BgSound is held as a plain Node. Nothing here narrows its type, so a caller that needs a
		/// more specific type must cast the returned value itself.
		/// </summary>
		protected Node _bgSound;
		public Node BgSound { get {return _bgSound;} }
		/// <summary>
		/// Tooltips is a Node, while TooltipDiskTxt and TooltipsBtn next to it carry narrower
		/// types. Each has its own field, so assigning one leaves the others unchanged.
		/// </summary>
		protected Node _tooltips;
		public Node Tooltips { get {return _tooltips;} }
		protected BitmapTextNode _tooltipDiskTxt;
		public BitmapTextNode TooltipDiskTxt { get {return _tooltipDiskTxt;} }
		protected ButtonNode _tooltipsBtn;
		public ButtonNode TooltipsBtn { get {return _tooltipsBtn;} }
		/// <summary>
		/// Round is a single Node, separate from the many Round_x_y_z fields that follow. Those are
		/// all typed Node and repeat the same field-plus-getter shape.
		/// </summary>
		protected Node _round;
		public Node Round { get {return _round;} }
		/// <summary>
		/// The Round_ fields are not declared in numeric order: Round_2_8_8 down to Round_2_8_0,
		/// then Round_2_9_9 down to Round_2_9_0, then Round_2_7_x interleaved with Round_1_7_x, and
		/// so on. Declaration order has no effect on access, so find each one by name rather than
		/// by position.
		/// </summary>
		protected Node _round_2_8_8;
		public Node Round_2_8_8 { get {return _round_2_8_8;} }
		protected Node _round_2_8_7;
		public Node Round_2_8_7 { get {return _round_2_8_7;} }
		protected Node _round_2_8_6;
		public Node Round_2_8_6 { get {return _round_2_8_6;} }
		protected Node _round_2_8_5;
		public Node Round_2_8_5 { get {return _round_2_8_5;} }
		protected Node _round_2_8_4;
		public Node Round_2_8_4 { get {return _round_2_8_4;} }
		protected Node _round_2_8_3;
		public Node Round_2_8_3 { get {return _round_2_8_3;} }
		protected Node _round_2_8_2;
		public Node Round_2_8_2 { get {return _round_2_8_2;} }
		protected Node _round_2_8_1;
		public Node Round_2_8_1 { get {return _round_2_8_1;} }
		protected Node _round_2_8_0;
		public Node Round_2_8_0 { get {return _round_2_8_0;} }
		/// <summary>
		/// The 2_9 prefix has ten fields (Round_2_9_9 to Round_2_9_0), against nine for 2_8
		/// (Round_2_8_8 to Round_2_8_0).
		/// </summary>
		protected Node _round_2_9_9;
		public Node Round_2_9_9 { get {return _round_2_9_9;} }
		protected Node _round_2_9_8;
		public Node Round_2_9_8 { get {return _round_2_9_8;} }
		protected Node _round_2_9_7;
		public Node Round_2_9_7 { get {return _round_2_9_7;} }
		protected Node _round_2_9_6;
		public Node Round_2_9_6 { get {return _round_2_9_6;} }
		protected Node _round_2_9_5;
		public Node Round_2_9_5 { get {return _round_2_9_5;} }
		protected Node _round_2_9_4;
		public Node Round_2_9_4 { get {return _round_2_9_4;} }
		protected Node _round_2_9_3;
		public Node Round_2_9_3 { get {return _round_2_9_3;} }
		protected Node _round_2_9_2;
		public Node Round_2_9_2 { get {return _round_2_9_2;} }
		protected Node _round_2_9_1;
		public Node Round_2_9_1 { get {return _round_2_9_1;} }
		protected Node _round_2_9_0;
		public Node Round_2_9_0 { get {return _round_2_9_0;} }
		protected Node _round_2_7_7;
		public Node Round_2_7_7 { get {return _round_2_7_7;} }
		protected Node _round_2_7_6;
		public Node Round_2_7_6 { get {return _round_2_7_6;} }
		/// <summary>
		/// Round_1_7_x fields alternate line by line with Round_2_7_x and later Round_2_6_x. The
		/// pairing is only textual, and no code here relates one to another.
		/// </summary>
		protected Node _round_1_7_7;
		public Node Round_1_7_7 { get {return _round_1_7_7;} }
		protected Node _round_2_7_5;
		public Node Round_2_7_5 { get {return _round_2_7_5;} }
		protected Node _round_1_7_6;
		public Node Round_1_7_6 { get {return _round_1_7_6;} }
		protected Node _round_2_7_4;
		public Node Round_2_7_4 { get {return _round_2_7_4;} }
		protected Node _round_1_7_5;
		public Node Round_1_7_5 { get {return _round_1_7_5;} }
		protected Node _round_2_7_3;
		public Node Round_2_7_3 { get {return _round_2_7_3;} }
		protected Node _round_1_7_4;
		public Node Round_1_7_4 { get {return _round_1_7_4;} }
		protected Node _round_2_7_2;
		public Node Round_2_7_2 { get {return _round_2_7_2;} }
		protected Node _round_1_7_3;
		public Node Round_1_7_3 { get {return _round_1_7_3;} }
		protected Node _round_2_7_1;
		public Node Round_2_7_1 { get {return _round_2_7_1;} }
		protected Node _round_1_7_2;
		public Node Round_1_7_2 { get {return _round_1_7_2;} }
		protected Node _round_2_7_0;
		public Node Round_2_7_0 { get {return _round_2_7_0;} }
		protected Node _round_1_7_1;
		public Node Round_1_7_1 { get {return _round_1_7_1;} }
		protected Node _round_2_6_6;
		public Node Round_2_6_6 { get {return _round_2_6_6;} }
		protected Node _round_1_7_0;
		public Node Round_1_7_0 { get {return _round_1_7_0;} }
		protected Node _round_2_6_5;
		public Node Round_2_6_5 { get {return _round_2_6_5;} }
		protected Node _round_1_6_6;
		public Node Round_1_6_6 { get {return _round_1_6_6;} }
		protected Node _round_2_6_4;
		public Node Round_2_6_4 { get {return _round_2_6_4;} }
		protected Node _round_1_6_5;
		public Node Round_1_6_5 { get {return _round_1_6_5;} }
		protected Node _round_2_6_3;
		public Node Round_2_6_3 { get {return _round_2_6_3;} }
		protected Node _round_1_6_4;
		public Node Round_1_6_4 { get {return _round_1_6_4;} }
		protected Node _round_2_6_2;
		public Node Round_2_6_2 { get {return _round_2_6_2;} }
		protected Node _round_1_6_3;
		public Node Round_1_6_3 { get {return _round_1_6_3;} }
		protected Node _round_2_6_1;
		public Node Round_2_6_1 { get {return _round_2_6_1;} }
		protected Node _round_1_6_2;
		public Node Round_1_6_2 { get {return _round_1_6_2;} }
		protected Node _round_2_6_0;
		public Node Round_2_6_0 { get {return _round_2_6_0;} }
		protected Node _round_1_6_1;
		public Node Round_1_6_1 { get {return _round_1_6_1;} }
		/// <summary>
		/// In every Round_ name declared here, the last number is at most the middle one. A name
		/// such as Round_2_3_4 therefore has no field, and using it fails at compile time.
		/// </summary>
		protected Node _round_2_0_0;
		public Node Round_2_0_0 { get {return _round_2_0_0;} }
		protected Node _round_1_6_0;
		public Node Round_1_6_0 { get {return _round_1_6_0;} }
		protected Node _round_2_1_1;
		public Node Round_2_1_1 { get {return _round_2_1_1;} }
		protected Node _round_1_0_0;
		public Node Round_1_0_0 { get {return _round_1_0_0;} }
		protected Node _round_2_1_0;
		public Node Round_2_1_0 { get {return _round_2_1_0;} }
		protected Node _round_1_1_1;
		public Node Round_1_1_1 { get {return _round_1_1_1;} }
		protected Node _round_2_2_2;
		public Node Round_2_2_2 { get {return _round_2_2_2;} }
		/// <summary>
		/// Round_0_0_0 sits among the 2_2 and 1_1 names. Its position carries no meaning for its
		/// getter.
		/// </summary>
		protected Node _round_0_0_0;
		public Node Round_0_0_0 { get {return _round_0_0_0;} }
		protected Node _round_1_1_0;
		public Node Round_1_1_0 { get {return _round_1_1_0;} }
		protected Node _round_2_2_1;
		public Node Round_2_2_1 { get {return _round_2_2_1;} }
		protected Node _round_0_1_1;
		public Node Round_0_1_1 { get {return _round_0_1_1;} }
		protected Node _round_1_2_2;
		public Node Round_1_2_2 { get {return _round_1_2_2;} }
		protected Node _round_2_2_0;
		public Node Round_2_2_0 { get {return _round_2_2_0;} }
		protected Node _round_0_1_0;
		public Node Round_0_1_0 { get {return _round_0_1_0;} }
		protected Node _round_1_2_1;
		public Node Round_1_2_1 { get {return _round_1_2_1;} }
		protected Node _round_2_5_5;
		public Node Round_2_5_5 { get {return _round_2_5_5;} }
		protected Node _round_0_2_2;
		public Node Round_0_2_2 { get {return _round_0_2_2;} }
		protected Node _round_1_2_0;
		public Node Round_1_2_0 { get {return _round_1_2_0;} }
		protected Node _round_2_5_4;
		public Node Round_2_5_4 { get {return _round_2_5_4;} }
		protected Node _round_0_2_1;
		public Node Round_0_2_1 { get {return _round_0_2_1;} }
		protected Node _round_1_5_5;
		public Node Round_1_5_5 { get {return _round_1_5_5;} }
		protected Node _round_2_5_3;
		public Node Round_2_5_3 { get {return _round_2_5_3;} }
		protected Node _round_0_2_0;
		public Node Round_0_2_0 { get {return _round_0_2_0;} }
		protected Node _round_1_5_4;
		public Node Round_1_5_4 { get {return _round_1_5_4;} }
		protected Node _round_2_5_2;
		public Node Round_2_5_2 { get {return _round_2_5_2;} }
		/// <summary>
		/// The 0_5 fields run from Round_0_5_5 down to Round_0_5_0, interleaved with the 1_5 and
		/// 2_3 names, the same way the other prefixes are mixed.
		/// </summary>
		protected Node _round_0_5_5;
		public Node Round_0_5_5 { get {return _round_0_5_5;} }
		protected Node _round_1_5_3;
		public Node Round_1_5_3 { get {return _round_1_5_3;} }
		protected Node _round_2_5_1;
		public Node Round_2_5_1 { get {return _round_2_5_1;} }
		protected Node _round_0_5_4;
		public Node Round_0_5_4 { get {return _round_0_5_4;} }
		protected Node _round_1_5_2;
		public Node Round_1_5_2 { get {return _round_1_5_2;} }
		protected Node _round_2_5_0;
		public Node Round_2_5_0 { get {return _round_2_5_0;} }
		protected Node _round_0_5_3;
		public Node Round_0_5_3 { get {return _round_0_5_3;} }
		protected Node _round_1_5_1;
		public Node Round_1_5_1 { get {return _round_1_5_1;} }
		protected Node _round_2_3_3;
		public Node Round_2_3_3 { get {return _round_2_3_3;} }
		protected Node _round_0_5_2;
		public Node Round_0_5_2 { get {return _round_0_5_2;} }
		protected Node _round_1_5_0;
		public Node Round_1_5_0 { get {return _round_1_5_0;} }
		protected Node _round_2_3_2;
		public Node Round_2_3_2 { get {return _round_2_3_2;} }
		protected Node _round_0_5_1;
		public Node Round_0_5_1 { get {return _round_0_5_1;} }
		protected Node _round_1_3_3;
		public Node Round_1_3_3 { get {return _round_1_3_3;} }
		protected Node _round_2_3_1;
		public Node Round_2_3_1 { get {return _round_2_3_1;} }
		protected Node _round_0_5_0;
		public Node Round_0_5_0 { get {return _round_0_5_0;} }
		protected Node _round_1_3_2;
		public Node Round_1_3_2 { get {return _round_1_3_2;} }
		protected Node _round_2_3_0;
		public Node Round_2_3_0 { get {return _round_2_3_0;} }
		protected Node _round_0_3_3;
		public Node Round_0_3_3 { get {return _round_0_3_3;} }
		protected Node _round_1_3_1;
		public Node Round_1_3_1 { get {return _round_1_3_1;} }
		protected Node _round_2_4_4;
		public Node Round_2_4_4 { get {return _round_2_4_4;} }
		protected Node _round_0_3_2;
		public Node Round_0_3_2 { get {return _round_0_3_2;} }
		protected Node _round_1_3_0;
		public Node Round_1_3_0 { get {return _round_1_3_0;} }
		protected Node _round_2_4_3;
		public Node Round_2_4_3 { get {return _round_2_4_3;} }
		protected Node _round_0_3_1;
		public Node Round_0_3_1 { get {return _round_0_3_1;} }
		protected Node _round_1_4_4;
		public Node Round_1_4_4 { get {return _round_1_4_4;} }
		protected Node _round_2_4_2;
		public Node Round_2_4_2 { get {return _round_2_4_2;} }
		protected Node _round_0_3_0;
		public Node Round_0_3_0 { get {return _round_0_3_0;} }
		protected Node _round_1_4_3;
		public Node Round_1_4_3 { get {return _round_1_4_3;} }
		protected Node _round_2_4_1;
		public Node Round_2_4_1 { get {return _round_2_4_1;} }
		protected Node _round_0_4_4;
		public Node Round_0_4_4 { get {return _round_0_4_4;} }
		protected Node _round_1_4_2;
		public Node Round_1_4_2 { get {return _round_1_4_2;} }
		protected Node _round_2_4_0;
		public Node Round_2_4_0 { get {return _round_2_4_0;} }
		protected Node _round_0_4_3;
		public Node Round_0_4_3 { get {return _round_0_4_3;} }
		protected Node _round_1_4_1;
		public Node Round_1_4_1 { get {return _round_1_4_1;} }
		/// <summary>
		/// Basket_10 starts eleven basket groups, Basket_10 down to Basket_0. Each group is
		/// declared as the same five fields: the basket Node, a basketPrizeController Node, a
		/// prizeTxt BitmapTextNode, a basketLights Node and a basketLightsbasketColor Node. A
		/// change to that shape has to be repeated for all eleven indexes to keep them alike.
		/// </summary>
		protected Node _basket_10;
		public Node Basket_10 { get {return _basket_10;} }
		protected Node _basket_10basketPrizeController;
		public Node Basket_10basketPrizeController { get {return _basket_10basketPrizeController;} }
		/// <summary>
		/// Only the prizeTxt member of each basket group is a BitmapTextNode. The other four
		/// members are plain Node.
		/// </summary>
		protected BitmapTextNode _basket_10basketPrizeControllerprizeTxt;
		public BitmapTextNode Basket_10basketPrizeControllerprizeTxt { get {return _basket_10basketPrizeControllerprizeTxt;} }
		protected Node _basket_10basketLights;
		public Node Basket_10basketLights { get {return _basket_10basketLights;} }
		/// <summary>
		/// The field name chains basket_10, basketLights and basketColor. The property name is the
		/// same string with a leading capital, as for every field-property pair here except _root
		/// and SceneRoot.
		/// </summary>
		protected Node _basket_10basketLightsbasketColor;
		public Node Basket_10basketLightsbasketColor { get {return _basket_10basketLightsbasketColor;} }
		/// <summary>
		/// Round_0_4_2 and Round_1_4_0 sit between basket groups but belong to none of them. Their
		/// getters are no different from the other Round_ getters.
		/// </summary>
		protected Node _round_0_4_2;
		public Node Round_0_4_2 { get {return _round_0_4_2;} }
		protected Node _round_1_4_0;
		public Node Round_1_4_0 { get {return _round_1_4_0;} }
		protected Node _basket_9;
		public Node Basket_9 { get {return _basket_9;} }
		protected Node _basket_9basketPrizeController;
		public Node Basket_9basketPrizeController { get {return _basket_9basketPrizeController;} }
		protected BitmapTextNode _basket_9basketPrizeControllerprizeTxt;
		public BitmapTextNode Basket_9basketPrizeControllerprizeTxt { get {return _basket_9basketPrizeControllerprizeTxt;} }
		protected Node _basket_9basketLights;
		public Node Basket_9basketLights { get {return _basket_9basketLights;} }
		protected Node _basket_9basketLightsbasketColor;
		public Node Basket_9basketLightsbasketColor { get {return _basket_9basketLightsbasketColor;} }
		/// <summary>
		/// Round_0_4_1 and Round_0_4_0 below are likewise stand-alone fields placed between basket
		/// groups.
		/// </summary>
		protected Node _round_0_4_1;
		public Node Round_0_4_1 { get {return _round_0_4_1;} }
		protected Node _basket_8;
		public Node Basket_8 { get {return _basket_8;} }
		protected Node _basket_8basketPrizeController;
		public Node Basket_8basketPrizeController { get {return _basket_8basketPrizeController;} }
		protected BitmapTextNode _basket_8basketPrizeControllerprizeTxt;
		public BitmapTextNode Basket_8basketPrizeControllerprizeTxt { get {return _basket_8basketPrizeControllerprizeTxt;} }
		protected Node _basket_8basketLights;
		public Node Basket_8basketLights { get {return _basket_8basketLights;} }
		protected Node _basket_8basketLightsbasketColor;
		public Node Basket_8basketLightsbasketColor { get {return _basket_8basketLightsbasketColor;} }
		protected Node _round_0_4_0;
		public Node Round_0_4_0 { get {return _round_0_4_0;} }
		protected Node _basket_7;
		public Node Basket_7 { get {return _basket_7;} }
		protected Node _basket_7basketPrizeController;
		public Node Basket_7basketPrizeController { get {return _basket_7basketPrizeController;} }
		protected BitmapTextNode _basket_7basketPrizeControllerprizeTxt;
		public BitmapTextNode Basket_7basketPrizeControllerprizeTxt { get {return _basket_7basketPrizeControllerprizeTxt;} }
		protected Node _basket_7basketLights;
		public Node Basket_7basketLights { get {return _basket_7basketLights;} }
		protected Node _basket_7basketLightsbasketColor;
		public Node Basket_7basketLightsbasketColor { get {return _basket_7basketLightsbasketColor;} }
		protected Node _basket_6;
		public Node Basket_6 { get {return _basket_6;} }
		protected Node _basket_6basketPrizeController;
		public Node Basket_6basketPrizeController { get {return _basket_6basketPrizeController;} }
		protected BitmapTextNode _basket_6basketPrizeControllerprizeTxt;
		public BitmapTextNode Basket_6basketPrizeControllerprizeTxt { get {return _basket_6basketPrizeControllerprizeTxt;} }
		protected Node _basket_6basketLights;
		public Node Basket_6basketLights { get {return _basket_6basketLights;} }
		protected Node _basket_6basketLightsbasketColor;
		public Node Basket_6basketLightsbasketColor { get {return _basket_6basketLightsbasketColor;} }
		protected Node _basket_5;
		public Node Basket_5 { get {return _basket_5;} }
		protected Node _basket_5basketPrizeController;
		public Node Basket_5basketPrizeController { get {return _basket_5basketPrizeController;} }
		protected BitmapTextNode _basket_5basketPrizeControllerprizeTxt;
		public BitmapTextNode Basket_5basketPrizeControllerprizeTxt { get {return _basket_5basketPrizeControllerprizeTxt;} }
		protected Node _basket_5basketLights;
		public Node Basket_5basketLights { get {return _basket_5basketLights;} }
		protected Node _basket_5basketLightsbasketColor;
		public Node Basket_5basketLightsbasketColor { get {return _basket_5basketLightsbasketColor;} }
		protected Node _basket_4;
		public Node Basket_4 { get {return _basket_4;} }
		protected Node _basket_4basketPrizeController;
		public Node Basket_4basketPrizeController { get {return _basket_4basketPrizeController;} }
		protected BitmapTextNode _basket_4basketPrizeControllerprizeTxt;
		public BitmapTextNode Basket_4basketPrizeControllerprizeTxt { get {return _basket_4basketPrizeControllerprizeTxt;} }
		protected Node _basket_4basketLights;
		public Node Basket_4basketLights { get {return _basket_4basketLights;} }
		protected Node _basket_4basketLightsbasketColor;
		public Node Basket_4basketLightsbasketColor { get {return _basket_4basketLightsbasketColor;} }
		protected Node _basket_3;
		public Node Basket_3 { get {return _basket_3;} }
		protected Node _basket_3basketPrizeController;
		public Node Basket_3basketPrizeController { get {return _basket_3basketPrizeController;} }
		protected BitmapTextNode _basket_3basketPrizeControllerprizeTxt;
		public BitmapTextNode Basket_3basketPrizeControllerprizeTxt { get {return _basket_3basketPrizeControllerprizeTxt;} }
		protected Node _basket_3basketLights;
		public Node Basket_3basketLights { get {return _basket_3basketLights;} }
		protected Node _basket_3basketLightsbasketColor;
		public Node Basket_3basketLightsbasketColor { get {return _basket_3basketLightsbasketColor;} }
		protected Node _basket_2;
		public Node Basket_2 { get {return _basket_2;} }
		protected Node _basket_2basketPrizeController;
		public Node Basket_2basketPrizeController { get {return _basket_2basketPrizeController;} }
		protected BitmapTextNode _basket_2basketPrizeControllerprizeTxt;
		public BitmapTextNode Basket_2basketPrizeControllerprizeTxt { get {return _basket_2basketPrizeControllerprizeTxt;} }
		protected Node _basket_2basketLights;
		public Node Basket_2basketLights { get {return _basket_2basketLights;} }
		protected Node _basket_2basketLightsbasketColor;
		public Node Basket_2basketLightsbasketColor { get {return _basket_2basketLightsbasketColor;} }
		protected Node _basket_1;
		public Node Basket_1 { get {return _basket_1;} }
		protected Node _basket_1basketPrizeController;
		public Node Basket_1basketPrizeController { get {return _basket_1basketPrizeController;} }
		protected BitmapTextNode _basket_1basketPrizeControllerprizeTxt;
		public BitmapTextNode Basket_1basketPrizeControllerprizeTxt { get {return _basket_1basketPrizeControllerprizeTxt;} }
		protected Node _basket_1basketLights;
		public Node Basket_1basketLights { get {return _basket_1basketLights;} }
		protected Node _basket_1basketLightsbasketColor;
		public Node Basket_1basketLightsbasketColor { get {return _basket_1basketLightsbasketColor;} }
		/// <summary>
		/// Basket_0 is the last basket group declared, the reverse of numeric order. As with the
		/// Round_ fields, this order has no effect on lookup.
		/// </summary>
		protected Node _basket_0;
		public Node Basket_0 { get {return _basket_0;} }
		protected Node _basket_0basketPrizeController;
		public Node Basket_0basketPrizeController { get {return _basket_0basketPrizeController;} }
		protected BitmapTextNode _basket_0basketPrizeControllerprizeTxt;
		public BitmapTextNode Basket_0basketPrizeControllerprizeTxt { get {return _basket_0basketPrizeControllerprizeTxt;} }
		protected Node _basket_0basketLights;
		public Node Basket_0basketLights { get {return _basket_0basketLights;} }
		protected Node _basket_0basketLightsbasketColor;
		public Node Basket_0basketLightsbasketColor { get {return _basket_0basketLightsbasketColor;} }
		/// <summary>
		/// DropBtn is a ButtonNode exposed like BuyBtn and TooltipsBtn. It is the last button in
		/// the class that has a public getter.
		/// </summary>
		protected ButtonNode _dropBtn;
		public ButtonNode DropBtn { get {return _dropBtn;} }
		/// <summary>
		/// DiskHolder is a plain Node reference. Callers get whatever node was assigned, or null
		/// before assignment.
		/// </summary>
		protected Node _diskHolder;
		public Node DiskHolder { get {return _diskHolder;} }
		/// <summary>
		/// DropTxtController and DropTxt are separate fields of different types, Node and
		/// BitmapTextNode. Assigning one leaves the other unchanged.
		/// </summary>
		protected Node _dropTxtController;
		public Node DropTxtController { get {return _dropTxtController;} }
		protected BitmapTextNode _dropTxt;
		public BitmapTextNode DropTxt { get {return _dropTxt;} }
		/// <summary>
		/// AutoDropLight is held as a plain Node, with the same get-only access as the other
		/// exposed fields.
		/// </summary>
		protected Node _autoDropLight;
		public Node AutoDropLight { get {return _autoDropLight;} }
		/// <summary>
		/// GrandPrizeController is the last field with a public property. Every field declared
		/// after it is protected only.
		/// </summary>
		protected Node _grandPrizeController;
		public Node GrandPrizeController { get {return _grandPrizeController;} }
		/// <summary>
		/// From here to the end, fields have no getter. Only code inside this class or a subclass
		/// can read or set them, so outside callers cannot reach _grandPrize, its amount and
		/// boosterHolder nodes, or the text, timer and button fields below.
		/// </summary>
		protected Node _grandPrize;
		/// <summary>
		/// _grandPrizeamount and _grandPrizeTxt are distinct BitmapTextNode fields. The first joins
		/// the _grandPrize prefix with amount, and the second does not.
		/// </summary>
		protected BitmapTextNode _grandPrizeamount;
		protected Node _grandPrizeboosterHolder;
		protected BitmapTextNode _grandPrizeTxt;
		/// <summary>
		/// _timerStates is a Node and _timerTxt a BitmapTextNode. Both are reachable only from this
		/// class or its subclasses.
		/// </summary>
		protected Node _timerStates;
		protected BitmapTextNode _timerTxt;
		/// <summary>
		/// _infoBtn, _roundsBtn and _closeBtn are ButtonNode fields like _buyBtn and _dropBtn.
		/// Unlike those two, they have no getter, so external code cannot read them.
		/// </summary>
		protected ButtonNode _infoBtn;
		protected ButtonNode _roundsBtn;
		protected ButtonNode _closeBtn;
	}
}
