// The plug-in's own types, laid out as the native objects that the module's functions reach
// through pointers. A cast between two of them stands for a C++ base class.
internal struct MessageBoxHelper { }
/// <summary>
/// _Answer holds the last file-dialog answer: AskOpenFileName and AskSaveFileName replace it after
/// releasing the old value, and DestroyScriptFunctionsHelper releases it.
/// </summary>
internal struct ScriptFunctionsHelper { internal QString _Answer; }
/// <summary>
/// _Wrapper's _Ptr points to the OMODFrameworkWrapper; DestroyInstallerOmod releases _Wrapper
/// through dns before dropping the object's connections.
/// </summary>
internal struct InstallerOMOD { internal std.fn _Wrapper; }
/// <summary>
/// Empty, so sizeof gives 1, and the example allocates a single byte for it.
/// </summary>
internal struct OMODFrameworkWrapper { }
/// <summary>
/// _Percentage reaches 0 and 100 through reset and complete; values set in between are not
/// range-checked.
/// </summary>
internal struct CodeProgressHelper { internal int _Percentage; }
/// <summary>
/// The base sits at offset 0, so a pointer to this struct also reaches the QAbstractButton, QWidget
/// and QObject fields, as DestroyCheckBoxWordWrap's cast to QObject* relies on.
/// </summary>
internal struct CheckBoxWordWrap { internal QAbstractButton _Base; }
internal struct RadioButtonWordWrap { internal QAbstractButton _Base; }
internal struct ClickableLabel { internal QLabel _Base; }
internal struct RtfPopup { internal QDialog _Base; }
/// <summary>
/// _PixmapRatioMax follows the whole QLabel base, so GetPixmapRatioMax and SetPixmapRatioMax reach
/// it past the widget fields.
/// </summary>
internal struct FixedAspectRatioImageLabel { internal QLabel _Base; internal int _PixmapRatioMax; }
/// <summary>
/// Copies share both strings: CopyMappingStrings adds a reference to each rather than duplicating
/// the text.
/// </summary>
internal struct Mapping { internal QString _Source; internal QString _Destination; }
internal struct Block4a { internal int _Value; }
/// <summary>
/// QMessageBox button flags, one bit per button; 0x4000 | 0x10000 is Yes and No.
/// </summary>
internal struct Block4j { internal int _Flags; }
internal struct Block8 { internal long _Handle; }
/// <summary>
/// Each of these blocks wraps one QString at offset 0, so its pointer is cast straight to QString*,
/// as djj, cci and fij do.
/// </summary>
internal struct Block24a { internal QString _Value; }
internal struct Block24b { internal QString _Value; }
internal struct Block24c { internal QString _Value; }
internal struct Block24d { internal QString _Value; }
internal struct Block24e { internal QString _Value; }
internal struct Block24f { internal QString _Value; }
internal struct Block24g { internal QString _Value; }
internal struct Block24h { internal QString _Value; }
internal struct Block24i { internal QString _Value; }
internal struct Block24j { internal QString _Value; }
internal struct ek { internal QString _Value; }
internal struct fw { internal long _CountBlock; internal long _Value; }
internal struct nf { internal long _D; }
internal struct ng { internal long _D; }
internal struct nr { internal long _D; internal struct iterator { internal long _Node; } }
internal struct vt { internal long _D; internal struct iterator { internal long _Node; } }
internal struct nt { }
/// <summary>
/// ob, og, pd and wb share one layout, {ref, pad, head, size}, so MapBlock can fill any of them
/// through an ob pointer, as edj, edk and eho do.
/// </summary>
internal struct ob { internal int _Ref; internal int _Pad; internal long _Head; internal long _Size; }
internal struct og { internal int _Ref; internal int _Pad; internal long _Head; internal long _Size; }
internal struct pd { internal int _Ref; internal int _Pad; internal long _Head; internal long _Size; }
internal struct wb { internal int _Ref; internal int _Pad; internal long _Head; internal long _Size; }

namespace d
{
    /// <summary>
    /// The logging functions take pointers to most of these empty types as format text, read up to
    /// the first NUL.
    /// </summary>
    internal struct av { } internal struct aw { } internal struct ay { } internal struct az { }
    internal struct be { } internal struct bf { } internal struct bi { } internal struct bk { }
    internal struct bn { } internal struct bo { } internal struct bp { } internal struct br { }
    internal struct bs { } internal struct co { } internal struct cq { } internal struct cu { }
    internal struct cv { } internal struct jr { } internal struct lk { } internal struct ln { }
    internal struct lq { } internal struct ls { } internal struct mh { } internal struct mu { }
    internal struct vh { }
    /// <summary>
    /// Each wraps one 8-byte value; SlotObject copies exactly these 8 bytes into a slot object's
    /// _Func.
    /// </summary>
    internal struct ha { internal long _Func; } internal struct hp { internal long _Func; }
    internal struct hz { internal long _Func; } internal struct im { internal long _Func; }
    internal struct jl { internal long _Func; } internal struct jm { internal long _Func; }
    internal struct jp { internal long _Func; } internal struct jt { internal long _Func; }
    internal struct jv { internal long _Func; } internal struct km { internal long _Func; }
    internal struct lb { internal long _Func; }
}

namespace k.__l2 { internal struct vm { } internal struct vn { } }
namespace j.__l31 { internal struct xt { } }
namespace j.__l33 { internal struct xu { } }
