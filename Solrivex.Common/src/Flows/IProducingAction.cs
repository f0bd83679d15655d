namespace Solrivex.Common.Flows
{
    /// <summary>
    /// An action that produces the actions the flow runs after it: the next one and the last one.
    /// </summary>
    public interface IProducingAction : INextActionProvider, ILastActionProvider
    {
    }
}
