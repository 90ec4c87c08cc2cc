/*
 * Provides flat static entry points for native Qt and C++ runtime code. Meta-type hooks take a
 * QMetaTypeInterface pointer and an untyped address, cast it to QString, int, bool, QPixmap, a
 * button value or a 24-byte block, and forward to helpers. Metacall dispatchers forward ids and
 * handle what is left for their own methods or property. Other wrappers show message boxes, log
 * through efg, and allocate buffers and slot objects. Shared blocks keep a count header's address
 * in their first word. DestroyStorage and ReleaseSharedCount release one reference and free the
 * header on the last one, while NeedsDetach, IsShared and HasOtherReferences only test the count.
 */
using MOBase.log;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal static unsafe void DestroyExceptionPtr(std.exception_ptr* exceptionPtr)
    {
        __ExceptionPtrDestroy(exceptionPtr);
    }

    /// <summary>
    /// Both fence hooks ignore the requested order and emit no barrier.
    /// </summary>
    internal static void NoOpFenceFirst(std.memory_order _Order)
    {
    }

    internal static void NoOpFenceSecond(std.memory_order _Order)
    {
    }

    /// <summary>
    /// Reinterprets the block as Block24i so it takes the same count-checked release as
    /// DestroyStorageSlot and DestroyEkStorage.
    /// </summary>
    internal static unsafe void DestroyStorageValue(Block24d* value)
    {
        DestroyStorage((Block24i*)value);
    }

    internal static unsafe void DestructMessageBoxHelper(QtPrivate.QMetaTypeInterface* metaType, void* addr)
    {
        MessageBoxHelper* helper = (MessageBoxHelper*)addr;
        DestroyMessageBoxHelper(helper);
    }

    internal static void ClearPendingState()
    {
        eak();
    }

    /// <summary>
    /// This and the next three QString hooks share one shape: the meta-type pointer is ignored,
    /// addr is the object's memory and other is the source. AssignQString hands an existing target
    /// to fit, whereas CopyQString passes target and source to dzv.
    /// </summary>
    internal static unsafe void DestroyQString(QtPrivate.QMetaTypeInterface* metaType, void* addr)
    {
        QString* str = (QString*)addr;
        dzv(str);
    }

    internal static unsafe void AssignQString(QtPrivate.QMetaTypeInterface* metaType, void* addr, void* other)
    {
        QString* target = (QString*)addr;
        QString* source = (QString*)other;
        fit(target, source);
    }

    internal static unsafe void CopyQString(QtPrivate.QMetaTypeInterface* metaType, void* addr, void* other)
    {
        QString* target = (QString*)addr;
        QString* source = (QString*)other;
        dzv(target, source);
    }

    internal static unsafe void DefaultConstructQString(QtPrivate.QMetaTypeInterface* metaType, void* addr)
    {
        QString* str = (QString*)addr;
        dzx(str);
    }

    /// <summary>
    /// Default construction of an int slot writes zero rather than leaving the memory as found.
    /// </summary>
    internal static unsafe void ZeroInt(QtPrivate.QMetaTypeInterface* metaType, void* addr)
    {
        int* value = (int*)addr;
        *value = 0;
    }

    internal static void ReleaseSharedState()
    {
        eaj();
    }

    internal static void ClearCachedState()
    {
        eai();
    }

    /// <summary>
    /// The id returned by ebv is taken as relative to this class. A negative value is returned
    /// untouched. For method invocation and argument-type registration, ids 0 to 15 go to
    /// InvokeMessageBoxStaticMetacall, and 16 is subtracted either way. For id 3 the method runs
    /// and -13 comes back; for id 20 nothing runs here and 4 is passed on. Other call kinds keep
    /// their id.
    /// </summary>
    internal static unsafe int InvokeMessageBoxMetacall(MessageBoxHelper* helper, QMetaObject.Call call, int id, void** args)
    {
        id = ebv((QObject*)helper, call, id, args);
        int result;
        if (id < 0)
        {
            result = id;
        }
        else if (call == QMetaObject.Call.InvokeMetaMethod)
        {
            if (id < 16)
            {
                InvokeMessageBoxStaticMetacall((QObject*)helper, QMetaObject.Call.InvokeMetaMethod, id, args);
            }

            id -= 16;
            result = id;
        }
        else if (call == QMetaObject.Call.RegisterMethodArgumentMetaType)
        {
            if (id < 16)
            {
                InvokeMessageBoxStaticMetacall((QObject*)helper, QMetaObject.Call.RegisterMethodArgumentMetaType, id, args);
            }

            id -= 16;
            result = id;
        }
        else
        {
            result = id;
        }

        return result;
    }

    internal static unsafe void DestructScriptFunctionsHelper(QtPrivate.QMetaTypeInterface* metaType, void* addr)
    {
        ScriptFunctionsHelper* helper = (ScriptFunctionsHelper*)addr;
        DestroyScriptFunctionsHelper(helper);
    }

    internal static unsafe void CopyStorage(QtPrivate.QMetaTypeInterface* metaType, void* addr, void* other)
    {
        Block24d* target = (Block24d*)addr;
        Block24d* source = (Block24d*)other;
        cci((Block24i*)target, (Block24i*)source);
    }

    internal static unsafe void MoveStorage(QtPrivate.QMetaTypeInterface* metaType, void* addr, void* other)
    {
        Block24d* target = (Block24d*)addr;
        Block24d* source = (Block24d*)other;
        fij((Block24i*)target, (Block24i*)source);
    }

    internal static unsafe void DestroyStorageSlot(QtPrivate.QMetaTypeInterface* metaType, void* addr)
    {
        Block24d* storage = (Block24d*)addr;
        DestroyStorage((Block24i*)storage);
    }

    /// <summary>
    /// Same scheme as InvokeMessageBoxMetacall with a block of 8 methods: id 5 runs locally and
    /// returns -3, while id 10 runs nothing and returns 2.
    /// </summary>
    internal static unsafe int InvokeScriptFunctionsMetacall(ScriptFunctionsHelper* helper, QMetaObject.Call call, int id, void** args)
    {
        id = ebv((QObject*)helper, call, id, args);
        int result;
        if (id < 0)
        {
            result = id;
        }
        else if (call == QMetaObject.Call.InvokeMetaMethod)
        {
            if (id < 8)
            {
                InvokeScriptFunctionsStaticMetacall((QObject*)helper, QMetaObject.Call.InvokeMetaMethod, id, args);
            }

            id -= 8;
            result = id;
        }
        else if (call == QMetaObject.Call.RegisterMethodArgumentMetaType)
        {
            if (id < 8)
            {
                InvokeScriptFunctionsStaticMetacall((QObject*)helper, QMetaObject.Call.RegisterMethodArgumentMetaType, id, args);
            }

            id -= 8;
            result = id;
        }
        else
        {
            result = id;
        }

        return result;
    }

    internal static unsafe void DestructInstallerOmod(QtPrivate.QMetaTypeInterface* metaType, void* addr)
    {
        InstallerOMOD* installer = (InstallerOMOD*)addr;
        DestroyInstallerOmod(installer);
    }

    internal static unsafe void NoOpQObjectMetacall(QObject* obj, QMetaObject.Call call, int id, void** args)
    {
    }

    /// <summary>
    /// Unlike the two dispatchers above, nothing is counted here; the id from ebv is returned as
    /// is.
    /// </summary>
    internal static unsafe int ForwardInstallerOmodMetacall(InstallerOMOD* installer, QMetaObject.Call call, int id, void** args)
    {
        return ebv((QObject*)installer, call, id, args);
    }

    internal static unsafe void NoOpMetacallHandler(QObject* obj, QMetaObject.Call call, int id, void** args)
    {
    }

    /// <summary>
    /// Forwards through eax with the popup viewed as a QDialog; no ids are consumed at this level.
    /// </summary>
    internal static unsafe int ForwardRtfPopupMetacall(RtfPopup* popup, QMetaObject.Call call, int id, void** args)
    {
        return eax((QDialog*)popup, call, id, args);
    }

    /// <summary>
    /// Handles property id 0 only; other ids and other call kinds leave the target value untouched.
    /// </summary>
    internal static unsafe void InvokeImageLabelProperty(QObject* obj, QMetaObject.Call call, int id, void** args)
    {
        switch (call)
        {
            case QMetaObject.Call.ReadProperty:
                {
                    // args[0] points at the caller's value slot; for a read, GetPixmapRatioMax's
                    // result is stored into it through StorePropertyValue.
                    void* value = *args;
                    if (id == 0)
                    {
                        QPixmap* pixmap = (QPixmap*)value;
                        int pixmapRatioMax = GetPixmapRatioMax((FixedAspectRatioImageLabel*)obj);
                        StorePropertyValue(pixmap, pixmapRatioMax);
                        return;
                    }

                    return;
                }
            case QMetaObject.Call.WriteProperty:
                {
                    // The new value is read through args[0], as the read path does.
                    int newMax = *(int*)*args;
                    if (id == 0)
                    {
                        SetPixmapRatioMax((FixedAspectRatioImageLabel*)obj, newMax);
                        return;
                    }

                    return;
                }
        }
    }

    /// <summary>
    /// Each property-related call kind goes to InvokeImageLabelProperty and then one is subtracted,
    /// as the label has a single property: id 0 yields -1 and id 2 yields 1. Method invocation
    /// reaches no local handler and keeps its id.
    /// </summary>
    internal static unsafe int InvokeImageLabelMetacall(FixedAspectRatioImageLabel* label, QMetaObject.Call call, int id, void** args)
    {
        id = eap((QLabel*)label, call, id, args);
        int result;
        if (id < 0)
        {
            result = id;
        }
        else
        {
            switch (call)
            {
                case QMetaObject.Call.ReadProperty:
                case QMetaObject.Call.WriteProperty:
                case QMetaObject.Call.ResetProperty:
                case QMetaObject.Call.RegisterPropertyMetaType:
                case QMetaObject.Call.BindableProperty:
                    InvokeImageLabelProperty((QObject*)label, call, id, args);
                    id -= 1;
                    break;
            }

            result = id;
        }

        return result;
    }

    internal static unsafe void DestructCheckBoxWordWrap(QtPrivate.QMetaTypeInterface* metaType, void* addr)
    {
        CheckBoxWordWrap* checkBox = (CheckBoxWordWrap*)addr;
        DestroyCheckBoxWordWrap(checkBox, 0L);
    }

    internal static unsafe void DestructRadioButtonWordWrap(QtPrivate.QMetaTypeInterface* metaType, void* addr)
    {
        RadioButtonWordWrap* radioButton = (RadioButtonWordWrap*)addr;
        DestroyRadioButtonWordWrap(radioButton, 0L);
    }

    internal static unsafe void WritePixmap(QtPrivate.QMetaTypeInterface* metaType, QDataStream* ds, void* value)
    {
        ebb(ds, (QPixmap*)value);
    }

    internal static unsafe void ReadPixmap(QtPrivate.QMetaTypeInterface* metaType, QDataStream* ds, void* value)
    {
        ebl(ds, (QPixmap*)value);
    }

    internal static unsafe void ReadBool(QtPrivate.QMetaTypeInterface* metaType, QDataStream* ds, void* value)
    {
        ebr(ds, (bool*)value);
    }

    internal static unsafe void WriteBool(QtPrivate.QMetaTypeInterface* metaType, QDataStream* ds, void* value)
    {
        // The byte is turned into a flag first, so any nonzero stored value is written as true.
        bool flag = *(byte*)value != 0;
        ebs(ds, flag);
    }

    internal static unsafe void DebugBool(QtPrivate.QMetaTypeInterface* metaType, QDebug* dbg, void* value)
    {
        bool flag = *(byte*)value != 0;
        eah(dbg, flag);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LessThanBool(QtPrivate.QMetaTypeInterface* metaType, void* left, void* right)
    {
        // Compares the raw stored bytes rather than normalized flags, so with false and true
        // stored as 0 and 1 false sorts first. Unlike WriteBool and DebugBool, no conversion to a
        // flag happens here.
        return *(byte*)left < *(byte*)right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualBool(QtPrivate.QMetaTypeInterface* metaType, void* left, void* right)
    {
        return *(byte*)left == *(byte*)right;
    }

    internal static unsafe void WriteStorage(QtPrivate.QMetaTypeInterface* metaType, QDataStream* ds, void* value)
    {
        cds(ds, (Block24d*)value);
    }

    internal static unsafe void ReadStorage(QtPrivate.QMetaTypeInterface* metaType, QDataStream* ds, void* value)
    {
        cdr(ds, (Block24d*)value);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StorageEqual(QtPrivate.QMetaTypeInterface* metaType, void* left, void* right)
    {
        return ccv((Block24d*)left, (Block24d*)right);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StorageLess(QtPrivate.QMetaTypeInterface* metaType, void* left, void* right)
    {
        return ccu((Block24d*)left, (Block24d*)right);
    }

    internal static unsafe void ReadInt(QtPrivate.QMetaTypeInterface* metaType, QDataStream* ds, void* value)
    {
        ebr(ds, (int*)value);
    }

    internal static unsafe void WriteInt(QtPrivate.QMetaTypeInterface* metaType, QDataStream* ds, void* value)
    {
        ebs(ds, *(int*)value);
    }

    internal static unsafe void DebugInt(QtPrivate.QMetaTypeInterface* metaType, QDebug* dbg, void* value)
    {
        eah(dbg, *(int*)value);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LessThanInt(QtPrivate.QMetaTypeInterface* metaType, void* left, void* right)
    {
        return *(int*)left < *(int*)right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualInt(QtPrivate.QMetaTypeInterface* metaType, void* left, void* right)
    {
        return *(int*)left == *(int*)right;
    }

    internal static unsafe void ReadStandardButtonStream(QtPrivate.QMetaTypeInterface* metaType, QDataStream* ds, void* value)
    {
        ReadStandardButtonFromStream(ds, (QMessageBox.StandardButton*)value);
    }

    internal static unsafe void WriteStandardButtonStream(QtPrivate.QMetaTypeInterface* metaType, QDataStream* ds, void* value)
    {
        WriteStandardButtonToStream(ds, (QMessageBox.StandardButton*)value);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LessThanIntCompare(QtPrivate.QMetaTypeInterface* metaType, void* left, void* right)
    {
        return *(int*)left < *(int*)right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualIntCompare(QtPrivate.QMetaTypeInterface* metaType, void* left, void* right)
    {
        return *(int*)left == *(int*)right;
    }

    /// <summary>
    /// Reads the button set as one 32-bit value through the same int read that
    /// ReadStandardButtonStream uses.
    /// </summary>
    internal static unsafe void ReadButtonSetFromStream(QtPrivate.QMetaTypeInterface* metaType, QDataStream* ds, void* value)
    {
        ReadStandardButtonFromStream(ds, (QMessageBox.StandardButton*)value);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LessThanIntComparer(QtPrivate.QMetaTypeInterface* metaType, void* left, void* right)
    {
        return *(int*)left < *(int*)right;
    }

    /// <summary>
    /// Returns cdc's meta-object whatever interface is passed.
    /// </summary>
    internal static unsafe QMetaObject* GetStaticMetaObject(QtPrivate.QMetaTypeInterface* metaType)
    {
        return cdc();
    }

    internal static unsafe void WriteQString(QtPrivate.QMetaTypeInterface* metaType, QDataStream* ds, void* value)
    {
        ebb(ds, (QString*)value);
    }

    internal static unsafe void ReadQString(QtPrivate.QMetaTypeInterface* metaType, QDataStream* ds, void* value)
    {
        ebl(ds, (QString*)value);
    }

    internal static unsafe void DebugQString(QtPrivate.QMetaTypeInterface* metaType, QDebug* dbg, void* value)
    {
        eah(dbg, (QString*)value);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualQString(QtPrivate.QMetaTypeInterface* metaType, void* left, void* right)
    {
        return bvw((QString*)left, (QString*)right);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LessThanQString(QtPrivate.QMetaTypeInterface* metaType, void* left, void* right)
    {
        return bvu((QString*)left, (QString*)right);
    }

    /// <summary>
    /// Empties the 4-byte button flags by zeroing them and returns the same pointer so the call can
    /// be chained.
    /// </summary>
    internal static unsafe Block4j* ZeroButtonSet(Block4j* buttons)
    {
        *(int*)buttons = 0;
        return buttons;
    }

    /// <summary>
    /// The holder's first word is the count header's address; zero means nothing is owned, so
    /// nothing is released or deleted.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(fw* pointer)
    {
        ulong refData = (ulong)(*(long*)pointer);
        QtSharedPointer.ExternalRefCountData* data;
        // ReleaseLeavesOtherReferences decrements as a side effect, so this check also performs the
        // release and must run exactly once per owned reference.
        if (refData != 0uL && !ReleaseLeavesOtherReferences((std.dp*)refData))
        {
            // The header address is read again from the holder, and delete runs only when the
            // release above reported the last reference.
            data = (QtSharedPointer.ExternalRefCountData*)(*(long*)pointer);
            if (data != null)
            {
                delete(data);
            }
        }
    }

    /// <summary>
    /// Releases one reference to the block's header. Only when IsNullOrStillReferenced reports
    /// false, meaning this call dropped the last one, does cda receive the holder while the header
    /// is still allocated. free then returns the header memory whose address is the holder's first
    /// word.
    /// </summary>
    internal static unsafe void DestroyStorage(Block24i* storage)
    {
        if (!IsNullOrStillReferenced(storage))
        {
            cda((QtPrivate.gm*)storage);
            free(*(long*)storage);
        }
    }

    /// <summary>
    /// Reports one less than long.MaxValue as the element limit, whereas GetMaxCount reports
    /// long.MaxValue itself.
    /// </summary>
    internal static unsafe ulong GetMaxSize(std.dl* allocator)
    {
        return 9223372036854775806uL;
    }

    internal static unsafe void NoOpDestroyGb(std.gb* value)
    {
    }

    internal static unsafe void NoOpDestroyGc(std.gc* value)
    {
    }

    /// <summary>
    /// Pairs with LoadAtomicInt: a value stored with release order and read back with acquire order
    /// makes the writes made before the store visible to the reading thread.
    /// </summary>
    internal static unsafe void StoreAtomicInt(Block4a* atomic, int newValue)
    {
        ces((std.dr*)atomic, newValue, std.memory_order.release);
    }

    internal static unsafe int LoadAtomicInt(Block4a* atomic)
    {
        return eam((std.dr*)atomic, std.memory_order.acquire);
    }

    /// <summary>
    /// The enum is written and read as its int value, and the stream is returned so calls can be
    /// chained.
    /// </summary>
    internal static unsafe QDataStream* WriteStandardButtonToStream(QDataStream* s, QMessageBox.StandardButton* t)
    {
        return ebs(s, *(int*)t);
    }

    internal static unsafe QDataStream* ReadStandardButtonFromStream(QDataStream* s, QMessageBox.StandardButton* t)
    {
        return ebr(s, (int*)t);
    }

    /// <summary>
    /// eal is given -1 with acq_rel ordering, and a result of exactly 1 is treated as the last
    /// reference. So false tells the caller that this call dropped the final reference and the
    /// header must be freed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReleaseLeavesOtherReferences(std.dp* _q_value)
    {
        return eal((std.dq*)_q_value, -1, std.memory_order.acq_rel) != 1;
    }

    /// <summary>
    /// This test decrements the shared count whenever the pointer is non-null. It
    /// returns true for a null header or for a header still held by others, so DestroyStorage frees
    /// the block only on the last release.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullOrStillReferenced(Block24i* storage)
    {
        ulong data = (ulong)(*(long*)storage);
        return data == 0uL || ReleaseLeavesOtherReferences((std.dp*)data);
    }

    internal static unsafe void NoOpEdBxty(std.ed._Bxty* value)
    {
    }

    internal static unsafe void NoOpFxBxty(std.fx._Bxty* value)
    {
    }

    internal static unsafe ulong GetMaxCount(std.cg* allocator)
    {
        return long.MaxValue;
    }

    /// <summary>
    /// The capacity is raised by one only for the allocation and restored afterward, so the buffer
    /// holds one byte more than the capacity the caller sees. A capacity of 15 allocates 16 bytes
    /// and leaves *_Capacity at 15.
    /// </summary>
    internal static unsafe sbyte* AllocateByteBuffer(std.fh* _Al, ulong* _Capacity)
    {
        *_Capacity += 1;
        sbyte* result = (sbyte*)AllocateBytes(*_Capacity);
        *_Capacity -= 1;
        return result;
    }

    internal static unsafe void AssignByteBufferPointer(sbyte** _Obj, sbyte** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    internal static unsafe char* AllocateCharBuffer(std.fi* _Al, ulong* _Capacity)
    {
        *_Capacity += 1;
        ulong count = *_Capacity;
        // A count past long.MaxValue is sent to bvp before the byte size is computed.
        if (count > long.MaxValue)
        {
            bvp();
        }

        // Each char takes two bytes: a capacity of 7 becomes 8 chars and 16 bytes, and *_Capacity
        // goes back to 7.
        char* result = (char*)AllocateBytes(count * 2uL);
        *_Capacity -= 1;
        return result;
    }

    internal static unsafe void AssignCharBufferPointer(char** _Obj, char** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    internal static unsafe int GetNormalizedTypeCode(QByteArray* normalizedTypeName)
    {
        return cej(normalizedTypeName);
    }

    internal static unsafe int GetNormalizedTypeHash(QByteArray* normalizedTypeName)
    {
        return cek(normalizedTypeName);
    }

    internal static unsafe int GetNormalizedTypeFlags(QByteArray* normalizedTypeName)
    {
        return cel(normalizedTypeName);
    }

    internal static unsafe void* AllocateBytes(ulong _Bytes)
    {
        return (_Bytes != 0uL) ? ((_Bytes >= 4096uL) ? cew(_Bytes) : @new(_Bytes)) : null;
    }

    internal static unsafe int* CastToIntPointer(std.gv* _Source)
    {
        return (int*)_Source;
    }

    internal static unsafe int* CastToIntPointerView(std.gv* _Source)
    {
        return (int*)_Source;
    }

    internal static unsafe int ReadIntValue(int* _Source)
    {
        return *_Source;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NeedsDetach(Block24i* storage)
    {
        ulong data = (ulong)(*(long*)storage);
        return data == 0uL || eam(data, std.memory_order.relaxed) > 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsShared(Block24i* storage)
    {
        ulong data = (ulong)(*(long*)storage);
        return data == 0uL || eam(data, std.memory_order.relaxed) != 1;
    }

    /// <summary>
    /// Moves n QString objects of 24 bytes each as raw memory, so 3 elements move 72 bytes, and
    /// memmove tolerates overlapping ranges. Nothing happens for an n of zero, identical ranges or
    /// a null pointer.
    /// </summary>
    internal static unsafe void MoveQStringRange(QString* first, long n, QString* d_first)
    {
        if (n != 0L && (nint)first != (nint)d_first && !(first == null) && !(d_first == null))
        {
            memmove(d_first, first, (ulong)(n * 24L));
        }
    }

    internal static unsafe void NoOpSlotObjectDestroy(QtPrivate.QSlotObjectBase* slotObject)
    {
    }

    internal static unsafe void DisposeMessageBoxHelper(MessageBoxHelper* helper)
    {
        ecg((QObject*)helper);
    }

    /// <summary>
    /// The button returned by ece is stored through standardButtonOut as its int value. The three
    /// wrappers below do the same with ecb, ecc and ecd.
    /// </summary>
    internal static unsafe void ShowMessageBox(MessageBoxHelper* helper, QMessageBox.StandardButton* standardButtonOut, QWidget* parent, QString* title, QString* text, Block4j buttons, QMessageBox.StandardButton defaultButton)
    {
        *(int*)standardButtonOut = (int)ece(parent, title, text, buttons, defaultButton);
    }

    internal static unsafe void ShowInformationMessageBox(MessageBoxHelper* helper, QMessageBox.StandardButton* standardButtonOut, QWidget* parent, QString* title, QString* text, Block4j buttons, QMessageBox.StandardButton defaultButton)
    {
        *(int*)standardButtonOut = (int)ecb(parent, title, text, buttons, defaultButton);
    }

    internal static unsafe void ShowWarningMessageBox(MessageBoxHelper* helper, QMessageBox.StandardButton* standardButtonOut, QWidget* parent, QString* title, QString* text, Block4j buttons, QMessageBox.StandardButton defaultButton)
    {
        *(int*)standardButtonOut = (int)ecc(parent, title, text, buttons, defaultButton);
    }

    internal static unsafe void ShowQuestionMessageBox(MessageBoxHelper* helper, QMessageBox.StandardButton* standardButtonOut, QWidget* parent, QString* title, QString* text, Block4j buttons, QMessageBox.StandardButton defaultButton)
    {
        *(int*)standardButtonOut = (int)ecd(parent, title, text, buttons, defaultButton);
    }

    /// <summary>
    /// Allocates 24 bytes and builds the slot object in them with ebz. If ebz throws, constructed
    /// is still false and the finally block returns the 24 bytes before the exception leaves. On
    /// success the finally block leaves the object alone. A null allocation yields a null slot
    /// object.
    /// </summary>
    internal static unsafe QtPrivate.QSlotObjectBase* CreateFunctorSlotObject(d.lb* func)
    {
        QtPrivate.lh* storage = (QtPrivate.lh*)@new(24uL);
        bool constructed = false;
        QtPrivate.lh* result;
        try
        {
            if (storage != null)
            {
                result = ebz(storage, func);
            }
            else
            {
                result = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(storage, 24uL);
            }
        }

        return (QtPrivate.QSlotObjectBase*)result;
    }

    internal static unsafe d.lb* IdentityPointer(d.lb* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns target so assignments can be chained.
    /// </summary>
    internal static unsafe std.exception_ptr* AssignExceptionPtr(std.exception_ptr* target, std.exception_ptr* _Rhs)
    {
        __ExceptionPtrAssign(target, _Rhs);
        return target;
    }

    /// <summary>
    /// Zeroes the full 8-byte index and returns it for chaining.
    /// </summary>
    internal static unsafe std._Format_arg_index* ResetFormatArgIndex(std._Format_arg_index* index)
    {
        *(long*)index = 0L;
        return index;
    }

    /// <summary>
    /// Counts decimal digits by comparing against powers of ten from the top. 12345 passes the
    /// 10000 test and gives 5, while 0 through 9 give 1. Every value of 100000000 or more gives 9.
    /// </summary>
    internal static uint CountDigits32(uint __v)
    {
        if (__v >= 100000000u)
        {
            return 9u;
        }

        if (__v >= 10000000u)
        {
            return 8u;
        }

        if (__v >= 1000000u)
        {
            return 7u;
        }

        if (__v >= 100000u)
        {
            return 6u;
        }

        if (__v >= 10000u)
        {
            return 5u;
        }

        if (__v >= 1000u)
        {
            return 4u;
        }

        if (__v >= 100u)
        {
            return 3u;
        }

        if (__v < 10u)
        {
            return 1u;
        }

        return 2u;
    }

    /// <summary>
    /// For example, 123456789012 gives 1234, the digits above the lowest eight.
    /// </summary>
    internal static ulong DivideByHundredMillion(ulong __x)
    {
        return __x / 100000000uL;
    }

    /// <summary>
    /// Counts how many times 5 divides the value. The remainder test uses only the low 32 bits,
    /// which is enough because a remainder after division by 5 is below 5. For 250 the quotients
    /// are 50, 10 and 2, and the count is 3. Zero, or a value not divisible by 5, gives 0.
    /// </summary>
    internal static uint CountFactorsOfFive(ulong __value)
    {
        ulong quotient = __value / 5uL;
        uint count = 0u;
        if (__value != 0uL && (uint)__value - (uint)quotient * 5u == 0)
        {
            ulong previous;
            do
            {
                previous = quotient;
                count++;
                quotient /= 5uL;
            }
            while ((uint)previous - (uint)quotient * 5u == 0);
        }

        return count;
    }

    /// <summary>
    /// Reports whether 5 to the power p divides the value, stopping as soon as count reaches p. For
    /// 75 with p of 2 the loop counts 15 then 3 and returns true; for 10 with p of 2 it stops at
    /// count 1 and returns false. A p of 0 gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasFactorsOfFive(uint __value, uint __p)
    {
        uint quotient = __value / 5u;
        uint count = 0u;
        if (__value - quotient * 5u == 0u)
        {
            uint previous;
            uint next;
            do
            {
                previous = quotient;
                count++;
                next = quotient / 5u;
                quotient = next;
            }
            while (previous - next * 5u == 0u && count < __p);
        }

        return count >= __p;
    }

    /// <summary>
    /// Computes floor(m*factor / 2^shift) without a 128-bit product, for a shift of at least 32.
    /// The low 32 bits of factor are multiplied by m and shifted down by 32, the high 32 bits are
    /// multiplied by m in place, and the sum is shifted by shift minus 32. For m of 10, factor 2^33
    /// and shift 34, this gives (0 + 20) &gt;&gt; 2 = 5.
    /// </summary>
    internal static uint MultiplyShiftHigh(uint __m, ulong __factor, int __shift)
    {
        ulong value = __m;
        return (uint)(((uint)__factor * value >> 32) + (__factor >> 32) * value >> __shift - 32);
    }

    /// <summary>
    /// Same top-down scheme as CountDigits32 over 64 bits; 10^16 and every larger value give 17.
    /// </summary>
    internal static uint CountDigits64(ulong __v)
    {
        if (__v >= 10000000000000000uL)
        {
            return 17u;
        }
        if (__v >= 1000000000000000uL)
        {
            return 16u;
        }
        if (__v >= 100000000000000uL)
        {
            return 15u;
        }
        if (__v >= 10000000000000uL)
        {
            return 14u;
        }
        if (__v >= 1000000000000uL)
        {
            return 13u;
        }
        if (__v >= 100000000000uL)
        {
            return 12u;
        }
        if (__v >= 10000000000uL)
        {
            return 11u;
        }
        if (__v >= 1000000000uL)
        {
            return 10u;
        }
        if (__v >= 100000000uL)
        {
            return 9u;
        }
        if (__v >= 10000000uL)
        {
            return 8u;
        }
        if (__v >= 1000000uL)
        {
            return 7u;
        }
        if (__v >= 100000uL)
        {
            return 6u;
        }
        if (__v >= 10000uL)
        {
            return 5u;
        }
        if (__v >= 1000uL)
        {
            return 4u;
        }
        if (__v >= 100uL)
        {
            return 3u;
        }
        if (__v < 10uL)
        {
            return 1u;
        }
        return 2u;
    }

    /// <summary>
    /// Passes every argument unchanged to the wide-character Win32 GetPrivateProfileStringW and
    /// returns its result.
    /// </summary>
    internal static unsafe uint GetPrivateProfileString(char* lpAppName, char* lpKeyName, char* lpDefault, char* lpReturnedString, uint nSize, char* lpFileName)
    {
        return GetPrivateProfileStringW(lpAppName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);
    }

    internal static unsafe void ReleaseQObject(QObject* qObject)
    {
        efd(qObject);
    }

    internal static unsafe void DestroyEkStorage(ek* storage)
    {
        DestroyStorage((Block24i*)storage);
    }

    internal static unsafe void DestroyNeStorage(std.ne* storage)
    {
        DestroyNwStorage((std.nw*)storage);
    }

    internal static unsafe void DestroyNfHandle(nf* handle)
    {
        ckq((QtPrivate.ns*)handle);
    }

    internal static unsafe void DestroyNgHandle(ng* handle)
    {
        cle((QtPrivate.ny*)handle);
    }

    internal static unsafe void DestroyNhHandle(std.nh* handle)
    {
        ResetNqStorage((std.nq*)handle);
    }

    /// <summary>
    /// Each logging wrapper gets its logger from efg and fixes the level. All use Levels.Debug
    /// except LogWarningWithDetails at Levels.Warning, and LogCriticalMessage and LogFatalMessage
    /// at Levels.Error.
    /// </summary>
    internal static unsafe void LogMessageWithText(d.bp* format, QString* text)
    {
        cos(efg(), Levels.Debug, format, text);
    }

    internal static unsafe void LogPlainMessage(d.bs* format)
    {
        cot(efg(), Levels.Debug, format);
    }

    internal static unsafe void LogMessageWithFourTexts(d.cv* format, QString* first, QString* second, QString* third, QString* fourth)
    {
        cou(efg(), Levels.Debug, format, first, second, third, fourth);
    }

    internal static unsafe void LogKeyedMessage(d.lk* format)
    {
        cov(efg(), Levels.Debug, format);
    }

    internal static unsafe void LogIdentifiedMessage(d.aw* format)
    {
        cow(efg(), Levels.Debug, format);
    }

    internal static unsafe void LogBracketedMessage(d.be* format)
    {
        cox(efg(), Levels.Debug, format);
    }

    internal static unsafe void LogTaggedMessage(d.az* format)
    {
        coy(efg(), Levels.Debug, format);
    }

    internal static unsafe void LogWarningWithDetails(d.cu* format, std.cg* first, QString* second, int* third, QString* fourth)
    {
        coz(efg(), Levels.Warning, format, first, second, third, fourth);
    }

    internal static unsafe void LogNamedMessage(d.ln* format)
    {
        cpa(efg(), Levels.Debug, format);
    }

    internal static unsafe void LogScopedMessage(d.ay* format)
    {
        cpb(efg(), Levels.Debug, format);
    }

    /// <summary>
    /// Logs at Levels.Error, the same level as LogFatalMessage.
    /// </summary>
    internal static unsafe void LogCriticalMessage(d.cq* format)
    {
        cpc(efg(), Levels.Error, format);
    }

    internal static unsafe void LogSimpleMessage(d.bn* format)
    {
        cpd(efg(), Levels.Debug, format);
    }

    internal static unsafe void LogFatalMessage(d.jr* format)
    {
        cpe(efg(), Levels.Error, format);
    }

    internal static unsafe void LogMessageWithOneText(d.br* format, QString* text)
    {
        cpf(efg(), Levels.Debug, format, text);
    }

    internal static unsafe void LogMessageWithTwoTexts(d.cq* format, QString* first, QString* second)
    {
        cpg(efg(), Levels.Debug, format, first, second);
    }

    internal static unsafe void LogMessageWithPairTexts(d.ls* format, QString* first, QString* second)
    {
        cph(efg(), Levels.Debug, format, first, second);
    }

    internal static unsafe void LogBareMessage(d.lq* format)
    {
        cpi(efg(), Levels.Debug, format);
    }

    internal static unsafe void ResetNqStorage(std.nq* storage)
    {
        cmz((std.oa*)storage, (std.oo*)storage);
    }

    /// <summary>
    /// The entry is taken as the address 56 bytes past the pointer held in the iterator's first
    /// word; the entry itself is not read here.
    /// </summary>
    internal static unsafe QString* GetIteratorEntry(nr.iterator* iterator)
    {
        return (QString*)(*(long*)iterator + 56L);
    }

    /// <summary>
    /// The guard is ignored; the call goes to OMODFramework.Framework.ClearBSAs whatever the guard
    /// holds.
    /// </summary>
    internal static unsafe void ClearBsaArchives(nt* guard)
    {
        OMODFramework.Framework.ClearBSAs();
    }

    internal static unsafe void DestroyNwStorage(std.nw* storage)
    {
        cne((std.of*)storage, (std.ov*)storage);
    }

    /// <summary>
    /// Passes the 8-byte value stored in the handle, not the handle's own address, to cio.
    /// </summary>
    internal static unsafe void ReleaseNxHandle(Block8* handle)
    {
        cio(*(long*)handle);
    }

    internal static unsafe void DestroyNrHandle(nr* handle)
    {
        cnp((QtPrivate.pc*)handle);
    }

    internal static unsafe void DestroyOiHandle(std.oi* handle)
    {
        DestroyOqStorage((std.oq*)handle);
    }

    internal static unsafe void DestroyOjHandle(std.oj* handle)
    {
        DestroyOxStorage((std.ox*)handle);
    }

    /// <summary>
    /// Same allocate, construct or free pattern as CreateFunctorSlotObject, with edp building the
    /// object.
    /// </summary>
    internal static unsafe QtPrivate.QSlotObjectBase* CreateJtSlotObject(d.jt* func)
    {
        QtPrivate.qm* storage = (QtPrivate.qm*)@new(24uL);
        bool constructed = false;
        QtPrivate.qm* result;
        try
        {
            if (storage != null)
            {
                result = edp(storage, func);
            }
            else
            {
                result = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(storage, 24uL);
            }
        }

        return (QtPrivate.QSlotObjectBase*)result;
    }

    /// <summary>
    /// Same pattern as CreateJtSlotObject, with edo building the object.
    /// </summary>
    internal static unsafe QtPrivate.QSlotObjectBase* CreateJmSlotObject(d.jm* func)
    {
        QtPrivate.ql* storage = (QtPrivate.ql*)@new(24uL);
        bool constructed = false;
        QtPrivate.ql* result;
        try
        {
            if (storage != null)
            {
                result = edo(storage, func);
            }
            else
            {
                result = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(storage, 24uL);
            }
        }

        return (QtPrivate.QSlotObjectBase*)result;
    }

    /// <summary>
    /// Same pattern, with edn building the object.
    /// </summary>
    internal static unsafe QtPrivate.QSlotObjectBase* CreateHzSlotObject(d.hz* func)
    {
        QtPrivate.qk* storage = (QtPrivate.qk*)@new(24uL);
        bool constructed = false;
        QtPrivate.qk* result;
        try
        {
            if (storage != null)
            {
                result = edn(storage, func);
            }
            else
            {
                result = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(storage, 24uL);
            }
        }

        return (QtPrivate.QSlotObjectBase*)result;
    }

    /// <summary>
    /// Same pattern, with edm building the object.
    /// </summary>
    internal static unsafe QtPrivate.QSlotObjectBase* CreateHpSlotObject(d.hp* func)
    {
        QtPrivate.qj* storage = (QtPrivate.qj*)@new(24uL);
        bool constructed = false;
        QtPrivate.qj* result;
        try
        {
            if (storage != null)
            {
                result = edm(storage, func);
            }
            else
            {
                result = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(storage, 24uL);
            }
        }

        return (QtPrivate.QSlotObjectBase*)result;
    }

    /// <summary>
    /// Same pattern, with edl building the object.
    /// </summary>
    internal static unsafe QtPrivate.QSlotObjectBase* CreateJpSlotObject(d.jp* func)
    {
        QtPrivate.qi* storage = (QtPrivate.qi*)@new(24uL);
        bool constructed = false;
        QtPrivate.qi* result;
        try
        {
            if (storage != null)
            {
                result = edl(storage, func);
            }
            else
            {
                result = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(storage, 24uL);
            }
        }

        return (QtPrivate.QSlotObjectBase*)result;
    }

    internal static unsafe void DestroyOxStorage(std.ox* storage)
    {
        cpy((std.pq*)storage, (std.qd*)storage);
    }

    internal static unsafe void DestroyOqStorage(std.oq* storage)
    {
        cqa((std.pk*)storage, (std.qe*)storage);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasOtherReferences(QtPrivate.pc* pointer)
    {
        ulong data = (ulong)(*(long*)pointer);
        return data != 0uL && eam(data, std.memory_order.relaxed) != 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasOtherReferencesNs(QtPrivate.ns* pointer)
    {
        ulong data = (ulong)(*(long*)pointer);
        return data != 0uL && eam(data, std.memory_order.relaxed) != 1;
    }

    /// <summary>
    /// If the handle's first word is nonzero, the existing object is passed to cqr. Otherwise a new
    /// 24-byte object is built with edi, freed again if edi throws, and installed with cqq. A
    /// failed allocation passes null to cqq.
    /// </summary>
    internal static unsafe void EnsureNfHandle(nf* handle)
    {
        if (*(long*)handle != 0L)
        {
            cqr((QtPrivate.ns*)handle);
        }
        else
        {
            ob* storage = (ob*)@new(24uL);
            bool constructed = false;
            ob* created;
            try
            {
                if (storage != null)
                {
                    created = edi(storage);
                }
                else
                {
                    created = null;
                }

                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(storage, 24uL);
                }
            }

            cqq((QtPrivate.ns*)handle, created);
        }
    }

    /// <summary>
    /// Same lazy-creation path as EnsureNfHandle, using cqo, edj and cqn.
    /// </summary>
    internal static unsafe void EnsureNrHandle(nr* handle)
    {
        if (*(long*)handle != 0L)
        {
            cqo((QtPrivate.pc*)handle);
        }
        else
        {
            pd* storage = (pd*)@new(24uL);
            bool constructed = false;
            pd* created;
            try
            {
                if (storage != null)
                {
                    created = edj(storage);
                }
                else
                {
                    created = null;
                }

                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(storage, 24uL);
                }
            }

            cqn((QtPrivate.pc*)handle, created);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasOtherReferencesNy(QtPrivate.ny* pointer)
    {
        ulong data = (ulong)(*(long*)pointer);
        return data != 0uL && eam(data, std.memory_order.relaxed) != 1;
    }
}
