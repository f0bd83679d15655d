/*
 * Plays the chip collect animation on a slot screen, optionally with a second piggy chip.
 * SetChipType creates the chip icon for a ChipType and, when usePiggy is set, a second icon of the
 * same type, attaching them under ChipHolder and ChipHolderPiggy. AnimateCollect turns the
 * blackout on, plays either the piggy or the plain animation of this view, and animates the icons.
 * SetChipType has to come first for any icon to animate.
 */
using Solrivex.FeaturePlugins.CashInVegas.BaseViews;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasSlotChipCollectView : CIVChipsCollectViewBase, ICashInVegasChipCollectView
    {
        private readonly Common.View.IViewFactory _viewFactory;

        /// <summary>
        /// Null until SetChipType matches a case; the null-conditional calls in AnimateCollect then
        /// skip it.
        /// </summary>
        private ICashInVegasChipCollectIconView _chipIcon;

        /// <summary>
        /// Stays null unless SetChipType ran with usePiggy true, and a later call with usePiggy
        /// false does not clear it.
        /// </summary>
        private ICashInVegasChipCollectIconView _piggyIcon;

        public CashInVegasSlotChipCollectView(Pulse.Scene.Node root, Solrivex.Common.View.IViewFactory viewFactory) : base(root)
        {
            this._viewFactory = viewFactory;
        }

        public void AnimateCollect(bool usePiggy)
        {
            blackout_blackout_on();
            if (usePiggy)
            {
                Modes_anim_piggy();
                _piggyIcon?.Modes_anim();
            }
            else
            {
                Modes_anim();
            }
            // The main chip icon animates on both paths; with usePiggy false the piggy icon is
            // left still even when one exists.
            _chipIcon?.Modes_anim();
        }

        public void SetChipType(ChipType chipType, bool usePiggy)
        {
            // A value outside Chip1 to Chip5 matches no case and leaves both icons as they were.
            switch (chipType)
            {
                case ChipType.Chip1:
                    _chipIcon = _viewFactory.CreateView<CashInVegasChip1CollectIconView>();
                    if (usePiggy)
                        _piggyIcon = _viewFactory.CreateView<CashInVegasChip1CollectIconView>();

                    break;
                case ChipType.Chip2:
                    _chipIcon = _viewFactory.CreateView<CashInVegasChip2CollectIconView>();
                    if (usePiggy)
                        _piggyIcon = _viewFactory.CreateView<CashInVegasChip2CollectIconView>();

                    break;
                case ChipType.Chip3:
                    _chipIcon = _viewFactory.CreateView<CashInVegasChip3CollectIconView>();
                    if (usePiggy)
                        _piggyIcon = _viewFactory.CreateView<CashInVegasChip3CollectIconView>();

                    break;
                case ChipType.Chip4:
                    _chipIcon = _viewFactory.CreateView<CashInVegasChip4CollectIconView>();
                    if (usePiggy)
                        _piggyIcon = _viewFactory.CreateView<CashInVegasChip4CollectIconView>();

                    break;
                case ChipType.Chip5:
                    _chipIcon = _viewFactory.CreateView<CashInVegasChip5CollectIconView>();
                    if (usePiggy)
                        _piggyIcon = _viewFactory.CreateView<CashInVegasChip5CollectIconView>();

                    break;
            }

            if (_chipIcon is Pulse.Scene.Node chipIconNode)
            {
                chipIconNode.Initialize();
                this.MarshalAsync(() => this.ChipHolder.AddChild(chipIconNode));

                // The piggy icon is attached only inside this block, so the main icon must also be
                // a scene Node; each AddChild goes through its own MarshalAsync call.
                if (_piggyIcon is Pulse.Scene.Node piggyChipIconNode)
                {
                    piggyChipIconNode.Initialize();
                    this.MarshalAsync(() => this.ChipHolderPiggy.AddChild(piggyChipIconNode));
                }
            }
        }
    }
}
