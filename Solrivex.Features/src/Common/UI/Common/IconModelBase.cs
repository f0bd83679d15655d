/*
 * Base model carrying an icon node and the size the icon is requested at.
 */
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Common.UI.Common
{
	public abstract class IconModelBase : ModelBase, IIconModel
	{
		protected IconModelBase (string id) : base (id)
		{
		}

		public Node Icon { get; set; }
		public Size Size { get; set; }
	}
}
