/*
 * Tears down this partial view class by detaching its Clicked handlers from the table's buttons
 * and then handing control to the Node base disposal. It covers one close-table button and 56
 * per-cell tooltip buttons, one for each cell index from 0 to 55, each paired with its own handler
 * method on this class. The fields and handlers it refers to come from the other parts of this
 * partial class. Every detach is guarded by a null check, so buttons that were never assigned are
 * skipped and the rest are still cleaned up.
 */
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
    public partial class WildWordsplayTableSceneViewBase  : Node
    {
        /// <summary>
        /// Shared by every instance of the view through one static logger named after the class, so
        /// trace output from all tables lands under the same category.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WildWordsplayTableSceneViewBase");

    /// <summary>
    /// Overrides the Node disposal hook; the handler removal runs whether disposing is true or
    /// false, and the base implementation is called last.
    /// </summary>
    protected override void Dispose (bool disposing) {
        // Traces entry before any cleanup, so the log shows the call even if a later step throws.
        Log.Trace("Dispose");
        // Removing the handler stops the button's event from holding a reference to this view and
        // from calling into it after disposal; the null check avoids a NullReferenceException when
        // the button field was never set.
        if(_closeTableBtn != null)_closeTableBtn.Clicked -= OncloseTableBtnClicked;

        // The cell tooltip buttons follow the same guard-then-detach pattern; the steps are listed
        // out of numeric order, which is harmless because each detach touches only its own button
        // and handler.
        if(_cell_48tileTooltipBtn != null)_cell_48tileTooltipBtn.Clicked -= Oncell_48tileTooltipBtnClicked;

        if(_cell_49tileTooltipBtn != null)_cell_49tileTooltipBtn.Clicked -= Oncell_49tileTooltipBtnClicked;

        if(_cell_40tileTooltipBtn != null)_cell_40tileTooltipBtn.Clicked -= Oncell_40tileTooltipBtnClicked;

        if(_cell_50tileTooltipBtn != null)_cell_50tileTooltipBtn.Clicked -= Oncell_50tileTooltipBtnClicked;

        if(_cell_41tileTooltipBtn != null)_cell_41tileTooltipBtn.Clicked -= Oncell_41tileTooltipBtnClicked;

        if(_cell_32tileTooltipBtn != null)_cell_32tileTooltipBtn.Clicked -= Oncell_32tileTooltipBtnClicked;

        if(_cell_51tileTooltipBtn != null)_cell_51tileTooltipBtn.Clicked -= Oncell_51tileTooltipBtnClicked;

        if(_cell_42tileTooltipBtn != null)_cell_42tileTooltipBtn.Clicked -= Oncell_42tileTooltipBtnClicked;

        if(_cell_33tileTooltipBtn != null)_cell_33tileTooltipBtn.Clicked -= Oncell_33tileTooltipBtnClicked;

        if(_cell_24tileTooltipBtn != null)_cell_24tileTooltipBtn.Clicked -= Oncell_24tileTooltipBtnClicked;

        if(_cell_52tileTooltipBtn != null)_cell_52tileTooltipBtn.Clicked -= Oncell_52tileTooltipBtnClicked;

        if(_cell_43tileTooltipBtn != null)_cell_43tileTooltipBtn.Clicked -= Oncell_43tileTooltipBtnClicked;

        if(_cell_34tileTooltipBtn != null)_cell_34tileTooltipBtn.Clicked -= Oncell_34tileTooltipBtnClicked;

        if(_cell_25tileTooltipBtn != null)_cell_25tileTooltipBtn.Clicked -= Oncell_25tileTooltipBtnClicked;

        if(_cell_16tileTooltipBtn != null)_cell_16tileTooltipBtn.Clicked -= Oncell_16tileTooltipBtnClicked;

        if(_cell_53tileTooltipBtn != null)_cell_53tileTooltipBtn.Clicked -= Oncell_53tileTooltipBtnClicked;

        if(_cell_44tileTooltipBtn != null)_cell_44tileTooltipBtn.Clicked -= Oncell_44tileTooltipBtnClicked;

        if(_cell_35tileTooltipBtn != null)_cell_35tileTooltipBtn.Clicked -= Oncell_35tileTooltipBtnClicked;

        if(_cell_26tileTooltipBtn != null)_cell_26tileTooltipBtn.Clicked -= Oncell_26tileTooltipBtnClicked;

        if(_cell_17tileTooltipBtn != null)_cell_17tileTooltipBtn.Clicked -= Oncell_17tileTooltipBtnClicked;

        // Single-digit cells use names without padding, such as _cell_8tileTooltipBtn, so a new
        // cell must match the field and handler names exactly.
        if(_cell_8tileTooltipBtn != null)_cell_8tileTooltipBtn.Clicked -= Oncell_8tileTooltipBtnClicked;

        if(_cell_54tileTooltipBtn != null)_cell_54tileTooltipBtn.Clicked -= Oncell_54tileTooltipBtnClicked;

        if(_cell_45tileTooltipBtn != null)_cell_45tileTooltipBtn.Clicked -= Oncell_45tileTooltipBtnClicked;

        if(_cell_36tileTooltipBtn != null)_cell_36tileTooltipBtn.Clicked -= Oncell_36tileTooltipBtnClicked;

        if(_cell_27tileTooltipBtn != null)_cell_27tileTooltipBtn.Clicked -= Oncell_27tileTooltipBtnClicked;

        if(_cell_18tileTooltipBtn != null)_cell_18tileTooltipBtn.Clicked -= Oncell_18tileTooltipBtnClicked;

        if(_cell_9tileTooltipBtn != null)_cell_9tileTooltipBtn.Clicked -= Oncell_9tileTooltipBtnClicked;

        // Cell 0 is the lowest index detached here; together with cell 55 it bounds the 56 tooltip
        // buttons this method knows about.
        if(_cell_0tileTooltipBtn != null)_cell_0tileTooltipBtn.Clicked -= Oncell_0tileTooltipBtnClicked;

        // Cell 55 is the highest index handled; a button for a new cell index needs its own line
        // here or its handler stays attached.
        if(_cell_55tileTooltipBtn != null)_cell_55tileTooltipBtn.Clicked -= Oncell_55tileTooltipBtnClicked;

        if(_cell_46tileTooltipBtn != null)_cell_46tileTooltipBtn.Clicked -= Oncell_46tileTooltipBtnClicked;

        if(_cell_37tileTooltipBtn != null)_cell_37tileTooltipBtn.Clicked -= Oncell_37tileTooltipBtnClicked;

        if(_cell_28tileTooltipBtn != null)_cell_28tileTooltipBtn.Clicked -= Oncell_28tileTooltipBtnClicked;

        if(_cell_19tileTooltipBtn != null)_cell_19tileTooltipBtn.Clicked -= Oncell_19tileTooltipBtnClicked;

        if(_cell_10tileTooltipBtn != null)_cell_10tileTooltipBtn.Clicked -= Oncell_10tileTooltipBtnClicked;

        if(_cell_1tileTooltipBtn != null)_cell_1tileTooltipBtn.Clicked -= Oncell_1tileTooltipBtnClicked;

        if(_cell_47tileTooltipBtn != null)_cell_47tileTooltipBtn.Clicked -= Oncell_47tileTooltipBtnClicked;

        if(_cell_38tileTooltipBtn != null)_cell_38tileTooltipBtn.Clicked -= Oncell_38tileTooltipBtnClicked;

        if(_cell_29tileTooltipBtn != null)_cell_29tileTooltipBtn.Clicked -= Oncell_29tileTooltipBtnClicked;

        if(_cell_20tileTooltipBtn != null)_cell_20tileTooltipBtn.Clicked -= Oncell_20tileTooltipBtnClicked;

        if(_cell_11tileTooltipBtn != null)_cell_11tileTooltipBtn.Clicked -= Oncell_11tileTooltipBtnClicked;

        if(_cell_2tileTooltipBtn != null)_cell_2tileTooltipBtn.Clicked -= Oncell_2tileTooltipBtnClicked;

        if(_cell_39tileTooltipBtn != null)_cell_39tileTooltipBtn.Clicked -= Oncell_39tileTooltipBtnClicked;

        if(_cell_30tileTooltipBtn != null)_cell_30tileTooltipBtn.Clicked -= Oncell_30tileTooltipBtnClicked;

        if(_cell_21tileTooltipBtn != null)_cell_21tileTooltipBtn.Clicked -= Oncell_21tileTooltipBtnClicked;

        if(_cell_12tileTooltipBtn != null)_cell_12tileTooltipBtn.Clicked -= Oncell_12tileTooltipBtnClicked;

        if(_cell_3tileTooltipBtn != null)_cell_3tileTooltipBtn.Clicked -= Oncell_3tileTooltipBtnClicked;

        if(_cell_31tileTooltipBtn != null)_cell_31tileTooltipBtn.Clicked -= Oncell_31tileTooltipBtnClicked;

        if(_cell_22tileTooltipBtn != null)_cell_22tileTooltipBtn.Clicked -= Oncell_22tileTooltipBtnClicked;

        if(_cell_13tileTooltipBtn != null)_cell_13tileTooltipBtn.Clicked -= Oncell_13tileTooltipBtnClicked;

        if(_cell_4tileTooltipBtn != null)_cell_4tileTooltipBtn.Clicked -= Oncell_4tileTooltipBtnClicked;

        if(_cell_23tileTooltipBtn != null)_cell_23tileTooltipBtn.Clicked -= Oncell_23tileTooltipBtnClicked;

        if(_cell_14tileTooltipBtn != null)_cell_14tileTooltipBtn.Clicked -= Oncell_14tileTooltipBtnClicked;

        if(_cell_5tileTooltipBtn != null)_cell_5tileTooltipBtn.Clicked -= Oncell_5tileTooltipBtnClicked;

        if(_cell_15tileTooltipBtn != null)_cell_15tileTooltipBtn.Clicked -= Oncell_15tileTooltipBtnClicked;

        if(_cell_6tileTooltipBtn != null)_cell_6tileTooltipBtn.Clicked -= Oncell_6tileTooltipBtnClicked;

        // This is the last per-cell detach; all button handlers are removed before base disposal
        // begins.
        if(_cell_7tileTooltipBtn != null)_cell_7tileTooltipBtn.Clicked -= Oncell_7tileTooltipBtnClicked;

        // Called after every handler is detached, so the base Node cleanup runs only once no
        // button can still call back into this view.
        base.Dispose(disposing);
        }
    }
}
