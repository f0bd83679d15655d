/*
 * Groups several content managers under an id and links nodes into a tree. A load tries each added
 * content manager in the order they were added and takes the first non-null result. Only then does
 * it ask the parent, so lookups climb from a node toward the root, and stream opening follows the
 * same order. AddChild, RemoveChild and the Parent setter call each other to keep both sides of a
 * parent link in step. The node has no storage of its own, so its path methods throw.
 */
using System.Collections.Generic;
using System.IO;

namespace Pulse.Content
{
	/// <summary>
	/// Represent a content manager storing also child content managers
	/// </summary>
	public class ContentManagerNode : IHierarchicContentManager
	{
		private readonly List<IHierarchicContentManager> _childs;
		private readonly List<IContentManager> _contents;
		private IHierarchicContentManager _parent;

		public object Tag;

		public ContentManagerNode(string id, IHierarchicContentManager parent)
		{
			Id = id;
			Parent = parent;
			_childs = new List<IHierarchicContentManager>();
			_contents = new List<IContentManager>();
		}

		public ContentManagerNode(string id):
			this(id, null)
		{

		}

		/// <summary>
		/// Adding a child that is already present does nothing. Otherwise the child's Parent is
		/// pointed here, which also detaches it from any old parent.
		/// </summary>
		public void AddChild(IHierarchicContentManager manager)
		{
			if (!_childs.Exists(c => c == manager))
			{
				_childs.Add(manager);
				manager.Parent = this;
			}

		}

		/// <summary>
		/// Clearing the child's Parent calls back into this method, where Exists is now false, so
		/// the calls stop.
		/// </summary>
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

		/// <summary>
		/// The field is set before the old and new parents are told, so their AddChild calls back
		/// into this setter find value equal to _parent and stop. The old parent's RemoveChild
		/// sets Parent to null on the way, so the new parent is told through value, and its
		/// AddChild sets the field again.
		/// </summary>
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



		public void AddContent(IContentManager content)
		{
			_contents.Add(content);
		}

		public void RemoveContent(IContentManager content)
		{
			_contents.Remove(content);
		}

		#region IContentProvider

		public T Load<T>(string name, Stream stream = null)
			where T : class
		{
			object res = Load(typeof(T), name);
			return res as T;
		}

		public object Load(System.Type type, string name, Stream stream = null)
		{
			var info = new ResourceInfo(type, name);
			return Load(info, stream);
		}

		public T Load<T>(ResourceInfo resourceInfo, Stream stream = null)
			where T : class
		{
			object res = Load(resourceInfo);
			return res as T;
		}

		/// <summary>
		/// Example: with contents A and B and a parent P, if A returns null and B returns a
		/// texture, B's texture comes back without asking P. If both return null, P is asked and
		/// runs its own chain.
		/// </summary>
		public object Load(ResourceInfo resourceInfo, Stream stream = null)
		{
			object obj = null;
			for (int i = 0; i < _contents.Count; i++)
			{
				obj = _contents[i].Load(resourceInfo);
				if (obj != null)
					break;
			}
			if (obj == null && _parent != null)
				obj = _parent.Load(resourceInfo);
			return obj;
		}

		public void UnLoad()
		{
			foreach (var t in _contents)
			{
				t.UnLoad();
			}
		}

		/// <summary>
		/// The constructor always sets _contents, so this is true exactly when the node has a
		/// parent, and a root node reports not ready.
		/// </summary>
		public bool IsReady
		{
			get {
				return
					!(_parent == null ||
					_contents == null);
			}
		}

		#endregion

		#region IDisposable

		/// <summary>
		/// Disposes the children and the contents, but does not detach from the parent or clear
		/// either list.
		/// </summary>
		public void Dispose()
		{
			int l = _childs.Count;
			for (int i = 0; i < l; i++)
				_childs[i].Dispose();

			l = _contents.Count;
			for (int i = 0; i < l; i++)
				_contents[i].Dispose();
		}

		#endregion

		public string GetDirectoryName(string path)
		{
			throw new System.NotSupportedException();
		}

		public string GetFileName(string path)
		{
			throw new System.NotSupportedException();
		}

		public string CombinePath(string path1, string path2)
		{
			throw new System.NotSupportedException();
		}

		public Stream OpenStream(string name)
		{
			Stream stream = null;
			for (int i = 0; i < _contents.Count; i++)
			{
				stream = _contents[i].OpenStream(name);
				if (stream != null)
					break;
			}
			if (stream == null && _parent != null)
				stream = _parent.OpenStream(name);
			return stream;
		}

		public override string ToString()
		{
			return Id;
		}

	}
}
