/*
 * A factory that stores a service container and a marker string at construction. Each
 * CreateInstance call builds a new marker-aware begin-free-spins listener bound to the controller
 * passed in.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    /// <summary>
    /// A version of the BeginFreeSpinsPopupProvider's default factory to be used with <see cref="ExtendedStartFreeSpinsPopupMachineListenerWithExceptMarker"/>
    /// </summary>
    internal class ExtendedStartFreeSpinsPopupMachineListenerWithExceptMarkerFactory : IExtendedStartFreeSpinsPopupMachineListenerFactory
	{
		private readonly ServiceContainer _serviceContainer;
		private readonly string _exceptMarker;
		
        public ExtendedStartFreeSpinsPopupMachineListenerWithExceptMarkerFactory(ServiceContainer serviceContainer, string exceptMarker)
		{
			_serviceContainer = serviceContainer;
			_exceptMarker= exceptMarker;
		}
		
        /// <summary>
        /// Every listener this factory creates shares the same stored container and marker; only
        /// the controller differs per call.
        /// </summary>
        public IStateMachineListener CreateInstance(ExtendedStartFreeSpinsController startFreeSpinsController)
		{
            return new ExtendedStartFreeSpinsPopupMachineListenerWithExceptMarker(startFreeSpinsController, _serviceContainer, _exceptMarker);
		}
	}
}
