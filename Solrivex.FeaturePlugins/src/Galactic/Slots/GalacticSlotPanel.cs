/*
 * Drives a panel view through its mode transitions to hide it and show it again, choosing the
 * minimized or full variant of each transition from IsMinimized. HideOnFsOrBonus and
 * ShowAfterFsOrBonus set IsHidden and turn touch input on the panel and its ArrowBtn off or on
 * together, each undoing the other's flags. Update forwards each frame to the base view and then
 * raises OnUpdate.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Pulse.Scene;
using Pulse;
using Solrivex.FeaturePlugins.Galactic.UI;
using System;

namespace Solrivex.FeaturePlugins.Galactic.Slots
{

	public class GalacticSlotPanel : GalacticAdventure_panelViewBase, IGalacticPanel
	{
		/// <summary>
		/// Starts with an empty handler, so Update can raise the event without a null check even
		/// when nobody has subscribed.
		/// </summary>
		public event Action OnUpdate = () => { };

	    public bool IsHidden { get; private set; }
	    public bool IsMinimized { get; set; }

		public GalacticSlotPanel(Node root) : base(root)
		{
		    DrawOrder = 970;
		}
	    
        public void HideOnFsOrBonus()
	    {
	        // A minimized panel goes from its minimized mode to the minimized bonus mode;
	        // otherwise the full bonus transition plays.
	        if (IsMinimized)
	        {
	            Modes_minimize_to_minimize_bonus();
	        }
	        else
	        {
	            Modes_minimize_bonus();
	        }
	        IsHidden = true;
            IsTouchable = false;
            ArrowBtn.IsTouchable = false;
	    }

        public void ShowAfterFsOrBonus()
        {
            if (IsMinimized)
            {
                Modes_minimize_bonus_to_minimize();
            }
            else
            {
                Modes_maximize_bonus();
            }
            IsHidden = false;
            IsTouchable = true;
            ArrowBtn.IsTouchable = true;
        }

	    public void Hide()
	    {
	        // The mode check and the synchronous hide run inside the delegate that is handed to
	        // ContextMarshaller with Game, not directly on the calling path.
	        ContextMarshaller.Marshal(Game, () =>
	        {
                if (Modes.AnyActiveState("default") || Modes.AnyActiveState("maximize"))
                {
                    Modes_hide_Sync(true);
                }
                else
                {
                    Modes_hide_Sync(true);
                }
	        });
	    }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            OnUpdate();
        }
    }
}
