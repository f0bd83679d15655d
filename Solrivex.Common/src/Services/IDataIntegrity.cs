/*
 * Shared flags for updated compensations and gifts and for a payment-page link, plus a
 * notification type string. Each flag has a matching Get method, and an event signals integrity
 * changes.
 */
using System;

namespace Solrivex.Common.Services
{
    public interface IDataIntegrity
    {
        event Action IntegrityChanged;
        bool IsPaymentPageLink { get; set; }
        bool CompensationsUpdated { get; set; }
        bool GiftsUpdated { get; set; }
        string NotificationType { get; set; }
        bool GetCompensationsUpdated();
        bool GetGiftsUpdated();
        bool GetIsPaymentPageLink();
    }
}
