/*
 * Persists, per machine, a king user id and a close-to-beat flag in the KingOfSlot settings store,
 * inside a section keyed by the current user's id so each user keeps separate values. Every call
 * opens an editor on that section and disposes it when done.
 */
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;

namespace Solrivex.Features.KingOfSlot
{
	public class KingOfSlotStorage : IKingOfSlotStorage
	{
		private const string StoreName = "KingOfSlot";
		private const string KingPrefixKey = "king_";
		private const string BeatKingFlagPrefixKey = "beat_king_";

		private readonly IUserInfoHolder _userInfo;
		private readonly ISettingsStore _store;

		public KingOfSlotStorage(ISettingsManager settingsManager, IUserInfoHolder userInfo)
		{
			_userInfo = userInfo;
			_store = settingsManager.GetSettingsStore(StoreName);
		}

		public string GetKingOfSlot(string machineId)
		{
			// The section is looked up on each call, so a change of current user between calls is
			// picked up; string.Empty is passed as the fallback.
			using (var editor = _store.GetOrAddSection(_userInfo.User.UserId).GetEditor())
			{
				return editor.GetSafe(KingPrefixKey + machineId, string.Empty);
			}
		}

		public void StoreKingOfSlot(string machineId, string kingUserId)
		{
			using (var editor = _store.GetOrAddSection(_userInfo.User.UserId).GetEditor())
			{
				// Key is king_ plus the machine id, e.g. machine id 42 gives king_42.
				editor.Set(KingPrefixKey + machineId, kingUserId);
			}
		}

		public void StoreCloseToBeat(string machineId, bool value)
		{
			using (var editor = _store.GetOrAddSection(_userInfo.User.UserId).GetEditor())
			{
				// The beat_king_ prefix keeps flag keys apart from king keys for the same machine.
				editor.Set(BeatKingFlagPrefixKey + machineId, value);
			}
		}

		public bool GetCloseToBeat(string machineId)
		{
			using (var editor = _store.GetOrAddSection(_userInfo.User.UserId).GetEditor())
			{
				// false is passed as the fallback when reading the flag.
				return editor.GetSafe(BeatKingFlagPrefixKey + machineId, false);
			}
		}
	}
}
