namespace Solrivex.Common.Resources
{
    /// <summary>
    /// Supplies the usable height of the layout coordinate system.
    /// </summary>
    public interface ICoordinateSystemInfoProvider
    {
        /// <summary>
        /// Height of RTL coordinates system. Contains percent scaling and decreasing due to built-in features.
        /// </summary>
        int CoordinateSystemHeight { get; }
    }
}
