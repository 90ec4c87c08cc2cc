// Stand-in for Qt: implicitly shared QString and QByteArray, QDataStream over an in-memory
// buffer, QDebug, QObject with a connection table and its widgets, QMessageBox and QFileDialog
// without windows (each prints one line), meta types, signal slot objects and shared map data.
using System.Buffers.Binary;
using System.Runtime.InteropServices;
using System.Text;

// A QString, QByteArray or QList value: {d, ptr, size}; d points at {int ref; int flags; long alloc}.
internal unsafe struct QString { internal long _D; internal char* _Ptr; internal long _Size; }
internal unsafe struct QByteArray { internal long _D; internal sbyte* _Ptr; internal long _Size; }
internal struct QDataStream { internal nint _Stream; }
internal struct QDebug { internal nint _Text; }
internal struct QObject { }
internal struct QWidget { internal QObject _Base; internal QSize _Size; internal bool _Visible; internal bool _LayoutRequested; }
internal struct QAbstractButton { internal QWidget _Base; internal bool _Checked; }
internal struct QLabel { internal QWidget _Base; }
internal struct QDialog { internal QWidget _Base; }
internal struct QSize { internal int _Width; internal int _Height; }
internal struct QPixmap { internal int _Width; internal int _Height; }
internal struct QResizeEvent { internal QSize _Size; }
internal struct QMouseEvent { }
internal struct QTemporaryFile { }
internal struct QImageReader { internal enum ImageReaderError { } }
internal struct QMetaObject { internal enum Call { InvokeMetaMethod, ReadProperty, WriteProperty, ResetProperty, RegisterPropertyMetaType, RegisterMethodArgumentMetaType, BindableProperty } }
internal struct QMessageBox { internal enum StandardButton { } }

namespace QtPrivate
{
    internal struct QMetaTypeInterface { }
    // A slot object: {int ref; int pad; long impl; functor}.
    internal struct QSlotObjectBase { internal int _Ref; internal int _Pad; internal long _Impl; internal long _Func; }
    internal struct lh { } internal struct qi { } internal struct qj { } internal struct qk { } internal struct ql { }
    internal struct qm { } internal struct ue { } internal struct uf { } internal struct up { } internal struct uq { }
    internal struct ur { }
    internal struct gm { } internal struct uo { } internal struct wi { }
    internal struct ns { } internal struct ny { } internal struct pc { } internal struct vv { }
}

namespace QtSharedPointer { internal struct ExternalRefCountData { internal int _WeakRef; internal int _StrongRef; } }

internal unsafe partial class Module1
{
    // A value of _Count elements after a new header {ref 1, flags 0, alloc}.
    internal static QString NewData(long _Count, int _ElementSize)
    {
        int* _Header = (int*)NativeMemory.AllocZeroed((nuint)(16 + _Count * _ElementSize + 2));
        _Header[0] = 1;
        *(long*)(_Header + 2) = _Count;
        return new QString { _D = (long)_Header, _Ptr = (char*)(_Header + 4), _Size = _Count };
    }

    internal static QString MakeQString(string _Text)
    {
        QString _Str = NewData(_Text.Length, 2);
        _Text.CopyTo(new Span<char>(_Str._Ptr, _Text.Length));
        return _Str;
    }

    internal static ReadOnlySpan<char> Chars(QString* _Str) => new ReadOnlySpan<char>(_Str->_Ptr, (int)_Str->_Size);
    internal static string Text(QString* _Str) => new string(Chars(_Str));

    internal static void dzx(QString* _Obj) => *_Obj = default;
    internal static void dzv(QString* _Obj) => FreeXzIfNotNull((Block24h*)_Obj);

    internal static void dzv(QString* _Obj, QString* _Other)
    {
        *_Obj = *_Other;
        if (_Obj->_D != 0)
        {
            eal((std.dq*)_Obj->_D, 1, std.memory_order.relaxed);
        }
    }

    internal static QString* fit(QString* _Obj, QString* _Other)
    {
        QString _Copy;
        dzv(&_Copy, _Other);
        dzv(_Obj);
        *_Obj = _Copy;
        return _Obj;
    }

    internal static bool bvw(QString* _Left, QString* _Right) => Chars(_Left).SequenceEqual(Chars(_Right));
    internal static bool bvu(QString* _Left, QString* _Right) => Chars(_Left).SequenceCompareTo(Chars(_Right)) < 0;
    internal static void djj(Block24j* _Obj, Block24j* _Right) => fit((QString*)_Obj, (QString*)_Right);
    internal static void duh(std.uj* _Obj, byte _Tag, Block24e* _Right) => dzv((QString*)_Obj, (QString*)_Right);
    internal static void dho(std.un* _Obj) => dzv((QString*)_Obj);

    // A QStringList: the elements of a 24-byte list value are QStrings.
    internal static void ReleaseElements(QString* _List)
    {
        for (long _Index = 0; _Index < _List->_Size; _Index++)
        {
            dzv((QString*)_List->_Ptr + _Index);
        }
    }

    internal static void cda(QtPrivate.gm* _Obj) => ReleaseElements((QString*)_Obj);
    internal static void dhz(QtPrivate.uo* _Obj) => ReleaseElements((QString*)_Obj);
    internal static void dnj(QtPrivate.wi* _Obj) => ReleaseElements((QString*)_Obj);
    internal static void cci(Block24i* _Obj, Block24i* _Other) => dzv((QString*)_Obj, (QString*)_Other);

    internal static void fij(Block24i* _Obj, Block24i* _Other)
    {
        *_Obj = *_Other;
        *_Other = default;
    }

    internal static bool ccv(Block24d* _Left, Block24d* _Right)
    {
        QString* _L = (QString*)_Left->_Value._Ptr, _R = (QString*)_Right->_Value._Ptr;
        if (_Left->_Value._Size != _Right->_Value._Size)
        {
            return false;
        }
        for (long _Index = 0; _Index < _Left->_Value._Size; _Index++)
        {
            if (!bvw(_L + _Index, _R + _Index))
            {
                return false;
            }
        }
        return true;
    }

    // Lexicographic: the first unequal pair decides, else the shorter list is less.
    internal static bool ccu(Block24d* _Left, Block24d* _Right)
    {
        QString* _L = (QString*)_Left->_Value._Ptr, _R = (QString*)_Right->_Value._Ptr;
        for (long _Index = 0; _Index < _Left->_Value._Size && _Index < _Right->_Value._Size; _Index++)
        {
            if (bvu(_L + _Index, _R + _Index))
            {
                return true;
            }
            if (bvu(_R + _Index, _L + _Index))
            {
                return false;
            }
        }
        return _Left->_Value._Size < _Right->_Value._Size;
    }

    internal static QDataStream NewDataStream() => new QDataStream { _Stream = GCHandle.ToIntPtr(GCHandle.Alloc(new MemoryStream())) };
    internal static MemoryStream Stream(QDataStream* _Ds) => (MemoryStream)GCHandle.FromIntPtr(_Ds->_Stream).Target;

    internal static QDataStream* ebs(QDataStream* _Ds, int _Value)
    {
        Span<byte> _Bytes = stackalloc byte[4];
        BinaryPrimitives.WriteInt32BigEndian(_Bytes, _Value);
        Stream(_Ds).Write(_Bytes);
        return _Ds;
    }

    internal static QDataStream* ebs(QDataStream* _Ds, bool _Value)
    {
        Stream(_Ds).WriteByte(_Value ? (byte)1 : (byte)0);
        return _Ds;
    }

    internal static QDataStream* ebr(QDataStream* _Ds, int* _Value)
    {
        Span<byte> _Bytes = stackalloc byte[4];
        // Past the end, ReadExactly throws EndOfStreamException, here and for the string bytes
        // below; Qt's QDataStream instead sets its status to ReadPastEnd and gives the value 0.
        Stream(_Ds).ReadExactly(_Bytes);
        *_Value = BinaryPrimitives.ReadInt32BigEndian(_Bytes);
        return _Ds;
    }

    internal static QDataStream* ebr(QDataStream* _Ds, bool* _Value)
    {
        *_Value = Stream(_Ds).ReadByte() > 0;
        return _Ds;
    }

    // A QString: its byte count (0xFFFFFFFF for the empty value), then its UTF-16BE text.
    internal static QDataStream* ebb(QDataStream* _Ds, QString* _Str)
    {
        if (_Str->_D == 0)
        {
            return ebs(_Ds, -1);
        }
        ebs(_Ds, (int)_Str->_Size * 2);
        Stream(_Ds).Write(Encoding.BigEndianUnicode.GetBytes(Text(_Str)));
        return _Ds;
    }

    internal static QDataStream* ebl(QDataStream* _Ds, QString* _Str)
    {
        int _Count;
        ebr(_Ds, &_Count);
        QString _Read = default;
        // An odd byte count is decoded as given; Qt's QDataStream sets ReadCorruptData and returns
        // an empty string for it.
        if (_Count != -1)
        {
            byte[] _Bytes = new byte[_Count];
            Stream(_Ds).ReadExactly(_Bytes);
            _Read = MakeQString(Encoding.BigEndianUnicode.GetString(_Bytes));
        }
        dzv(_Str);
        *_Str = _Read;
        return _Ds;
    }

    /// <summary>
    /// Only width and height go out, as two ints; Qt writes a QPixmap to a QDataStream as PNG image
    /// data.
    /// </summary>
    internal static QDataStream* ebb(QDataStream* _Ds, QPixmap* _Pixmap) => ebs(ebs(_Ds, _Pixmap->_Width), _Pixmap->_Height);
    internal static QDataStream* ebl(QDataStream* _Ds, QPixmap* _Pixmap) => ebr(ebr(_Ds, &_Pixmap->_Width), &_Pixmap->_Height);

    internal static QDataStream* cds(QDataStream* _Ds, Block24d* _List)
    {
        ebs(_Ds, (int)_List->_Value._Size);
        for (long _Index = 0; _Index < _List->_Value._Size; _Index++)
        {
            ebb(_Ds, (QString*)_List->_Value._Ptr + _Index);
        }
        return _Ds;
    }

    internal static QDataStream* cdr(QDataStream* _Ds, Block24d* _List)
    {
        int _Count;
        ebr(_Ds, &_Count);
        DestroyStorage((Block24i*)_List);
        _List->_Value = NewData(_Count, 24);
        for (int _Index = 0; _Index < _Count; _Index++)
        {
            ebl(_Ds, (QString*)_List->_Value._Ptr + _Index);
        }
        return _Ds;
    }

    internal static QDebug NewDebug() => new QDebug { _Text = GCHandle.ToIntPtr(GCHandle.Alloc(new StringBuilder())) };
    internal static StringBuilder DebugText(QDebug* _Dbg) => (StringBuilder)GCHandle.FromIntPtr(_Dbg->_Text).Target;

    internal static QDebug* eah(QDebug* _Dbg, bool _Value)
    {
        DebugText(_Dbg).Append(_Value ? "true " : "false ");
        return _Dbg;
    }

    internal static QDebug* eah(QDebug* _Dbg, int _Value)
    {
        DebugText(_Dbg).Append(_Value).Append(' ');
        return _Dbg;
    }

    internal static QDebug* eah(QDebug* _Dbg, QString* _Str)
    {
        // The text is quoted but not escaped; Qt's QDebug escapes quotes, backslashes and
        // unprintable characters in a quoted QString.
        DebugText(_Dbg).Append('"').Append(Text(_Str)).Append("\" ");
        return _Dbg;
    }

    internal static readonly Dictionary<string, int> _MetaTypeNames = new();
    internal static readonly Dictionary<int, int> _MetaTypeIds = new();
    internal static QMetaObject* _MessageBoxMetaObject;

    internal static int RegisterMetaType(int _Type, QByteArray* _Name)
    {
        if (!_MetaTypeIds.TryGetValue(_Type, out int _Id))
        {
            _MetaTypeIds[_Type] = _Id = 65536 + _MetaTypeIds.Count;
        }
        _MetaTypeNames[new string(_Name->_Ptr, 0, (int)_Name->_Size)] = _Id;
        return _Id;
    }

    internal static int cej(QByteArray* _Name) => RegisterMetaType(0, _Name);
    internal static int cek(QByteArray* _Name) => RegisterMetaType(1, _Name);
    internal static int cel(QByteArray* _Name) => RegisterMetaType(2, _Name);
    /// <summary>
    /// A zero-filled one-byte block, made once, stands in for the meta object; unlike a
    /// QMetaObject, it describes no class name, methods or properties.
    /// </summary>
    internal static QMetaObject* cdc() => _MessageBoxMetaObject != null ? _MessageBoxMetaObject : _MessageBoxMetaObject = (QMetaObject*)NativeMemory.AllocZeroed(1);
    internal static void eai() => _MetaTypeNames.Clear();

    internal static void eaj()
    {
        NativeMemory.Free(_MessageBoxMetaObject);
        _MessageBoxMetaObject = null;
    }

    /// <summary>
    /// These return the index unchanged. Qt's QObject, QLabel and QDialog metacalls handle their
    /// own methods' indices and return the index less that count, so here the index reaches the
    /// subclass as given.
    /// </summary>
    internal static int ebv(QObject* _Obj, QMetaObject.Call _Call, int _Id, void** _Args) => _Id;
    internal static int eap(QLabel* _Obj, QMetaObject.Call _Call, int _Id, void** _Args) => _Id;
    internal static int eax(QDialog* _Obj, QMetaObject.Call _Call, int _Id, void** _Args) => _Id;
    internal static bool ekj(QAbstractButton* _Obj) => _Obj->_Checked;
    internal static void ekk(QAbstractButton* _Obj, bool _Checked) => _Obj->_Checked = _Checked;
    internal static void ekc(QWidget* _Obj, QResizeEvent* _Event) => _Obj->_Size = _Event->_Size;
    internal static void ell(QWidget* _Obj) => _Obj->_LayoutRequested = true;
    internal static void eec(QDialog* _Obj) => _Obj->_Base._Visible = false;

    // The connections, keyed by sender: each is a signal index and its slot.
    internal static readonly Dictionary<nint, List<(int, Action)>> _Connections = new();

    internal static void connect(QObject* _Sender, int _Signal, Action _Slot)
    {
        if (!_Connections.TryGetValue((nint)_Sender, out var _Slots))
        {
            _Connections[(nint)_Sender] = _Slots = new();
        }
        _Slots.Add((_Signal, _Slot));
    }

    internal static void activate(QObject* _Sender, int _Signal)
    {
        if (_Connections.TryGetValue((nint)_Sender, out var _Slots))
        {
            foreach (var (_Index, _Slot) in _Slots.ToArray())
            {
                if (_Index == _Signal)
                {
                    _Slot();
                }
            }
        }
    }

    internal static void ecg(QObject* _Obj) => _Connections.Remove((nint)_Obj);
    internal static void eak() => _Connections.Clear();

    internal static void efd(QObject* _Obj)
    {
        ecg(_Obj);
        NativeMemory.Free(_Obj);
    }

    // No window: one line, then the default button, else the lowest button set, else none.
    internal static QMessageBox.StandardButton MessageBox(string _Kind, QString* _Title, QString* _Text, Block4j _Buttons, QMessageBox.StandardButton _Default)
    {
        Console.WriteLine($"{_Kind}: {Text(_Title)}: {Text(_Text)}");
        return _Default != 0 ? _Default : (QMessageBox.StandardButton)(_Buttons._Flags & -_Buttons._Flags);
    }

    internal static QMessageBox.StandardButton ece(QWidget* _Parent, QString* _Title, QString* _Text, Block4j _Buttons, QMessageBox.StandardButton _Default) => MessageBox("critical", _Title, _Text, _Buttons, _Default);
    internal static QMessageBox.StandardButton ecb(QWidget* _Parent, QString* _Title, QString* _Text, Block4j _Buttons, QMessageBox.StandardButton _Default) => MessageBox("information", _Title, _Text, _Buttons, _Default);
    internal static QMessageBox.StandardButton ecc(QWidget* _Parent, QString* _Title, QString* _Text, Block4j _Buttons, QMessageBox.StandardButton _Default) => MessageBox("warning", _Title, _Text, _Buttons, _Default);
    internal static QMessageBox.StandardButton ecd(QWidget* _Parent, QString* _Title, QString* _Text, Block4j _Buttons, QMessageBox.StandardButton _Default) => MessageBox("question", _Title, _Text, _Buttons, _Default);

    // No window: one line, then the starting path as the answer.
    internal static QString FileDialog(string _Kind, QString* _Caption, QString* _Dir)
    {
        Console.WriteLine($"{_Kind}: {Text(_Caption)}: {Text(_Dir)}");
        QString _Answer;
        dzv(&_Answer, _Dir);
        return _Answer;
    }

    internal static QString getOpenFileName(QWidget* _Parent, QString* _Caption, QString* _Dir) => FileDialog("open", _Caption, _Dir);
    internal static QString getSaveFileName(QWidget* _Parent, QString* _Caption, QString* _Dir) => FileDialog("save", _Caption, _Dir);

    // A slot object: ref 1, no impl, then the functor.
    internal static void* SlotObject(void* _Storage, void* _Func)
    {
        *(QtPrivate.QSlotObjectBase*)_Storage = new QtPrivate.QSlotObjectBase { _Ref = 1, _Func = *(long*)_Func };
        return _Storage;
    }

    /// <summary>
    /// Each builds a slot object whose _Impl stays zero and whose functor is only the first 8 bytes
    /// at _Func; in Qt, a slot object's impl is the function that calls, compares and destroys the
    /// functor.
    /// </summary>
    internal static QtPrivate.lh* ebz(QtPrivate.lh* _Obj, d.lb* _Func) => (QtPrivate.lh*)SlotObject(_Obj, _Func);
    internal static QtPrivate.qi* edl(QtPrivate.qi* _Obj, d.jp* _Func) => (QtPrivate.qi*)SlotObject(_Obj, _Func);
    internal static QtPrivate.qj* edm(QtPrivate.qj* _Obj, d.hp* _Func) => (QtPrivate.qj*)SlotObject(_Obj, _Func);
    internal static QtPrivate.qk* edn(QtPrivate.qk* _Obj, d.hz* _Func) => (QtPrivate.qk*)SlotObject(_Obj, _Func);
    internal static QtPrivate.ql* edo(QtPrivate.ql* _Obj, d.jm* _Func) => (QtPrivate.ql*)SlotObject(_Obj, _Func);
    internal static QtPrivate.qm* edp(QtPrivate.qm* _Obj, d.jt* _Func) => (QtPrivate.qm*)SlotObject(_Obj, _Func);
    internal static QtPrivate.ue* efm(QtPrivate.ue* _Obj, d.jl* _Func) => (QtPrivate.ue*)SlotObject(_Obj, _Func);
    internal static QtPrivate.uf* efn(QtPrivate.uf* _Obj, d.km* _Func) => (QtPrivate.uf*)SlotObject(_Obj, _Func);
    internal static QtPrivate.up* egb(QtPrivate.up* _Obj, d.ha* _Func) => (QtPrivate.up*)SlotObject(_Obj, _Func);
    internal static QtPrivate.uq* egc(QtPrivate.uq* _Obj, d.im* _Func) => (QtPrivate.uq*)SlotObject(_Obj, _Func);
    internal static QtPrivate.ur* egd(QtPrivate.ur* _Obj, d.jv* _Func) => (QtPrivate.ur*)SlotObject(_Obj, _Func);

    // Shared map data: {int ref; int pad; tree container}; a map node holds its value at 56.
    internal const ulong MapNodeSize = 80;

    internal static void* MapBlock(void* _Block)
    {
        *(ob*)_Block = new ob { _Head = NewHead(MapNodeSize, 3) };
        return _Block;
    }

    internal static void MapRelease(long* _Handle)
    {
        long _D = *_Handle;
        if (_D != 0 && !ReleaseLeavesOtherReferences((std.dp*)_D))
        {
            DestroyTree((long*)_D + 1);
            NativeMemory.Free((void*)_D);
        }
        *_Handle = 0;
    }

    internal static void MapInstall(long* _Handle, void* _Block)
    {
        eal((std.dq*)_Block, 1, std.memory_order.relaxed);
        MapRelease(_Handle);
        *_Handle = (long)_Block;
    }

    internal static void MapDetach(long* _Handle)
    {
        if (HasOtherReferences((QtPrivate.pc*)_Handle))
        {
            long* _Old = (long*)*_Handle;
            long* _Copy = (long*)MapBlock(NativeMemory.Alloc(24));
            long* _Head = (long*)_Copy[1], _OldHead = (long*)_Old[1];
            _Head[1] = (long)CopyTree((long*)_OldHead[1], _OldHead, _Head, _Head, MapNodeSize);
            _Copy[2] = _Old[2];
            MapInstall(_Handle, _Copy);
        }
    }

    internal static ob* edi(ob* _Obj) => (ob*)MapBlock(_Obj);
    internal static pd* edj(pd* _Obj) => (pd*)MapBlock(_Obj);
    internal static og* edk(og* _Obj) => (og*)MapBlock(_Obj);
    internal static wb* eho(wb* _Obj) => (wb*)MapBlock(_Obj);
    internal static void cqq(QtPrivate.ns* _Obj, ob* _Block) => MapInstall((long*)_Obj, _Block);
    internal static void cqn(QtPrivate.pc* _Obj, pd* _Block) => MapInstall((long*)_Obj, _Block);
    internal static void cqv(QtPrivate.ny* _Obj, og* _Block) => MapInstall((long*)_Obj, _Block);
    internal static void doy(QtPrivate.vv* _Obj, wb* _Block) => MapInstall((long*)_Obj, _Block);
    internal static void cqr(QtPrivate.ns* _Obj) => MapDetach((long*)_Obj);
    internal static void cqo(QtPrivate.pc* _Obj) => MapDetach((long*)_Obj);
    internal static void cqw(QtPrivate.ny* _Obj) => MapDetach((long*)_Obj);
    internal static void doz(QtPrivate.vv* _Obj) => MapDetach((long*)_Obj);
    internal static void ckq(QtPrivate.ns* _Obj) => MapRelease((long*)_Obj);
    internal static void cle(QtPrivate.ny* _Obj) => MapRelease((long*)_Obj);
    internal static void cnp(QtPrivate.pc* _Obj) => MapRelease((long*)_Obj);
    internal static void dmd(QtPrivate.vv* _Obj) => MapRelease((long*)_Obj);
}
