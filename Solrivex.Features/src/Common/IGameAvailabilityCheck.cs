using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Features.Common
{
	/// <summary>
	/// Tests whether we may safely start a <see cref="Machine"/>.
	/// </summary>
	public interface IGameAvailabilityCheck : IAppState
	{
		/// <summary>
		/// Tests the specified machine is safe to be started.
		/// </summary>
		/// <param name="machine">Machine to test.</param>
		/// <param name="force">If <tt>true</tt>, machine should be validated with recovery mode enabled.</param>
		/// <returns><tt>true</tt> if it is safe to start specified machine.</returns>
		bool CanStartMachine(Machine machine, bool force = false);

		/// <summary>
		/// Tests if the app is compatible with the specified machine.
		/// Returns <tt>true</tt> if it's declared that machine is compatible with this app version
		/// adn its fileset is not bound to an activation date, or <tt>false</tt> otherwise.
		/// </summary>
		/// <param name="machine">Machine to test.</param>
		bool AvailableForCurrentVersion(Machine machine);

		/// <summary>
		/// Tests if the user (client) is compatible with the specified machine or not.
		/// Returns <tt>true</tt> if it's declared that machine is compatible with this user level,
		/// or <tt>false</tt> otherwise.
		/// </summary>
		/// <param name="machine">Machine to test.</param>
		bool AvailableForCurrentLevel(Machine machine);

		/// <summary>
		/// Test if the user (client) is possibly compatible with the specified machine
		/// by only checking the game's presence.
		/// </summary>
		bool IsGameCodeExists(Machine machine);

		/// <summary>
		/// Determines whether the machine's bundle and fileset are fully downloaded.
		/// </summary>
		/// <param name="machine">Machine to test.</param>
		bool IsGameReady( Machine machine );

		/// <summary>
		/// Determines if declared mode is precompiled (i.e. its code uses prebuilt assemblies) for the machine or not.
		/// </summary>
		/// <param name="machine">Machine to test.</param>
		bool IsPrecompiled(Machine machine);
	}
}
