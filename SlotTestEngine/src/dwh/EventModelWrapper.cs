/*
 * Holds one event row as a column-to-value map plus its table name, and produces the column order
 * and value list used when rows are stored. Keys orders columns by where each name first appears
 * in the fixed schema text for TableName. GetSchema builds a schema string from the row's own keys
 * and value types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace SlotTestEngine.dwh
{
	public class EventModelWrapper : ClientEventModel
	{
		private readonly Dictionary<string, object> _data = new Dictionary<string, object>();

		public EventModelWrapper(ClientEventModel context)
		{
			Context = context;
		}

		public ClientEventModel Context { get; private set; }

		public void Add(string key, object value)
		{
			if (_data.ContainsKey(key))
			{
				_data[key] = value;
			}
			else
			{
				_data.Add(key, value);
			}
		}

		public List<string> Keys
		{
			get
			{
				if (_data.Any())
				{
					var keys = _data.Keys.ToList();

					var schemaOrderList = EventStorageDataContext.GetSchema(TableName);
					var sorted = new List<SortContext>();
					foreach (var key in keys)
					{
						// IndexOf gives a character position in the schema string, not a column
						// number. A key absent from the schema gets -1 and sorts first, and the
						// stable OrderBy keeps dictionary order among ties.
						sorted.Add(new SortContext {Index = schemaOrderList.IndexOf(key, StringComparison.OrdinalIgnoreCase), Key = key});
					}

				    var result = new List<string>();

					foreach (var sort in sorted.OrderBy(t => t.Index))
					{
					    result.Add(sort.Key);
					}

				    return result;
				}

			    return new List<string>();
			}
		}

		public string TableName { get; set; }

		public object GetByKey(string key)
		{
			if (_data.ContainsKey(key))
			{
				return _data[key];
			}

			// A missing column yields an empty string rather than null or an exception.
			return string.Empty;
		}

		public string GetSchema()
		{
			var sb = new StringBuilder();
			foreach (var key in _data.Keys.OrderBy(t => t))
			{
				sb.Append(key).Append(":");
				// The name suffix wins over the value type: event_ts becomes timestamp and a long
				// game_id becomes integer. Anything unmatched, including DateTime values under
				// other names, becomes string.
				if (key.EndsWith("_ts"))
				{
					sb.Append("timestamp");
				}
				else if (key.EndsWith("int_value") || _data[key] is int || _data[key] is long)
				{
					sb.Append("integer");
				}
				else if (key.EndsWith("float_value") || _data[key] is double || _data[key] is float)
				{
					sb.Append("float");
				}
				else
				{
					sb.Append("string");
				}

				sb.Append(",");
			}

			return sb.ToString().TrimEnd(',');
		}

		private class SortContext
		{
			public int Index;
			public string Key;
		}
	}
}
