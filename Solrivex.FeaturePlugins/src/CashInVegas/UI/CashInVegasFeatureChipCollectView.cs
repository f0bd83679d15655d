/*
 * Shows the collect animation for one chip on a feature screen. SetChipType builds the icon view
 * for a ChipType through the injected view factory and attaches it under ChipHolder.
 * AnimateCollect then plays this view's animation together with the icon's, so SetChipType has to
 * run first for the icon to move.
 */
using Solrivex.FeaturePlugins.CashInVegas.BaseViews;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasFeatureChipCollectView : CIVMapchipsFlyFeatureViewBase
    {
        private readonly Common.View.IViewFactory _viewFactory;

        /// <summary>
        /// Null until SetChipType matches a case; the null-conditional call in AnimateCollect then
        /// skips the icon.
        /// </summary>
        private ICashInVegasChipCollectIconView _chipIcon;

        public CashInVegasFeatureChipCollectView(Pulse.Scene.Node root, Solrivex.Common.View.IViewFactory viewFactory) : base(root)
        {
            this._viewFactory = viewFactory;
        }

        public void AnimateCollect()
        {
            Modes_anim();
            _chipIcon?.Modes_anim();
        }

        public void SetChipType(ChipType chipType)
        {
            // A value outside Chip1 to Chip5 matches no case and leaves _chipIcon as it was.
            switch (chipType)
            {
                case ChipType.Chip1:
                    _chipIcon = _viewFactory.CreateView<CashInVegasChip1CollectIconView>();

                    break;
                case ChipType.Chip2:
                    _chipIcon = _viewFactory.CreateView<CashInVegasChip2CollectIconView>();

                    break;
                case ChipType.Chip3:
                    _chipIcon = _viewFactory.CreateView<CashInVegasChip3CollectIconView>();

                    break;
                case ChipType.Chip4:
                    _chipIcon = _viewFactory.CreateView<CashInVegasChip4CollectIconView>();

                    break;
                case ChipType.Chip5:
                    _chipIcon = _viewFactory.CreateView<CashInVegasChip5CollectIconView>();

                    break;
            }

            // Only an icon that is also a scene Node is initialized and attached; Initialize runs
            // at once, while the AddChild call is handed to MarshalAsync.
            if (_chipIcon is Pulse.Scene.Node chipIconNode)
            {
                chipIconNode.Initialize();
                this.MarshalAsync(() => this.ChipHolder.AddChild(chipIconNode));
            }
        }
    }
}
