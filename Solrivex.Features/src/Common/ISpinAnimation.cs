namespace Solrivex.Features.Common
{
	/// <summary>
	/// Provides top panel box animation methods.
	/// </summary>
	public interface ISpinAnimation
	{
		/// <summary>
		/// Starts animation.
		/// </summary>
		void StartAnim();

		/// <summary>
		/// Starts piggy animation.
		/// </summary>
		void PiggyAnim();
	}
}
