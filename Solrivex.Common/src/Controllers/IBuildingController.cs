/*
 * Lets a controller be given its controller factory, or read it back.
 */
namespace Solrivex.Common.Controllers
{
    public interface IBuildingController
    {
        IControllerFactory ControllerFactory { get; set; }
    }
}
