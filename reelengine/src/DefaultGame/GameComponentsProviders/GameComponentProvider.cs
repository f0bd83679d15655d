/*
 * Base for service providers that keeps the service container and the game. On Dispose it hands
 * Deinitialize to ContextMarshaller.Marshal for that game, at most once.
 */
using System;
using Pulse;
using reelengine.pcl;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
	public abstract class GameComponentProvider : IDisposable
	{
		private bool _disposed;
		
		protected readonly ServiceContainer Container;
		private readonly Game _game;
		
		protected GameComponentProvider(ServiceContainer container)
		{
			Container = container;
			_game = container.GetService<ISlotGame>().Game;
		}
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		private void Dispose(bool disposing) {
	        if(!_disposed)
	        {
	            if(disposing)
	            {	            
		            ContextMarshaller.Marshal(_game, () =>Deinitialize());
	            }
	        }
	
	        _disposed = true;          
	    }

		public virtual void Initialize() { }

		protected virtual void Deinitialize() {}
		
		~GameComponentProvider()
		{
		    // From the finalizer only the flag is set, so Deinitialize runs only through an
		    // explicit Dispose.
		    Dispose(false);
		}
	}
}
