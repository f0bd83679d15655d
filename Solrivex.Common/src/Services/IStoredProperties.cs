/*
 * Saves, refreshes and reads stored properties, each saved under a BelongsTo scope.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
    public interface IStoredProperties
	{
		/// <summary>
		/// belongsTo defaults to BelongsTo.User when omitted, in both save methods.
		/// </summary>
		Task SaveProperty(string key, string value, BelongsTo belongsTo = BelongsTo.User);

		Task RefreshProperties();

		/// <summary>
		/// def defaults to default(T), for example 0 for int or null for reference types.
		/// </summary>
		T GetClientProperty<T>(string key, T def = default);

		Task SavePropertySafe(string key, string value, BelongsTo belongsTo = BelongsTo.User);
	}
}
