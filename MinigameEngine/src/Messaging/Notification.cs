/*
 * Pairs a share flag with the selection arguments it refers to.
 */
namespace MinigameEngine.Messaging
{
   public class Notification
   {
	   public bool IsShare { get; set; }
	   public SelectionArgs SelectionArgs { get; set; }
   }
}
