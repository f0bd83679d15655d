namespace Microsoft.CodeAnalysis
{
#if !INTERNAL_EMBEDDED_ATTRIBUTE
    internal
#else
    public
#endif
    sealed class EmbeddedAttribute : System.Attribute
    {
    }
}
