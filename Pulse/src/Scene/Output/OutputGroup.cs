/*
 * Fans one value out to several outputs, calling SetData on each in array order; an empty group
 * does nothing.
 */
namespace Pulse.Scene.Output
{
    public class OutputGroup<T> : IOutput<T>
    {
        private readonly IOutput<T>[] _outputs;

        public OutputGroup(params IOutput<T>[] outputs)
        {
            _outputs = outputs;
        }

        public void SetData(T data)
        {
            for (int i = 0; i < _outputs.Length; i++)
            {
                _outputs[i].SetData(data);
            }
        }
    }
}
