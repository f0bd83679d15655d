namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Indicates that a type or member is read only.
    /// </summary>
#if !INTERNAL_IS_READ_ONLY
    internal
#else
    public
#endif
    sealed class IsReadOnlyAttribute : Attribute
    {
    }
}
