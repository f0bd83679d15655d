/*
 * Drives the optional level-up speed bar in the footer: SetProgress writes the value into the
 * bar's numeric, and show and hide send events to a separate states node; each call does nothing
 * when its node is absent from the layout.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Footer.Views
{
    public class LevelUpSpeedView : BaseSlotView<LevelUpSpeedController>
    {
        private readonly ProgressBarNode _progress;
        private readonly Node _states;

        public LevelUpSpeedView(Node footer) : base(footer)
        {
            _progress = footer.FindById<ProgressBarNode>("LevelUpSpeed");
            _states = footer.FindById<Node>("LevelUpSpeedStates");
        }

        public void SetProgress(float progress)
        {
            if (_progress != null)
            {
                _progress.Numeric.Value = progress;
            }
        }

        public void ShowProgress()
        {
            _states?.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }

        public void HideProgress()
        {
            _states?.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
    }
}
