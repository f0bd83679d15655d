/*
 * Startup operation whose only work is a 50 ms delay; FakeCall is a static helper that always
 * returns 10.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;

namespace SlotTestEngine
{
    public class TestStartupOperation : AsyncOperationBase
    {
        public static int FakeCall()
        {
            return 10;
        }
        public TestStartupOperation(IOperationContext context) : base(context)
        {
        }

        protected override async Task InternalExecute()
        {
            await Task.Delay(50);
        }
    }
}
