/*
 * Contract for a minimizable wheel panel, extending IMinimizablePanel. A controller writes values
 * into the exposed nodes and text fields such as CounterValue and TurboTimer, and reacts to
 * BoostBtnClicked, arrowBtnClicked and Updated. It calls the parameterless methods to switch parts
 * of the panel, such as modes, spin states or the contest indicator, into named states. Those
 * methods take no data, so values must be set on the nodes separately.
 */
using System;

namespace Solrivex.FeaturePlugins.WheelOfWins.Slots
{
    using Pulse.Scene;
    using Machines.Common;
    
    public interface IWheelOfWinsPanel : IMinimizablePanel
    {
        Node Modes { get; }

        Node WinHolder { get; }

        Node SpinStates { get; }

        BitmapTextNode CounterValue { get; }

        ButtonNode ArrowBtn { get; }

        Node TimerStates { get; }

        BitmapTextNode TurboTimer { get; }

        Node Tooltip { get; }

        Node ContestController { get; }

        event Action BoostBtnClicked;
        event Action arrowBtnClicked;
        void arrowBtn_up2();
        void arrowBtn_up();
        void wheel_wheel_rotate();
        void panelModes_panelModes_complete();
        void BoostBtn_upComplete();
        void panelModes_panelModes_win();
        void spinStates_spinStates_counter_add();
        void BoostBtn_up();
        void wheel_wheel_default();
        void Modes_minimize_bonus();
        void Modes_maximize_bonus();
        void Modes_minimize();
        void panelModes_panelModes_dis();
        void panelModes_panelModes_default();
        void contestController_show_indicator_contests();
        void contestController_hide_indicator_contests();
        event Action Updated;
    }
}
