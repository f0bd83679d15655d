/*
 * Defines analytics events that each carry a target table name and a column-to-value map. The map
 * is filled partly in the constructor and partly when the base event model is passed to
 * FillEventModel. FillEventModelWrapper then copies the table name and every collected column into
 * an EventModelWrapper, so it must run after FillEventModel for the device and session columns to
 * be included. Each concrete event uses a table key that EventStorageDataContext.GetSchema maps to
 * a column list, and the column names it adds match that list.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Analytics.ClientEventsTracking;
using SlotTestEngine.dwh;

namespace SlotTestEngine
{

	public abstract class SlotOnlyBaseClientEvent : BaseClientEvent
	{
		/// <summary>
		/// Maps column name to value; setting a column twice keeps only the latest value.
		/// </summary>
		private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

		protected SlotOnlyBaseClientEvent(string tableName, string eventType, string eventName) : base(eventType, eventName)
		{
			TableName = tableName;
		}

		public string TableName { get; private set; }

		/// <summary>
		/// Overwrites an existing column, so calling FillEventModel again replaces the earlier
		/// model values instead of failing on a duplicate key.
		/// </summary>
		protected void AddColumnValue(string column, object data)
		{
			if (!_values.ContainsKey(column))
			{
				_values.Add(column, data);
			}
			else
			{
				_values[column] = data;
			}
		}

		public void FillEventModelWrapper(EventModelWrapper wrapper)
		{
			wrapper.TableName = TableName;
			// Values are passed through unchanged; column order is decided later by the wrapper's
			// Keys against the table schema.
			foreach (var pair in _values)
			{
				wrapper.Add(pair.Key, pair.Value);
			}
		}
	}
}

namespace SlotTestEngine.services
{

	public class AnalyticClientEvent : SlotOnlyBaseClientEvent
	{
		public const string TableNameKey = "client_events";

		public AnalyticClientEvent(string eventType, string eventName) : base(TableNameKey, eventType, eventName)
		{
			// The timestamp and id are fixed when the event is constructed, not when it is filled,
			// so a delayed fill still records the creation time in UTC.
			var eventTime = DateTime.Now.ToUniversalTime();

			// A new GUID with its dashes removed gives a 32-character hex id for each event
			// instance.
			var spinId = Guid.NewGuid().ToString().Replace("-", "");

			AddColumnValue("event_ts", eventTime);
			AddColumnValue("event_type", eventType);
			// The event name is stored under the event_spins column, which the client_events
			// schema lists and which has no event_name column.
			AddColumnValue("event_spins", eventName);
			AddColumnValue("unique_id", spinId);
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);

			AddColumnValue("user_id", model.DeviceId);
			// Converted to a 64-bit integer, so the wrapper's type detection and the schema both
			// treat game_id as an integer.
			AddColumnValue("game_id", Convert.ToInt64(model.GameId));
			AddColumnValue("session_id", model.SessionId);
			AddColumnValue("device_os", model.DeviceOs);
			AddColumnValue("device_type", model.DeviceType);
			AddColumnValue("connection_type", model.ConnectionType);
			AddColumnValue("screen_resolution", model.ScreenResolution);
			AddColumnValue("user_country", model.UserCountry);
		}
	}

	public class AnalyticInstallationsEvent : SlotOnlyBaseClientEvent
	{
		private readonly DateTime _spinTime;
		public const string TableNameKey = "installations";
		public AnalyticInstallationsEvent() : base(TableNameKey, "Installation", "Installation")
		{
			// Uses the same construction-time UTC timestamp and dashless GUID as
			// AnalyticClientEvent; this table has no event_type or event name columns.
			_spinTime = DateTime.Now.ToUniversalTime();
			var spinId = Guid.NewGuid().ToString().Replace("-", "");

			AddColumnValue("event_ts", _spinTime);
			AddColumnValue("unique_id", spinId);
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);

			AddColumnValue("user_id", model.DeviceId);
			AddColumnValue("game_id", Convert.ToInt64(model.GameId));
			AddColumnValue("session_id", model.SessionId);
			AddColumnValue("device_os", model.DeviceOs);
			AddColumnValue("device_type", model.DeviceType);
			AddColumnValue("connection_type", model.ConnectionType);
			AddColumnValue("screen_resolution", model.ScreenResolution);
			AddColumnValue("user_country", model.UserCountry);
		}
	}

	public class AnalyticSessionEvent : SlotOnlyBaseClientEvent
	{
		private readonly DateTime _spinTime;
		public const string TableNameKey = "sessions";
		public AnalyticSessionEvent() : base(TableNameKey, "Session", "Session")
		{
			_spinTime = DateTime.Now.ToUniversalTime();
			var spinId = Guid.NewGuid().ToString().Replace("-", "");

			AddColumnValue("event_ts", _spinTime);
			AddColumnValue("unique_id", spinId);
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);

			AddColumnValue("user_id", model.DeviceId);
			AddColumnValue("game_id", Convert.ToInt64(model.GameId));
			AddColumnValue("session_id", model.SessionId);
			AddColumnValue("device_os", model.DeviceOs);
			AddColumnValue("device_type", model.DeviceType);
			AddColumnValue("connection_type", model.ConnectionType);
			AddColumnValue("screen_resolution", model.ScreenResolution);
			// Session rows also carry the balance, converted to double so it is typed as float,
			// matching user_balance:float in the sessions schema.
			AddColumnValue("user_balance", Convert.ToDouble(model.UserBalance));
			AddColumnValue("user_country", model.UserCountry);
		}
	}

	internal class PurchaseDialogEvent : SlotOnlyBaseClientEvent
	{
		public const string TableNameKey = "purchase_dialog";

		public const string PurchaseDialogOpened = "opened";
		public const string PurchaseDialogClosed = "closed";
		/// <summary>
		/// Created once per instance, so filling the same event repeatedly keeps one unique_id.
		/// </summary>
		private readonly string _uniqueId = Guid.NewGuid().ToString().Replace("-", "");

		public PurchaseDialogEvent(string eventName) : base(TableNameKey, "dialog", eventName)
		{
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			// These purchase tables name the device column device_identifier, where the analytics
			// tables use user_id.
			AddColumnValue("device_identifier", model.DeviceId);
			AddColumnValue("session_id", model.SessionId);
			AddColumnValue("game_id", Convert.ToInt64(model.GameId));
			AddColumnValue("device_os", model.DeviceOs);
			AddColumnValue("device_type", model.DeviceType);
			AddColumnValue("screen_resolution", model.ScreenResolution);
			AddColumnValue("user_country", model.UserCountry);
			// Unlike the analytics events, the timestamp, type and name are read from the passed
			// model after the base fill, not set in the constructor.
			AddColumnValue("event_ts", model.EventTs);
			AddColumnValue("event_type", model.EventType);
			AddColumnValue("event_name", model.EventName);
			AddColumnValue("unique_id", _uniqueId);
		}
	}

	public class PurchaseTransactionEvent : SlotOnlyBaseClientEvent
	{
		public const string TableNameKey = "purchase";

		public const string PurchaseTransactionStarted = "started";
		public const string PurchaseTransactionFailed = "failed";
		public const string PurchaseTransactionValidationFailed = "validation_failed";
		public const string PurchaseTransactionSucceed = "succeeded";
		private readonly string _uniqueId = Guid.NewGuid().ToString().Replace("-", "");

		private string _currencyCode;
		private double _currencyAmount;
		private string _productId;

		public PurchaseTransactionEvent(string eventName, string productId, string currencyCode, double currencyAmount) : base(TableNameKey, "transaction", eventName)
		{
			_currencyAmount = currencyAmount;
			_currencyCode = currencyCode;
			_productId = productId;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);

			AddColumnValue("device_identifier", model.DeviceId);
			AddColumnValue("session_id", model.SessionId);
			AddColumnValue("game_id", Convert.ToInt64(model.GameId));
			AddColumnValue("device_os", model.DeviceOs);
			AddColumnValue("device_type", model.DeviceType);
			AddColumnValue("screen_resolution", model.ScreenResolution);
			AddColumnValue("user_country", model.UserCountry);
			AddColumnValue("event_ts", model.EventTs);
			AddColumnValue("event_type", model.EventType);
			AddColumnValue("event_name", model.EventName);
			AddColumnValue("product_id", _productId);
			AddColumnValue("currency_code", _currencyCode);
			// Stored as a double, which the wrapper types as float, matching currency_amount:float
			// in the purchase schema.
			AddColumnValue("currency_amount", _currencyAmount);
			AddColumnValue("unique_id", _uniqueId);
		}
	}
}
