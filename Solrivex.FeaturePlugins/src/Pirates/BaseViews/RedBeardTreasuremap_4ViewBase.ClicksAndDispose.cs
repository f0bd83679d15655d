/*
 * Drives the view's lighthouse animation and tooltip buttons: each lighthouse method sends one
 * named event to the _lighthouseAnimStates state machine, either through Pulse.ContextMarshaller
 * with Game or directly from the caller. Two protected hooks log a tooltip button click and raise
 * the matching event. Dispose detaches those hooks from the buttons' Clicked events before handing
 * off to the base Node.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse.Events;
using System;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_4ViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasuremap_4ViewBase");
        public void lighthouseAnimStates_lighthouse_on_Sync( Boolean marshal = true )
        {
            // With marshal true, the send is logged and passed to ContextMarshaller.Marshal with
            // Game; with false it is sent directly from the caller and nothing is logged.
            if ( marshal )
            {
                Log.Info( "Sending event lighthouseAnimStates lighthouse_on" );
                Pulse.ContextMarshaller.Marshal(Game, () => _lighthouseAnimStates.StateMachine.SendEvent( new ParamEvent<String>( "lighthouse_on" ) ) );
            }
            else
            {
                _lighthouseAnimStates.StateMachine.SendEvent( new ParamEvent<String>( "lighthouse_on" ) );
            }
            
        }
        public void lighthouseAnimStates_lighthouse_regular()
        {
            Log.Info( "Sending event lighthouseAnimStates lighthouse_regular" );
            // Unlike the _Sync variant, this always goes through MarshalAsync and has no direct
            // path.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _lighthouseAnimStates.StateMachine.SendEvent( new ParamEvent<String>( "lighthouse_regular" ) ) );
        }
        public void lighthouseAnimStates_lighthouse_regular_Sync( Boolean marshal = true )
        {
            if ( marshal )
            {
                Log.Info( "Sending event lighthouseAnimStates lighthouse_regular" );
                Pulse.ContextMarshaller.Marshal(Game, () => _lighthouseAnimStates.StateMachine.SendEvent( new ParamEvent<String>( "lighthouse_regular" ) ) );
            }
            else
            {
                _lighthouseAnimStates.StateMachine.SendEvent( new ParamEvent<String>( "lighthouse_regular" ) );
            }
            
        }
        protected virtual void OntooltipWheelBtnClicked()
        {
            Log.Info( "tooltipWheelBtnClicked" );
            // With no subscribers, a click only writes the log line.
            if ( tooltipWheelBtnClicked != null )
            {
                tooltipWheelBtnClicked();
            }
            
        }
        protected virtual void OntooltipPrizeBtnClicked()
        {
            Log.Info( "tooltipPrizeBtnClicked" );
            if ( tooltipPrizeBtnClicked != null )
            {
                tooltipPrizeBtnClicked();
            }
            
        }
        protected override void Dispose( Boolean disposing )
        {
            Log.Trace( "Dispose" );
            // The null checks cover buttons that were never assigned, and the handlers are
            // detached before base.Dispose runs.
            if ( _tooltipWheelBtn != null ) _tooltipWheelBtn.Clicked -= OntooltipWheelBtnClicked;
            if ( _tooltipPrizeBtn != null ) _tooltipPrizeBtn.Clicked -= OntooltipPrizeBtnClicked;
            base.Dispose( disposing );
        }
    }
}
