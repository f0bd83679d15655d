/*
 * Base model holding an Id that is set once at construction.
 */
namespace Solrivex.Features.Common.UI.Common
{
	public abstract class ModelBase : IModel
	{
		public string Id { get; }

		protected ModelBase (string id)
		{
			Id = id;
		}
	}
}
