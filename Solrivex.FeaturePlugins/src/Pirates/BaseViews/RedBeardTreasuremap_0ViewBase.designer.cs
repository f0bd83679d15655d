using System.Runtime.CompilerServices;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_0ViewBase : Node
    {

        #region Fields


        #endregion

        #region Properties



        #endregion

        #region Events




        #endregion

        #region Node methods


        #endregion

        #region Resources

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasuremap_0ViewBase");
        #endregion

        #region Content Swap

        #endregion

        #region AI


        #endregion

        #region State Machine Support


        #endregion

        #region Generated Code

        public void lighthouseAnimStates_lighthouse_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lighthouseAnimStates lighthouse_on");
                Pulse.ContextMarshaller.Marshal(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lighthouse_on")));
            }
            else
            {
                 _lighthouseAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lighthouse_on"));
            }
        }

        public void lighthouseAnimStates_lighthouse_regular()
        {
            Log.Info("Sending event lighthouseAnimStates lighthouse_regular");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lighthouse_regular")));
        }
        public void lighthouseAnimStates_lighthouse_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lighthouseAnimStates lighthouse_regular");
                Pulse.ContextMarshaller.Marshal(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lighthouse_regular")));
            }
            else
            {
                 _lighthouseAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lighthouse_regular"));
            }
        }
        /// <summary>
        /// Event raised when tooltipWheelBtn is clicked
        /// </summary>
        protected virtual void OntooltipWheelBtnClicked()
        {
            Log.Info("tooltipWheelBtnClicked");
            if (tooltipWheelBtnClicked != null)
                tooltipWheelBtnClicked();

        }
        /// <summary>
        /// Event raised when tooltipPrizeBtn is clicked
        /// </summary>
        protected virtual void OntooltipPrizeBtnClicked()
        {
            Log.Info("tooltipPrizeBtnClicked");
            if (tooltipPrizeBtnClicked != null)
                tooltipPrizeBtnClicked();

        }
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_tooltipWheelBtn != null) _tooltipWheelBtn.Clicked -= OntooltipWheelBtnClicked;
            if (_tooltipPrizeBtn != null) _tooltipPrizeBtn.Clicked -= OntooltipPrizeBtnClicked;
            base.Dispose(disposing);
        }

        #endregion
    }
}
