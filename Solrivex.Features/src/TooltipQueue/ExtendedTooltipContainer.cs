/*
 * Holds a tooltip's start, hide and after-hide callbacks and guards their order. Start runs once.
 * Hide runs only after Start, and only once. AfterHide is skipped when there was no hide state or
 * when a hide asked to skip it.
 */
using System;
using Pulse.Actions.Interval;
using Pulse.Fsm;

namespace Solrivex.Features.TooltipQueue
{
    public class ExtendedTooltipContainer
    {
        private bool _isHided;
        private bool _skipAfterHide;
        private Action _start;
        private Action _hide;
        private Action _afterHide;

        public readonly string TooltipType;
        public readonly bool HasExit;

        public bool IsFinished { get; private set; }
        public bool IsStarted { get; private set; }

        public string Trigger { get; set; }

        public float Duration { get; set; }
        public float HideDuration { get; private set; }

        public ExtendedTooltipContainer(string type, AbstractState hideState, Action start, Action hide, Action afterHide)
        {
            _start = start;
            _hide = hide;
            _afterHide = afterHide;
            HasExit = hideState != null;
            IsFinished = false;
            TooltipType = type;
            _skipAfterHide = hideState == null;
            // HideDuration is a base of 30 plus the duration of the hide state's enter action; an
            // action lasting 0.5 gives 30.5.
            HideDuration = 30f;
            
            if (HasExit)
            {
                // This assumes the hide state's enter action is an interval action; the cast
                // throws otherwise.
                var intervalState = (AbstractIntervalAction)hideState.EnterAction;
                HideDuration += intervalState.Duration;
            }
        }
        
        public void Dispose()
        {
            // Dropping the callbacks releases whatever they capture.
            _start = null;
            _hide = null;
            _afterHide = null;
        }
        
        public void Start()
        {
            if (IsStarted)
            {
                return;
            }
            
            IsStarted = true;
            _start();        
        }

        public void Hide(bool skipState = false)
        {
            if (_isHided || !IsStarted)
            {
                return;
            }
            
            // OR-ing keeps a skip that was already set because there is no hide state.
            _skipAfterHide |= skipState;

            _isHided = true;
            _hide();
            
            IsFinished = true;
        }

        public void AfterHide()
        {
            // This is not tied to Hide having run, so callers must order the calls themselves.
            if (_skipAfterHide)
            {
                return;
            }

            _afterHide();
        }
    }
}
