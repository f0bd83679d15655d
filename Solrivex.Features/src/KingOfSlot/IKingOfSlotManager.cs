/*
 * Pushes progress into the king of slot feature and stores, per machine id, the king's user id and
 * a close-to-beat flag.
 */
using System.Threading.Tasks;

namespace Solrivex.Features.KingOfSlot
{
	public interface IKingOfSlotManager
	{
		Task UpdateProgress(long progress);
	}

	public interface IKingOfSlotStorage
	{
		string GetKingOfSlot(string machineId);

		void StoreKingOfSlot(string machineId, string kingUserId);

		void StoreCloseToBeat(string machineId, bool value);

		bool GetCloseToBeat(string machineId);
	}
}
