/*
 * Gives a child controller a reference back to its composite; CompositeController.InitChildren
 * sets Parent.
 */
namespace Solrivex.Common.Controllers {
    public interface ICompositeControllerChild {
        ICompositeController Parent { get; set; }
    }
}
