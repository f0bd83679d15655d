namespace Solrivex.Features.Common.UI
{
	/// <summary>
	/// Provides methods to control top & bottom panel's buttons icons.
	/// </summary>
	public interface IFeaturePromotionsControl
	{
		/// <summary>
		/// Sets challenges icon to promoted state.
		/// </summary>
		/// <param name="active">If True than promoted.</param>
		void SetChallengesPromotion(bool active);

		/// <summary>
		/// Sets gifts icon to promoted state.
		/// </summary>
		/// <param name="active">If True than promoted.</param>
		void SetGiftsPromotion(bool active);

		/// <summary>
		/// Sets wheel of fortune icon to promoted state.
		/// </summary>
		/// <param name="active">If True than promoted.</param>
		void SetContestsPromotion(bool active);

		/// <summary>
		/// Sets Xp icon to promoted state.
		/// </summary>
		/// <param name="active">If True than promoted.</param>
		void SetExperienceBoosterPromotion(bool active);
	}
}
