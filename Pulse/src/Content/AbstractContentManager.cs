/*
 * Loads typed resources by name and caches them. Each Load builds a ResourceInfo, checks the cache
 * under a lock, and on a miss opens a stream from the subclass's OpenResourceStream and asks
 * TypeReaderManager for the reader of the requested type. Read failures are logged and become
 * null, and the fallback loaders in the wrapper and the hierarchy rely on that null. Cached
 * resources leave the cache when they raise Disposed or on UnLoad, and cached graphics resources
 * are re-read in place when the device raises DeviceReady.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Pulse.Graphics;
using Pulse.Dev;
using Pulse.Platform;
using Pulse.Storage;

namespace Pulse.Content
{
	public abstract class AbstractContentManager : Disposable, IContentManager
	{
		private readonly WeakEventHandler<IGraphicsDevice, AbstractContentManager> _gfxDeviceReadyHandler;
		/// <summary>
		/// The dictionary is also the lock object for every cache access in this class.
		/// </summary>
		private readonly Dictionary<ResourceInfo, object> _loadedResources;

		public readonly Game Game;


		public object Tag;

		protected AbstractContentManager(Game game)
		{
			Game = game;
			_loadedResources = new Dictionary<ResourceInfo, object>(new ResourceInfoComparer());
			_gfxDeviceReadyHandler = WeakEventHandler.Make<IGraphicsDevice, AbstractContentManager>(Game.GraphicsDevice, this,
				c => c.OnGraphicsDeviceReady(),
				(s, e) => s.DeviceReady -= e);
			Game.GraphicsDevice.DeviceReady += _gfxDeviceReadyHandler;
			TypeReaderManager = ContentTypeReaderManager.DefaultManager;
		}

		public Media.MediaProviders MediaProviders
		{
			get { return Game.MediaProviders; }
		}

		public IPlatform Platform
		{
			get { return Game.Platform; }
		}

		public IContentTypeReaderManager TypeReaderManager { get; set; }

		public T Load<T>(string name, Stream stream = null)
			where T : class
		{
			object res = Load(typeof(T), name, stream);
			return res as T;
		}

		public virtual object Load(Type type, string name, Stream stream = null)
		{
			var info = new ResourceInfo(type, name);
			return LoadResource(info, stream);
		}

		public T Load<T>(ResourceInfo resourceInfo, Stream stream = null)
			where T : class
		{
			object res = Load(resourceInfo, stream);
			return res as T;
		}

		public virtual object Load(ResourceInfo resourceInfo, Stream stream = null)
		{
			return LoadResource(resourceInfo, stream);
		}

		public void UnLoad()
		{
			lock (_loadedResources)
			{
				foreach (var res in _loadedResources.Values)
				{
					var disposable = res as DisposableResource;
					// The Disposed handler is removed first because ResourceDisposed removes
					// entries, and it must not run while Values is being enumerated.
					if (disposable != null)
						disposable.Disposed -= ResourceDisposed;
					var idis = res as IDisposable;
					if (idis != null)
						idis.Dispose();
				}
				_loadedResources.Clear();
			}
		}

		public virtual Stream OpenStream(string name)
		{
			return OpenResourceStream(name);
		}


		public abstract string GetDirectoryName(string path);
		public abstract string GetFileName(string path);
		public abstract string CombinePath(string path1, string path2);
		public abstract bool IsReady { get; }

		protected abstract Stream OpenResourceStream(string name);

		/// <summary>
		/// The cache lookup is locked but the read is not, so two callers can read the same
		/// resource at once, and LoadFromStream decides which copy is kept. A stream opened here is
		/// closed here. A stream passed in is left open for the caller.
		/// </summary>
		private object LoadResource(ResourceInfo info, Stream stream)
		{
			object obj = null;
			if (info != null)
			{
				lock (_loadedResources)
				{
					_loadedResources.TryGetValue(info, out obj);
				}
				if (obj == null)
				{
					if (stream == null)
					{
						using (stream = OpenResourceStream(info.Name))
						{
							obj = LoadFromStream(stream, info);
						}
					}
					else
					{
						obj = LoadFromStream(stream, info);
					}

				}
			}
			return obj;
		}

		private object LoadFromStream(Stream stream, ResourceInfo info)
		{
			object resource = null;
			try
			{
				if (stream != null)
				{
					using (var br = new ContentReader(stream.AsNotOwningStream(), info, this))
					{
						// For an unregistered type the reader is null, so the call throws and is
						// caught below, and the load returns null.
						IContentTypeReader reader = TypeReaderManager.GetReader(info.Type);
						resource = reader.ReadObject(br, null);
					}

					// A reader can clear CachingAllowed while it reads, as NodeReader does, so the
					// flag is checked only after ReadObject returns.
					if (info.CachingAllowed && resource != null)
					{
						lock (_loadedResources)
						{
							object previousResource = null;
							_loadedResources.TryGetValue(info, out previousResource);
							// Another caller cached the same resource in the meantime. The cached
							// one is returned, and the new copy is disposed through
							// Game.MarshalAsync.
							if (previousResource != null)
							{
								var d = resource as IDisposable;
								if (d != null && d != previousResource)
									Game.MarshalAsync(() => d.Dispose());
								resource = previousResource;
							}
							else
							{
								var dis = resource as IDisposable;
								if (dis != null)
								{
									dis.AddReference();
									
									var dr = resource as DisposableResource;
									if (dr != null)
									{
										// Storing the key on the resource lets ResourceDisposed
										// remove exactly this cache entry later.
										dr.ResourceInfo = info;
										dr.Disposed += ResourceDisposed;
									}
								}
								
								_loadedResources.Add(info, resource);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.WriteLine("Resource error. Type: " + (info?.Type?.Name ?? "empty") + ", Name: " + (info?.Name ?? "empty") + ", error: " + ex);
				resource = null;
			}
			return resource;
		}

		/// <summary>
		/// Each cached GraphicsResource gets ContextReady and is then re-read from its source, with
		/// the existing object passed as instance. The reader fills that object in place, so
		/// whoever holds it keeps the same object. The cache stays locked for all of the reloads.
		/// </summary>
		private void OnGraphicsDeviceReady()
		{
			lock (_loadedResources)
			{
				foreach (var key in _loadedResources.Keys)
				{
					var res = _loadedResources[key] as GraphicsResource;
					if (res != null)
					{
						res.ContextReady();
						using (Stream stream = OpenStream(key.Name))
						{
							if (stream != null)
							{
								using (var br = new ContentReader(stream.AsNotOwningStream(), key, this))
								{
									IContentTypeReader reader = TypeReaderManager.GetReader(key.Type);
									reader.ReadObject(br, res);
								}
							}
						}
					}
				}
			}
		}


		private void ResourceDisposed(DisposableResource res)
		{
			res.Disposed -= ResourceDisposed;
			lock (_loadedResources)
			{
				_loadedResources.Remove(res.ResourceInfo);
			}
		}

		/// <summary>
		/// The DeviceReady handler is detached before unloading, so a device event cannot start
		/// reloading resources that are being disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (Game.GraphicsDevice != null)
				{
					Game.GraphicsDevice.DeviceReady -= _gfxDeviceReadyHandler;
				}
				UnLoad();
			}

		}

		public override string ToString()
		{
			return Tag != null ? Tag.ToString() : string.Empty;
		}



	}
}
