// Types that the module names only in the signatures of its native calls (MSVC's C++ library,
// GenICam, GenApi, Windows): their layout stays on the native side, so each is an empty struct.

internal struct _Cvtvec
{
}

internal struct _EXCEPTION_POINTERS
{
}

internal struct _FILETIME
{
}

internal struct _OVERLAPPED
{
}

internal struct _RTL_CRITICAL_SECTION
{
}

internal struct _s__ThrowInfo
{
}

internal struct _SECURITY_ATTRIBUTES
{
}

internal struct _SYSTEMTIME
{
}

internal struct HZIP__
{
}

internal struct lconv
{
}

namespace std
{
    internal struct _Container_base0
    {
    }

    internal struct _Fac_tidy_reg_t
    {
    }

    internal struct _Locinfo
    {
    }

    internal struct _Nonscalar_ptr_iterator_tag
    {
    }

    internal struct _Uninitialized
    {
    }

    internal struct bad_cast
    {
    }

    internal struct dw
    {
    }

    internal struct ex
    {
    }

    internal struct exception
    {
    }

    internal struct ey
    {
    }

    internal struct ez
    {
    }

    internal struct ff
    {
    }

    internal struct fi
    {
    }

    internal struct fk
    {
    }

    internal struct fl
    {
    }

    internal struct fm
    {
    }

    internal struct fn
    {
    }

    internal struct fu
    {
    }

    internal struct fv
    {
    }

    internal struct fw
    {
    }

    internal struct ga
    {
    }

    internal struct gc
    {
    }

    internal struct ge
    {
    }

    internal struct gg
    {
    }

    internal struct gh
    {
    }

    internal struct gj
    {
    }

    internal struct gk
    {
    }

    internal struct ios_base
    {
    }

    internal struct iw
    {
    }

    internal struct ix
    {
    }

    internal struct iy
    {
    }

    internal struct iz
    {
    }

    internal struct jb
    {
    }

    internal struct jg
    {
    }

    internal struct jh
    {
    }

    internal struct ji
    {
    }

    internal struct jj
    {
    }

    internal struct jl
    {
    }

    internal struct jn
    {
    }

    internal struct jo
    {
    }

    internal struct jq
    {
    }

    internal struct jt
    {
    }

    internal struct ju
    {
    }

    internal struct jv
    {
    }

    internal struct jx
    {
    }

    internal struct locale
    {
        internal struct _Locimp
        {
        }

        internal struct facet
        {
        }

        internal struct id
        {
        }
    }
}

namespace GenICam
{
    internal struct FileProtocolAdapter
    {
    }

    internal struct GenericException
    {
    }

    internal struct gcstring
    {
    }

    internal struct gcstring_vector
    {
        internal struct iterator
        {
        }

        internal struct const_iterator
        {
        }
    }
}

namespace GenApi
{
    internal struct CGeneric_XMLLoaderParams
    {
    }

    internal struct INode
    {
    }

    internal struct INodeMap
    {
    }

    internal struct IValue
    {
    }

    internal struct node_vector
    {
        internal struct iterator
        {
        }

        internal struct const_iterator
        {
        }
    }

    internal struct value_vector
    {
        internal struct iterator
        {
        }

        internal struct const_iterator
        {
        }
    }

    internal enum _EAccessMode
    {
        RW
    }
}

// The few native types whose fields the module's own code reads or writes.
namespace a
{
    // A path of MAX_PATH characters.
    internal unsafe struct bf
    {
        internal fixed sbyte Text[260];
    }
}

namespace std
{
    // MSVC's x64 std::string: 16 bytes in place (or the heap pointer), the size, the capacity.
    internal unsafe struct ev
    {
        internal fixed sbyte Buffer[16];
        internal ulong Size;
        internal ulong Capacity;
    }

    // MSVC's x64 std::basic_streambuf<char>: its vtable, pointers and counts, kept native.
    internal unsafe struct fg
    {
        internal fixed byte Storage[104];
    }

    internal unsafe struct _Fac_node
    {
        internal _Fac_node* Next;
        internal locale.facet* Facet;
    }
}

namespace GenICam
{
    // The stream buffer of a file on the device, read (fs) or written (ft) through a FileProtocolAdapter.
    internal unsafe struct fs
    {
        internal std.fg StreamBuffer;
        internal sbyte* Buffer;
        internal long BufferSize;
        internal long FilePosition;
        internal sbyte* FileName;
        internal FileProtocolAdapter* Adapter;
    }

    internal unsafe struct ft
    {
        internal std.fg StreamBuffer;
        internal sbyte* Buffer;
        internal long BufferSize;
        internal long FilePosition;
        internal sbyte* FileName;
        internal FileProtocolAdapter* Adapter;
    }
}
