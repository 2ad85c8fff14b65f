internal partial class Module1
{
    internal static unsafe void bqv(std.ev* self, bool built, ulong newSize) { throw new System.NotImplementedException(); }
    internal static unsafe void bqs(std.ev* self, std.ev* right, ulong position, ulong count) { throw new System.NotImplementedException(); }
    internal static unsafe void bqt(std.ev* self, std.ev* right) { throw new System.NotImplementedException(); }
    internal static unsafe void brl(std.fm* self) { throw new System.NotImplementedException(); }
    internal static unsafe int brt(GenICam.fs* self) { throw new System.NotImplementedException(); }
    internal static unsafe int brw(GenICam.ft* self) { throw new System.NotImplementedException(); }
    internal static int btq(int result) { throw new System.NotImplementedException(); }
    internal static unsafe VWSDK._PROPERTY* buw(VWSDK._PROPERTY* first, VWSDK._PROPERTY* last, VWSDK._PROPERTY* destination, std.gg* allocator, std._Nonscalar_ptr_iterator_tag category) { throw new System.NotImplementedException(); }
    internal static unsafe HZIP__* OpenZipInternal(void* z, uint len, uint flags, sbyte* password) { throw new System.NotImplementedException(); }
}
