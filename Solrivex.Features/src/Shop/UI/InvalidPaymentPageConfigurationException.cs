/*
 * Signals that a payment page's booster options do not match the layout; SetupBoosters throws it
 * when a booster type lacks exactly three options.
 */
namespace Solrivex.Features.Shop.UI
{
    using System;

    public class InvalidPaymentPageConfigurationException : Exception
    {
        public InvalidPaymentPageConfigurationException(string message) : base(message)
        {
        }

        public InvalidPaymentPageConfigurationException()
        {
        }
    }
}
