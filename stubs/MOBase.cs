// Stand-in for the host's plug-in library: the plug-in interfaces that the module's functions
// take and the shared logger, which writes each message as one line on standard output.
using System.Text;

namespace MOBase
{
    /// <summary>
    /// These are empty structs, whereas the library's plug-in interfaces declare members that a
    /// plug-in implements, so here only the type names can be used.
    /// </summary>
    internal struct IPlugin { }
    internal struct IModInterface { }
    internal struct IPluginInstaller { internal enum EInstallResult { } }
}

namespace MOBase.log
{
    internal enum Levels { Debug, Warning, Error }
    internal sealed class Logger { }
}

internal unsafe partial class Module1
{
    internal static readonly MOBase.log.Logger _Logger = new();

    internal static MOBase.log.Logger efg() => _Logger;

    // Each {} of the NUL-terminated UTF-8 format takes the next argument's text, in order.
    internal static void Log(MOBase.log.Levels _Level, void* _Format, params string[] _Args)
    {
        string[] _Parts = new string((sbyte*)_Format).Split("{}");
        var _Message = new StringBuilder(_Parts[0]);
        for (int _Index = 1; _Index < _Parts.Length; _Index++)
        {
            _Message.Append(_Index <= _Args.Length ? _Args[_Index - 1] : "{}").Append(_Parts[_Index]);
        }
        Console.WriteLine($"{_Level.ToString().ToLowerInvariant()}: {_Message}");
    }

    internal static string Text(std.cg* _Str) => new string(_Str->_Ptr, 0, (int)_Str->_Size, Encoding.UTF8);
    internal static string Text(QSize* _Size) => $"{_Size->_Width}x{_Size->_Height}";

    /// <summary>
    /// Every function from here down ignores the logger argument and prints through Log to the
    /// console, whichever Logger is passed, unlike the library, where a call writes through the
    /// logger it is made on.
    /// </summary>
    internal static void cos(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.bp* _Format, QString* _Text) => Log(_Level, _Format, Text(_Text));
    internal static void cot(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.bs* _Format) => Log(_Level, _Format);
    internal static void cou(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.cv* _Format, QString* _First, QString* _Second, QString* _Third, QString* _Fourth) => Log(_Level, _Format, Text(_First), Text(_Second), Text(_Third), Text(_Fourth));
    internal static void cov(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.lk* _Format) => Log(_Level, _Format);
    internal static void cow(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.aw* _Format) => Log(_Level, _Format);
    internal static void cox(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.be* _Format) => Log(_Level, _Format);
    internal static void coy(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.az* _Format) => Log(_Level, _Format);
    internal static void coz(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.cu* _Format, std.cg* _First, QString* _Second, int* _Third, QString* _Fourth) => Log(_Level, _Format, Text(_First), Text(_Second), (*_Third).ToString(), Text(_Fourth));
    internal static void cpa(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.ln* _Format) => Log(_Level, _Format);
    internal static void cpb(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.ay* _Format) => Log(_Level, _Format);
    internal static void cpc(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.cq* _Format) => Log(_Level, _Format);
    internal static void cpd(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.bn* _Format) => Log(_Level, _Format);
    internal static void cpe(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.jr* _Format) => Log(_Level, _Format);
    internal static void cpf(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.br* _Format, QString* _Text) => Log(_Level, _Format, Text(_Text));
    internal static void cpg(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.cq* _Format, QString* _First, QString* _Second) => Log(_Level, _Format, Text(_First), Text(_Second));
    internal static void cph(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.ls* _Format, QString* _First, QString* _Second) => Log(_Level, _Format, Text(_First), Text(_Second));
    internal static void cpi(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.lq* _Format) => Log(_Level, _Format);
    internal static void die(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.mh* _Format, QSize* _First, QSize* _Second) => Log(_Level, _Format, Text(_First), Text(_Second));
    internal static void dif(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.co* _Format, QString* _First, QImageReader.ImageReaderError* _Error, QString* _Second) => Log(_Level, _Format, Text(_First), ((int)*_Error).ToString(), Text(_Second));
    internal static void dnx(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.vh* _Format, QString* _Text, uint* _Value) => Log(_Level, _Format, Text(_Text), (*_Value).ToString());
    internal static void dny(MOBase.log.Logger _Obj, MOBase.log.Levels _Level, d.mu* _Format, QString* _Text, long* _Value) => Log(_Level, _Format, Text(_Text), (*_Value).ToString());
}
