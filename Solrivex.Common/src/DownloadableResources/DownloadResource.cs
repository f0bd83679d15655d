/*
 * Plain data types for downloadable bundles. A bundle's name comes from the JSON key "bundle_name"
 * and holds a list of resources, each with a path and a URI. BundleResourceDownload pairs a bundle
 * name and one resource with the download task given to its DownloadDescription base.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Downloading;
using Solrivex.Common.Services;
using Newtonsoft.Json;

namespace Solrivex.Common.DownloadableResources
{
	public class DownloadableBundle
	{
		[JsonProperty("bundle_name")]
		public string BundleName { get; set; }
		public List<DownloadResource> Resources;
	}

	public class DownloadResource
	{
		public string Path { get; set; }
		public string Uri { get; set; }
	}

	public class BundleResourceDownload : DownloadDescription
	{
		public BundleResourceDownload(string bundleName, DownloadResource resource, IDownloadTask downloadTask) : base(downloadTask)
		{
			BundleName = bundleName;
			Resource = resource;
		}

		public string BundleName { get; }
		public DownloadResource Resource { get; }
	}
}
