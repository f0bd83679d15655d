/*
 * Runs startAction on construction and endAction on each Dispose call, so a using block brackets
 * code between the two.
 */
namespace Solrivex.Common.Util
{
    using System;

    public class DisposeDoubleAction : IDisposable
    {
        private readonly Action _endAction;

        public DisposeDoubleAction(Action startAction, Action endAction)
        {
            _endAction = endAction;
            startAction();
        }

        public void Dispose()
        {
            _endAction();
        }
    }
}
