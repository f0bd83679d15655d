/*
 * Output sink that takes typed data, and holders that expose a replaceable output.
 */
namespace Pulse.Scene.Output;

public interface IOutputHolder<T>
{
	IOutput<T> Output { get; set; }
}

public interface IOutput<in T>
{
	void SetData(T data);
}
