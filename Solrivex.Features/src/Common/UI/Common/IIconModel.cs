/*
 * A model that also carries an icon node and its size.
 */
using Solrivex.Common.Controllers;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Common.UI.Common
{
	public interface IIconModel : IModel
	{
		Node Icon { get; set; }
		Size Size { get; set; }
	}
}
