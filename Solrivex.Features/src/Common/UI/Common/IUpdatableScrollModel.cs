namespace Solrivex.Features.Common.UI.Common
{
	/// <summary>
	/// Interface to provide model update handling
	/// </summary>
	public interface IUpdatableScrollModel
	{
		/// <summary>
		/// Accepts the base model type. The implementation decides how to apply it.
		/// </summary>
		void UpdateModel( IModel baseModel );
	}
}
