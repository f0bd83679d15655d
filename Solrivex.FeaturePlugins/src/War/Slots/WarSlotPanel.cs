using System;
using Solrivex.FeaturePlugins.War.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.War.Slots
{
    /// <summary>
    /// The war panel in a game, drawn over the machine; it can be collapsed and steps aside during
    /// free spins and bonus games.
    /// </summary>
    public class WarSlotPanel : War_panelViewBase
    {
        public event Action OnUpdate = () => { };

        public bool IsMinimized { get; set; }

        public bool IsHidden { get; private set; }

        public WarSlotPanel(Node root) : base(root)
        {
            DrawOrder = 970;
        }

        /// <summary>
        /// Takes the bonus transition that matches the panel's size and blocks its touches until
        /// ShowAfterFsOrBonus.
        /// </summary>
        public void HideOnFsOrBonus()
        {
            if (IsMinimized)
                Modes_minimize_to_minimize_bonus();
            else
                Modes_minimize_bonus();
            IsHidden = true;
            IsTouchable = false;
        }

        public void ShowAfterFsOrBonus()
        {
            if (IsMinimized)
                Modes_minimize_bonus_to_minimize();
            else
                Modes_maximize_bonus();
            IsHidden = false;
            IsTouchable = true;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            OnUpdate();
        }
    }
}
