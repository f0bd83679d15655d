/*
 * Gives payment code access to the Android activity and its activity-result callbacks.
 */
using System;
using Android.App;

namespace Solrivex.Android.Common.Payments
{
    public interface IPaymentActivity
    {
        event Action<int, Result, global::Android.Content.Intent> HandleActivityResult;

        Activity AndroidActivity { get; }
    }
} 
