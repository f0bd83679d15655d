/*
 * A storage-backed content manager that also sits in a tree of IHierarchicContentManager nodes.
 * Loads and stream opens try this manager's own storage first and fall back to the parent on null,
 * so a child sees its ancestors' assets. Parent links use the same AddChild, RemoveChild and
 * Parent setter calls as ContentManagerNode. Disposing it also disposes every child.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Pulse.Storage;

namespace Pulse.Content
{
	/// <summary>
	/// Represent a content manager storing also child content managers
	/// </summary>
	public class HierarchicContentManager : ContentManager, IHierarchicContentManager
	{
		private readonly List<IHierarchicContentManager> _childs;
		private IHierarchicContentManager _parent;
		private IStorage _storage;

		public HierarchicContentManager(string id, IHierarchicContentManager parent, Game game, IStorage storage)
			: base(game, storage)
		{
			Id = id;
			Parent = parent;
			_childs = new List<IHierarchicContentManager>();
			_storage = storage;
		}

		public HierarchicContentManager(string id, Game game, IStorage storage)
			: this(id, null, game, storage)
		{
			_storage = storage;
		}


		public void AddChild(IHierarchicContentManager manager)
		{
			if (!_childs.Exists(c => c == manager))
			{
				_childs.Add(manager);
				manager.Parent = this;
			}

		}

		public void RemoveChild(IHierarchicContentManager manager)
		{
			if (_childs.Exists(c => c == manager))
			{
				_childs.Remove(manager);
				manager.Parent = null;
			}
		}

		public string Id { get; private set; }

		public IHierarchicContentManager GetById(string childId)
		{
			return _childs.Find(c => c.Id == childId);
		}

		public IHierarchicContentManager Parent
		{
			get { return _parent; }
			set {
				if (value != _parent)
				{
					var oldParent = _parent;
					_parent = value;

					if (oldParent != null)
					{
						oldParent.RemoveChild(this);
					}
					
					if (value != null)
					{
						value.AddChild(this);
					}
				}
			}
		}

		#region Override IContentProvider

		/// <summary>
		/// This overload is routed through the ResourceInfo overload so the parent fallback
		/// applies. The base version goes straight to the cache and storage.
		/// </summary>
		public override object Load(Type type, string name, Stream stream = null)
		{
			var info = new ResourceInfo(type, name);
			return Load(info, stream);
		}

		public override object Load(ResourceInfo resourceInfo, Stream stream = null)
		{
			// A failed read also returns null, so a resource that exists locally but does not
			// decode is then looked up in the parent. A stream passed in is used only for the
			// local attempt, and the parent opens its own.
			object obj = base.Load(resourceInfo, stream);
			if (obj == null && _parent != null)
				obj = _parent.Load(resourceInfo, null);
			return obj;
		}

		public override Stream OpenStream(string name)
		{
			Stream stream = base.OpenStream(name);
			if (stream == null && _parent != null)
				stream = _parent.OpenStream(name);
			return stream;
		}

		/// <summary>
		/// Unlike ContentManager, readiness here ignores storage and depends only on disposal.
		/// </summary>
		public override bool IsReady
		{
			get {
				return
					!(IsDisposed);
			}
		}

		#endregion


		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				var l = _childs.Count;
				for (int i = 0; i < l; i++)
					_childs[i].Dispose();
			}
			base.Dispose(disposing);
		}

		public override string ToString()
		{
			return Id;
		}
	}
}
