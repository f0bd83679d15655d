/*
 * Exposes the purchase popup through IOkCloseView so the generic payment popup code can drive it.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace SlotTestEngine
{
    public class EnablePurchaseView : EnablePurchaseViewBase, IOkCloseView
    {
        public EnablePurchaseView(Node root) : base(root)
        {
        }

        /// <summary>
        /// These explicit implementations attach handlers added through the interface to the
        /// inherited OkBtnClicked and CloseBtnClicked events.
        /// </summary>
        event System.Action IOkCloseView.OkBtnClicked
        {
            add { OkBtnClicked += value; }
            remove { OkBtnClicked -= value; }
        }
        event System.Action IOkCloseView.CloseBtnClicked
        {
            add { CloseBtnClicked += value; }
            remove { CloseBtnClicked -= value; }
        }
    }
}
