/*
 * A GameResult subtype with no members, so sync-restore outcomes are told apart only by their
 * type.
 */
using Solrivex.Common.Util;

namespace Solrivex.Features.Common
{
    public class SyncRestoreResult:GameResult
    {
    }
}
