/*
 * Holds references to the nodes of a play-table scene and exposes them through read-only
 * properties. Each backing field is protected, so only this class and types derived from it can
 * set it. No line here assigns a field, so each one starts as null and its property returns null
 * until a value is stored. The table is described as 56 numbered cells, 0 through 55, and each
 * cell has the same five references: the cell node, a ButtonNode named for its tile tooltip, and
 * three child nodes named miniGiftStates, tooltipHolder and tileHolder. A few table-wide nodes sit
 * beside the cells and carry no cell number.
 */
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
    public partial class WildWordsplayTableSceneViewBase : Node
    {
        /// <summary>
        /// Exposed as SceneRoot rather than Root. It is the only field here whose property name is
        /// not simply its field name without the underscore and with a capital letter, so searching
        /// for a property called Root finds nothing.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// The states holder is a plain Node, while the button beside it is typed ButtonNode. Code
        /// that switches close-table states and code that handles the button therefore work through
        /// two separate references, and either can still be null while the other is set.
        /// </summary>
        protected Node _closeTableStates;
        protected ButtonNode _closeTableBtn;
        /// <summary>
        /// A plain Node with no cell number, so it belongs to no cell group. It is read through
        /// FakeHolder and is null until assigned.
        /// </summary>
        protected Node _fakeHolder;
        /// <summary>
        /// Each cell group is five consecutive fields with the same suffixes. The field named only
        /// by its number is the cell node itself, and the suffixed fields share that number. For
        /// example, _cell_48tileHolder belongs to cell 48. Adding a cell means adding all five
        /// fields and their properties in the same pattern, or the naming stops lining up.
        /// </summary>
        protected Node _cell_48;
        /// <summary>
        /// The tooltip button is the only per-cell field typed ButtonNode; the other four are plain
        /// Node. The suffix follows the number with no separator, so this is cell 48's button, and
        /// cell 4's button is _cell_4tileTooltipBtn.
        /// </summary>
        protected ButtonNode _cell_48tileTooltipBtn;
        /// <summary>
        /// The name is used as it stands. Like every per-cell node, it is null until set, so a
        /// reader of Cell_48miniGiftStates before the scene is bound gets null.
        /// </summary>
        protected Node _cell_48miniGiftStates;
        protected Node _cell_48tooltipHolder;
        protected Node _cell_48tileHolder;
        /// <summary>
        /// Declaration order is not numeric. After 48 come 49 then 40, then 50, 41, 32, then 51,
        /// 42, 33, 24. Each run starts one above the previous run's start and steps down by 9. Look
        /// cells up by name, never by position in this list.
        /// </summary>
        protected Node _cell_49;
        protected ButtonNode _cell_49tileTooltipBtn;
        protected Node _cell_49miniGiftStates;
        protected Node _cell_49tooltipHolder;
        protected Node _cell_49tileHolder;
        protected Node _cell_40;
        protected ButtonNode _cell_40tileTooltipBtn;
        protected Node _cell_40miniGiftStates;
        protected Node _cell_40tooltipHolder;
        protected Node _cell_40tileHolder;
        protected Node _cell_50;
        protected ButtonNode _cell_50tileTooltipBtn;
        protected Node _cell_50miniGiftStates;
        protected Node _cell_50tooltipHolder;
        protected Node _cell_50tileHolder;
        protected Node _cell_41;
        protected ButtonNode _cell_41tileTooltipBtn;
        protected Node _cell_41miniGiftStates;
        protected Node _cell_41tooltipHolder;
        protected Node _cell_41tileHolder;
        protected Node _cell_32;
        protected ButtonNode _cell_32tileTooltipBtn;
        protected Node _cell_32miniGiftStates;
        protected Node _cell_32tooltipHolder;
        protected Node _cell_32tileHolder;
        protected Node _cell_51;
        protected ButtonNode _cell_51tileTooltipBtn;
        protected Node _cell_51miniGiftStates;
        protected Node _cell_51tooltipHolder;
        protected Node _cell_51tileHolder;
        protected Node _cell_42;
        protected ButtonNode _cell_42tileTooltipBtn;
        protected Node _cell_42miniGiftStates;
        protected Node _cell_42tooltipHolder;
        protected Node _cell_42tileHolder;
        protected Node _cell_33;
        protected ButtonNode _cell_33tileTooltipBtn;
        protected Node _cell_33miniGiftStates;
        protected Node _cell_33tooltipHolder;
        protected Node _cell_33tileHolder;
        /// <summary>
        /// Cell 24 closes the run 51, 42, 33, 24. The next run starts at 52 and steps down by 9
        /// through 43, 34 and 25 to 16.
        /// </summary>
        protected Node _cell_24;
        protected ButtonNode _cell_24tileTooltipBtn;
        protected Node _cell_24miniGiftStates;
        protected Node _cell_24tooltipHolder;
        protected Node _cell_24tileHolder;
        protected Node _cell_52;
        protected ButtonNode _cell_52tileTooltipBtn;
        protected Node _cell_52miniGiftStates;
        protected Node _cell_52tooltipHolder;
        protected Node _cell_52tileHolder;
        protected Node _cell_43;
        protected ButtonNode _cell_43tileTooltipBtn;
        protected Node _cell_43miniGiftStates;
        protected Node _cell_43tooltipHolder;
        protected Node _cell_43tileHolder;
        protected Node _cell_34;
        protected ButtonNode _cell_34tileTooltipBtn;
        protected Node _cell_34miniGiftStates;
        protected Node _cell_34tooltipHolder;
        protected Node _cell_34tileHolder;
        protected Node _cell_25;
        protected ButtonNode _cell_25tileTooltipBtn;
        protected Node _cell_25miniGiftStates;
        protected Node _cell_25tooltipHolder;
        protected Node _cell_25tileHolder;
        protected Node _cell_16;
        protected ButtonNode _cell_16tileTooltipBtn;
        protected Node _cell_16miniGiftStates;
        protected Node _cell_16tooltipHolder;
        protected Node _cell_16tileHolder;
        protected Node _cell_53;
        protected ButtonNode _cell_53tileTooltipBtn;
        protected Node _cell_53miniGiftStates;
        protected Node _cell_53tooltipHolder;
        protected Node _cell_53tileHolder;
        protected Node _cell_44;
        protected ButtonNode _cell_44tileTooltipBtn;
        protected Node _cell_44miniGiftStates;
        protected Node _cell_44tooltipHolder;
        protected Node _cell_44tileHolder;
        protected Node _cell_35;
        protected ButtonNode _cell_35tileTooltipBtn;
        protected Node _cell_35miniGiftStates;
        protected Node _cell_35tooltipHolder;
        protected Node _cell_35tileHolder;
        protected Node _cell_26;
        protected ButtonNode _cell_26tileTooltipBtn;
        protected Node _cell_26miniGiftStates;
        protected Node _cell_26tooltipHolder;
        protected Node _cell_26tileHolder;
        protected Node _cell_17;
        protected ButtonNode _cell_17tileTooltipBtn;
        protected Node _cell_17miniGiftStates;
        protected Node _cell_17tooltipHolder;
        protected Node _cell_17tileHolder;
        /// <summary>
        /// Runs grow by one field group each time. Cell 8 ends the six-cell run 53, 44, 35, 26, 17,
        /// 8, and the next run goes 54, 45, 36, 27, 18, 9, 0.
        /// </summary>
        protected Node _cell_8;
        protected ButtonNode _cell_8tileTooltipBtn;
        protected Node _cell_8miniGiftStates;
        protected Node _cell_8tooltipHolder;
        protected Node _cell_8tileHolder;
        protected Node _cell_54;
        protected ButtonNode _cell_54tileTooltipBtn;
        protected Node _cell_54miniGiftStates;
        protected Node _cell_54tooltipHolder;
        protected Node _cell_54tileHolder;
        protected Node _cell_45;
        protected ButtonNode _cell_45tileTooltipBtn;
        protected Node _cell_45miniGiftStates;
        protected Node _cell_45tooltipHolder;
        protected Node _cell_45tileHolder;
        protected Node _cell_36;
        protected ButtonNode _cell_36tileTooltipBtn;
        protected Node _cell_36miniGiftStates;
        protected Node _cell_36tooltipHolder;
        protected Node _cell_36tileHolder;
        protected Node _cell_27;
        protected ButtonNode _cell_27tileTooltipBtn;
        protected Node _cell_27miniGiftStates;
        protected Node _cell_27tooltipHolder;
        protected Node _cell_27tileHolder;
        protected Node _cell_18;
        protected ButtonNode _cell_18tileTooltipBtn;
        protected Node _cell_18miniGiftStates;
        protected Node _cell_18tooltipHolder;
        protected Node _cell_18tileHolder;
        protected Node _cell_9;
        protected ButtonNode _cell_9tileTooltipBtn;
        protected Node _cell_9miniGiftStates;
        protected Node _cell_9tooltipHolder;
        protected Node _cell_9tileHolder;
        /// <summary>
        /// Cell 0, the lowest index, ends the seven-cell run that began at 54. From here the runs
        /// start at 55, 47, 39 and so on, and they shorten instead of growing.
        /// </summary>
        protected Node _cell_0;
        protected ButtonNode _cell_0tileTooltipBtn;
        protected Node _cell_0miniGiftStates;
        protected Node _cell_0tooltipHolder;
        protected Node _cell_0tileHolder;
        /// <summary>
        /// Cell 55 is the highest index. With each of 0 through 55 declared once, there are 56 cell
        /// groups and 280 per-cell fields in all.
        /// </summary>
        protected Node _cell_55;
        protected ButtonNode _cell_55tileTooltipBtn;
        protected Node _cell_55miniGiftStates;
        protected Node _cell_55tooltipHolder;
        protected Node _cell_55tileHolder;
        protected Node _cell_46;
        protected ButtonNode _cell_46tileTooltipBtn;
        protected Node _cell_46miniGiftStates;
        protected Node _cell_46tooltipHolder;
        protected Node _cell_46tileHolder;
        protected Node _cell_37;
        protected ButtonNode _cell_37tileTooltipBtn;
        protected Node _cell_37miniGiftStates;
        protected Node _cell_37tooltipHolder;
        protected Node _cell_37tileHolder;
        protected Node _cell_28;
        protected ButtonNode _cell_28tileTooltipBtn;
        protected Node _cell_28miniGiftStates;
        protected Node _cell_28tooltipHolder;
        protected Node _cell_28tileHolder;
        protected Node _cell_19;
        protected ButtonNode _cell_19tileTooltipBtn;
        protected Node _cell_19miniGiftStates;
        protected Node _cell_19tooltipHolder;
        protected Node _cell_19tileHolder;
        protected Node _cell_10;
        protected ButtonNode _cell_10tileTooltipBtn;
        protected Node _cell_10miniGiftStates;
        protected Node _cell_10tooltipHolder;
        protected Node _cell_10tileHolder;
        /// <summary>
        /// A text search for _cell_1 also matches _cell_10 through _cell_19 and all their parts,
        /// because each suffix follows the number directly.
        /// </summary>
        protected Node _cell_1;
        protected ButtonNode _cell_1tileTooltipBtn;
        protected Node _cell_1miniGiftStates;
        protected Node _cell_1tooltipHolder;
        protected Node _cell_1tileHolder;
        protected Node _cell_47;
        protected ButtonNode _cell_47tileTooltipBtn;
        protected Node _cell_47miniGiftStates;
        protected Node _cell_47tooltipHolder;
        protected Node _cell_47tileHolder;
        protected Node _cell_38;
        protected ButtonNode _cell_38tileTooltipBtn;
        protected Node _cell_38miniGiftStates;
        protected Node _cell_38tooltipHolder;
        protected Node _cell_38tileHolder;
        protected Node _cell_29;
        protected ButtonNode _cell_29tileTooltipBtn;
        protected Node _cell_29miniGiftStates;
        protected Node _cell_29tooltipHolder;
        protected Node _cell_29tileHolder;
        protected Node _cell_20;
        protected ButtonNode _cell_20tileTooltipBtn;
        protected Node _cell_20miniGiftStates;
        protected Node _cell_20tooltipHolder;
        protected Node _cell_20tileHolder;
        protected Node _cell_11;
        protected ButtonNode _cell_11tileTooltipBtn;
        protected Node _cell_11miniGiftStates;
        protected Node _cell_11tooltipHolder;
        protected Node _cell_11tileHolder;
        protected Node _cell_2;
        protected ButtonNode _cell_2tileTooltipBtn;
        protected Node _cell_2miniGiftStates;
        protected Node _cell_2tooltipHolder;
        protected Node _cell_2tileHolder;
        protected Node _cell_39;
        protected ButtonNode _cell_39tileTooltipBtn;
        protected Node _cell_39miniGiftStates;
        protected Node _cell_39tooltipHolder;
        protected Node _cell_39tileHolder;
        protected Node _cell_30;
        protected ButtonNode _cell_30tileTooltipBtn;
        protected Node _cell_30miniGiftStates;
        protected Node _cell_30tooltipHolder;
        protected Node _cell_30tileHolder;
        protected Node _cell_21;
        protected ButtonNode _cell_21tileTooltipBtn;
        protected Node _cell_21miniGiftStates;
        protected Node _cell_21tooltipHolder;
        protected Node _cell_21tileHolder;
        protected Node _cell_12;
        protected ButtonNode _cell_12tileTooltipBtn;
        protected Node _cell_12miniGiftStates;
        protected Node _cell_12tooltipHolder;
        protected Node _cell_12tileHolder;
        protected Node _cell_3;
        protected ButtonNode _cell_3tileTooltipBtn;
        protected Node _cell_3miniGiftStates;
        protected Node _cell_3tooltipHolder;
        protected Node _cell_3tileHolder;
        protected Node _cell_31;
        protected ButtonNode _cell_31tileTooltipBtn;
        protected Node _cell_31miniGiftStates;
        protected Node _cell_31tooltipHolder;
        protected Node _cell_31tileHolder;
        protected Node _cell_22;
        protected ButtonNode _cell_22tileTooltipBtn;
        protected Node _cell_22miniGiftStates;
        protected Node _cell_22tooltipHolder;
        protected Node _cell_22tileHolder;
        protected Node _cell_13;
        protected ButtonNode _cell_13tileTooltipBtn;
        protected Node _cell_13miniGiftStates;
        protected Node _cell_13tooltipHolder;
        protected Node _cell_13tileHolder;
        protected Node _cell_4;
        protected ButtonNode _cell_4tileTooltipBtn;
        protected Node _cell_4miniGiftStates;
        protected Node _cell_4tooltipHolder;
        protected Node _cell_4tileHolder;
        protected Node _cell_23;
        protected ButtonNode _cell_23tileTooltipBtn;
        protected Node _cell_23miniGiftStates;
        protected Node _cell_23tooltipHolder;
        protected Node _cell_23tileHolder;
        protected Node _cell_14;
        protected ButtonNode _cell_14tileTooltipBtn;
        protected Node _cell_14miniGiftStates;
        protected Node _cell_14tooltipHolder;
        protected Node _cell_14tileHolder;
        protected Node _cell_5;
        protected ButtonNode _cell_5tileTooltipBtn;
        protected Node _cell_5miniGiftStates;
        protected Node _cell_5tooltipHolder;
        protected Node _cell_5tileHolder;
        protected Node _cell_15;
        protected ButtonNode _cell_15tileTooltipBtn;
        protected Node _cell_15miniGiftStates;
        protected Node _cell_15tooltipHolder;
        protected Node _cell_15tileHolder;
        protected Node _cell_6;
        protected ButtonNode _cell_6tileTooltipBtn;
        protected Node _cell_6miniGiftStates;
        protected Node _cell_6tooltipHolder;
        protected Node _cell_6tileHolder;
        /// <summary>
        /// Cell 7 is the last group declared and a run of one. The starts of the shrinking runs go
        /// 55, 47, 39, 31, 23, 15, 7, each 8 below the last.
        /// </summary>
        protected Node _cell_7;
        protected ButtonNode _cell_7tileTooltipBtn;
        protected Node _cell_7miniGiftStates;
        protected Node _cell_7tooltipHolder;
        protected Node _cell_7tileHolder;
        /// <summary>
        /// This field and _playTableBlackout are table-wide like _fakeHolder and have no cell
        /// number. Neither has a property in this class, so outside code cannot read them through
        /// it; only this class and derived types reach them.
        /// </summary>
        protected Node _playTableCompliteStates;
        protected Node _playTableBlackout;

        /// <summary>
        /// An expression-bodied getter returns the field's current value on every read. No copy is
        /// cached, so if the field is later replaced, the property shows the new node. With no
        /// setter, outside code cannot replace it.
        /// </summary>
        public Node SceneRoot => _root;

        /// <summary>
        /// Read-only like every property here. A caller that needs the close-table states must wait
        /// until _closeTableStates has been set, or it gets null.
        /// </summary>
        public Node CloseTableStates => _closeTableStates;

        /// <summary>
        /// Returns ButtonNode, so a caller gets the button type without a cast. It is null until
        /// _closeTableBtn is set.
        /// </summary>
        public ButtonNode CloseTableBtn => _closeTableBtn;

        public Node FakeHolder => _fakeHolder;

        /// <summary>
        /// The per-cell properties keep the fields' order and naming, one getter per field. Each
        /// follows the same null-until-set rule and the same read-only access.
        /// </summary>
        public Node Cell_48 => _cell_48;

        /// <summary>
        /// Returns the ButtonNode field of cell 48 directly. Code that wires handlers to this
        /// button must read it after the field is filled, since an earlier read yields null and a
        /// later reassignment is not carried over to references already taken.
        /// </summary>
        public ButtonNode Cell_48tileTooltipBtn => _cell_48tileTooltipBtn;

        public Node Cell_48miniGiftStates => _cell_48miniGiftStates;

        public Node Cell_48tooltipHolder => _cell_48tooltipHolder;

        /// <summary>
        /// Each getter returns its own field and nothing else. Cell_48tileHolder never falls back
        /// to Cell_48 when its field is null.
        /// </summary>
        public Node Cell_48tileHolder => _cell_48tileHolder;

        /// <summary>
        /// The properties follow the same non-numeric order as the fields, so Cell_49's group is
        /// followed by Cell_40 rather than Cell_50.
        /// </summary>
        public Node Cell_49 => _cell_49;

        public ButtonNode Cell_49tileTooltipBtn => _cell_49tileTooltipBtn;

        public Node Cell_49miniGiftStates => _cell_49miniGiftStates;

        public Node Cell_49tooltipHolder => _cell_49tooltipHolder;

        public Node Cell_49tileHolder => _cell_49tileHolder;

        public Node Cell_40 => _cell_40;

        public ButtonNode Cell_40tileTooltipBtn => _cell_40tileTooltipBtn;

        public Node Cell_40miniGiftStates => _cell_40miniGiftStates;

        public Node Cell_40tooltipHolder => _cell_40tooltipHolder;

        public Node Cell_40tileHolder => _cell_40tileHolder;

        public Node Cell_50 => _cell_50;

        public ButtonNode Cell_50tileTooltipBtn => _cell_50tileTooltipBtn;

        public Node Cell_50miniGiftStates => _cell_50miniGiftStates;

        public Node Cell_50tooltipHolder => _cell_50tooltipHolder;

        public Node Cell_50tileHolder => _cell_50tileHolder;

        public Node Cell_41 => _cell_41;

        public ButtonNode Cell_41tileTooltipBtn => _cell_41tileTooltipBtn;

        public Node Cell_41miniGiftStates => _cell_41miniGiftStates;

        public Node Cell_41tooltipHolder => _cell_41tooltipHolder;

        public Node Cell_41tileHolder => _cell_41tileHolder;

        /// <summary>
        /// Cell_32's group ends the run 50, 41, 32, matching the field order step down of 9.
        /// </summary>
        public Node Cell_32 => _cell_32;

        public ButtonNode Cell_32tileTooltipBtn => _cell_32tileTooltipBtn;

        public Node Cell_32miniGiftStates => _cell_32miniGiftStates;

        public Node Cell_32tooltipHolder => _cell_32tooltipHolder;

        public Node Cell_32tileHolder => _cell_32tileHolder;

        public Node Cell_51 => _cell_51;

        public ButtonNode Cell_51tileTooltipBtn => _cell_51tileTooltipBtn;

        public Node Cell_51miniGiftStates => _cell_51miniGiftStates;

        public Node Cell_51tooltipHolder => _cell_51tooltipHolder;

        public Node Cell_51tileHolder => _cell_51tileHolder;

        public Node Cell_42 => _cell_42;

        public ButtonNode Cell_42tileTooltipBtn => _cell_42tileTooltipBtn;

        public Node Cell_42miniGiftStates => _cell_42miniGiftStates;

        public Node Cell_42tooltipHolder => _cell_42tooltipHolder;

        public Node Cell_42tileHolder => _cell_42tileHolder;

        public Node Cell_33 => _cell_33;

        public ButtonNode Cell_33tileTooltipBtn => _cell_33tileTooltipBtn;

        public Node Cell_33miniGiftStates => _cell_33miniGiftStates;

        public Node Cell_33tooltipHolder => _cell_33tooltipHolder;

        public Node Cell_33tileHolder => _cell_33tileHolder;

        public Node Cell_24 => _cell_24;

        public ButtonNode Cell_24tileTooltipBtn => _cell_24tileTooltipBtn;

        public Node Cell_24miniGiftStates => _cell_24miniGiftStates;

        public Node Cell_24tooltipHolder => _cell_24tooltipHolder;

        public Node Cell_24tileHolder => _cell_24tileHolder;

        public Node Cell_52 => _cell_52;

        public ButtonNode Cell_52tileTooltipBtn => _cell_52tileTooltipBtn;

        public Node Cell_52miniGiftStates => _cell_52miniGiftStates;

        public Node Cell_52tooltipHolder => _cell_52tooltipHolder;

        public Node Cell_52tileHolder => _cell_52tileHolder;

        public Node Cell_43 => _cell_43;

        public ButtonNode Cell_43tileTooltipBtn => _cell_43tileTooltipBtn;

        public Node Cell_43miniGiftStates => _cell_43miniGiftStates;

        public Node Cell_43tooltipHolder => _cell_43tooltipHolder;

        public Node Cell_43tileHolder => _cell_43tileHolder;

        public Node Cell_34 => _cell_34;

        public ButtonNode Cell_34tileTooltipBtn => _cell_34tileTooltipBtn;

        public Node Cell_34miniGiftStates => _cell_34miniGiftStates;

        public Node Cell_34tooltipHolder => _cell_34tooltipHolder;

        public Node Cell_34tileHolder => _cell_34tileHolder;

        public Node Cell_25 => _cell_25;

        public ButtonNode Cell_25tileTooltipBtn => _cell_25tileTooltipBtn;

        public Node Cell_25miniGiftStates => _cell_25miniGiftStates;

        public Node Cell_25tooltipHolder => _cell_25tooltipHolder;

        public Node Cell_25tileHolder => _cell_25tileHolder;

        /// <summary>
        /// Cell_16 ends the run that began at Cell_52. Its five properties sit between Cell_25's
        /// and Cell_53's groups, not beside Cell_15 or Cell_17.
        /// </summary>
        public Node Cell_16 => _cell_16;

        public ButtonNode Cell_16tileTooltipBtn => _cell_16tileTooltipBtn;

        public Node Cell_16miniGiftStates => _cell_16miniGiftStates;

        public Node Cell_16tooltipHolder => _cell_16tooltipHolder;

        public Node Cell_16tileHolder => _cell_16tileHolder;

        public Node Cell_53 => _cell_53;

        public ButtonNode Cell_53tileTooltipBtn => _cell_53tileTooltipBtn;

        public Node Cell_53miniGiftStates => _cell_53miniGiftStates;

        public Node Cell_53tooltipHolder => _cell_53tooltipHolder;

        public Node Cell_53tileHolder => _cell_53tileHolder;

        public Node Cell_44 => _cell_44;

        public ButtonNode Cell_44tileTooltipBtn => _cell_44tileTooltipBtn;

        public Node Cell_44miniGiftStates => _cell_44miniGiftStates;

        public Node Cell_44tooltipHolder => _cell_44tooltipHolder;

        public Node Cell_44tileHolder => _cell_44tileHolder;

        public Node Cell_35 => _cell_35;

        public ButtonNode Cell_35tileTooltipBtn => _cell_35tileTooltipBtn;

        public Node Cell_35miniGiftStates => _cell_35miniGiftStates;

        public Node Cell_35tooltipHolder => _cell_35tooltipHolder;

        public Node Cell_35tileHolder => _cell_35tileHolder;

        public Node Cell_26 => _cell_26;

        public ButtonNode Cell_26tileTooltipBtn => _cell_26tileTooltipBtn;

        public Node Cell_26miniGiftStates => _cell_26miniGiftStates;

        public Node Cell_26tooltipHolder => _cell_26tooltipHolder;

        public Node Cell_26tileHolder => _cell_26tileHolder;

        public Node Cell_17 => _cell_17;

        public ButtonNode Cell_17tileTooltipBtn => _cell_17tileTooltipBtn;

        public Node Cell_17miniGiftStates => _cell_17miniGiftStates;

        public Node Cell_17tooltipHolder => _cell_17tooltipHolder;

        public Node Cell_17tileHolder => _cell_17tileHolder;

        /// <summary>
        /// Cell 8 has a one-digit number, so its names are one character shorter than those of
        /// two-digit cells, for example Cell_8tileHolder beside Cell_17tileHolder. A prefix search
        /// for Cell_8 still finds only this group, since no number here starts with 8 and has two
        /// digits.
        /// </summary>
        public Node Cell_8 => _cell_8;

        public ButtonNode Cell_8tileTooltipBtn => _cell_8tileTooltipBtn;

        public Node Cell_8miniGiftStates => _cell_8miniGiftStates;

        public Node Cell_8tooltipHolder => _cell_8tooltipHolder;

        public Node Cell_8tileHolder => _cell_8tileHolder;

        public Node Cell_54 => _cell_54;

        public ButtonNode Cell_54tileTooltipBtn => _cell_54tileTooltipBtn;

        public Node Cell_54miniGiftStates => _cell_54miniGiftStates;

        public Node Cell_54tooltipHolder => _cell_54tooltipHolder;

        public Node Cell_54tileHolder => _cell_54tileHolder;

        public Node Cell_45 => _cell_45;

        public ButtonNode Cell_45tileTooltipBtn => _cell_45tileTooltipBtn;

        public Node Cell_45miniGiftStates => _cell_45miniGiftStates;

        public Node Cell_45tooltipHolder => _cell_45tooltipHolder;

        public Node Cell_45tileHolder => _cell_45tileHolder;

        /// <summary>
        /// Returns the node held in _cell_36 at the time of the read. Like the rest, it cannot be
        /// set from outside.
        /// </summary>
        public Node Cell_36 => _cell_36;
    }
}
