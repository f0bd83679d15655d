/*
 * Gives payment code the host Android activity and the activity results it passes on.
 */
using System;
using Android.App;
using Android.Content;

namespace SlotSimulator.Android
{
    public interface IPaymentActivity
    {
        event Action<int, Result, Intent> HandleActivityResult;
        Activity AndroidActivity { get; }
    }
}
