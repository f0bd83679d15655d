/*
 * A lobby panel view with show and hide toggles, timer text accessors and a per-frame OnUpdate
 * event. Update sends the dis event to the arrow button when needed, runs the base update, then
 * raises OnUpdate. The event starts with an empty handler, so invoking it with no subscribers
 * needs no null check.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI
{
    public class CandylandMagicLobbyPanel : CandylandMagic_panelViewBase, ICandylandMagicPanel
    {
        public event Action OnUpdate = () => { };
        
        public CandylandMagicLobbyPanel(Node root) : base(root)
        {
        }
        
        public BitmapTextNode TimerTxt => TimerBGStatestimerStatestimerTxt;
        public BitmapTextNode TimerChallengeTxt => TimerChallengeBGStatestimerStatestimerTxt;

        public void Hide()
        {
            Hidden = true;
        }

        public void Show()
        {
            Hidden = false;
        }
        
        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            ArrowBtn.SendEventIfNeeded("dis");
            base.Update(time, transformModel, customModels);
            OnUpdate.Invoke();
        }
    }
}
