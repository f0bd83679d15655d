using System.Threading.Tasks;

namespace Solrivex.Features.Common
{
	/// <summary>
	/// Defines information if a feature is locked for the client by its name
	/// </summary>
	public interface IFeatureUnlockLevels
	{
		/// <summary>
		/// Required to delay UI showing until data is available
		/// </summary>
		Task InitializationTask { get; }
		/// <summary>
		/// Callers should await InitializationTask first, because before it completes these lookups
		/// may not reflect the loaded data.
		/// </summary>
		int GetUnlockLevel(string featureName);
		/// <summary>
		/// Takes the same feature name key as GetUnlockLevel.
		/// </summary>
		bool IsFeatureLocked(string featureName);
	}
}
