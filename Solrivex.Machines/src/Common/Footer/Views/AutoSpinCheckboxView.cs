/*
 * Wraps the footer's auto-spin checkbox behind a base class whose virtual members do nothing, so
 * callers can hold either that empty view or the real one that drives a CheckBoxNode. The real
 * view finds the checkbox under ParentNode in Initialize and forwards its clicks through the base
 * Clicked event. It maps enable and disable to state machine events plus touchability, and checked
 * and unchecked to the node's Down flag. ParentNode must be set before Initialize, and Initialize
 * must run before any other override, because each of them dereferences the checkbox it finds.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Footer.Views
{
    public class EmptyAutoSpinCheckboxView : BaseSlotView<AutoSpinCheckboxController>
    {
        /// <summary>
        /// Starts with an empty handler so RaiseClicked can invoke the event without a null check,
        /// even when nobody has subscribed.
        /// </summary>
        public event System.Action Clicked = () => { };

        public EmptyAutoSpinCheckboxView(Node parent) : base(parent)
        {
        }

        public virtual void Initialize()
        {
        }

        public virtual void DisableButton()
        {
        }

        public virtual void EnableButton()
        {
        }

        public virtual void Checked()
        {
        }

        public virtual void Unchecked()
        {
        }

        protected void RaiseClicked()
        {
            Clicked();
        }
    }

    public class AutoSpinCheckboxView : EmptyAutoSpinCheckboxView
    {
        /// <summary>
        /// Event names that the checkbox state machine receives on enable and on disable.
        /// </summary>
        public const string Show = "up";
        public const string Disable = "dis";
        private CheckBoxNode _autoSpin;
        public Node ParentNode { get; set; }

        public AutoSpinCheckboxView(Node parent) : base(parent)
        {
        }

        public AutoSpinCheckboxView(ServiceContainer container) : base(null)
        {
        }

        override public void Initialize()
        {
            // Makes ParentNode the view container that the base class works with, so ParentNode
            // must already be assigned here.
            _viewContainer = ParentNode;

            _autoSpin = ParentNode.FindById<CheckBoxNode>("autoSpinCbx");
            _autoSpin.Clicked += OnButtonClicked;
        }

        private void OnButtonClicked()
        {
            RaiseClicked();
        }

        override public void DisableButton()
        {
            // Sends the state event and also turns off touch, so the disabled look and the inert
            // node stay in step; EnableButton reverses both.
            _autoSpin.StateMachine.SendEvent(new ParamEvent<string>(Disable));
            _autoSpin.IsTouchable = false;
        }

        override public void EnableButton()
        {
            _autoSpin.StateMachine.SendEvent(new ParamEvent<string>(Show));
            _autoSpin.IsTouchable = true;
        }

        override public void Checked()
        {
             _autoSpin.Down = true;
        }

        override public void Unchecked()
        {
             _autoSpin.Down = false;
        }
    }
}
