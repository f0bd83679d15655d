/*
 * Persists event rows as one JSON file per table under a $Dev folder, merging each new row with
 * what the file already holds. Write reads and parses the file and keeps the row in an in-memory
 * context. It then combines in-memory rows with stored rows, drops exact duplicates and rewrites
 * the file under a static lock. Only the most recently written table stays in memory, because a
 * write to a different table clears the others. FlushTo copies a table's file out, LengthByKey
 * measures the in-memory rows, and FileProcessed with ClearProcessedFiles later drops tables from
 * memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Solrivex.Common;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Solrivex.Network;
using SlotTestEngine.Dto;

namespace SlotTestEngine.dwh
{
	public class TestEventsStorage : IEventsStorage, IDisposable
	{
		/// <summary>
		/// Maps table name to its in-memory context; Write keeps at most one entry at a time.
		/// </summary>
		private readonly Dictionary<string, EventStorageDataContext> _dataTypesDwhList = new Dictionary<string, EventStorageDataContext>();
		public readonly ILocalFileSystem FileSystem;

		/// <summary>
		/// Static, so the lock is shared by every instance that writes these files.
		/// </summary>
		private static readonly object Locker = new object();

		private List<string> _processedFiles = new List<string>();

		public TestEventsStorage(ILocalFileSystem fileSystem)
		{
			FileSystem = fileSystem;
		}

		/// <summary>
		/// Opens the table's file positioned at its end. If opening fails before a stream exists,
		/// callers get an empty memory stream with 1 MiB capacity instead, which is still readable
		/// and writable.
		/// </summary>
		private Stream GetStream(string fileName)
		{
			Stream stream = null;
			try
			{
				string filepath = Path.Combine("$Dev", fileName);

				var file = FileSystem.GetFile(filepath);

				stream = file.Open(OpenFileMode.OpenOrCreate, FileAccessMode.Read | FileAccessMode.Write);

				stream.Seek(0, SeekOrigin.End); // Move to end of the file
			}
			catch (Exception)
			{
				if (stream == null)
				{
					stream = new MemoryStream(1048576);
				}
			}

			return stream;
		}

		public void Write(string formatedEvent, EventModelWrapper wrapper)
		{
			if (!string.IsNullOrWhiteSpace(wrapper.TableName))
			{
				var tableName = wrapper.TableName;

				var jsonSerializer = new JsonSerializer();

				DataTypesDwh content = null;
				EventStorageDataContext model;

				using (var stream = GetStream(tableName))
				{
					// Rewinds because GetStream leaves the position at the end, where
					// deserializing would find nothing.
					stream.Position = 0;

					try
					{
						content = new DataTypesDwh();

						content = jsonSerializer.Deserialize<DataTypesDwh>(stream);
						model = EventStorageDataContext.FromDataTypesDwh(content, wrapper);
					}
					catch (Exception)
					{
						// An empty or unreadable file falls back to a schema taken from the row's
						// own keys, holding only this row; the unreadable content is not merged.
						content = null;
						model = new EventStorageDataContext
						{
							Schema = wrapper.GetSchema(),
							EventModelWrappers = new List<EventModelWrapper> { wrapper }
						};
					}
				}

				if (!_dataTypesDwhList.ContainsKey(tableName))
				{
					// Switching to a new table discards every other table's queued rows.
					_dataTypesDwhList.Clear();
					_dataTypesDwhList.Add(wrapper.TableName, model);
				}

				var queueModel = _dataTypesDwhList[tableName];

				var combined = new DataTypesDwh
				{
					TableName = tableName,
					Schema = queueModel.Schema,
					RowsDataList = new List<List<object>>()
				};

				// The same wrapper object passed twice is queued only once.
				if (!queueModel.EventModelWrappers.Contains(model.EventModelWrappers[0]))
				{
					queueModel.EventModelWrappers.Add(model.EventModelWrappers[0]);
				}

				foreach (var eventModelWrapper in queueModel.EventModelWrappers)
				{
				    var data = eventModelWrapper.Keys.Select(s => eventModelWrapper.GetByKey(s)).ToList();

					combined.RowsDataList.Add(data);
				}

				// Queued rows come first and stored rows after. A stored row equal to a queued one
				// is then dropped, so rows rewritten on every call do not pile up as repeats.
				if (content != null)
				{
					foreach (var list in content.RowsDataList)
					{
						combined.RowsDataList.Add(list);
					}
				}

				var listAfterRemovingDuplicates = RemoveDuplicates(combined.RowsDataList);

				var result = new DataTypesDwh
				{
					TableName = combined.TableName,
					Schema = combined.Schema,
					RowsDataList = listAfterRemovingDuplicates
				};

				var serialized = jsonSerializer.Serialize(result);

				lock (Locker)
				{
					var stream = GetStream(tableName);
					// Writes from the start of the file, so the merged JSON overwrites the file
					// from its first byte.
					stream.Seek(0, SeekOrigin.Begin);
					var writer = new StreamWriter(stream);

					writer.Write(serialized);
					writer.Flush();

					stream.Position = 0;
					stream.Dispose();
				}
			}
		}

		/// <summary>
		/// Keeps the first occurrence of each row and preserves order. Each row is compared element
		/// by element against every kept row, so cost grows with the square of the row count.
		/// </summary>
		private List<List<object>> RemoveDuplicates(List<List<object>> inputList)
		{
			var sitesArray = new List<List<object>>();

			foreach (var site in inputList)
			{
				if (!Contains(sitesArray, site))
				{
					sitesArray.Add(site);
				}
			}

			return sitesArray;
		}

		bool Contains(List<List<object>> list, List<object> comparedValue)
		{
			// Loop through each list
			foreach (var sites in list)
			{
				// Now check whether given list elements equal to each other
				if (sites.SequenceEqual(comparedValue))
				{
					return true;
				}
			}

			return false;
		}

		public void Write(string formatedEvent)
		{
		}

		public void FlushTo(Stream destStream, int size)
		{
		}

		public void FlushTo(Stream destStream)
		{
		}

		public long Length
		{
			get { return _dataTypesDwhList.Sum(dataTypesDwh => dataTypesDwh.Value.ToString().Length); }
		}

		public IEnumerable<string> Keys => _dataTypesDwhList.Keys;

		/// <summary>
		/// Returns a new memory stream holding the table file's bytes, or the passed stream
		/// unchanged when the key has no in-memory entry.
		/// </summary>
		public Stream FlushTo(Stream destStream, string key)
		{
			if (_dataTypesDwhList.ContainsKey(key))
			{
				lock (Locker)
				{
					var fileStream = GetStream(key);
					if (fileStream != null)
					{
						var mStream = new MemoryStream();
						fileStream.Position = 0;
						fileStream.CopyTo(mStream);
						destStream = mStream;
						fileStream.Flush();
						fileStream.Dispose();
					}
					else
					{
						EventStorageDataContext value;
						if (_dataTypesDwhList.TryGetValue(key, out value))
						{
							var model = value.Convert(key);
							var jsonSerializer = new JsonSerializer();
							var content = jsonSerializer.Serialize(model);

							var streamw = new MemoryStream();
							var writer = new StreamWriter(streamw);
							writer.Write(content);
							writer.Flush();

							streamw.Position = 0;
							destStream = streamw;
						}
					}
				}
			}

			return destStream;
		}

		public long LengthByKey(string key)
		{
			EventStorageDataContext value;
			// Counts only the in-memory rows of the table serialized as JSON, not rows already in
			// the file; unknown keys give zero.
			if (_dataTypesDwhList.ContainsKey(key) && _dataTypesDwhList.TryGetValue(key, out value))
			{
				var model = new DataTypesDwh();
				model.TableName = key;
				model.Schema = value.Schema;
				model.RowsDataList = new List<List<object>>();

				foreach (var eventModelWrapper in value.EventModelWrappers)
				{
					var data = new List<object>();
					foreach (var eventModelWrapperKey in eventModelWrapper.Keys)
					{
						data.Add(eventModelWrapper.GetByKey(eventModelWrapperKey));
					}

					model.RowsDataList.Add(data);
				}

				lock (Locker)
				{
					var jsonSerializer = new JsonSerializer();
					var content = jsonSerializer.Serialize(model);

					return content.Length;
				}
			}
			else
			{
				return 0;
			}
		}

		public void ClearProcessedFiles()
		{
			if (_processedFiles != null && _processedFiles.Count > 0)
			{
				// Names are deduplicated and stay in the list after their entries are removed, so
				// later calls remove them again.
				var list = _processedFiles.Distinct().ToList();
				_processedFiles.Clear();
				_processedFiles = list;

				foreach (var processedFile in _processedFiles)
				{
					_dataTypesDwhList.Remove(processedFile);
				}
			}
		}

		public void ClearProcessedFile(string key)
		{
			var filepath = Path.Combine("$Dev", key);

			var file = FileSystem.GetFile(filepath);
			// Truncates only a non-empty file and leaves the in-memory entry in place;
			// ClearProcessedFiles removes that separately.
			if (file.Size > 0)
			{
				using (Stream stream = file.Open(OpenFileMode.OpenOrCreate, FileAccessMode.Read | FileAccessMode.Write))
				{
					stream.SetLength(0);
				}
			}
		}

		public void FileProcessed(string key)
		{
			_processedFiles.Add(key);
		}

		public void Dispose()
		{
		}
	}
}
