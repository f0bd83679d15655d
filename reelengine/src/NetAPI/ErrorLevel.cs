/*
 * The error kind that a spin response carries.
 */
namespace ReelEngine.NetAPI
{
    public enum ErrorLevel
    {
        None,
        Critical,
        SpinLimitExceeded,
        Handled,
        NotActiveSession
    }   
}
