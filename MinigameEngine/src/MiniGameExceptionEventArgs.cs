/*
 * Carries an exception to event subscribers, who set Handled to stop the raiser from rethrowing
 * it.
 */
using System;

namespace MinigameEngine
{
    public class MiniGameExceptionEventArgs
    {
        public MiniGameExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }

        public bool Handled { get; set; }
    }
}
