/*
 * A content manager whose resource streams and path operations all come from one IStorage, which
 * it references on construction and releases on dispose.
 */
using System.IO;
using Pulse.Storage;

namespace Pulse.Content
{
	public class ContentManager : AbstractContentManager
	{
		private IStorage _storage;

		public ContentManager(Game game, IStorage storage): base(game)
		{
			_storage = storage;
			_storage.AddReference();
		}

		/// <summary>
		/// With no storage argument, it uses the asset storage of the platform file system.
		/// </summary>
		public ContentManager(Game game)
			: this(game, game.Platform.FileSystem.AssetStorage)
		{
	
		}


		public IStorage Storage
		{
			get { return _storage; }
		}


		public override string GetDirectoryName(string path)
		{
			return _storage.GetDirectoryName(path);
		}

		public override string GetFileName(string path)
		{
			return _storage.GetFileName(path);
		}

		public override string CombinePath(string path1, string path2)
		{
			return _storage.CombinePath(path1, path2);
		}

		protected override Stream OpenResourceStream(string name)
		{
			return _storage.OpenStream(name);
		}

		public override bool IsReady
		{
			get { return _storage != null && !IsDisposed; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The storage is released before base.Dispose runs UnLoad. After this, _storage is
				// null, so OpenResourceStream must not be reached.
				_storage.Release();
				_storage = null;

			}
			base.Dispose(disposing);
		}
	}
}
