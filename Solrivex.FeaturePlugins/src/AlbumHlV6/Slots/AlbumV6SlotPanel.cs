using System;
using Solrivex.FeaturePlugins.AlbumHlV6.BaseViews;
using Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents;
using Solrivex.FeaturePlugins.AlbumHlV6.UI;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.Slots
{
    /// <summary>
    /// The album panel in a slot. It keeps hidden and minimized apart, so after free spins or a
    /// bonus it comes back in the mode it had before.
    /// </summary>
    public class AlbumV6SlotPanel : AlbumHl_panelViewBase, IAlbumV6Panel
    {
        private readonly IAlbumV6ClientEvents _albumClientEvents;

        public AlbumV6SlotPanel(Node root, IAlbumV6ClientEvents albumClientEvents) : base(root)
        {
            _albumClientEvents = albumClientEvents;
        }

        /// <summary>
        /// Starts with an empty handler so Update can raise it without a null check.
        /// </summary>
        public event Action OnUpdate = () => { };

        public bool IsHidden { get; private set; }

        public bool IsMinimized { get; private set; }

        /// <summary>
        /// Animated hides go through the bonus transition of the current mode, so Show can undo
        /// them; otherwise the panel goes straight to its hidden mode.
        /// </summary>
        public void Hide(bool animated = false)
        {
            if (!animated)
                Modes_hide_Sync(true);
            else if (IsMinimized)
                Modes_minimize_to_minimize_bonus_Sync(true);
            else
                Modes_minimize_bonus_Sync(true);

            IsHidden = true;
            IsTouchable = false;
            ArrowBtn.IsTouchable = false;
        }

        public void Show(bool animated = false)
        {
            if (animated && IsMinimized)
                Modes_minimize_bonus_to_minimize_Sync(true);
            else if (animated)
                Modes_maximize_bonus_Sync(true);
            else if (IsMinimized)
                Modes_minimize_Sync(true);
            else
                Modes_maximize_Sync(true);

            IsHidden = false;
            IsTouchable = true;
            ArrowBtn.IsTouchable = true;
        }

        public void Minimize()
        {
            _albumClientEvents.IndicatorEvent(AlbumV6PanelEventValue.Collapsed);
            arrowBtn_up2();
            Modes_minimize_Sync(true);
            IsMinimized = true;
        }

        public void Maximize()
        {
            _albumClientEvents.IndicatorEvent(AlbumV6PanelEventValue.Expanded);
            arrowBtn_up();
            Modes_maximize_Sync(true);
            IsMinimized = false;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            OnUpdate();
        }
    }
}
