/*
 * A controller that switches modes: EnterMode picks a mode by its type, CurrentMode exposes it,
 * and two events carry the mode entered or exited.
 */
using System;
using System.Threading.Tasks;

namespace Solrivex.Common.Controllers
{
    public interface IModeController : IController
    {
        Task EnterMode<TMode>() where TMode : IControllerMode;
        void InitModes();
        Task ExitCurrentMode();
        IControllerMode CurrentMode { get; }

        event Action<IControllerMode> EnteredMode;
        event Action<IControllerMode> ExitedMode;
    }
}
