// Stand-in for the C and C++ runtime (allocation, memmove, strnlen, find, atomics,
// exception_ptr, std::string, node containers, format strings and argument stores) and the
// C++/CLI support that the module calls. The types below carry only what the module reads.
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// Imitates the runtime on top of .NET native memory. Allocation and freeing go to
    /// NativeMemory, and exception_ptr and the exit context hold GCHandles. Container heads are
    /// zeroed blocks whose links point back at themselves, and they are freed node by node. Format
    /// strings are measured with strnlen, argument stores keep the argument addresses in order, and
    /// integers are written as decimal text through an output pointer that moves forward.
    /// </summary>
    internal enum memory_order { relaxed, acquire, release, acq_rel, memory_order_relaxed = relaxed }
    internal struct exception_ptr { internal nint _Handle; internal nint _Unused; }
    internal unsafe struct cg { internal sbyte* _Ptr; internal long _Size; }
    internal struct ug { internal cg _What; }
    internal unsafe struct mw { internal sbyte* _Pos; }
    internal unsafe struct fn { internal OMODFrameworkWrapper* _Ptr; }
    internal struct _Format_arg_index { internal long _Index; }
    internal struct _Lazy_locale { }
    internal struct na { }
    internal struct ed { internal struct _Bxty { } }
    internal struct fx { internal struct _Bxty { } }
    internal struct dl { } internal struct dp { } internal struct dq { } internal struct dr { }
    internal struct fh { } internal struct fi { } internal struct gb { } internal struct gc { }
    internal struct gv { } internal unsafe struct gy { internal QTemporaryFile* _Ptr; }
    internal struct lf { internal QString _Value; } internal struct uj { } internal struct un { }
    // Node containers: {head, size}. Lists link {next, prev} first; trees {left, parent, right}.
    internal struct nq { internal long _Head; internal long _Size; }
    internal struct nw { internal long _Head; internal long _Size; }
    internal struct ne { } internal struct nh { } internal struct oi { } internal struct oj { }
    internal struct ol { internal long _Head; internal long _Size; }
    internal struct fm { internal long _Head; internal long _Size; }
    internal struct ot { internal long _Head; internal long _Size; }
    internal struct oq { internal long _Head; internal long _Size; }
    internal struct ox { internal long _Head; internal long _Size; }
    internal struct wf { internal long _Head; internal long _Size; }
    internal struct vs { internal long _Head; internal long _Size; }
    internal struct vx { internal long _Head; internal long _Size; }
    internal struct vy { internal long _Head; internal long _Size; }
    internal struct ya { internal long _Head; internal long _Size; }
    internal struct eh { internal long _First; internal long _Last; internal long _End; }
    internal struct qr { } internal struct sp { internal long _Buffer; } internal struct ww { internal long _Buffer; }
    internal struct vo { } internal struct vp { } internal struct vr { } internal struct wd { } internal struct xw { }
    internal struct gj { } internal struct gk { } internal struct oa { } internal struct oo { }
    internal struct of { } internal struct ov { } internal struct pi { } internal struct rf { }
    internal struct pk { } internal struct qe { } internal struct pn { } internal struct rk { }
    internal struct pq { } internal struct qd { } internal struct wk { } internal struct wr { } internal struct ps { }
    internal struct gr { } internal struct nz { } internal struct oe { } internal struct ph { }
    internal struct pj { } internal struct pm { } internal struct pp { } internal struct wj { }
    internal struct oc { } internal struct od { } internal struct oh { } internal struct wc { }
    internal struct qf { } internal struct qn { } internal struct qo { } internal struct wv { }
    internal struct wm { } internal struct wn { } internal struct yc { } internal struct yd { }
    // Format strings {text, length} and argument stores (the argument addresses, in order).
    internal unsafe struct rw { internal sbyte* _Text; internal long _Length; }
    internal unsafe struct ry { internal sbyte* _Text; internal long _Length; }
    internal unsafe struct rz { internal sbyte* _Text; internal long _Length; }
    internal unsafe struct sa { internal sbyte* _Text; internal long _Length; }
    internal unsafe struct sb { internal sbyte* _Text; internal long _Length; }
    internal unsafe struct sc { internal sbyte* _Text; internal long _Length; }
    internal unsafe struct sd { internal sbyte* _Text; internal long _Length; }
    internal unsafe struct se { internal sbyte* _Text; internal long _Length; }
    internal unsafe struct sf { internal sbyte* _Text; internal long _Length; }
    internal unsafe struct sg { internal sbyte* _Text; internal long _Length; }
    internal unsafe struct sh { internal sbyte* _Text; internal long _Length; }
    internal unsafe struct qu { internal void* _A0; }
    internal unsafe struct qz { internal void* _A0, _A1, _A2, _A3; }
    internal unsafe struct ra { internal void* _A0, _A1, _A2, _A3; }
    internal unsafe struct rb { internal void* _A0, _A1; }
    internal unsafe struct us { internal void* _A0, _A1; }
    internal unsafe struct ut { internal void* _A0, _A1, _A2; }
    internal unsafe struct vd { internal void* _A0, _A1; }
    internal unsafe struct wy { internal void* _A0, _A1; }
    internal unsafe struct wz { internal void* _A0, _A1; }
}

internal struct _Cvtvec { }
namespace msclr.interop.details { internal struct xp { internal long _Buffer; } }

internal unsafe partial class Module1
{
    internal static long AppDomainExitContext;
    internal static int AppDomainExitFlags;
    // The tag that picks the copying constructor.
    internal const byte bpp = 0;

    internal static void* @new(ulong _Size) => NativeMemory.Alloc((nuint)_Size);
    internal static void* cew(ulong _Bytes) => NativeMemory.Alloc((nuint)_Bytes);
    internal static void delete(void* _Ptr) => NativeMemory.Free(_Ptr);
    internal static void delete(void* _Ptr, ulong _Size) => NativeMemory.Free(_Ptr);
    internal static void free(void* _Ptr) => NativeMemory.Free(_Ptr);
    internal static void free(long _Ptr) => NativeMemory.Free((void*)_Ptr);
    internal static void cxi(void* _Ptr) => NativeMemory.Free(_Ptr);
    internal static void ebx(long _Buffer) => NativeMemory.Free((void*)_Buffer);

    internal static void* memmove(void* _Dest, void* _Src, ulong _Count)
    {
        System.Buffer.MemoryCopy(_Src, _Dest, _Count, _Count);
        return _Dest;
    }

    internal static sbyte* cre(sbyte* _First, sbyte* _Dest, ulong _Count, ulong _Size)
    {
        memmove(_Dest, _First, _Count);
        return _Dest + _Count;
    }

    internal static ulong strnlen(sbyte* _Str, ulong _Max)
    {
        ulong _Length = 0;
        while (_Length < _Max && _Str[_Length] != 0)
        {
            _Length++;
        }
        return _Length;
    }

    internal static void* __std_find_trivial_1(void* _First, void* _Last, byte _Val)
    {
        int _Index = new ReadOnlySpan<byte>(_First, (int)((byte*)_Last - (byte*)_First)).IndexOf(_Val);
        return _Index < 0 ? _Last : (byte*)_First + _Index;
    }

    internal static void bvp() => throw new InvalidOperationException("string too long");

    /// <summary>
    /// The memory order argument is ignored here and in the two members below. Reads are always
    /// Volatile.Read, writes Volatile.Write and the addition Interlocked.Add, so a relaxed request
    /// still gets acquire, release or full-fence ordering, where std::atomic may use the weaker
    /// order it is given.
    /// </summary>
    internal static int eam(ulong _Obj, std.memory_order _Order) => Volatile.Read(ref *(int*)_Obj);
    internal static int eam(std.dr* _Obj, std.memory_order _Order) => Volatile.Read(ref *(int*)_Obj);
    internal static void ces(std.dr* _Obj, int _Value, std.memory_order _Order) => Volatile.Write(ref *(int*)_Obj, _Value);
    // Returns the value held before the addition.
    internal static int eal(std.dq* _Obj, int _Value, std.memory_order _Order) => Interlocked.Add(ref *(int*)_Obj, _Value) - _Value;

    internal static void __ExceptionPtrDestroy(void* _Ptr)
    {
        nint _Handle = ((std.exception_ptr*)_Ptr)->_Handle;
        if (_Handle != 0)
        {
            GCHandle.FromIntPtr(_Handle).Free();
        }
        ((std.exception_ptr*)_Ptr)->_Handle = 0;
    }

    /// <summary>
    /// Copying allocates a second GCHandle to the same exception object, so source and destination
    /// each own and free a handle of their own, whereas the C++ runtime's exception_ptr shares one
    /// reference-counted record.
    /// </summary>
    internal static void __ExceptionPtrAssign(void* _Dest, void* _Src)
    {
        nint _Handle = ((std.exception_ptr*)_Src)->_Handle;
        nint _Copy = _Handle != 0 ? GCHandle.ToIntPtr(GCHandle.Alloc(GCHandle.FromIntPtr(_Handle).Target)) : 0;
        __ExceptionPtrDestroy(_Dest);
        ((std.exception_ptr*)_Dest)->_Handle = _Copy;
    }

    internal static void cdk(std.cg* _Obj)
    {
        NativeMemory.Free(_Obj->_Ptr);
        _Obj->_Ptr = null;
        _Obj->_Size = 0;
    }

    internal static void cdm(std.cg* _Obj, std.cg* _Right)
    {
        _Obj->_Ptr = (sbyte*)NativeMemory.AllocZeroed((nuint)_Right->_Size + 1);
        memmove(_Obj->_Ptr, _Right->_Ptr, (ulong)_Right->_Size);
        _Obj->_Size = _Right->_Size;
    }

    internal static std.ug* dgl(std.ug* _Obj, std.cg* _Message)
    {
        cdm(&_Obj->_What, _Message);
        return _Obj;
    }

    internal static void dxh(object _Value) => AppDomainExitContext = GCHandle.ToIntPtr(GCHandle.Alloc(_Value));
    internal static object dxi() => AppDomainExitContext != 0 ? GCHandle.FromIntPtr((nint)AppDomainExitContext).Target : null;

    internal static void dxj()
    {
        cio(AppDomainExitContext);
        AppDomainExitContext = 0;
    }

    internal static void cio(long _Handle)
    {
        if (_Handle != 0)
        {
            GCHandle.FromIntPtr((nint)_Handle).Free();
        }
    }

    internal static void dns(std.fn* _Obj, OMODFrameworkWrapper* _Ptr)
    {
        OMODFrameworkWrapper* _Old = _Obj->_Ptr;
        _Obj->_Ptr = _Ptr;
        NativeMemory.Free(_Old);
    }

    // A head node links to itself: lists through {next, prev}, trees through {left, parent, right}.
    internal static long NewHead(ulong _Size, int _Links)
    {
        long* _Node = (long*)NativeMemory.AllocZeroed((nuint)_Size);
        for (int _Index = 0; _Index < _Links; _Index++)
        {
            _Node[_Index] = (long)_Node;
        }
        return (long)_Node;
    }

    /// <summary>
    /// Here and in DestroyTree the nodes are only freed, so no destructor runs for the values they
    /// hold, unlike the standard list and tree containers, which destroy each element before
    /// freeing its node.
    /// </summary>
    internal static void DestroyList(long* _Obj)
    {
        long* _Head = (long*)_Obj[0];
        if (_Head == null)
        {
            return;
        }
        for (long* _Node = (long*)_Head[0]; _Node != _Head;)
        {
            long* _Next = (long*)_Node[0];
            NativeMemory.Free(_Node);
            _Node = _Next;
        }
        NativeMemory.Free(_Head);
        _Obj[0] = 0;
        _Obj[1] = 0;
    }

    internal static void DestroyTree(long* _Obj)
    {
        long* _Head = (long*)_Obj[0];
        if (_Head == null)
        {
            return;
        }
        EraseTree(_Head, (long*)_Head[1]);
        NativeMemory.Free(_Head);
        _Obj[0] = 0;
        _Obj[1] = 0;
    }

    internal static void EraseTree(long* _Head, long* _Node)
    {
        while (_Node != _Head)
        {
            EraseTree(_Head, (long*)_Node[2]);
            long* _Left = (long*)_Node[0];
            NativeMemory.Free(_Node);
            _Node = _Left;
        }
    }

    // A node copied with its subtrees, linked under _Parent; the source head stands for no node.
    internal static long* CopyTree(long* _Node, long* _SrcHead, long* _Head, long* _Parent, ulong _Size)
    {
        if (_Node == _SrcHead)
        {
            return _Head;
        }
        long* _Copy = (long*)NativeMemory.Alloc((nuint)_Size);
        memmove(_Copy, _Node, _Size);
        _Copy[1] = (long)_Parent;
        _Copy[0] = (long)CopyTree((long*)_Node[0], _SrcHead, _Head, _Copy, _Size);
        _Copy[2] = (long)CopyTree((long*)_Node[2], _SrcHead, _Head, _Copy, _Size);
        if (_Node == (long*)_SrcHead[0])
        {
            _Head[0] = (long)_Copy;
        }
        if (_Node == (long*)_SrcHead[2])
        {
            _Head[2] = (long)_Copy;
        }
        return _Copy;
    }

    internal static long cti(std.oo* _Obj) => NewHead(64, 3);
    internal static long ctk(std.ov* _Obj) => NewHead(64, 3);
    internal static long cyd(std.qd* _Obj) => NewHead(88, 2);
    internal static long cye(std.qe* _Obj) => NewHead(64, 2);
    internal static long cyf(std.rk* _Obj) => NewHead(80, 2);
    internal static long dpu(std.rf* _Obj) => NewHead(56, 3);
    internal static long dpv(std.gk* _Obj) => NewHead(64, 3);
    internal static long drl(std.wr* _Obj) => NewHead(80, 2);
    internal static void cmz(std.oa* _Al, std.oo* _Obj) => DestroyTree((long*)_Obj);
    internal static void cne(std.of* _Al, std.ov* _Obj) => DestroyTree((long*)_Obj);
    internal static void dne(std.pi* _Al, std.rf* _Obj) => DestroyTree((long*)_Obj);
    internal static void dng(std.gj* _Al, std.gk* _Obj) => DestroyTree((long*)_Obj);
    internal static void dnt(std.vs* _Obj) => DestroyTree((long*)_Obj);
    internal static void dnq(std.vx* _Obj) => DestroyTree((long*)_Obj);
    internal static void dnr(std.vy* _Obj) => DestroyTree((long*)_Obj);
    internal static void duj(std.ya* _Obj) => DestroyTree((long*)_Obj);
    internal static void ctj(std.pn* _Al, std.rk* _Obj) => DestroyList((long*)_Obj);
    internal static void cpy(std.pq* _Al, std.qd* _Obj) => DestroyList((long*)_Obj);
    internal static void cqa(std.pk* _Al, std.qe* _Obj) => DestroyList((long*)_Obj);
    internal static void doi(std.wk* _Al, std.wr* _Obj) => DestroyList((long*)_Obj);

    internal static void dnu(std.eh* _Obj)
    {
        NativeMemory.Free((void*)_Obj->_First);
        *_Obj = default;
    }

    internal static std.pm* dcx(std.rk* _List, long _Head, std.od* _Where) => (std.pm*)(*(long*)_Where != 0 ? *(long*)_Where : _Head);
    internal static std.pj* dcy(std.qe* _List, long _Head, std.oc* _Where) => (std.pj*)(*(long*)_Where != 0 ? *(long*)_Where : _Head);
    internal static std.pp* dcz(std.qd* _List, long _Head, std.oh* _Where) => (std.pp*)(*(long*)_Where != 0 ? *(long*)_Where : _Head);
    internal static std.wj* dsa(std.wr* _List, long _Head, std.wc* _Where) => (std.wj*)(*(long*)_Where != 0 ? *(long*)_Where : _Head);

    internal static void FormatString(long* _Val, void* _Source)
    {
        _Val[0] = (long)_Source;
        _Val[1] = (long)strnlen((sbyte*)_Source, ulong.MaxValue);
    }

    internal static void cyk(std.sh* _Val, d.lq* _Source) => FormatString((long*)_Val, _Source);
    internal static void cyl(std.sg* _Val, d.jr* _Source) => FormatString((long*)_Val, _Source);
    internal static void cym(std.sf* _Val, d.bn* _Source) => FormatString((long*)_Val, _Source);
    internal static void cyn(std.se* _Val, d.cq* _Source) => FormatString((long*)_Val, _Source);
    internal static void cyo(std.sd* _Val, d.ay* _Source) => FormatString((long*)_Val, _Source);
    internal static void cyp(std.sc* _Val, d.ln* _Source) => FormatString((long*)_Val, _Source);
    internal static void cyq(std.sb* _Val, d.az* _Source) => FormatString((long*)_Val, _Source);
    internal static void cyr(std.sa* _Val, d.be* _Source) => FormatString((long*)_Val, _Source);
    internal static void cys(std.rz* _Val, d.aw* _Source) => FormatString((long*)_Val, _Source);
    internal static void cyt(std.ry* _Val, d.lk* _Source) => FormatString((long*)_Val, _Source);
    internal static void cyu(std.rw* _Val, d.bs* _Source) => FormatString((long*)_Val, _Source);

    internal static void cwj(std.rb* _Val, QString* _Lo, QString* _Li) => *_Val = new std.rb { _A0 = _Lo, _A1 = _Li };
    internal static void cwk(std.ra* _Val, std.cg* _Parg, QString* _Prec, int* _Pdigs, QString* _Peb) => *_Val = new std.ra { _A0 = _Parg, _A1 = _Prec, _A2 = _Pdigs, _A3 = _Peb };
    internal static void cwl(std.qz* _Val, QString* _Lo, QString* _Li, QString* _Le, QString* _Lf) => *_Val = new std.qz { _A0 = _Lo, _A1 = _Li, _A2 = _Le, _A3 = _Lf };
    internal static void cwm(std.qu* _Val, QString* _Right) => *_Val = new std.qu { _A0 = _Right };
    internal static void dja(std.us* _Val, QSize* _Lo, QSize* _Li) => *_Val = new std.us { _A0 = _Lo, _A1 = _Li };
    internal static void diz(std.ut* _Val, QString* _Le, QImageReader.ImageReaderError* _Lf, QString* _Message) => *_Val = new std.ut { _A0 = _Le, _A1 = _Lf, _A2 = _Message };
    internal static void dkc(std.vd* _Val, int* _First, int* _Maxwidth) => *_Val = new std.vd { _A0 = _First, _A1 = _Maxwidth };
    internal static void dqy(std.wz* _Val, QString* _Lo, long* _Li) => *_Val = new std.wz { _A0 = _Lo, _A1 = _Li };
    internal static void dqz(std.wy* _Val, QString* _Lo, uint* _Li) => *_Val = new std.wy { _A0 = _Lo, _A1 = _Li };

    internal static void WriteDecimal(std.mw* _Val, std.mw _Out, string _Text)
    {
        foreach (char _Digit in _Text)
        {
            *_Out._Pos++ = (sbyte)_Digit;
        }
        *_Val = _Out;
    }

    /// <summary>
    /// The format specs and locale are ignored here and in the three members below, so every
    /// integer comes out as plain decimal with no width, fill, sign option, base or locale
    /// grouping, unlike std::format.
    /// </summary>
    internal static void ddj(std.mw* _Val, std.mw _Out, int _Value, std.na _Specs, std._Lazy_locale _Locale) => WriteDecimal(_Val, _Out, _Value.ToString());
    internal static void ddl(std.mw* _Val, std.mw _Out, uint _Value, std.na _Specs, std._Lazy_locale _Locale) => WriteDecimal(_Val, _Out, _Value.ToString());
    internal static void ddn(std.mw* _Val, std.mw _Out, long _Value, std.na _Specs, std._Lazy_locale _Locale) => WriteDecimal(_Val, _Out, _Value.ToString());
    internal static void ddp(std.mw* _Val, std.mw _Out, ulong _Value, std.na _Specs, std._Lazy_locale _Locale) => WriteDecimal(_Val, _Out, _Value.ToString());
}
