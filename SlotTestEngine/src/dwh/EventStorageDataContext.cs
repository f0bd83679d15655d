/*
 * Pairs a schema string with the rows queued for one table and turns them into the DataTypesDwh
 * shape that gets serialized. FromDataTypesDwh takes the schema from already stored content when
 * there is any, and otherwise looks it up in GetSchema's fixed table. Convert builds one value
 * list per wrapper in the order EventModelWrapper.Keys gives. Keys also sorts against GetSchema,
 * so a column's position in these strings sets its position in every row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SlotTestEngine.Dto;
using SlotTestEngine.services;

namespace SlotTestEngine.dwh
{
	public class EventStorageDataContext
	{
		public string Schema { get; set; }

		public List<EventModelWrapper> EventModelWrappers { get; set; }

		/// <summary>
		/// The key becomes the output table name, and each wrapper adds one row whose values follow
		/// that wrapper's schema-ordered keys.
		/// </summary>
		public DataTypesDwh Convert(string key)
		{
			var model = new DataTypesDwh
			{
				TableName = key,
				Schema = Schema,
				RowsDataList = new List<List<object>>()
			};

			foreach (var eventModelWrapper in EventModelWrappers)
			{
			    var data = eventModelWrapper.Keys.Select(s => eventModelWrapper.GetByKey(s)).ToList();

				model.RowsDataList.Add(data);
			}

			return model;
		}

		public static EventStorageDataContext FromDataTypesDwh(DataTypesDwh content, EventModelWrapper wrapper)
		{
			var model = new EventStorageDataContext();

			// Stored content keeps its own schema, so an existing file keeps the schema it was
			// first written with.
			if (content != null)
			{
				model.Schema = content.Schema;
			}
			else
			{
				string tableName = wrapper.TableName;
				model.Schema = GetSchema(tableName);
			}

			model.EventModelWrappers = new List<EventModelWrapper>();
			// The context starts with only the passed row; stored rows are not copied into it.
			model.EventModelWrappers.Add(wrapper);

			return model;
		}

		public static string GetSchema(string tableName)
		{
			var schema = "";
			// Any other table name returns an empty string, in which Keys finds no column
			// positions, so every key sorts at -1.
			switch (tableName)
			{
				case PurchaseDialogEvent.TableNameKey:
					schema =
						"device_identifier:string,game_id:integer,device_os:string,device_type:string,screen_resolution:string,user_country:string,event_ts:timestamp,event_type:string,event_name:string,session_id:string,unique_id:string";
					break;

				case PurchaseTransactionEvent.TableNameKey:
					schema =
						"device_identifier:string,game_id:integer,device_os:string,device_type:string,screen_resolution:string,user_country:string,event_ts:timestamp,event_type:string,event_name:string,product_id:string,currency_code:string,currency_amount:float,session_id:string,unique_id:string";
					break;

				case AnalyticSessionEvent.TableNameKey:
					schema =
						"connection_type:string,device_os:string,device_type:string,event_ts:timestamp,game_id:integer,screen_resolution:string,session_id:string,unique_id:string,user_balance:float,user_country:string,user_id:string";
					break;

				// Most of these lists are alphabetical, but the two purchase schemas are not, so
				// their rows follow the listed order rather than name order.
				case "advertisement":
					schema =
						"ads_action:string,connection_type:string,device_os:string,device_type:string,event_ts:timestamp,game_id:integer,Provider:string,screen_resolution:string,session_id:string,unique_id:string,user_country:string,user_id:string";
					break;

				case AnalyticClientEvent.TableNameKey:
					schema =
						"connection_type:string,device_os:string,device_type:string,event_spins:string,event_ts:timestamp,event_type:string,game_id:integer,screen_resolution:string,session_id:string,unique_id:string,user_country:string,user_id:string";
					break;

				case AnalyticInstallationsEvent.TableNameKey:
					schema =
                        "connection_type:string,device_os:string,device_type:string,event_ts:timestamp,game_id:integer,screen_resolution:string,session_id:string,unique_id:string,user_country:string,user_id:string";
					break;

				case "spins":
					schema =
						"device_identifier:string,device_os:string,device_type:string,event_ts:timestamp,game_id:integer,screen_resolution:string,session_id:string,spin_type:string,total_lost:float,total_win:float,unique_id:string,user_balance:float,user_country:string,user_id:string,winning_name:string";
					break;
			}

			return schema;
		}
	}
}
