/*
 * A frame pulse driven by explicit calls that pass a frame id and time.
 */
namespace Pulse;

public interface IManualFramePulse : IFramePulse
{
    void Pulsate(uint frameUid, float frameTime);
}
