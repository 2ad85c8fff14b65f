// The C++ runtime helpers that the module's std::string, container, stream buffer and zip code calls.
internal partial class Module1
{
    // The characters of a std::string: in place below 16 bytes of capacity, else on the heap.
    internal static unsafe sbyte* StringData(std.ev* self)
    {
        return self->Capacity >= 16 ? *(sbyte**)self->Buffer : self->Buffer;
    }

    internal static unsafe void bqv(std.ev* self, bool built, ulong newSize)
    {
        if (built && self->Capacity >= 16)
        {
            sbyte* heap = *(sbyte**)self->Buffer;
            if (newSize > 0)
            {
                memmove(self->Buffer, heap, newSize);
            }
            delete(heap);
        }
        self->Capacity = 15;
        self->Size = newSize;
        self->Buffer[newSize] = 0;
    }

    internal static unsafe void bqs(std.ev* self, std.ev* right, ulong position, ulong count)
    {
        if (right->Size < position)
        {
            throw new System.ArgumentOutOfRangeException(nameof(position), "invalid string position");
        }
        ulong length = System.Math.Min(count, right->Size - position);
        sbyte* source = StringData(right) + position;
        if (length > self->Capacity)
        {
            ulong capacity = length | 15;
            sbyte* heap = (sbyte*)@new(capacity + 1);
            memmove(heap, source, length);
            bqv(self, true, 0);
            *(sbyte**)self->Buffer = heap;
            self->Capacity = capacity;
        }
        else
        {
            memmove(StringData(self), source, length);
        }
        self->Size = length;
        StringData(self)[length] = 0;
    }

    internal static unsafe void bqt(std.ev* self, std.ev* right)
    {
        if (right->Capacity >= 16)
        {
            *(sbyte**)self->Buffer = *(sbyte**)right->Buffer;
        }
        else
        {
            memmove(self->Buffer, right->Buffer, right->Size + 1);
        }
        self->Size = right->Size;
        self->Capacity = right->Capacity;
        right->Capacity = 15;
        right->Size = 0;
        right->Buffer[0] = 0;
    }

    // Frees a vector's storage: its first, last and end pointers.
    internal static unsafe void brl(std.fm* self)
    {
        void** vector = (void**)self;
        if (vector[0] != null)
        {
            delete(vector[0]);
            vector[0] = null;
            vector[1] = null;
            vector[2] = null;
        }
    }

    // Fills the get area from the device file at the stream's position; -1 at its end.
    internal static unsafe int brt(GenICam.fs* self)
    {
        long read = FileAdapterRead(self->Adapter, self->Buffer, self->FilePosition, self->BufferSize, self->FileName);
        if (read <= 0)
        {
            return -1;
        }
        self->FilePosition += read;
        StreambufSetg((std.fg*)self, self->Buffer, self->Buffer, self->Buffer + read);
        return (int)read;
    }

    // Writes the put area out to the device file and empties it; -1 when the device takes less.
    internal static unsafe int brw(GenICam.ft* self)
    {
        sbyte* first = StreambufPbase((std.fg*)self);
        long count = StreambufPptr((std.fg*)self) - first;
        if (count > 0)
        {
            if (FileAdapterWrite(self->Adapter, first, self->FilePosition, count, self->FileName) != count)
            {
                return -1;
            }
            self->FilePosition += count;
        }
        StreambufSetp((std.fg*)self, self->Buffer, self->Buffer + self->BufferSize);
        return (int)count;
    }

    internal static int btq(int result)
    {
        return result < 0 ? -1 : 0;
    }

    internal static unsafe VWSDK._PROPERTY* buw(VWSDK._PROPERTY* first, VWSDK._PROPERTY* last, VWSDK._PROPERTY* destination, std.gg* allocator, std._Nonscalar_ptr_iterator_tag category)
    {
        for (; first != last; first++, destination++)
        {
            *destination = *first;
        }
        return destination;
    }

    // Opens a zip archive; flags 3: z points to the archive in memory, len bytes long. The handle
    // keeps the archive (System.IO.Compression has no encryption: the password goes unused).
    internal static unsafe HZIP__* OpenZipInternal(void* z, uint len, uint flags, sbyte* password)
    {
        System.IO.Compression.ZipArchive archive;
        if (flags != 3 || z == null)
        {
            return null;
        }
        byte[] data = new byte[len];
        System.Runtime.InteropServices.Marshal.Copy((System.IntPtr)z, data, 0, (int)len);
        try
        {
            archive = new System.IO.Compression.ZipArchive(new System.IO.MemoryStream(data), System.IO.Compression.ZipArchiveMode.Read);
        }
        catch (System.IO.InvalidDataException)
        {
            return null;
        }
        return (HZIP__*)System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(archive)).ToPointer();
    }
}
