/*
 * Icon model with a selection flag that starts out selected.
 */
namespace Solrivex.Features.Common.UI.Common
{
	public abstract class SelectableModelBase : IconModelBase
	{
		protected SelectableModelBase(string id) : base(id)
		{
			Selected = true;
		}

		public bool Selected { get; set; }
	}
}
