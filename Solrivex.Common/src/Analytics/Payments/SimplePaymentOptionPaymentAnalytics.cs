/*
 * Reports the status of a payment-option purchase as a client event whose type and name are fixed
 * at construction. The event value holds the status description and the feature id holds the
 * option id. A transaction id is added when one is given. The additional-params text describes our
 * product, then the store's native product, then an optional message. The option's type serves as
 * the purchase event name.
 */
using System;
using Autofac;
using Facebook.Common;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Services;
using Solrivex.Features.Shop.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using ReelEngine;

namespace Solrivex.Common.Analytics.Payments
{
	public class SimplePaymentOptionPaymentAnalytics : PaymentOptionPaymentAnalytics
	{
		public SimplePaymentOptionPaymentAnalytics(string eventType, string eventName, string gaPrefix, PaymentOptionBase option, ITransactionLifecycle transactionLifecycle, IAnalyticsService analyticsService, IFbLogger fbLogger) : base(option, transactionLifecycle, analyticsService, fbLogger)
		{
			EventType = eventType;
			EventName = eventName;
			Prefix = gaPrefix;
		}

		protected override string PurchaseEventName => Option.Type;

		protected override void TrackEvent(PurchaseValue status, IProduct product, string message, long? txId = null)
		{
			FluentClientEvent badiClientEvent = new FluentClientEvent(EventType, EventName)
				.WithEventValue(status.GetDescription())
				.WithFeatureId(Option.Id.ToString());
			if (txId.HasValue)
			{
				badiClientEvent = badiClientEvent.WithTransactionId(txId.ToString());
			}
			// For example, price 4.99 and provider id "gold_1" give "Our product: (4.99 gold_1)".
			// If the formatter's column list includes additional_params, the commas added in the
			// native-product part are turned into dots in the stored record.
			string addParams = $"Our product: ({Option.Price} {Option.ProviderProductId})";
			if (product != null)
			{
				addParams += $"; Native product: ({product.ProductId}, {product.LocalCurrencyCode}, {product.LocalCurrencyAmount})";
			}
			if (message != null)
			{
				addParams = $"{addParams}; {message}";
			}
			badiClientEvent = badiClientEvent.WithAdditionalParams(addParams);
			AnalyticsService.TrackEvent(badiClientEvent, false, false);
		}

		protected string EventName { get; }

		private string EventType { get; }

		protected override string Prefix { get; }
	}
}
