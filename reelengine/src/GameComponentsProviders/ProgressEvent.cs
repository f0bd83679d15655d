/*
 * Callback that reports loading progress as the current step out of the total steps.
 */
namespace ReelEngine.GameComponentsProviders
{
    public delegate void ProgressEvent(int currentStep, int totalSteps);
}
