/*
 * Raises OnUpdate after the base view update on each Update call, which lets the controller run
 * per-frame logic. The empty default delegate lets the event be invoked with no subscribers.
 */
using System;
using Solrivex.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.AgeVerification.UI
{
    public class AgeVerificationPopupView : AgeVerificationViewBase
    {
        public event Action OnUpdate = () => { };

        public AgeVerificationPopupView(Node root) : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            OnUpdate();
        }
               
    }
}
