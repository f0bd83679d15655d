/*
 * JSON shape for a table upload: the table name, the schema, and rows given as lists of untyped
 * cell values.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SlotTestEngine.Dto
{
	public class DataTypesDwh
	{
		[JsonProperty (propertyName: "table")]
		public string TableName;

		[JsonProperty (propertyName: "schema")]
		public string Schema;

		[JsonProperty (propertyName: "rows")]
		public List <List<object>> RowsDataList;
	}
}
