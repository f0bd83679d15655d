/*
 * Wraps an AbstractContentManager so that names are looked up first under a base path and then as
 * given. Each load and stream call tries the combined name first. When that gives null, which is
 * also what a failed read gives, it falls back to the plain name. Path helpers pass straight
 * through.
 */
using System.IO;

namespace Pulse.Content
{
	/// <summary>
	/// Wrapper upon ContentManager with base path for loading purposes
	/// </summary>
	class ContentManagerWraper : IContentManager
	{
		private readonly AbstractContentManager _contentManager;
		private readonly string _basePath;

		public ContentManagerWraper(AbstractContentManager manager, string basePath)
		{
			_contentManager = manager;
			_basePath = basePath;
		}


		/// <summary>
		/// The wrapper owns the manager it was given, so disposing the wrapper disposes that
		/// manager.
		/// </summary>
		public void Dispose()
		{
			_contentManager.Dispose();
		}

		public string GetDirectoryName(string path)
		{
			return _contentManager.GetDirectoryName(path);
		}

		public string GetFileName(string path)
		{
			return _contentManager.GetFileName(path);
		}

		public string CombinePath(string path1, string path2)
		{
			return _contentManager.CombinePath(path1, path2);
		}

		/// <summary>
		/// Example: with base path scenes and name tree.png, this tries the storage's combination
		/// of the two, then tree.png alone.
		/// </summary>
		public Stream OpenStream(string name)
		{
			string path = _contentManager.CombinePath(_basePath, name);
			return _contentManager.OpenStream(path) ?? _contentManager.OpenStream(name);
		}

		public T Load<T>(string name, Stream stream = null) where T : class
		{
			string path = _contentManager.CombinePath(_basePath, name);
			T obj = _contentManager.Load<T>(path, stream);
			if (obj == null)
			{
				obj = _contentManager.Load<T>(name, stream);
			}
			return obj;
		}

		public object Load(System.Type type, string name, Stream stream = null)
		{
			string path = _contentManager.CombinePath(_basePath, name);
			return _contentManager.Load(type, path, stream) ?? _contentManager.Load(type, name, stream);

		}

		public T Load<T>(ResourceInfo resourceInfo, Stream stream = null) where T : class
		{
			// Here the base path is joined with System.IO.Path.Combine rather than the manager's
			// CombinePath. The prefixed name goes into a ResourceInfo made by NewInstance.
			var basedResourceInfo = resourceInfo.NewInstance(System.IO.Path.Combine(_basePath, resourceInfo.Name));
			T obj = _contentManager.Load<T>(basedResourceInfo, stream);
			if (obj == null)
			{
				obj = _contentManager.Load<T>(resourceInfo, stream);
			}
			return obj;
		}

		public object Load(ResourceInfo resourceInfo, Stream stream = null)
		{
			var basedResourceInfo = resourceInfo.NewInstance(System.IO.Path.Combine(_basePath, resourceInfo.Name));
			object obj = _contentManager.Load(basedResourceInfo, stream) ?? _contentManager.Load(resourceInfo, stream);
			return obj;
		}

		public void UnLoad()
		{
			_contentManager.UnLoad();
		}

		#region Implementation of IContentProvider

		public bool IsReady
		{
			get { return _contentManager != null && _contentManager.IsReady; }
		}

		#endregion

	}
}
