/*
 * Caches one resource per description. GetResource looks the description up under a read lock; on
 * a miss it runs CreateResource through ContextMarshaller with the thread environment and stores
 * the result under the write lock. Subclasses supply CreateResource, and disposing the manager
 * disposes every cached resource.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Pulse.Graphics
{
	abstract public class AbstractContentManager<TResource,TDescription> : Disposable
		where TResource:class,IDisposable
		where TDescription:IGraphicsResourceDescription
	{
		readonly IThreadEnvironment _threadEnvironment;
		readonly ReaderWriterLockSlim _readWriteLock;
		/// <summary>
		/// Keyed by description, so TDescription's equality and hash code decide which requests
		/// share one resource.
		/// </summary>
		protected readonly Dictionary<TDescription,TResource> Resources;
		protected abstract TResource CreateResource(TDescription description);
		public readonly IGraphicsDevice Device;

		protected AbstractContentManager(IThreadEnvironment threadEnvironment,
		                                 IGraphicsDevice device)
		{
			Device = device;
			_threadEnvironment = threadEnvironment;
			_readWriteLock = new ReaderWriterLockSlim();
			Resources = new Dictionary<TDescription, TResource>();
		}

		public TResource GetResource(TDescription description)
		{
			TResource res;
			_readWriteLock.EnterReadLock();
			Resources.TryGetValue(description, out res);
			_readWriteLock.ExitReadLock();
			// Two callers can both miss here; the later creation then yields to the cached one.
			if (res == null)
			{
				ContextMarshaller.Marshal(_threadEnvironment,
				                          () =>{
					res = CreateResource(description);
					// A null result is not cached, so the caller gets null and the next request
					// for that description tries to create it again.
					if(res!=null)
					{
						_readWriteLock.EnterWriteLock();
						try
						{
							TResource existing;
							if(Resources.TryGetValue(description, out existing))
							{
								res.Dispose();
								res = existing;
							}
							else
							{
								Resources.Add(description, res);
							}
						}
						finally
						{
							_readWriteLock.ExitWriteLock();
						}
					}
				});
			}
			return res;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// Only the managed disposal path disposes the cached resources.
				foreach(var resource in Resources.Values)
				{
					resource.Dispose();
				}
			}
		}
	}
}
