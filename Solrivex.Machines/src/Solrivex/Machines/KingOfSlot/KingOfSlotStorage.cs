/*
 * Persists, for each machine, the id of the last king recorded for the current user. Values live
 * in the KingOfSlot settings store, under a section keyed by the current user's id, so each user
 * on the device has a separate record.
 */
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;

namespace Solrivex.Machines.KingOfSlot
{
    public class KingOfSlotStorage : IKingOfSlotStorage
    {
        private const string StoreName = "KingOfSlot";

        private readonly IUserInfoHolder _userInfo;
        private readonly ISettingsStore _store;

        public KingOfSlotStorage(ISettingsManager settingsManager, IUserInfoHolder userInfo)
        {
            _userInfo = userInfo;
            _store = settingsManager.GetSettingsStore(StoreName);
        }

        public long GetKingOfSlot(string machineId)
        {
            var section = _store.GetOrAddSection(_userInfo.User.UserId);
            using (var s = section.GetEditor())
            {
                // Returns 0 when nothing is stored for the machine; the controller treats that as
                // no previous king.
                return s.GetSafe(machineId, 0L);
            }
        }

        public void StoreKingOfSlot(string machineId, long kingUserId)
        {
            var section = _store.GetOrAddSection(_userInfo.User.UserId);
            using (var s = section.GetEditor())
            {
                s.Set(machineId, kingUserId);
            }
        }
    }
}
