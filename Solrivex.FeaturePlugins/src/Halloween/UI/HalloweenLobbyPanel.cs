/*
 * Lobby-side Halloween panel view that raises OnUpdate after every base Update call and exposes
 * hide and chip-collect animations.
 */
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using Pulse;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class HalloweenLobbyPanel : HalloweenHlViewBase, IHalloweenPanel
    {
        /// <summary>
        /// Starting with an empty delegate lets Update invoke OnUpdate with no null check when
        /// nothing has subscribed.
        /// </summary>
        public event Action OnUpdate = () => { };
        public HalloweenLobbyPanel(Node root) : base(root)
        {
        }

        public void Hide()
        {
            btnPanel_hide_anim_maximize_Sync(true);
        }

        /// <summary>
        /// The base update runs first, so subscribers see the view in its already-updated state.
        /// </summary>
        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            OnUpdate();
        }
        public void chips_collect_anim()
        {
            btnAnim_anim();
        }
    }
}
