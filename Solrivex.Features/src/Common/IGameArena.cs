using Solrivex.Network.Api.Game.Dto;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.Features.Common
{
	/// <summary>
	/// Encapsulates details of starting a slot machine and displaying it in UI.
	/// </summary>
	public interface IGameArena
	{
		/// <summary>
		/// Starts a new machine.
		/// </summary>
		/// <param name="machine">Full information about the machine needed to start.</param>
		/// <param name="restart">If <tt>true</tt>, machine will be restarted if it's currently running.</param>
		/// <param name="force">If <tt>true</tt>, machine will be started even if some precaution conditions are not met.</param>
		/// <param name="inAppParams">Optional additional parameters</param>
		/// <returns>A task resulting in <tt>true</tt> if the machine has been successfully started, or <tt>false</tt> otherwise.</returns>
		Task<bool> TryStartMachine(Machine machine, bool restart = true, bool force = false,
			Dictionary<string, object> inAppParams = null);

		/// <summary>
		/// Determines if TryStartMachine() would probably cause game background autodownload.
		/// </summary>
		/// <param name="machine">Machine to be started.</param>
		/// <returns><tt>true</tt> if model version check indicates the machine model has changed.</returns>
		bool MachineWillAutostartAfterDownload(Machine machine);
	}
}
