using Solrivex.Common.View;
using Pulse.Scene;
using Pulse.Text;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	public partial class WildWordsplayTableSceneViewBase : Node
	{
		/// <summary>
		/// Throws ViewVerificationException at the first missing node; the per-cell child lookups
		/// search only inside that cell.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			
			//get node by name closeTableStates
			_closeTableStates = _root.BfSearch<Node>("closeTableStates");
			if (_closeTableStates == null) throw new ViewVerificationException("Can not find field _closeTableStates");
			
			//get node by name closeTableBtn
			_closeTableBtn = _closeTableStates.BfSearch<ButtonNode>("closeTableBtn");
			if (_closeTableBtn == null) throw new ViewVerificationException("Can not find field _closeTableBtn");
			
			//get node by name fakeHolder
			_fakeHolder = _root.BfSearch<Node>("fakeHolder");
			if (_fakeHolder == null) throw new ViewVerificationException("Can not find field _fakeHolder");
			
			//get node by name cell_48
			_cell_48 = _root.BfSearch<Node>("cell_48");
			if (_cell_48 == null) throw new ViewVerificationException("Can not find field _cell_48");
			
			//get node by name tileTooltipBtn
			_cell_48tileTooltipBtn = _cell_48.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_48tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_48tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_48miniGiftStates = _cell_48.BfSearch<Node>("miniGiftStates");
			if (_cell_48miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_48miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_48tooltipHolder = _cell_48.BfSearch<Node>("tooltipHolder");
			if (_cell_48tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_48tooltipHolder");
			
			//get node by name tileHolder
			_cell_48tileHolder = _cell_48.BfSearch<Node>("tileHolder");
			if (_cell_48tileHolder == null) throw new ViewVerificationException("Can not find field _cell_48tileHolder");
			
			//get node by name cell_49
			_cell_49 = _root.BfSearch<Node>("cell_49");
			if (_cell_49 == null) throw new ViewVerificationException("Can not find field _cell_49");
			
			//get node by name tileTooltipBtn
			_cell_49tileTooltipBtn = _cell_49.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_49tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_49tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_49miniGiftStates = _cell_49.BfSearch<Node>("miniGiftStates");
			if (_cell_49miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_49miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_49tooltipHolder = _cell_49.BfSearch<Node>("tooltipHolder");
			if (_cell_49tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_49tooltipHolder");
			
			//get node by name tileHolder
			_cell_49tileHolder = _cell_49.BfSearch<Node>("tileHolder");
			if (_cell_49tileHolder == null) throw new ViewVerificationException("Can not find field _cell_49tileHolder");
			
			//get node by name cell_40
			_cell_40 = _root.BfSearch<Node>("cell_40");
			if (_cell_40 == null) throw new ViewVerificationException("Can not find field _cell_40");
			
			//get node by name tileTooltipBtn
			_cell_40tileTooltipBtn = _cell_40.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_40tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_40tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_40miniGiftStates = _cell_40.BfSearch<Node>("miniGiftStates");
			if (_cell_40miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_40miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_40tooltipHolder = _cell_40.BfSearch<Node>("tooltipHolder");
			if (_cell_40tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_40tooltipHolder");
			
			//get node by name tileHolder
			_cell_40tileHolder = _cell_40.BfSearch<Node>("tileHolder");
			if (_cell_40tileHolder == null) throw new ViewVerificationException("Can not find field _cell_40tileHolder");
			
			//get node by name cell_50
			_cell_50 = _root.BfSearch<Node>("cell_50");
			if (_cell_50 == null) throw new ViewVerificationException("Can not find field _cell_50");
			
			//get node by name tileTooltipBtn
			_cell_50tileTooltipBtn = _cell_50.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_50tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_50tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_50miniGiftStates = _cell_50.BfSearch<Node>("miniGiftStates");
			if (_cell_50miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_50miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_50tooltipHolder = _cell_50.BfSearch<Node>("tooltipHolder");
			if (_cell_50tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_50tooltipHolder");
			
			//get node by name tileHolder
			_cell_50tileHolder = _cell_50.BfSearch<Node>("tileHolder");
			if (_cell_50tileHolder == null) throw new ViewVerificationException("Can not find field _cell_50tileHolder");
			
			//get node by name cell_41
			_cell_41 = _root.BfSearch<Node>("cell_41");
			if (_cell_41 == null) throw new ViewVerificationException("Can not find field _cell_41");
			
			//get node by name tileTooltipBtn
			_cell_41tileTooltipBtn = _cell_41.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_41tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_41tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_41miniGiftStates = _cell_41.BfSearch<Node>("miniGiftStates");
			if (_cell_41miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_41miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_41tooltipHolder = _cell_41.BfSearch<Node>("tooltipHolder");
			if (_cell_41tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_41tooltipHolder");
			
			//get node by name tileHolder
			_cell_41tileHolder = _cell_41.BfSearch<Node>("tileHolder");
			if (_cell_41tileHolder == null) throw new ViewVerificationException("Can not find field _cell_41tileHolder");
			
			//get node by name cell_32
			_cell_32 = _root.BfSearch<Node>("cell_32");
			if (_cell_32 == null) throw new ViewVerificationException("Can not find field _cell_32");
			
			//get node by name tileTooltipBtn
			_cell_32tileTooltipBtn = _cell_32.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_32tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_32tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_32miniGiftStates = _cell_32.BfSearch<Node>("miniGiftStates");
			if (_cell_32miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_32miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_32tooltipHolder = _cell_32.BfSearch<Node>("tooltipHolder");
			if (_cell_32tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_32tooltipHolder");
			
			//get node by name tileHolder
			_cell_32tileHolder = _cell_32.BfSearch<Node>("tileHolder");
			if (_cell_32tileHolder == null) throw new ViewVerificationException("Can not find field _cell_32tileHolder");
			
			//get node by name cell_51
			_cell_51 = _root.BfSearch<Node>("cell_51");
			if (_cell_51 == null) throw new ViewVerificationException("Can not find field _cell_51");
			
			//get node by name tileTooltipBtn
			_cell_51tileTooltipBtn = _cell_51.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_51tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_51tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_51miniGiftStates = _cell_51.BfSearch<Node>("miniGiftStates");
			if (_cell_51miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_51miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_51tooltipHolder = _cell_51.BfSearch<Node>("tooltipHolder");
			if (_cell_51tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_51tooltipHolder");
			
			//get node by name tileHolder
			_cell_51tileHolder = _cell_51.BfSearch<Node>("tileHolder");
			if (_cell_51tileHolder == null) throw new ViewVerificationException("Can not find field _cell_51tileHolder");
			
			//get node by name cell_42
			_cell_42 = _root.BfSearch<Node>("cell_42");
			if (_cell_42 == null) throw new ViewVerificationException("Can not find field _cell_42");
			
			//get node by name tileTooltipBtn
			_cell_42tileTooltipBtn = _cell_42.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_42tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_42tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_42miniGiftStates = _cell_42.BfSearch<Node>("miniGiftStates");
			if (_cell_42miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_42miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_42tooltipHolder = _cell_42.BfSearch<Node>("tooltipHolder");
			if (_cell_42tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_42tooltipHolder");
			
			//get node by name tileHolder
			_cell_42tileHolder = _cell_42.BfSearch<Node>("tileHolder");
			if (_cell_42tileHolder == null) throw new ViewVerificationException("Can not find field _cell_42tileHolder");
			
			//get node by name cell_33
			_cell_33 = _root.BfSearch<Node>("cell_33");
			if (_cell_33 == null) throw new ViewVerificationException("Can not find field _cell_33");
			
			//get node by name tileTooltipBtn
			_cell_33tileTooltipBtn = _cell_33.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_33tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_33tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_33miniGiftStates = _cell_33.BfSearch<Node>("miniGiftStates");
			if (_cell_33miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_33miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_33tooltipHolder = _cell_33.BfSearch<Node>("tooltipHolder");
			if (_cell_33tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_33tooltipHolder");
			
			//get node by name tileHolder
			_cell_33tileHolder = _cell_33.BfSearch<Node>("tileHolder");
			if (_cell_33tileHolder == null) throw new ViewVerificationException("Can not find field _cell_33tileHolder");
			
			//get node by name cell_24
			_cell_24 = _root.BfSearch<Node>("cell_24");
			if (_cell_24 == null) throw new ViewVerificationException("Can not find field _cell_24");
			
			//get node by name tileTooltipBtn
			_cell_24tileTooltipBtn = _cell_24.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_24tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_24tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_24miniGiftStates = _cell_24.BfSearch<Node>("miniGiftStates");
			if (_cell_24miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_24miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_24tooltipHolder = _cell_24.BfSearch<Node>("tooltipHolder");
			if (_cell_24tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_24tooltipHolder");
			
			//get node by name tileHolder
			_cell_24tileHolder = _cell_24.BfSearch<Node>("tileHolder");
			if (_cell_24tileHolder == null) throw new ViewVerificationException("Can not find field _cell_24tileHolder");
			
			//get node by name cell_52
			_cell_52 = _root.BfSearch<Node>("cell_52");
			if (_cell_52 == null) throw new ViewVerificationException("Can not find field _cell_52");
			
			//get node by name tileTooltipBtn
			_cell_52tileTooltipBtn = _cell_52.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_52tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_52tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_52miniGiftStates = _cell_52.BfSearch<Node>("miniGiftStates");
			if (_cell_52miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_52miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_52tooltipHolder = _cell_52.BfSearch<Node>("tooltipHolder");
			if (_cell_52tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_52tooltipHolder");
			
			//get node by name tileHolder
			_cell_52tileHolder = _cell_52.BfSearch<Node>("tileHolder");
			if (_cell_52tileHolder == null) throw new ViewVerificationException("Can not find field _cell_52tileHolder");
			
			//get node by name cell_43
			_cell_43 = _root.BfSearch<Node>("cell_43");
			if (_cell_43 == null) throw new ViewVerificationException("Can not find field _cell_43");
			
			//get node by name tileTooltipBtn
			_cell_43tileTooltipBtn = _cell_43.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_43tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_43tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_43miniGiftStates = _cell_43.BfSearch<Node>("miniGiftStates");
			if (_cell_43miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_43miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_43tooltipHolder = _cell_43.BfSearch<Node>("tooltipHolder");
			if (_cell_43tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_43tooltipHolder");
			
			//get node by name tileHolder
			_cell_43tileHolder = _cell_43.BfSearch<Node>("tileHolder");
			if (_cell_43tileHolder == null) throw new ViewVerificationException("Can not find field _cell_43tileHolder");
			
			//get node by name cell_34
			_cell_34 = _root.BfSearch<Node>("cell_34");
			if (_cell_34 == null) throw new ViewVerificationException("Can not find field _cell_34");
			
			//get node by name tileTooltipBtn
			_cell_34tileTooltipBtn = _cell_34.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_34tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_34tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_34miniGiftStates = _cell_34.BfSearch<Node>("miniGiftStates");
			if (_cell_34miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_34miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_34tooltipHolder = _cell_34.BfSearch<Node>("tooltipHolder");
			if (_cell_34tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_34tooltipHolder");
			
			//get node by name tileHolder
			_cell_34tileHolder = _cell_34.BfSearch<Node>("tileHolder");
			if (_cell_34tileHolder == null) throw new ViewVerificationException("Can not find field _cell_34tileHolder");
			
			//get node by name cell_25
			_cell_25 = _root.BfSearch<Node>("cell_25");
			if (_cell_25 == null) throw new ViewVerificationException("Can not find field _cell_25");
			
			//get node by name tileTooltipBtn
			_cell_25tileTooltipBtn = _cell_25.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_25tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_25tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_25miniGiftStates = _cell_25.BfSearch<Node>("miniGiftStates");
			if (_cell_25miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_25miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_25tooltipHolder = _cell_25.BfSearch<Node>("tooltipHolder");
			if (_cell_25tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_25tooltipHolder");
			
			//get node by name tileHolder
			_cell_25tileHolder = _cell_25.BfSearch<Node>("tileHolder");
			if (_cell_25tileHolder == null) throw new ViewVerificationException("Can not find field _cell_25tileHolder");
			
			//get node by name cell_16
			_cell_16 = _root.BfSearch<Node>("cell_16");
			if (_cell_16 == null) throw new ViewVerificationException("Can not find field _cell_16");
			
			//get node by name tileTooltipBtn
			_cell_16tileTooltipBtn = _cell_16.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_16tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_16tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_16miniGiftStates = _cell_16.BfSearch<Node>("miniGiftStates");
			if (_cell_16miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_16miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_16tooltipHolder = _cell_16.BfSearch<Node>("tooltipHolder");
			if (_cell_16tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_16tooltipHolder");
			
			//get node by name tileHolder
			_cell_16tileHolder = _cell_16.BfSearch<Node>("tileHolder");
			if (_cell_16tileHolder == null) throw new ViewVerificationException("Can not find field _cell_16tileHolder");
			
			//get node by name cell_53
			_cell_53 = _root.BfSearch<Node>("cell_53");
			if (_cell_53 == null) throw new ViewVerificationException("Can not find field _cell_53");
			
			//get node by name tileTooltipBtn
			_cell_53tileTooltipBtn = _cell_53.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_53tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_53tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_53miniGiftStates = _cell_53.BfSearch<Node>("miniGiftStates");
			if (_cell_53miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_53miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_53tooltipHolder = _cell_53.BfSearch<Node>("tooltipHolder");
			if (_cell_53tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_53tooltipHolder");
			
			//get node by name tileHolder
			_cell_53tileHolder = _cell_53.BfSearch<Node>("tileHolder");
			if (_cell_53tileHolder == null) throw new ViewVerificationException("Can not find field _cell_53tileHolder");
			
			//get node by name cell_44
			_cell_44 = _root.BfSearch<Node>("cell_44");
			if (_cell_44 == null) throw new ViewVerificationException("Can not find field _cell_44");
			
			//get node by name tileTooltipBtn
			_cell_44tileTooltipBtn = _cell_44.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_44tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_44tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_44miniGiftStates = _cell_44.BfSearch<Node>("miniGiftStates");
			if (_cell_44miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_44miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_44tooltipHolder = _cell_44.BfSearch<Node>("tooltipHolder");
			if (_cell_44tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_44tooltipHolder");
			
			//get node by name tileHolder
			_cell_44tileHolder = _cell_44.BfSearch<Node>("tileHolder");
			if (_cell_44tileHolder == null) throw new ViewVerificationException("Can not find field _cell_44tileHolder");
			
			//get node by name cell_35
			_cell_35 = _root.BfSearch<Node>("cell_35");
			if (_cell_35 == null) throw new ViewVerificationException("Can not find field _cell_35");
			
			//get node by name tileTooltipBtn
			_cell_35tileTooltipBtn = _cell_35.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_35tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_35tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_35miniGiftStates = _cell_35.BfSearch<Node>("miniGiftStates");
			if (_cell_35miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_35miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_35tooltipHolder = _cell_35.BfSearch<Node>("tooltipHolder");
			if (_cell_35tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_35tooltipHolder");
			
			//get node by name tileHolder
			_cell_35tileHolder = _cell_35.BfSearch<Node>("tileHolder");
			if (_cell_35tileHolder == null) throw new ViewVerificationException("Can not find field _cell_35tileHolder");
			
			//get node by name cell_26
			_cell_26 = _root.BfSearch<Node>("cell_26");
			if (_cell_26 == null) throw new ViewVerificationException("Can not find field _cell_26");
			
			//get node by name tileTooltipBtn
			_cell_26tileTooltipBtn = _cell_26.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_26tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_26tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_26miniGiftStates = _cell_26.BfSearch<Node>("miniGiftStates");
			if (_cell_26miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_26miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_26tooltipHolder = _cell_26.BfSearch<Node>("tooltipHolder");
			if (_cell_26tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_26tooltipHolder");
			
			//get node by name tileHolder
			_cell_26tileHolder = _cell_26.BfSearch<Node>("tileHolder");
			if (_cell_26tileHolder == null) throw new ViewVerificationException("Can not find field _cell_26tileHolder");
			
			//get node by name cell_17
			_cell_17 = _root.BfSearch<Node>("cell_17");
			if (_cell_17 == null) throw new ViewVerificationException("Can not find field _cell_17");
			
			//get node by name tileTooltipBtn
			_cell_17tileTooltipBtn = _cell_17.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_17tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_17tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_17miniGiftStates = _cell_17.BfSearch<Node>("miniGiftStates");
			if (_cell_17miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_17miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_17tooltipHolder = _cell_17.BfSearch<Node>("tooltipHolder");
			if (_cell_17tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_17tooltipHolder");
			
			//get node by name tileHolder
			_cell_17tileHolder = _cell_17.BfSearch<Node>("tileHolder");
			if (_cell_17tileHolder == null) throw new ViewVerificationException("Can not find field _cell_17tileHolder");
			
			//get node by name cell_8
			_cell_8 = _root.BfSearch<Node>("cell_8");
			if (_cell_8 == null) throw new ViewVerificationException("Can not find field _cell_8");
			
			//get node by name tileTooltipBtn
			_cell_8tileTooltipBtn = _cell_8.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_8tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_8tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_8miniGiftStates = _cell_8.BfSearch<Node>("miniGiftStates");
			if (_cell_8miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_8miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_8tooltipHolder = _cell_8.BfSearch<Node>("tooltipHolder");
			if (_cell_8tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_8tooltipHolder");
			
			//get node by name tileHolder
			_cell_8tileHolder = _cell_8.BfSearch<Node>("tileHolder");
			if (_cell_8tileHolder == null) throw new ViewVerificationException("Can not find field _cell_8tileHolder");
			
			//get node by name cell_54
			_cell_54 = _root.BfSearch<Node>("cell_54");
			if (_cell_54 == null) throw new ViewVerificationException("Can not find field _cell_54");
			
			//get node by name tileTooltipBtn
			_cell_54tileTooltipBtn = _cell_54.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_54tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_54tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_54miniGiftStates = _cell_54.BfSearch<Node>("miniGiftStates");
			if (_cell_54miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_54miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_54tooltipHolder = _cell_54.BfSearch<Node>("tooltipHolder");
			if (_cell_54tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_54tooltipHolder");
			
			//get node by name tileHolder
			_cell_54tileHolder = _cell_54.BfSearch<Node>("tileHolder");
			if (_cell_54tileHolder == null) throw new ViewVerificationException("Can not find field _cell_54tileHolder");
			
			//get node by name cell_45
			_cell_45 = _root.BfSearch<Node>("cell_45");
			if (_cell_45 == null) throw new ViewVerificationException("Can not find field _cell_45");
			
			//get node by name tileTooltipBtn
			_cell_45tileTooltipBtn = _cell_45.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_45tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_45tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_45miniGiftStates = _cell_45.BfSearch<Node>("miniGiftStates");
			if (_cell_45miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_45miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_45tooltipHolder = _cell_45.BfSearch<Node>("tooltipHolder");
			if (_cell_45tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_45tooltipHolder");
			
			//get node by name tileHolder
			_cell_45tileHolder = _cell_45.BfSearch<Node>("tileHolder");
			if (_cell_45tileHolder == null) throw new ViewVerificationException("Can not find field _cell_45tileHolder");
			
			//get node by name cell_36
			_cell_36 = _root.BfSearch<Node>("cell_36");
			if (_cell_36 == null) throw new ViewVerificationException("Can not find field _cell_36");
			
			//get node by name tileTooltipBtn
			_cell_36tileTooltipBtn = _cell_36.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_36tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_36tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_36miniGiftStates = _cell_36.BfSearch<Node>("miniGiftStates");
			if (_cell_36miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_36miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_36tooltipHolder = _cell_36.BfSearch<Node>("tooltipHolder");
			if (_cell_36tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_36tooltipHolder");
			
			//get node by name tileHolder
			_cell_36tileHolder = _cell_36.BfSearch<Node>("tileHolder");
			if (_cell_36tileHolder == null) throw new ViewVerificationException("Can not find field _cell_36tileHolder");
			
			//get node by name cell_27
			_cell_27 = _root.BfSearch<Node>("cell_27");
			if (_cell_27 == null) throw new ViewVerificationException("Can not find field _cell_27");
			
			//get node by name tileTooltipBtn
			_cell_27tileTooltipBtn = _cell_27.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_27tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_27tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_27miniGiftStates = _cell_27.BfSearch<Node>("miniGiftStates");
			if (_cell_27miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_27miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_27tooltipHolder = _cell_27.BfSearch<Node>("tooltipHolder");
			if (_cell_27tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_27tooltipHolder");
			
			//get node by name tileHolder
			_cell_27tileHolder = _cell_27.BfSearch<Node>("tileHolder");
			if (_cell_27tileHolder == null) throw new ViewVerificationException("Can not find field _cell_27tileHolder");
			
			//get node by name cell_18
			_cell_18 = _root.BfSearch<Node>("cell_18");
			if (_cell_18 == null) throw new ViewVerificationException("Can not find field _cell_18");
			
			//get node by name tileTooltipBtn
			_cell_18tileTooltipBtn = _cell_18.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_18tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_18tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_18miniGiftStates = _cell_18.BfSearch<Node>("miniGiftStates");
			if (_cell_18miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_18miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_18tooltipHolder = _cell_18.BfSearch<Node>("tooltipHolder");
			if (_cell_18tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_18tooltipHolder");
			
			//get node by name tileHolder
			_cell_18tileHolder = _cell_18.BfSearch<Node>("tileHolder");
			if (_cell_18tileHolder == null) throw new ViewVerificationException("Can not find field _cell_18tileHolder");
			
			//get node by name cell_9
			_cell_9 = _root.BfSearch<Node>("cell_9");
			if (_cell_9 == null) throw new ViewVerificationException("Can not find field _cell_9");
			
			//get node by name tileTooltipBtn
			_cell_9tileTooltipBtn = _cell_9.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_9tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_9tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_9miniGiftStates = _cell_9.BfSearch<Node>("miniGiftStates");
			if (_cell_9miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_9miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_9tooltipHolder = _cell_9.BfSearch<Node>("tooltipHolder");
			if (_cell_9tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_9tooltipHolder");
			
			//get node by name tileHolder
			_cell_9tileHolder = _cell_9.BfSearch<Node>("tileHolder");
			if (_cell_9tileHolder == null) throw new ViewVerificationException("Can not find field _cell_9tileHolder");
			
			//get node by name cell_0
			_cell_0 = _root.BfSearch<Node>("cell_0");
			if (_cell_0 == null) throw new ViewVerificationException("Can not find field _cell_0");
			
			//get node by name tileTooltipBtn
			_cell_0tileTooltipBtn = _cell_0.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_0tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_0tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_0miniGiftStates = _cell_0.BfSearch<Node>("miniGiftStates");
			if (_cell_0miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_0miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_0tooltipHolder = _cell_0.BfSearch<Node>("tooltipHolder");
			if (_cell_0tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_0tooltipHolder");
			
			//get node by name tileHolder
			_cell_0tileHolder = _cell_0.BfSearch<Node>("tileHolder");
			if (_cell_0tileHolder == null) throw new ViewVerificationException("Can not find field _cell_0tileHolder");
			
			//get node by name cell_55
			_cell_55 = _root.BfSearch<Node>("cell_55");
			if (_cell_55 == null) throw new ViewVerificationException("Can not find field _cell_55");
			
			//get node by name tileTooltipBtn
			_cell_55tileTooltipBtn = _cell_55.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_55tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_55tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_55miniGiftStates = _cell_55.BfSearch<Node>("miniGiftStates");
			if (_cell_55miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_55miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_55tooltipHolder = _cell_55.BfSearch<Node>("tooltipHolder");
			if (_cell_55tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_55tooltipHolder");
			
			//get node by name tileHolder
			_cell_55tileHolder = _cell_55.BfSearch<Node>("tileHolder");
			if (_cell_55tileHolder == null) throw new ViewVerificationException("Can not find field _cell_55tileHolder");
			
			//get node by name cell_46
			_cell_46 = _root.BfSearch<Node>("cell_46");
			if (_cell_46 == null) throw new ViewVerificationException("Can not find field _cell_46");
			
			//get node by name tileTooltipBtn
			_cell_46tileTooltipBtn = _cell_46.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_46tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_46tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_46miniGiftStates = _cell_46.BfSearch<Node>("miniGiftStates");
			if (_cell_46miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_46miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_46tooltipHolder = _cell_46.BfSearch<Node>("tooltipHolder");
			if (_cell_46tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_46tooltipHolder");
			
			//get node by name tileHolder
			_cell_46tileHolder = _cell_46.BfSearch<Node>("tileHolder");
			if (_cell_46tileHolder == null) throw new ViewVerificationException("Can not find field _cell_46tileHolder");
			
			//get node by name cell_37
			_cell_37 = _root.BfSearch<Node>("cell_37");
			if (_cell_37 == null) throw new ViewVerificationException("Can not find field _cell_37");
			
			//get node by name tileTooltipBtn
			_cell_37tileTooltipBtn = _cell_37.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_37tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_37tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_37miniGiftStates = _cell_37.BfSearch<Node>("miniGiftStates");
			if (_cell_37miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_37miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_37tooltipHolder = _cell_37.BfSearch<Node>("tooltipHolder");
			if (_cell_37tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_37tooltipHolder");
			
			//get node by name tileHolder
			_cell_37tileHolder = _cell_37.BfSearch<Node>("tileHolder");
			if (_cell_37tileHolder == null) throw new ViewVerificationException("Can not find field _cell_37tileHolder");
			
			//get node by name cell_28
			_cell_28 = _root.BfSearch<Node>("cell_28");
			if (_cell_28 == null) throw new ViewVerificationException("Can not find field _cell_28");
			
			//get node by name tileTooltipBtn
			_cell_28tileTooltipBtn = _cell_28.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_28tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_28tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_28miniGiftStates = _cell_28.BfSearch<Node>("miniGiftStates");
			if (_cell_28miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_28miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_28tooltipHolder = _cell_28.BfSearch<Node>("tooltipHolder");
			if (_cell_28tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_28tooltipHolder");
			
			//get node by name tileHolder
			_cell_28tileHolder = _cell_28.BfSearch<Node>("tileHolder");
			if (_cell_28tileHolder == null) throw new ViewVerificationException("Can not find field _cell_28tileHolder");
			
			//get node by name cell_19
			_cell_19 = _root.BfSearch<Node>("cell_19");
			if (_cell_19 == null) throw new ViewVerificationException("Can not find field _cell_19");
			
			//get node by name tileTooltipBtn
			_cell_19tileTooltipBtn = _cell_19.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_19tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_19tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_19miniGiftStates = _cell_19.BfSearch<Node>("miniGiftStates");
			if (_cell_19miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_19miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_19tooltipHolder = _cell_19.BfSearch<Node>("tooltipHolder");
			if (_cell_19tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_19tooltipHolder");
			
			//get node by name tileHolder
			_cell_19tileHolder = _cell_19.BfSearch<Node>("tileHolder");
			if (_cell_19tileHolder == null) throw new ViewVerificationException("Can not find field _cell_19tileHolder");
			
			//get node by name cell_10
			_cell_10 = _root.BfSearch<Node>("cell_10");
			if (_cell_10 == null) throw new ViewVerificationException("Can not find field _cell_10");
			
			//get node by name tileTooltipBtn
			_cell_10tileTooltipBtn = _cell_10.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_10tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_10tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_10miniGiftStates = _cell_10.BfSearch<Node>("miniGiftStates");
			if (_cell_10miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_10miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_10tooltipHolder = _cell_10.BfSearch<Node>("tooltipHolder");
			if (_cell_10tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_10tooltipHolder");
			
			//get node by name tileHolder
			_cell_10tileHolder = _cell_10.BfSearch<Node>("tileHolder");
			if (_cell_10tileHolder == null) throw new ViewVerificationException("Can not find field _cell_10tileHolder");
			
			//get node by name cell_1
			_cell_1 = _root.BfSearch<Node>("cell_1");
			if (_cell_1 == null) throw new ViewVerificationException("Can not find field _cell_1");
			
			//get node by name tileTooltipBtn
			_cell_1tileTooltipBtn = _cell_1.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_1tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_1tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_1miniGiftStates = _cell_1.BfSearch<Node>("miniGiftStates");
			if (_cell_1miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_1miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_1tooltipHolder = _cell_1.BfSearch<Node>("tooltipHolder");
			if (_cell_1tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_1tooltipHolder");
			
			//get node by name tileHolder
			_cell_1tileHolder = _cell_1.BfSearch<Node>("tileHolder");
			if (_cell_1tileHolder == null) throw new ViewVerificationException("Can not find field _cell_1tileHolder");
			
			//get node by name cell_47
			_cell_47 = _root.BfSearch<Node>("cell_47");
			if (_cell_47 == null) throw new ViewVerificationException("Can not find field _cell_47");
			
			//get node by name tileTooltipBtn
			_cell_47tileTooltipBtn = _cell_47.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_47tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_47tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_47miniGiftStates = _cell_47.BfSearch<Node>("miniGiftStates");
			if (_cell_47miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_47miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_47tooltipHolder = _cell_47.BfSearch<Node>("tooltipHolder");
			if (_cell_47tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_47tooltipHolder");
			
			//get node by name tileHolder
			_cell_47tileHolder = _cell_47.BfSearch<Node>("tileHolder");
			if (_cell_47tileHolder == null) throw new ViewVerificationException("Can not find field _cell_47tileHolder");
			
			//get node by name cell_38
			_cell_38 = _root.BfSearch<Node>("cell_38");
			if (_cell_38 == null) throw new ViewVerificationException("Can not find field _cell_38");
			
			//get node by name tileTooltipBtn
			_cell_38tileTooltipBtn = _cell_38.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_38tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_38tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_38miniGiftStates = _cell_38.BfSearch<Node>("miniGiftStates");
			if (_cell_38miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_38miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_38tooltipHolder = _cell_38.BfSearch<Node>("tooltipHolder");
			if (_cell_38tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_38tooltipHolder");
			
			//get node by name tileHolder
			_cell_38tileHolder = _cell_38.BfSearch<Node>("tileHolder");
			if (_cell_38tileHolder == null) throw new ViewVerificationException("Can not find field _cell_38tileHolder");
			
			//get node by name cell_29
			_cell_29 = _root.BfSearch<Node>("cell_29");
			if (_cell_29 == null) throw new ViewVerificationException("Can not find field _cell_29");
			
			//get node by name tileTooltipBtn
			_cell_29tileTooltipBtn = _cell_29.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_29tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_29tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_29miniGiftStates = _cell_29.BfSearch<Node>("miniGiftStates");
			if (_cell_29miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_29miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_29tooltipHolder = _cell_29.BfSearch<Node>("tooltipHolder");
			if (_cell_29tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_29tooltipHolder");
			
			//get node by name tileHolder
			_cell_29tileHolder = _cell_29.BfSearch<Node>("tileHolder");
			if (_cell_29tileHolder == null) throw new ViewVerificationException("Can not find field _cell_29tileHolder");
			
			//get node by name cell_20
			_cell_20 = _root.BfSearch<Node>("cell_20");
			if (_cell_20 == null) throw new ViewVerificationException("Can not find field _cell_20");
			
			//get node by name tileTooltipBtn
			_cell_20tileTooltipBtn = _cell_20.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_20tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_20tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_20miniGiftStates = _cell_20.BfSearch<Node>("miniGiftStates");
			if (_cell_20miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_20miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_20tooltipHolder = _cell_20.BfSearch<Node>("tooltipHolder");
			if (_cell_20tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_20tooltipHolder");
			
			//get node by name tileHolder
			_cell_20tileHolder = _cell_20.BfSearch<Node>("tileHolder");
			if (_cell_20tileHolder == null) throw new ViewVerificationException("Can not find field _cell_20tileHolder");
			
			//get node by name cell_11
			_cell_11 = _root.BfSearch<Node>("cell_11");
			if (_cell_11 == null) throw new ViewVerificationException("Can not find field _cell_11");
			
			//get node by name tileTooltipBtn
			_cell_11tileTooltipBtn = _cell_11.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_11tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_11tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_11miniGiftStates = _cell_11.BfSearch<Node>("miniGiftStates");
			if (_cell_11miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_11miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_11tooltipHolder = _cell_11.BfSearch<Node>("tooltipHolder");
			if (_cell_11tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_11tooltipHolder");
			
			//get node by name tileHolder
			_cell_11tileHolder = _cell_11.BfSearch<Node>("tileHolder");
			if (_cell_11tileHolder == null) throw new ViewVerificationException("Can not find field _cell_11tileHolder");
			
			//get node by name cell_2
			_cell_2 = _root.BfSearch<Node>("cell_2");
			if (_cell_2 == null) throw new ViewVerificationException("Can not find field _cell_2");
			
			//get node by name tileTooltipBtn
			_cell_2tileTooltipBtn = _cell_2.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_2tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_2tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_2miniGiftStates = _cell_2.BfSearch<Node>("miniGiftStates");
			if (_cell_2miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_2miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_2tooltipHolder = _cell_2.BfSearch<Node>("tooltipHolder");
			if (_cell_2tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_2tooltipHolder");
			
			//get node by name tileHolder
			_cell_2tileHolder = _cell_2.BfSearch<Node>("tileHolder");
			if (_cell_2tileHolder == null) throw new ViewVerificationException("Can not find field _cell_2tileHolder");
			
			//get node by name cell_39
			_cell_39 = _root.BfSearch<Node>("cell_39");
			if (_cell_39 == null) throw new ViewVerificationException("Can not find field _cell_39");
			
			//get node by name tileTooltipBtn
			_cell_39tileTooltipBtn = _cell_39.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_39tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_39tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_39miniGiftStates = _cell_39.BfSearch<Node>("miniGiftStates");
			if (_cell_39miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_39miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_39tooltipHolder = _cell_39.BfSearch<Node>("tooltipHolder");
			if (_cell_39tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_39tooltipHolder");
			
			//get node by name tileHolder
			_cell_39tileHolder = _cell_39.BfSearch<Node>("tileHolder");
			if (_cell_39tileHolder == null) throw new ViewVerificationException("Can not find field _cell_39tileHolder");
			
			//get node by name cell_30
			_cell_30 = _root.BfSearch<Node>("cell_30");
			if (_cell_30 == null) throw new ViewVerificationException("Can not find field _cell_30");
			
			//get node by name tileTooltipBtn
			_cell_30tileTooltipBtn = _cell_30.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_30tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_30tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_30miniGiftStates = _cell_30.BfSearch<Node>("miniGiftStates");
			if (_cell_30miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_30miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_30tooltipHolder = _cell_30.BfSearch<Node>("tooltipHolder");
			if (_cell_30tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_30tooltipHolder");
			
			//get node by name tileHolder
			_cell_30tileHolder = _cell_30.BfSearch<Node>("tileHolder");
			if (_cell_30tileHolder == null) throw new ViewVerificationException("Can not find field _cell_30tileHolder");
			
			//get node by name cell_21
			_cell_21 = _root.BfSearch<Node>("cell_21");
			if (_cell_21 == null) throw new ViewVerificationException("Can not find field _cell_21");
			
			//get node by name tileTooltipBtn
			_cell_21tileTooltipBtn = _cell_21.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_21tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_21tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_21miniGiftStates = _cell_21.BfSearch<Node>("miniGiftStates");
			if (_cell_21miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_21miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_21tooltipHolder = _cell_21.BfSearch<Node>("tooltipHolder");
			if (_cell_21tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_21tooltipHolder");
			
			//get node by name tileHolder
			_cell_21tileHolder = _cell_21.BfSearch<Node>("tileHolder");
			if (_cell_21tileHolder == null) throw new ViewVerificationException("Can not find field _cell_21tileHolder");
			
			//get node by name cell_12
			_cell_12 = _root.BfSearch<Node>("cell_12");
			if (_cell_12 == null) throw new ViewVerificationException("Can not find field _cell_12");
			
			//get node by name tileTooltipBtn
			_cell_12tileTooltipBtn = _cell_12.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_12tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_12tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_12miniGiftStates = _cell_12.BfSearch<Node>("miniGiftStates");
			if (_cell_12miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_12miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_12tooltipHolder = _cell_12.BfSearch<Node>("tooltipHolder");
			if (_cell_12tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_12tooltipHolder");
			
			//get node by name tileHolder
			_cell_12tileHolder = _cell_12.BfSearch<Node>("tileHolder");
			if (_cell_12tileHolder == null) throw new ViewVerificationException("Can not find field _cell_12tileHolder");
			
			//get node by name cell_3
			_cell_3 = _root.BfSearch<Node>("cell_3");
			if (_cell_3 == null) throw new ViewVerificationException("Can not find field _cell_3");
			
			//get node by name tileTooltipBtn
			_cell_3tileTooltipBtn = _cell_3.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_3tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_3tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_3miniGiftStates = _cell_3.BfSearch<Node>("miniGiftStates");
			if (_cell_3miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_3miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_3tooltipHolder = _cell_3.BfSearch<Node>("tooltipHolder");
			if (_cell_3tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_3tooltipHolder");
			
			//get node by name tileHolder
			_cell_3tileHolder = _cell_3.BfSearch<Node>("tileHolder");
			if (_cell_3tileHolder == null) throw new ViewVerificationException("Can not find field _cell_3tileHolder");
			
			//get node by name cell_31
			_cell_31 = _root.BfSearch<Node>("cell_31");
			if (_cell_31 == null) throw new ViewVerificationException("Can not find field _cell_31");
			
			//get node by name tileTooltipBtn
			_cell_31tileTooltipBtn = _cell_31.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_31tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_31tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_31miniGiftStates = _cell_31.BfSearch<Node>("miniGiftStates");
			if (_cell_31miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_31miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_31tooltipHolder = _cell_31.BfSearch<Node>("tooltipHolder");
			if (_cell_31tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_31tooltipHolder");
			
			//get node by name tileHolder
			_cell_31tileHolder = _cell_31.BfSearch<Node>("tileHolder");
			if (_cell_31tileHolder == null) throw new ViewVerificationException("Can not find field _cell_31tileHolder");
			
			//get node by name cell_22
			_cell_22 = _root.BfSearch<Node>("cell_22");
			if (_cell_22 == null) throw new ViewVerificationException("Can not find field _cell_22");
			
			//get node by name tileTooltipBtn
			_cell_22tileTooltipBtn = _cell_22.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_22tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_22tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_22miniGiftStates = _cell_22.BfSearch<Node>("miniGiftStates");
			if (_cell_22miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_22miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_22tooltipHolder = _cell_22.BfSearch<Node>("tooltipHolder");
			if (_cell_22tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_22tooltipHolder");
			
			//get node by name tileHolder
			_cell_22tileHolder = _cell_22.BfSearch<Node>("tileHolder");
			if (_cell_22tileHolder == null) throw new ViewVerificationException("Can not find field _cell_22tileHolder");
			
			//get node by name cell_13
			_cell_13 = _root.BfSearch<Node>("cell_13");
			if (_cell_13 == null) throw new ViewVerificationException("Can not find field _cell_13");
			
			//get node by name tileTooltipBtn
			_cell_13tileTooltipBtn = _cell_13.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_13tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_13tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_13miniGiftStates = _cell_13.BfSearch<Node>("miniGiftStates");
			if (_cell_13miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_13miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_13tooltipHolder = _cell_13.BfSearch<Node>("tooltipHolder");
			if (_cell_13tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_13tooltipHolder");
			
			//get node by name tileHolder
			_cell_13tileHolder = _cell_13.BfSearch<Node>("tileHolder");
			if (_cell_13tileHolder == null) throw new ViewVerificationException("Can not find field _cell_13tileHolder");
			
			//get node by name cell_4
			_cell_4 = _root.BfSearch<Node>("cell_4");
			if (_cell_4 == null) throw new ViewVerificationException("Can not find field _cell_4");
			
			//get node by name tileTooltipBtn
			_cell_4tileTooltipBtn = _cell_4.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_4tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_4tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_4miniGiftStates = _cell_4.BfSearch<Node>("miniGiftStates");
			if (_cell_4miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_4miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_4tooltipHolder = _cell_4.BfSearch<Node>("tooltipHolder");
			if (_cell_4tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_4tooltipHolder");
			
			//get node by name tileHolder
			_cell_4tileHolder = _cell_4.BfSearch<Node>("tileHolder");
			if (_cell_4tileHolder == null) throw new ViewVerificationException("Can not find field _cell_4tileHolder");
			
			//get node by name cell_23
			_cell_23 = _root.BfSearch<Node>("cell_23");
			if (_cell_23 == null) throw new ViewVerificationException("Can not find field _cell_23");
			
			//get node by name tileTooltipBtn
			_cell_23tileTooltipBtn = _cell_23.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_23tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_23tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_23miniGiftStates = _cell_23.BfSearch<Node>("miniGiftStates");
			if (_cell_23miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_23miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_23tooltipHolder = _cell_23.BfSearch<Node>("tooltipHolder");
			if (_cell_23tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_23tooltipHolder");
			
			//get node by name tileHolder
			_cell_23tileHolder = _cell_23.BfSearch<Node>("tileHolder");
			if (_cell_23tileHolder == null) throw new ViewVerificationException("Can not find field _cell_23tileHolder");
			
			//get node by name cell_14
			_cell_14 = _root.BfSearch<Node>("cell_14");
			if (_cell_14 == null) throw new ViewVerificationException("Can not find field _cell_14");
			
			//get node by name tileTooltipBtn
			_cell_14tileTooltipBtn = _cell_14.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_14tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_14tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_14miniGiftStates = _cell_14.BfSearch<Node>("miniGiftStates");
			if (_cell_14miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_14miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_14tooltipHolder = _cell_14.BfSearch<Node>("tooltipHolder");
			if (_cell_14tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_14tooltipHolder");
			
			//get node by name tileHolder
			_cell_14tileHolder = _cell_14.BfSearch<Node>("tileHolder");
			if (_cell_14tileHolder == null) throw new ViewVerificationException("Can not find field _cell_14tileHolder");
			
			//get node by name cell_5
			_cell_5 = _root.BfSearch<Node>("cell_5");
			if (_cell_5 == null) throw new ViewVerificationException("Can not find field _cell_5");
			
			//get node by name tileTooltipBtn
			_cell_5tileTooltipBtn = _cell_5.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_5tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_5tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_5miniGiftStates = _cell_5.BfSearch<Node>("miniGiftStates");
			if (_cell_5miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_5miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_5tooltipHolder = _cell_5.BfSearch<Node>("tooltipHolder");
			if (_cell_5tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_5tooltipHolder");
			
			//get node by name tileHolder
			_cell_5tileHolder = _cell_5.BfSearch<Node>("tileHolder");
			if (_cell_5tileHolder == null) throw new ViewVerificationException("Can not find field _cell_5tileHolder");
			
			//get node by name cell_15
			_cell_15 = _root.BfSearch<Node>("cell_15");
			if (_cell_15 == null) throw new ViewVerificationException("Can not find field _cell_15");
			
			//get node by name tileTooltipBtn
			_cell_15tileTooltipBtn = _cell_15.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_15tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_15tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_15miniGiftStates = _cell_15.BfSearch<Node>("miniGiftStates");
			if (_cell_15miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_15miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_15tooltipHolder = _cell_15.BfSearch<Node>("tooltipHolder");
			if (_cell_15tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_15tooltipHolder");
			
			//get node by name tileHolder
			_cell_15tileHolder = _cell_15.BfSearch<Node>("tileHolder");
			if (_cell_15tileHolder == null) throw new ViewVerificationException("Can not find field _cell_15tileHolder");
			
			//get node by name cell_6
			_cell_6 = _root.BfSearch<Node>("cell_6");
			if (_cell_6 == null) throw new ViewVerificationException("Can not find field _cell_6");
			
			//get node by name tileTooltipBtn
			_cell_6tileTooltipBtn = _cell_6.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_6tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_6tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_6miniGiftStates = _cell_6.BfSearch<Node>("miniGiftStates");
			if (_cell_6miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_6miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_6tooltipHolder = _cell_6.BfSearch<Node>("tooltipHolder");
			if (_cell_6tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_6tooltipHolder");
			
			//get node by name tileHolder
			_cell_6tileHolder = _cell_6.BfSearch<Node>("tileHolder");
			if (_cell_6tileHolder == null) throw new ViewVerificationException("Can not find field _cell_6tileHolder");
			
			//get node by name cell_7
			_cell_7 = _root.BfSearch<Node>("cell_7");
			if (_cell_7 == null) throw new ViewVerificationException("Can not find field _cell_7");
			
			//get node by name tileTooltipBtn
			_cell_7tileTooltipBtn = _cell_7.BfSearch<ButtonNode>("tileTooltipBtn");
			if (_cell_7tileTooltipBtn == null) throw new ViewVerificationException("Can not find field _cell_7tileTooltipBtn");
			
			//get node by name miniGiftStates
			_cell_7miniGiftStates = _cell_7.BfSearch<Node>("miniGiftStates");
			if (_cell_7miniGiftStates == null) throw new ViewVerificationException("Can not find field _cell_7miniGiftStates");
			
			//get node by name tooltipHolder
			_cell_7tooltipHolder = _cell_7.BfSearch<Node>("tooltipHolder");
			if (_cell_7tooltipHolder == null) throw new ViewVerificationException("Can not find field _cell_7tooltipHolder");
			
			//get node by name tileHolder
			_cell_7tileHolder = _cell_7.BfSearch<Node>("tileHolder");
			if (_cell_7tileHolder == null) throw new ViewVerificationException("Can not find field _cell_7tileHolder");
			
			//get node by name playTableCompliteStates
			_playTableCompliteStates = _root.BfSearch<Node>("playTableCompliteStates");
			if (_playTableCompliteStates == null) throw new ViewVerificationException("Can not find field _playTableCompliteStates");
			
			//get node by name playTableBlackout
			_playTableBlackout = _root.BfSearch<Node>("playTableBlackout");
			if (_playTableBlackout == null) throw new ViewVerificationException("Can not find field _playTableBlackout");

			//init event handlers
			_closeTableBtn.Clicked += OncloseTableBtnClicked;
			_cell_48tileTooltipBtn.Clicked += Oncell_48tileTooltipBtnClicked;
			_cell_49tileTooltipBtn.Clicked += Oncell_49tileTooltipBtnClicked;
			_cell_40tileTooltipBtn.Clicked += Oncell_40tileTooltipBtnClicked;
			_cell_50tileTooltipBtn.Clicked += Oncell_50tileTooltipBtnClicked;
			_cell_41tileTooltipBtn.Clicked += Oncell_41tileTooltipBtnClicked;
			_cell_32tileTooltipBtn.Clicked += Oncell_32tileTooltipBtnClicked;
			_cell_51tileTooltipBtn.Clicked += Oncell_51tileTooltipBtnClicked;
			_cell_42tileTooltipBtn.Clicked += Oncell_42tileTooltipBtnClicked;
			_cell_33tileTooltipBtn.Clicked += Oncell_33tileTooltipBtnClicked;
			_cell_24tileTooltipBtn.Clicked += Oncell_24tileTooltipBtnClicked;
			_cell_52tileTooltipBtn.Clicked += Oncell_52tileTooltipBtnClicked;
			_cell_43tileTooltipBtn.Clicked += Oncell_43tileTooltipBtnClicked;
			_cell_34tileTooltipBtn.Clicked += Oncell_34tileTooltipBtnClicked;
			_cell_25tileTooltipBtn.Clicked += Oncell_25tileTooltipBtnClicked;
			_cell_16tileTooltipBtn.Clicked += Oncell_16tileTooltipBtnClicked;
			_cell_53tileTooltipBtn.Clicked += Oncell_53tileTooltipBtnClicked;
			_cell_44tileTooltipBtn.Clicked += Oncell_44tileTooltipBtnClicked;
			_cell_35tileTooltipBtn.Clicked += Oncell_35tileTooltipBtnClicked;
			_cell_26tileTooltipBtn.Clicked += Oncell_26tileTooltipBtnClicked;
			_cell_17tileTooltipBtn.Clicked += Oncell_17tileTooltipBtnClicked;
			_cell_8tileTooltipBtn.Clicked += Oncell_8tileTooltipBtnClicked;
			_cell_54tileTooltipBtn.Clicked += Oncell_54tileTooltipBtnClicked;
			_cell_45tileTooltipBtn.Clicked += Oncell_45tileTooltipBtnClicked;
			_cell_36tileTooltipBtn.Clicked += Oncell_36tileTooltipBtnClicked;
			_cell_27tileTooltipBtn.Clicked += Oncell_27tileTooltipBtnClicked;
			_cell_18tileTooltipBtn.Clicked += Oncell_18tileTooltipBtnClicked;
			_cell_9tileTooltipBtn.Clicked += Oncell_9tileTooltipBtnClicked;
			_cell_0tileTooltipBtn.Clicked += Oncell_0tileTooltipBtnClicked;
			_cell_55tileTooltipBtn.Clicked += Oncell_55tileTooltipBtnClicked;
			_cell_46tileTooltipBtn.Clicked += Oncell_46tileTooltipBtnClicked;
			_cell_37tileTooltipBtn.Clicked += Oncell_37tileTooltipBtnClicked;
			_cell_28tileTooltipBtn.Clicked += Oncell_28tileTooltipBtnClicked;
			_cell_19tileTooltipBtn.Clicked += Oncell_19tileTooltipBtnClicked;
			_cell_10tileTooltipBtn.Clicked += Oncell_10tileTooltipBtnClicked;
			_cell_1tileTooltipBtn.Clicked += Oncell_1tileTooltipBtnClicked;
			_cell_47tileTooltipBtn.Clicked += Oncell_47tileTooltipBtnClicked;
			_cell_38tileTooltipBtn.Clicked += Oncell_38tileTooltipBtnClicked;
			_cell_29tileTooltipBtn.Clicked += Oncell_29tileTooltipBtnClicked;
			_cell_20tileTooltipBtn.Clicked += Oncell_20tileTooltipBtnClicked;
			_cell_11tileTooltipBtn.Clicked += Oncell_11tileTooltipBtnClicked;
			_cell_2tileTooltipBtn.Clicked += Oncell_2tileTooltipBtnClicked;
			_cell_39tileTooltipBtn.Clicked += Oncell_39tileTooltipBtnClicked;
			_cell_30tileTooltipBtn.Clicked += Oncell_30tileTooltipBtnClicked;
			_cell_21tileTooltipBtn.Clicked += Oncell_21tileTooltipBtnClicked;
			_cell_12tileTooltipBtn.Clicked += Oncell_12tileTooltipBtnClicked;
			_cell_3tileTooltipBtn.Clicked += Oncell_3tileTooltipBtnClicked;
			_cell_31tileTooltipBtn.Clicked += Oncell_31tileTooltipBtnClicked;
			_cell_22tileTooltipBtn.Clicked += Oncell_22tileTooltipBtnClicked;
			_cell_13tileTooltipBtn.Clicked += Oncell_13tileTooltipBtnClicked;
			_cell_4tileTooltipBtn.Clicked += Oncell_4tileTooltipBtnClicked;
			_cell_23tileTooltipBtn.Clicked += Oncell_23tileTooltipBtnClicked;
			_cell_14tileTooltipBtn.Clicked += Oncell_14tileTooltipBtnClicked;
			_cell_5tileTooltipBtn.Clicked += Oncell_5tileTooltipBtnClicked;
			_cell_15tileTooltipBtn.Clicked += Oncell_15tileTooltipBtnClicked;
			_cell_6tileTooltipBtn.Clicked += Oncell_6tileTooltipBtnClicked;
			_cell_7tileTooltipBtn.Clicked += Oncell_7tileTooltipBtnClicked;
		}
	}
}
