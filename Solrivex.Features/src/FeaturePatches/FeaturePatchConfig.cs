/*
 * Loads a feature patch manifest (a list of file entries, a patch name and a timestamp) by
 * deserializing a JSON file from the local file system. A missing file yields a manifest with an
 * empty file list rather than null.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Solrivex.Network;

namespace Solrivex.Features.FeaturePatches
{
	public class FeaturePatchItemConfig : IEquatable<FeaturePatchItemConfig>
	{
		public string file;

		/// <summary>
		/// Two entries are equal when their file strings match by ordinal comparison, so the same
		/// file path listed twice counts as one entry in sets and dictionaries.
		/// </summary>
		public bool Equals(FeaturePatchItemConfig other)
		{
			return other != null && file == other.file;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as FeaturePatchItemConfig);
		}

		public override int GetHashCode()
		{
			return file.GetHashCode();
		}
	}

	public class FeaturePatchConfig
	{
		public List<FeaturePatchItemConfig> files;
		public string PatchName;
		public string Timestamp;

		public static FeaturePatchConfig FromFile(ILocalFileSystem fileSystem, string path)
		{
			var file = fileSystem.GetFile(path);
			if (!file.Exists)
				return new FeaturePatchConfig { files = new List<FeaturePatchItemConfig>() };
			using (var stream = file.Open(OpenFileMode.Open, FileAccessMode.Read))
			{
				var serializer = new JsonSerializer();
				return serializer.Deserialize<FeaturePatchConfig>(stream);
			}
		}
	}
}
