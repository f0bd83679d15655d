/*
 * Provides a disposable type whose Dispose method does no work.
 */
using System;
using Solrivex.Common.Operations;

namespace SlotTestEngine
{
    public class FakeContext : IDisposable
    {
        public void Dispose()
        {
            
        }
    }
}
