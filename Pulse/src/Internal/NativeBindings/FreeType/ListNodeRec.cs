/*
 * Mirrors one node of FreeType's doubly linked list so nodes can be read from native memory;
 * SizeInBytes gives the marshalled size for stepping through or allocating nodes.
 */
using System.Runtime.InteropServices;
using IntPtr = System.IntPtr;

namespace Pulse.Internal.NativeBindings.FreeType
{
    // struct FT_ListNodeRec_ 
    // ft2build.h, freetype.h   
    // see http://www.freetype.org/freetype2/docs/reference/ft2-lists.html#FT_ListNode
    //see http://www.freetype.org/freetype2/docs/reference/ft2-lists.html#FT_ListRec
    internal struct ListNodeRec
    {
        internal IntPtr prev;
        internal IntPtr next;
        internal IntPtr data;

        internal static int SizeInBytes { get { return Marshal.SizeOf(typeof(ListNodeRec)); } }
    }
}
