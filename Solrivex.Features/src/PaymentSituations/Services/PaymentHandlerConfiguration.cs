/*
 * Carries the ordered list of success handler types that the payment facade resolves and tries in
 * turn.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Features.PaymentSituations.Services
{
    public class PaymentHandlerConfiguration
    {
        public PaymentHandlerConfiguration(List<Type> handlerTypes)
        {
            HandlerTypes = handlerTypes;
        }

        public List<Type> HandlerTypes { get; private set; }
    }
}
