/*
 * Popup view for an in-app message. It adds a don't-show button that starts hidden and is revealed
 * on command. It exposes the base popup's button and close events through the in-app and inbox
 * interfaces.
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Pulse;

namespace Solrivex.Features.Inapps.UI
{
    public class InAppView : PopupsPopupsInAppViewBase, IInAppView, IInBoxItemView
    {
        /// <summary>
        /// Starts with an empty delegate, so the Invoke in the click override never sees null.
        /// </summary>
        public event Action DontShowClicked = () => { };
        
        public InAppView(Pulse.Scene.Node root) : base(root) { }
        
        protected override void OnInitialize()
        {
            base.OnInitialize();
            
            // Hide "don't show" on start as we want her to appear by command
            _dontShowInAppBtn.SendEvent("hideDontShow");
        }

        protected override void OnDontShowInAppBtnClicked()
        {
            base.OnDontShowInAppBtnClicked();
            DontShowClicked.Invoke();
        }
        

        public void DisplayDontShowButton()
        {
            // Marshalled onto the game context, so it can be called from any thread.
            ContextMarshaller.Marshal(Game, () => _dontShowInAppBtn.SendEvent("upDontShow"));
        }
        
        public Vector2D ButtonPosition => _button.GetNodeCenter();

        /// <summary>
        /// These explicit implementations forward to the base events, so each interface attaches to
        /// the same underlying handlers.
        /// </summary>
        event Action IInBoxItemView.ButtonClicked
        {
            add => base.ButtonClicked += value;
            remove => base.ButtonClicked -= value;
        }

        public int Priority { get; set; }

        event Action IInAppView.CloseBtnClicked
        {
            add => base.CloseBtnClicked += value;
            remove => base.CloseBtnClicked -= value;
        }
        event Action IInAppView.ButtonClicked
        {
            add => base.ButtonClicked += value;
            remove => base.ButtonClicked -= value;
        }
    }
}
