/*
 * Internal Game 153 API that joins the nudge and quest-info APIs with wheel state. It reports
 * whether the wheel feature exists, whether the wheel should stay frozen, and the previous
 * free-spins win, and gives the wheel info.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NudgeActions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Api
{
    internal interface IGame153Api : INudgeApi, IQuestInfoApi
    {
        bool HaveWheelFeature { get; }

        double PreviousFSWin { get; }
        
        bool WheelShouldBeFreezed { get; }

        Game153WheelInfo GetWheelInfo();
    }
}
