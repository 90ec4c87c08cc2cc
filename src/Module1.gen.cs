/*
 * Holds small native-interop helpers over raw memory. Most helpers read or overwrite the first 8
 * bytes of a structure, which holds a pointer, or forward to another member with the same
 * arguments. Four kinds of code go beyond forwarding: allocate-then-construct blocks that free
 * memory if construction throws, reference-count checks that decide whether a shared block is
 * freed, bounded string-length and overlap-tolerant copy routines, and a process-wide sync root.
 * The sync root is built from the AppDomainExitContext and AppDomainExitFlags fields and a counted
 * enter/exit scope. Callers must pair EnterSyncScope with ExitSyncScope and LockSyncRoot with
 * UnlockSyncRoot.
 */
#pragma warning disable

internal unsafe partial class Module1
{
    /// <summary>
    /// When the first 8 bytes of _Left are nonzero, they are passed to cqw and nothing is
    /// allocated. Otherwise a 24-byte block is built with edk and handed to cqv.
    /// </summary>
    internal static unsafe void EnsureNgHandle(ng* _Left)
    {
        if (*(long*)_Left != 0L)
        {
            cqw((QtPrivate.ny*)_Left);
            return;
        }
        // If @new returns null, edk is skipped and cqv receives a null _Tmp.
        og* _Allocated = (og*)@new(24ul);
        bool _CallDtor = false;
        og* _Tmp;
        try
        {
            _Tmp = _Allocated != null ? edk(_Allocated) : null;
            // The flag is set only after edk returns. If edk throws, the finally block still sees
            // false and frees the 24 bytes, so a failed construction does not leak the block.
            _CallDtor = true;
        }
        finally
        {
            if (!_CallDtor)
            {
                delete(_Allocated, 24ul);
            }
        }
        cqv((QtPrivate.ny*)_Left, _Tmp);
    }
    internal static unsafe void ClearPlainList(std.ps* _Allocator)
    {
        DestroyListNode((std.ot*)_Allocator);
    }
    /// <summary>
    /// _Object_count is passed twice to cre, once in each of its last two argument positions.
    /// </summary>
    internal static unsafe sbyte* CopyBytes(sbyte* _First, ulong _Object_count, sbyte* _Dest) => cre(_First, _Dest, _Object_count, _Object_count);
    /// <summary>
    /// Reads the byte once through _Val and searches [_First, _Last) for it with FindByteTrivial.
    /// </summary>
    internal static unsafe sbyte* FindByteInRange(sbyte* _First, sbyte* _Last, sbyte* _Val)
    {
        sbyte _Value = *_Val;
        // Every sbyte lies in -128..127, so this branch is taken for every input and the search
        // result is returned.
        if (_Value >= -128 && _Value <= 127)
        {
            return FindByteTrivial(_First, _Last, _Value);
        }
        return _Last;
    }
    /// <summary>
    /// Stores _Pnode as the first 8 bytes of _Val and returns _Val. _Plist is not read.
    /// </summary>
    internal static unsafe std.qn* InitFromNode(std.qn* _Val, std.pp* _Pnode, std.pq* _Plist)
    {
        *(long*)_Val = (long)_Pnode;
        return _Val;
    }
    internal static unsafe std.qf* InitFromNodeQf(std.qf* _Val, std.pj* _Pnode, std.pk* _Plist)
    {
        *(long*)_Val = (long)_Pnode;
        return _Val;
    }
    /// <summary>
    /// Overwrites the first 8 bytes of _Obj with the value cti computes from the same memory,
    /// reinterpreted as std.oo.
    /// </summary>
    internal static unsafe void ResetNodePointer(std.nq* _Obj)
    {
        *(long*)_Obj = cti((std.oo*)_Obj);
    }
    internal static unsafe std.qo* InitFromNodeQo(std.qo* _Val, std.pm* _Pnode, std.pn* _Plist)
    {
        *(long*)_Val = (long)_Pnode;
        return _Val;
    }
    /// <summary>
    /// The same address is passed twice to ctj, viewed once as std.pn and once as std.rk.
    /// </summary>
    internal static unsafe void DestroyListNode(std.ot* _Allocator)
    {
        ctj((std.pn*)_Allocator, (std.rk*)_Allocator);
    }
    internal static unsafe void ResetTreeNodePointer(std.nw* _Obj)
    {
        *(long*)_Obj = ctk((std.ov*)_Obj);
    }
    internal static unsafe std.cg* AssignString(std.cg* _Val, std.cg* _Right)
    {
        // Without this identity check, cdk would run on the very object that cdm then reads from
        // when _Val and _Right are the same.
        if (_Val != _Right)
        {
            cdk(_Val);
            cdm(_Val, _Right);
        }
        return _Val;
    }
    /// <summary>
    /// memmove copes with overlapping ranges, unlike a plain forward copy. The destination _First1
    /// is returned, not the end of the copied range.
    /// </summary>
    internal static unsafe sbyte* MoveBytes(sbyte* _First1, sbyte* _First2, ulong _Count)
    {
        memmove(_First1, _First2, _Count);
        return _First1;
    }
    internal static unsafe sbyte* FindByteInRangeChecked(sbyte* _First, sbyte* _Last, sbyte* _Val)
    {
        sbyte _Value = *_Val;
        if (_Value >= -128 && _Value <= 127)
        {
            return FindByteTrivialAlt(_First, _Last, _Value);
        }
        return _Last;
    }
    /// <summary>
    /// This and the following Init helpers forward the arguments unchanged to a single builder and
    /// return _Val, so calls can be chained.
    /// </summary>
    internal static unsafe std.qu* InitWithString(std.qu* _Val, QString* _Right)
    {
        cwm(_Val, _Right);
        return _Val;
    }
    internal static unsafe std.qz* InitWithFourStrings(std.qz* _Val, QString* _Lo, QString* _Li, QString* _Le, QString* _Lf)
    {
        cwl(_Val, _Lo, _Li, _Le, _Lf);
        return _Val;
    }
    internal static unsafe std.ra* InitWithStringAndInt(std.ra* _Val, std.cg* _Parg, QString* _Prec, int* _Pdigs, QString* _Peb)
    {
        cwk(_Val, _Parg, _Prec, _Pdigs, _Peb);
        return _Val;
    }
    internal static unsafe std.rb* InitWithTwoStrings(std.rb* _Val, QString* _Lo, QString* _Li)
    {
        cwj(_Val, _Lo, _Li);
        return _Val;
    }
    /// <summary>
    /// Copies the pointer stored in *_StolenPtr into *_Obj. The source pointer is left unchanged,
    /// so both locations refer to the same object afterwards.
    /// </summary>
    internal static unsafe void AssignIteratorPointer(std.nz** _Obj, std.nz** _StolenPtr)
    {
        *_Obj = *_StolenPtr;
    }
    internal static unsafe void AssignIteratorPointerOe(std.oe** _Obj, std.oe** _StolenP)
    {
        *_Obj = *_StolenP;
    }
    internal static unsafe sbyte* FindByteTrivial(sbyte* _First, sbyte* _Last, sbyte _Val)
    {
        // The sbyte is reinterpreted as an unsigned byte without a range check, so -1 is searched
        // for as 255.
        return (sbyte*)__std_find_trivial_1(_First, _Last, unchecked((byte)_Val));
    }
    /// <summary>
    /// Identity helpers: each returns its argument unchanged.
    /// </summary>
    internal static unsafe d.jp* ReturnSameJp(d.jp* _Arg) => _Arg;
    internal static unsafe d.hp* ReturnSameHp(d.hp* _Arg) => _Arg;
    internal static unsafe d.hz* ReturnSameHz(d.hz* _Arg) => _Arg;
    internal static unsafe d.jm* ReturnSameJm(d.jm* _Arg) => _Arg;
    internal static unsafe d.jt* ReturnSameJt(d.jt* _Arg) => _Arg;
    /// <summary>
    /// Each MaxSize helper ignores its argument and returns a fixed limit for its type.
    /// </summary>
    internal static unsafe ulong MaxSizeNq(std.nq* __unnamed000) => 288230376151711743ul;
    internal static unsafe ulong MaxSizeNw(std.nw* __unnamed000) => 288230376151711743ul;
    /// <summary>
    /// Passes _Obj to cxi unconditionally, unlike ReleaseSpBuffer, which checks for null first.
    /// </summary>
    internal static unsafe void DestroyQr(std.qr* _Obj)
    {
        cxi(_Obj);
    }
    internal static unsafe sbyte* FindByteTrivialAlt(sbyte* _First, sbyte* _Last, sbyte _Val)
    {
        return (sbyte*)__std_find_trivial_1(_First, _Last, unchecked((byte)_Val));
    }
    internal static unsafe std.rw* InitRw(std.rw* _Val, d.bs* _Source)
    {
        cyu(_Val, _Source);
        return _Val;
    }
    internal static unsafe std.ry* InitRy(std.ry* _Val, d.lk* _Source)
    {
        cyt(_Val, _Source);
        return _Val;
    }
    internal static unsafe std.rz* InitRz(std.rz* _Val, d.aw* _Source)
    {
        cys(_Val, _Source);
        return _Val;
    }
    internal static unsafe std.sa* InitSa(std.sa* _Val, d.be* _Source)
    {
        cyr(_Val, _Source);
        return _Val;
    }
    internal static unsafe std.sb* InitSb(std.sb* _Val, d.az* _Source)
    {
        cyq(_Val, _Source);
        return _Val;
    }
    internal static unsafe std.sc* InitSc(std.sc* _Val, d.ln* _Source)
    {
        cyp(_Val, _Source);
        return _Val;
    }
    internal static unsafe std.sd* InitSd(std.sd* _Val, d.ay* _Source)
    {
        cyo(_Val, _Source);
        return _Val;
    }
    internal static unsafe std.se* InitSe(std.se* _Val, d.cq* _Source)
    {
        cyn(_Val, _Source);
        return _Val;
    }
    internal static unsafe std.sf* InitSf(std.sf* _Val, d.bn* _Source)
    {
        cym(_Val, _Source);
        return _Val;
    }
    internal static unsafe std.sg* InitSg(std.sg* _Val, d.jr* _Source)
    {
        cyl(_Val, _Source);
        return _Val;
    }
    internal static unsafe std.sh* InitSh(std.sh* _Val, d.lq* _Source)
    {
        cyk(_Val, _Source);
        return _Val;
    }
    internal static unsafe void AssignPhPointer(std.ph** _Obj, std.ph** _StolenPtr)
    {
        *_Obj = *_StolenPtr;
    }
    internal static unsafe void AssignPjPointer(std.pj** _Obj, std.pj** _StolenP)
    {
        *_Obj = *_StolenP;
    }
    internal static unsafe void AssignPmPointer(std.pm** _Obj, std.pm** _StolenPtr)
    {
        *_Obj = *_StolenPtr;
    }
    internal static unsafe void AssignPpPointer(std.pp** _Obj, std.pp** _StolenP)
    {
        *_Obj = *_StolenP;
    }
    internal static unsafe void AssignNzPointer(std.nz** _Obj, std.nz** _StolenPtr)
    {
        *_Obj = *_StolenPtr;
    }
    internal static unsafe void AssignOePointer(std.oe** _Obj, std.oe** _StolenP)
    {
        *_Obj = *_StolenP;
    }
    /// <summary>
    /// Overwrites the first 8 bytes of _Where with the value cyd computes from the same memory,
    /// reinterpreted as std.qd.
    /// </summary>
    internal static unsafe void ResetOxPointer(std.ox* _Where)
    {
        *(long*)_Where = cyd((std.qd*)_Where);
    }
    internal static unsafe ulong MaxSizeOx(std.ox* __unnamed000) => 209622091746699450ul;
    internal static unsafe void ResetOqPointer(std.oq* _Where)
    {
        *(long*)_Where = cye((std.qe*)_Where);
    }
    internal static unsafe ulong MaxSizeOq(std.oq* __unnamed000) => 288230376151711743ul;
    internal static unsafe void ResetOtPointer(std.ot* _Obj)
    {
        *(long*)_Obj = cyf((std.rk*)_Obj);
    }
    internal static unsafe ulong MaxSizeOt(std.ot* __unnamed000) => 230584300921369395ul;
    internal static unsafe ulong MaxSizeOl(std.ol* __unnamed000) => 329406144173384850ul;
    /// <summary>
    /// Returns _Byte unchanged. The pointer and _Cvtvec arguments are ignored.
    /// </summary>
    internal static unsafe sbyte ReturnByte(sbyte _Byte, sbyte* __unnamed001, _Cvtvec* __unnamed002) => _Byte;
    /// <summary>
    /// Treats the first 8 bytes of _Obj as a buffer address and passes it to cxi only when it is
    /// nonzero.
    /// </summary>
    internal static unsafe void ReleaseSpBuffer(std.sp* _Obj)
    {
        ulong _Val = (ulong)(*(long*)_Obj);
        if (_Val != 0ul)
        {
            cxi((void*)_Val);
        }
    }
    internal static unsafe void AssignPpPointerAlt(std.pp** _Obj, std.pp** _StolenP)
    {
        *_Obj = *_StolenP;
    }
    internal static unsafe void AssignPjPointerAlt(std.pj** _Obj, std.pj** _StolenP)
    {
        *_Obj = *_StolenP;
    }
    internal static unsafe void AssignPmPointerAlt(std.pm** _Obj, std.pm** _StolenP)
    {
        *_Obj = *_StolenP;
    }
    internal static unsafe ulong MaxSizeQr(std.qr* __unnamed001) => 288230376151711743ul;
    /// <summary>
    /// Reads the head pointer from the first 8 bytes of the list and passes it to dcx with _Where.
    /// The list memory is passed as std.rk.
    /// </summary>
    internal static unsafe std.pm* GetListNodeForOt(std.ot* _List, std.od* _Where)
    {
        long _Head = *(long*)_List;
        return dcx((std.rk*)_List, _Head, _Where);
    }
    internal static unsafe std.pj* GetNodeForOq(std.oq* _List, std.oc* _Where)
    {
        long _Head = *(long*)_List;
        return dcy((std.qe*)_List, _Head, _Where);
    }
    internal static unsafe std.pp* GetNodeForOx(std.ox* _List, std.oh* _Where)
    {
        long _Head = *(long*)_List;
        return dcz((std.qd*)_List, _Head, _Where);
    }
    /// <summary>
    /// _Specs is dereferenced and passed by value, so ddj receives a copy of the specs. The result
    /// is written through _Val, which is then returned.
    /// </summary>
    internal static unsafe std.mw* FormatInt(std.mw* _Val, std.mw _Out, int _Value, std.na* _Specs, std._Lazy_locale _Locale)
    {
        ddj(_Val, _Out, _Value, *_Specs, _Locale);
        return _Val;
    }
    internal static unsafe std.mw* FormatUInt(std.mw* _Val, std.mw _Out, uint _Value, std.na* _Specs, std._Lazy_locale _Locale)
    {
        ddl(_Val, _Out, _Value, *_Specs, _Locale);
        return _Val;
    }
    internal static unsafe std.mw* FormatLong(std.mw* _Val, std.mw _Out, long _Value, std.na* _Specs, std._Lazy_locale _Locale)
    {
        ddn(_Val, _Out, _Value, *_Specs, _Locale);
        return _Val;
    }
    internal static unsafe std.mw* FormatULong(std.mw* _Val, std.mw _Out, ulong _Value, std.na* _Specs, std._Lazy_locale _Locale)
    {
        ddp(_Val, _Out, _Value, *_Specs, _Locale);
        return _Val;
    }
    /// <summary>
    /// These three helpers forward to the matching CodeProgressHelper operations on the same
    /// object.
    /// </summary>
    internal static unsafe void ResetProgress(CodeProgressHelper* _Obj)
    {
        ResetProgressValue(_Obj);
    }
    internal static unsafe void SetProgressPercentage(CodeProgressHelper* _Obj, int percentage)
    {
        SetProgressValue(_Obj, percentage);
    }
    internal static unsafe void CompleteProgress(CodeProgressHelper* _Obj)
    {
        CompleteProgressValue(_Obj);
    }
    internal static unsafe QtPrivate.QSlotObjectBase* CreateFunctorSlot(d.km* func)
    {
        QtPrivate.uf* _Allocated = (QtPrivate.uf*)@new(24ul);
        bool _CallDtor = false;
        QtPrivate.uf* _Tmp;
        try
        {
            _Tmp = _Allocated != null ? efn(_Allocated, func) : null;
            _CallDtor = true;
        }
        finally
        {
            if (!_CallDtor)
            {
                delete(_Allocated, 24ul);
            }
        }
        return (QtPrivate.QSlotObjectBase*)_Tmp;
    }
    internal static unsafe QtPrivate.QSlotObjectBase* CreateFunctorSlotJl(d.jl* func)
    {
        QtPrivate.ue* _Allocated = (QtPrivate.ue*)@new(24ul);
        bool _CallDtor = false;
        QtPrivate.ue* _Tmp;
        try
        {
            _Tmp = _Allocated != null ? efm(_Allocated, func) : null;
            _CallDtor = true;
        }
        finally
        {
            if (!_CallDtor)
            {
                delete(_Allocated, 24ul);
            }
        }
        return (QtPrivate.QSlotObjectBase*)_Tmp;
    }
    internal static unsafe d.jl* ReturnSameJl(d.jl* _Arg) => _Arg;
    internal static unsafe d.km* ReturnSameKm(d.km* _Arg) => _Arg;
    /// <summary>
    /// dgl is called with the message and _Val, and _Val is returned.
    /// </summary>
    internal static unsafe std.ug* AssignUgString(std.ug* _Val, std.cg* _Message)
    {
        dgl(_Val, _Message);
        return _Val;
    }
    internal static unsafe void DestroyLf(std.lf* _Obj)
    {
        dho((std.un*)_Obj);
    }
    /// <summary>
    /// Forwards to AskOpenFileName. Nothing is returned here, so any chosen file name comes back
    /// only through that call or its effects.
    /// </summary>
    internal static unsafe void ShowOpenDialog(ScriptFunctionsHelper* _Obj, QWidget* parentWidget, QString* path, QString* title)
    {
        AskOpenFileName(_Obj, parentWidget, path, title);
    }
    internal static unsafe void ShowSaveDialog(ScriptFunctionsHelper* _Obj, QWidget* parentWidget, QString* path, QString* title)
    {
        AskSaveFileName(_Obj, parentWidget, path, title);
    }
    /// <summary>
    /// Passes the popup to eec as a QDialog.
    /// </summary>
    internal static unsafe void CloseRtfPopup(RtfPopup* _Obj)
    {
        eec((QDialog*)_Obj);
    }
    /// <summary>
    /// Reinterprets the block as Block24f and goes through FreeIfNotNull's reference check before
    /// any memory is released.
    /// </summary>
    internal static unsafe void DestroyUh(Block24a* _Obj)
    {
        FreeIfNotNull((Block24f*)_Obj);
    }
    /// <summary>
    /// efg() supplies the first argument, and the message is sent at Debug level with two QSize
    /// arguments.
    /// </summary>
    internal static unsafe void LogSizeDebug(d.mh* format, QSize* arg2, QSize* arg3)
    {
        die(efg(), MOBase.log.Levels.Debug, format, arg2, arg3);
    }
    /// <summary>
    /// Sent at Error level. The reader error value is passed by pointer along with the two strings.
    /// </summary>
    internal static unsafe void LogImageReadError(d.co* format, QString* arg2, QImageReader.ImageReaderError* arg3, QString* arg4)
    {
        dif(efg(), MOBase.log.Levels.Error, format, arg2, arg3, arg4);
    }
    /// <summary>
    /// The stored block is released only when IsNullOrStillReferencedUm returns false, meaning a
    /// nonzero pointer whose release check says no other references remain.
    /// </summary>
    internal static unsafe void FreeIfNotNull(Block24f* _Obj)
    {
        if (!IsNullOrStillReferencedUm(_Obj))
        {
            // dhz receives the object before free, while the block it points to is still
            // allocated. Reversing these two lines would hand dhz freed memory.
            dhz((QtPrivate.uo*)_Obj);
            free(*(long*)_Obj);
        }
    }
    /// <summary>
    /// Uses the Fk check on the same memory viewed as Block24j. Unlike FreeIfNotNull, it has no dhz
    /// step before free.
    /// </summary>
    internal static unsafe void FreeLaIfNotNull(Block24e* _Obj)
    {
        if (!IsNullOrStillReferencedFk((Block24j*)_Obj))
        {
            free(*(long*)_Obj);
        }
    }
    internal static unsafe QtPrivate.QSlotObjectBase* CreateFunctorSlotJv(d.jv* func)
    {
        QtPrivate.ur* _Allocated = (QtPrivate.ur*)@new(24ul);
        bool _CallDtor = false;
        QtPrivate.ur* _Tmp;
        try
        {
            _Tmp = _Allocated != null ? egd(_Allocated, func) : null;
            _CallDtor = true;
        }
        finally
        {
            if (!_CallDtor)
            {
                delete(_Allocated, 24ul);
            }
        }
        return (QtPrivate.QSlotObjectBase*)_Tmp;
    }
    internal static unsafe QtPrivate.QSlotObjectBase* CreateFunctorSlotIm(d.im* func)
    {
        QtPrivate.uq* _Allocated = (QtPrivate.uq*)@new(24ul);
        bool _CallDtor = false;
        QtPrivate.uq* _Tmp;
        try
        {
            _Tmp = _Allocated != null ? egc(_Allocated, func) : null;
            _CallDtor = true;
        }
        finally
        {
            if (!_CallDtor)
            {
                delete(_Allocated, 24ul);
            }
        }
        return (QtPrivate.QSlotObjectBase*)_Tmp;
    }
    internal static unsafe QtPrivate.QSlotObjectBase* CreateFunctorSlotHa(d.ha* func)
    {
        QtPrivate.up* _Allocated = (QtPrivate.up*)@new(24ul);
        bool _CallDtor = false;
        QtPrivate.up* _Tmp;
        try
        {
            _Tmp = _Allocated != null ? egb(_Allocated, func) : null;
            _CallDtor = true;
        }
        finally
        {
            if (!_CallDtor)
            {
                delete(_Allocated, 24ul);
            }
        }
        return (QtPrivate.QSlotObjectBase*)_Tmp;
    }
    /// <summary>
    /// The block pointer is read from the first 8 bytes of _Obj. Only ReleaseLeavesOtherReferences
    /// decides the nonzero case.
    /// </summary>
    internal static unsafe bool IsNullOrStillReferencedUm(Block24f* _Obj)
    {
        ulong _Data = (ulong)(*(long*)_Obj);
        // Returns false only for a nonzero pointer whose ReleaseLeavesOtherReferences check is
        // false. A null pointer returns true, so FreeIfNotNull skips both dhz and free.
        if (_Data != 0ul && !ReleaseLeavesOtherReferences((std.dp*)_Data))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Frees the stored block only when IsNullOrStillReferencedFk returns false. A zero pointer is
    /// never passed to free.
    /// </summary>
    internal static unsafe void FreeFkIfNotNull(Block24j* _Obj)
    {
        if (!IsNullOrStillReferencedFk(_Obj))
        {
            free(*(long*)_Obj);
        }
    }
    internal static unsafe bool IsNullOrStillReferencedFk(Block24j* _Obj)
    {
        ulong _Data = (ulong)(*(long*)_Obj);
        if (_Data != 0ul && !ReleaseLeavesOtherReferences((std.dp*)_Data))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Both sides are reinterpreted as Block24j and passed to djj.
    /// </summary>
    internal static unsafe void AssignLa(Block24e* _Obj, Block24e* _Right)
    {
        djj((Block24j*)_Obj, (Block24j*)_Right);
    }
    internal static unsafe std.us* InitUsSizes(std.us* _Val, QSize* _Lo, QSize* _Li)
    {
        dja(_Val, _Lo, _Li);
        return _Val;
    }
    internal static unsafe std.ut* InitUtImageError(std.ut* _Val, QString* _Le, QImageReader.ImageReaderError* _Lf, QString* _Message)
    {
        diz(_Val, _Le, _Lf, _Message);
        return _Val;
    }
    internal static unsafe d.ha* ReturnSameHa(d.ha* _Arg)
    {
        return _Arg;
    }
    internal static unsafe d.im* ReturnSameIm(d.im* _Arg)
    {
        return _Arg;
    }
    internal static unsafe d.jv* ReturnSameJv(d.jv* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Returns false only for a nonzero pointer whose eam reading, taken with relaxed ordering, is
    /// at most 1. For example, a reading of 1 gives false and a reading of 2 gives true. A null
    /// pointer also gives true.
    /// </summary>
    internal static unsafe bool NeedsDetachUm(Block24f* _Obj)
    {
        ulong _Data = (ulong)(*(long*)_Obj);
        if (_Data != 0ul && eam(_Data, std.memory_order.memory_order_relaxed) <= 1)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Same test as NeedsDetachUm, applied to a Block24j.
    /// </summary>
    internal static unsafe bool NeedsDetachFk(Block24j* _Obj)
    {
        ulong _Data = (ulong)(*(long*)_Obj);
        if (_Data != 0ul && eam(_Data, std.memory_order.memory_order_relaxed) <= 1)
        {
            return false;
        }
        return true;
    }
    internal static unsafe std.vd* InitVdInts(std.vd* _Val, int* _First, int* _Maxwidth)
    {
        dkc(_Val, _First, _Maxwidth);
        return _Val;
    }
    /// <summary>
    /// Returns true for every plugin pointer without reading it.
    /// </summary>
    internal static unsafe bool AlwaysTruePlugin(MOBase.IPlugin* _Obj) => true;
    /// <summary>
    /// Has an empty body: the archive, reinstallation flag and mod are ignored.
    /// </summary>
    internal static unsafe void OnInstallerInstall(MOBase.IPluginInstaller* _Obj, QString* archive, bool reinstallation, MOBase.IModInterface* currentMod)
    {
    }
    internal static unsafe void OnInstallerFinished(MOBase.IPluginInstaller* _Obj, MOBase.IPluginInstaller.EInstallResult result, MOBase.IModInterface* newMod)
    {
    }
    internal static unsafe void DestroyVo(std.vo* _Obj)
    {
        dnr((std.vy*)_Obj);
    }
    internal static unsafe void DestroyVp(std.vp* _Obj)
    {
        dnq((std.vx*)_Obj);
    }
    internal static unsafe void DestroyVq(Block24b* _Obj)
    {
        FreeVwIfNotNull((Block24g*)_Obj);
    }
    /// <summary>
    /// Returns the fixed value 500 for every object.
    /// </summary>
    internal static unsafe uint GetOmodPriority(InstallerOMOD* _Obj) => 500u;
    /// <summary>
    /// Always returns false, whatever the object's state.
    /// </summary>
    internal static unsafe bool CanInstallOmod(InstallerOMOD* _Obj) => false;
    internal static unsafe void DestroyVr(std.vr* _Obj)
    {
        DestroyOl((std.ol*)_Obj);
    }
    internal static unsafe void DestroyVt(vt* _Obj)
    {
        dmd((QtPrivate.vv*)_Obj);
    }
    /// <summary>
    /// Takes the pointer out of _Right and zeroes _Right's first 8 bytes before dns runs. The
    /// pointer then exists only in _Tmp and in what dns does with it.
    /// </summary>
    internal static unsafe std.fn* MoveAssignFn(std.fn* _Obj, std.fn* _Right)
    {
        OMODFrameworkWrapper* _Tmp = *(OMODFrameworkWrapper**)_Right;
        *((long*)(_Right)) = default(long);
        dns(_Obj, _Tmp);
        return _Obj;
    }
    /// <summary>
    /// Sent at Debug level through efg(), with a string and an unsigned integer.
    /// </summary>
    internal static unsafe void LogUintMessage(d.vh* format, QString* arg2, uint* arg3)
    {
        dnx(efg(), MOBase.log.Levels.Debug, format, arg2, arg3);
    }
    internal static unsafe void LogLongMessage(d.mu* format, QString* arg2, long* arg3)
    {
        dny(efg(), MOBase.log.Levels.Debug, format, arg2, arg3);
    }
    /// <summary>
    /// Follows the pointer stored in the iterator's first 8 bytes and returns the address 56 bytes
    /// past it as a QByteArray. Nothing is read or checked at that address.
    /// </summary>
    internal static unsafe QByteArray* GetIteratorData(vt.iterator* _Obj)
    {
        return (QByteArray*)(*(long*)_Obj + 56L);
    }
    /// <summary>
    /// The same address is passed twice to dne, viewed once as std.pi and once as std.rf.
    /// </summary>
    internal static unsafe void DestroyOl(std.ol* _Obj)
    {
        dne((std.pi*)_Obj, (std.rf*)_Obj);
    }
    /// <summary>
    /// Follows the same order as FreeIfNotNull: dnj runs on the object before free releases the
    /// stored block.
    /// </summary>
    internal static unsafe void FreeVwIfNotNull(Block24g* _Obj)
    {
        if (!IsNullOrStillReferencedVw(_Obj))
        {
            dnj((QtPrivate.wi*)_Obj);
            free(*(long*)_Obj);
        }
    }
    internal static unsafe void DestroyVx(std.vx* _Obj)
    {
        dnq(_Obj);
    }
    internal static unsafe void DestroyVy(std.vy* _Obj)
    {
        dnr(_Obj);
    }
    /// <summary>
    /// The same address is passed twice to dng, viewed as std.gj and as std.gk.
    /// </summary>
    internal static unsafe void DestroyFm(std.fm* _Obj)
    {
        dng((std.gj*)_Obj, (std.gk*)_Obj);
    }
    internal static unsafe void DestroyVs(std.vs* _Obj)
    {
        dnt(_Obj);
    }
    internal static unsafe void DestroyEh(std.eh* _Obj)
    {
        dnu(_Obj);
    }
    internal static unsafe void DestroyWd(std.wd* _Obj)
    {
        DestroyWf((std.wf*)_Obj);
    }
    internal static unsafe void DestroyWf(std.wf* _Obj)
    {
        doi((std.wk*)_Obj, (std.wr*)_Obj);
    }
    /// <summary>
    /// Returns true only for a nonzero pointer whose relaxed eam reading differs from 1. A null
    /// pointer gives false, whereas the NeedsDetach helpers give true for null.
    /// </summary>
    internal static unsafe bool HasOtherReferencesVv(QtPrivate.vv* _Obj)
    {
        ulong _Data = (ulong)(*(long*)_Obj);
        return _Data != 0ul && eam(_Data, std.memory_order.memory_order_relaxed) != 1;
    }
    internal static unsafe void EnsureVtHandle(vt* _Obj)
    {
        // A nonzero first word goes to doz. A zero word leads to a new 24-byte block being built.
        if (*(long*)_Obj != 0L)
        {
            doz((QtPrivate.vv*)_Obj);
        }
        else
        {
            // Same allocate, build and free-on-throw pattern as EnsureNgHandle, with eho as
            // the constructor and doy receiving the result.
            wb* _Allocated = (wb*)@new(24ul);
            // The flag is set only after eho returns, so a throwing constructor causes the 24
            // bytes to be deleted in the finally block.
            bool _CallDtor = false;
            wb* _Tmp;
            try
            {
                _Tmp = _Allocated != null ? eho(_Allocated) : null;
                _CallDtor = true;
            }
            finally
            {
                if (!_CallDtor)
                {
                    delete(_Allocated, 24ul);
                }
            }
            doy((QtPrivate.vv*)_Obj, _Tmp);
        }
    }
    /// <summary>
    /// Returns false only when the stored pointer is nonzero and ReleaseLeavesOtherReferences
    /// returns false. FreeVwIfNotNull frees only in that case.
    /// </summary>
    internal static unsafe bool IsNullOrStillReferencedVw(Block24g* _Obj)
    {
        ulong _Data = (ulong)(*(long*)_Obj);
        if (_Data != 0ul && !ReleaseLeavesOtherReferences((std.dp*)_Data))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Ignores its argument and always returns true.
    /// </summary>
    internal static unsafe bool AlwaysTrueVm(k.__l2.vm* _Arg)
    {
        return true;
    }
    internal static unsafe bool AlwaysTrueVn(k.__l2.vn* _Arg)
    {
        return true;
    }
    /// <summary>
    /// Frees the 16-byte object only when _Dealloc is true. Otherwise the memory is left untouched.
    /// </summary>
    internal static unsafe void DeallocateWn(std.wn* _Obj, bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(_Obj, 16ul);
        }
    }
    internal static unsafe void DeallocateWm(std.wm* _Obj, bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(_Obj, 16ul);
        }
    }
    /// <summary>
    /// Stores _Pnode as the first 8 bytes of _Val. _Plist is not read.
    /// </summary>
    internal static unsafe std.wv* InitWvFromNode(std.wv* _Val, std.wj* _Pnode, std.wk* _Plist)
    {
        *(long*)_Val = (long)_Pnode;
        return _Val;
    }
    /// <summary>
    /// Overwrites the first 8 bytes of _Obj with dpu's result for the same memory viewed as std.rf.
    /// </summary>
    internal static unsafe void ResetOlPointer(std.ol* _Obj)
    {
        *((long*)_Obj) = dpu((std.rf*)_Obj);
    }
    internal static unsafe void ResetFmPointer(std.fm* _Obj)
    {
        *((long*)_Obj) = dpv((std.gk*)_Obj);
    }
    /// <summary>
    /// Passes the stored buffer to dnu only when it is nonzero.
    /// </summary>
    internal static unsafe void ReleaseWw(std.ww* _Obj)
    {
        ulong _Buffer = (ulong)(*((long*)_Obj));
        if (_Buffer != 0ul)
        {
            dnu((std.eh*)_Buffer);
        }
    }
    internal static unsafe std.wy* InitWyUint(std.wy* _Val, QString* _Lo, uint* _Li)
    {
        dqz(_Val, _Lo, _Li);
        return _Val;
    }
    internal static unsafe std.wz* InitWzLong(std.wz* _Val, QString* _Lo, long* _Li)
    {
        dqy(_Val, _Lo, _Li);
        return _Val;
    }
    internal static unsafe void AssignGrPointer(std.gr** _Obj, std.gr** _Right)
    {
        *_Obj = *_Right;
    }
    /// <summary>
    /// Forwards to CopyMappingStrings with the target first and the source second.
    /// </summary>
    internal static unsafe void AssignMapping(Mapping* _Obj, Mapping* _Right)
    {
        CopyMappingStrings(_Obj, _Right);
    }
    internal static unsafe ulong MaxSizeFm(std.fm* __unnamed000) => 288230376151711743ul;
    internal static unsafe ulong MaxSizeVs(std.vs* __unnamed000) => 329406144173384850ul;
    internal static unsafe ulong MaxSizeEh(std.eh* __unnamed000) => 1152921504606846975ul;
    internal static unsafe void AssignWjPointer(std.wj** _Obj, std.wj** _Right)
    {
        *_Obj = *_Right;
    }
    internal static unsafe void AssignPhPointerAlt(std.ph** _Obj, std.ph** _StolenP)
    {
        *_Obj = *_StolenP;
    }
    internal static unsafe void AssignGrPointerAlt(std.gr** _Obj, std.gr** _StolenP)
    {
        *_Obj = *_StolenP;
    }
    internal static unsafe void ResetWfPointer(std.wf* _Obj)
    {
        *((long*)_Obj) = drl((std.wr*)_Obj);
    }
    internal static unsafe ulong MaxSizeWf(std.wf* __unnamed000) => 230584300921369395ul;
    /// <summary>
    /// Moves the QTemporaryFile pointer from _Right into _Val and zeroes _Right's first 8 bytes, so
    /// the pointer ends up stored only in _Val.
    /// </summary>
    internal static unsafe std.gy* MoveAssignGy(std.gy* _Val, std.gy* _Right)
    {
        QTemporaryFile* _Ptr = *((QTemporaryFile**)_Right);
        *((long*)(_Right)) = default(long);
        *((QTemporaryFile**)(_Val)) = _Ptr;
        return _Val;
    }
    internal static unsafe void AssignWjPointerAlt(std.wj** _Obj, std.wj** _Right)
    {
        *_Obj = *_Right;
    }
    /// <summary>
    /// Reads the head pointer from the first 8 bytes and passes it to dsa with _Where. The object
    /// memory is passed as std.wr.
    /// </summary>
    internal static unsafe std.wj* GetNodeForWf(std.wf* _Obj, std.wc* _Where)
    {
        long _Head = *((long*)_Obj);
        return dsa((std.wr*)_Obj, _Head, _Where);
    }
    /// <summary>
    /// Passes the raw value in the first 8 bytes to ebx without checking for zero.
    /// </summary>
    internal static unsafe void ReleaseXpHandle(msclr.interop.details.xp* _Obj)
    {
        ebx(*((long*)_Obj));
    }
    /// <summary>
    /// Ignores str and returns sz reinterpreted as unsigned. For example, a negative sz of -1
    /// becomes the largest ulong value.
    /// </summary>
    internal static unsafe ulong StringLengthFromSize(sbyte* str, long sz) => (ulong)sz;
    /// <summary>
    /// A null pointer gives 0. Otherwise strnlen scans at most 11 bytes: "abc" followed by a zero
    /// byte gives 3, and 20 nonzero bytes give 11.
    /// </summary>
    internal static unsafe long SafeStrLen11(d.bi* str)
    {
        long _Length;
        if (str == default)
        {
            _Length = default;
        }
        else
        {
            // The 11-byte cap means memory past the eleventh byte is never read, even when no zero
            // byte is found.
            _Length = (long)strnlen((sbyte*)str, 11ul);
        }
        return _Length;
    }
    /// <summary>
    /// Same as SafeStrLen11 but capped at 15 bytes. The next four helpers differ only in their
    /// caps: 17, 6, 10 and 19.
    /// </summary>
    internal static unsafe long SafeStrLen15(d.av* str)
    {
        long _Length;
        if (str == default)
        {
            _Length = default;
        }
        else
        {
            _Length = (long)strnlen((sbyte*)str, 15ul);
        }
        return _Length;
    }
    internal static unsafe long SafeStrLen17(d.bo* str)
    {
        long _Length;
        if (str == default)
        {
            _Length = default;
        }
        else
        {
            _Length = (long)strnlen((sbyte*)str, 17ul);
        }
        return _Length;
    }
    internal static unsafe long SafeStrLen6(d.bk* str)
    {
        long _Length;
        if (str == default)
        {
            _Length = default;
        }
        else
        {
            _Length = (long)strnlen((sbyte*)str, 6ul);
        }
        return _Length;
    }
    internal static unsafe long SafeStrLen10(d.bf* str)
    {
        long _Length;
        if (str == default)
        {
            _Length = default;
        }
        else
        {
            _Length = (long)strnlen((sbyte*)str, 10ul);
        }
        return _Length;
    }
    internal static unsafe long SafeStrLen19(d.az* str)
    {
        long _Length;
        if (str == default)
        {
            _Length = default;
        }
        else
        {
            _Length = (long)strnlen((sbyte*)str, 19ul);
        }
        return _Length;
    }
    /// <summary>
    /// Returns true for every label without reading it.
    /// </summary>
    internal static unsafe bool AlwaysTrueFixedAspect(FixedAspectRatioImageLabel* __unnamed000) => true;
    /// <summary>
    /// Reinterprets the block as Block24h and frees the stored pointer only when
    /// IsNullOrStillReferencedXz returns false.
    /// </summary>
    internal static unsafe void FreeXvIfNotNull(Block24c* _Obj)
    {
        if (!IsNullOrStillReferencedXz((Block24h*)_Obj))
        {
            free(*((long*)_Obj));
        }
    }
    internal static unsafe void DestroyXw(std.xw* _Obj)
    {
        duj((std.ya*)_Obj);
    }
    /// <summary>
    /// Passes the bpp member as the middle argument of duh, between the target and the source.
    /// </summary>
    internal static unsafe std.lf* InitLfFromLa(std.lf* _Val, Block24e* _Right)
    {
        duh((std.uj*)_Val, bpp, _Right);
        return _Val;
    }
    internal static unsafe void FreeXzIfNotNull(Block24h* _Obj)
    {
        if (!IsNullOrStillReferencedXz(_Obj))
        {
            free(*((long*)(_Obj)));
        }
    }
    internal static unsafe void DestroyYa(std.ya* _Obj)
    {
        duj(_Obj);
    }
    /// <summary>
    /// Same rule as the other IsNullOrStillReferenced checks: true for a null pointer, or when
    /// ReleaseLeavesOtherReferences returns true.
    /// </summary>
    internal static unsafe bool IsNullOrStillReferencedXz(Block24h* _Obj)
    {
        ulong _Data = (ulong)(*(long*)_Obj);
        if (_Data != 0ul && !ReleaseLeavesOtherReferences((std.dp*)_Data))
        {
            return false;
        }
        return true;
    }
    internal static unsafe bool AlwaysTrueXt(j.__l31.xt* _Arg)
    {
        return true;
    }
    internal static unsafe bool AlwaysTrueXu(j.__l33.xu* _Arg)
    {
        return true;
    }
    /// <summary>
    /// Frees the 24-byte object only when _Dealloc is true.
    /// </summary>
    internal static unsafe void DeallocateYd(std.yd* _Obj, bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(_Obj, 24ul);
        }
    }
    internal static unsafe void DeallocateYc(std.yc* _Obj, bool _Dealloc)
    {
        if (_Dealloc)
        {
            delete(_Obj, 24ul);
        }
    }
    /// <summary>
    /// Returns false only when the stored pointer is nonzero and the relaxed eam reading is at most
    /// 1. Null gives true.
    /// </summary>
    internal static unsafe bool NeedsDetachXz(Block24h* _Obj)
    {
        ulong _Data = (ulong)(*(long*)_Obj);
        if (_Data != 0ul && eam(_Data, std.memory_order.memory_order_relaxed) <= 1)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// The byte count is n*8, one 8-byte pointer per element. For example, n = 3 moves 24 bytes.
    /// </summary>
    internal static unsafe void MoveButtonPointers(QAbstractButton** first, long n, QAbstractButton** d_first)
    {
        // Skips the copy when n is zero, when source and destination coincide, or when either
        // pointer is null. memmove handles overlap when the ranges share memory.
        if (n != default && first != d_first && first != default && d_first != default)
        {
            memmove(d_first, first, (ulong)(n * 8L));
        }
    }
    internal static unsafe void MoveInts(int* first, long n, int* d_first)
    {
        if (n != default && first != d_first && first != default && d_first != default)
        {
            // Each int is 4 bytes, so n = 5 moves 20 bytes.
            memmove(d_first, first, (ulong)(n * 4L));
        }
    }
    /// <summary>
    /// Reads the checked state with ekj and writes the inverse with ekk, so each call flips the
    /// button once.
    /// </summary>
    internal static unsafe void ToggleCheckBoxWordWrap(CheckBoxWordWrap* _Obj)
    {
        bool _Checked = ekj((QAbstractButton*)_Obj);
        ekk((QAbstractButton*)_Obj, !_Checked);
    }
    internal static unsafe void ResizeCheckBoxWordWrap(CheckBoxWordWrap* _Obj, QResizeEvent* @event)
    {
        // ekc receives the resize event first, and ell runs on the widget only after it.
        ekc((QWidget*)_Obj, @event);
        ell((QWidget*)_Obj);
    }
    /// <summary>
    /// Flips the checked state in the same way as ToggleCheckBoxWordWrap.
    /// </summary>
    internal static unsafe void ToggleRadioButtonWordWrap(RadioButtonWordWrap* _Obj)
    {
        bool _Checked = ekj((QAbstractButton*)_Obj);
        ekk((QAbstractButton*)_Obj, !_Checked);
    }
    /// <summary>
    /// Same order as ResizeCheckBoxWordWrap: ekc with the event, then ell.
    /// </summary>
    internal static unsafe void ResizeRadioButtonWordWrap(RadioButtonWordWrap* _Obj, QResizeEvent* @event)
    {
        ekc((QWidget*)_Obj, @event);
        ell((QWidget*)_Obj);
    }
    internal static unsafe void HandleClickableLabelMouse(ClickableLabel* _Obj, QMouseEvent* @event)
    {
        // The mouse event is not inspected. Any event routed here triggers EmitLabelClicked.
        EmitLabelClicked(_Obj);
    }
    /// <summary>
    /// When AppDomainExitContext is nonzero, it is turned back into a GCHandle with
    /// GCHandle.FromIntPtr, and the handle is returned boxed. A zero field gives null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute]
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe System.ValueType GetSyncRoot()
    {
        if(AppDomainExitContext != default)
        {
            return System.Runtime.InteropServices.GCHandle.FromIntPtr((nint)AppDomainExitContext);
        }
        return default;
    }

    /// <summary>
    /// Clears AppDomainExitContext before dxh stores the new value, so a stale handle is not left
    /// in place.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute]
    [System.Security.SecurityCriticalAttribute]
    internal static unsafe void SetSyncRoot(object value)
    {
        AppDomainExitContext = default;
        dxh(value);
    }

    /// <summary>
    /// Reports whether dxi returns a non-null object. The same object is used by LockSyncRoot and
    /// UnlockSyncRoot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute]
    [System.Security.SecurityCritical]
    internal static bool HasSyncRoot()
    {
        return dxi() != null;
    }

    /// <summary>
    /// The first call with no root creates a new object, resets the counter to 0 and then
    /// increments it to 1. Nested calls only increment the counter.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute]
    [System.Security.SecurityCritical]
    internal static void EnterSyncScope()
    {
        if(!HasSyncRoot())
        {
            SetSyncRoot(new object());
            AppDomainExitFlags = default;
        }
        AppDomainExitFlags++;
    }

    /// <summary>
    /// Each call undoes one EnterSyncScope. dxj runs only when the counter reaches exactly 0, so an
    /// extra call drives the count negative and dxj is not called.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute]
    [System.Security.SecurityCriticalAttribute]
    internal static void ExitSyncScope()
    {
        AppDomainExitFlags--;
        if(AppDomainExitFlags == 0)
        {
            dxj();
        }
    }

    /// <summary>
    /// Monitor.Enter throws ArgumentNullException when dxi returns null, so a root must already
    /// exist through EnterSyncScope or SetSyncRoot.
    /// </summary>
    [System.Security.SecurityCriticalAttribute]
    [System.Diagnostics.DebuggerStepThroughAttribute]
    internal static void LockSyncRoot()
    {
        System.Threading.Monitor.Enter(dxi());
    }

    /// <summary>
    /// Must be called on the thread that called LockSyncRoot. Otherwise Monitor.Exit throws
    /// SynchronizationLockException.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute]
    [System.Security.SecurityCriticalAttribute]
    internal static void UnlockSyncRoot()
    {
        System.Threading.Monitor.Exit(dxi());
    }
}
