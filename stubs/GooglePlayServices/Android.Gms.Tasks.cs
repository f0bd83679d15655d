// Plain stand-in for Google Play services' tasks (Android.Gms.Tasks) and their await support
// (Android.Gms.Extensions), written from the callers in Solrivex.Android: a task here is always
// complete, holding its result.
using System.Runtime.CompilerServices;

namespace Android.Gms.Tasks
{
	public class Task : Java.Lang.Object
	{
		internal Task(Java.Lang.Object result)
		{
			Result = result;
		}

		public Java.Lang.Object Result { get; }
	}

	public static class Tasks
	{
		public static Task ForResult(Java.Lang.Object result) => new Task(result);
	}
}

namespace Android.Gms.Extensions
{
	public static class TasksExtensions
	{
		public static TaskAwaiter<Java.Lang.Object> GetAwaiter(this Android.Gms.Tasks.Task task)
		{
			return System.Threading.Tasks.Task.FromResult(task.Result).GetAwaiter();
		}
	}
}
