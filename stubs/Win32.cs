// Stand-in for Win32's INI reader (kernel32's GetPrivateProfileStringW), reading the file itself.
internal unsafe partial class Module1
{
    /// <summary>
    /// Reads a key's value from its section of an INI file; unlike Windows, null names list no
    /// sections or keys, and quotes stay.
    /// </summary>
    internal static uint GetPrivateProfileStringW(char* lpAppName, char* lpKeyName, char* lpDefault, char* lpReturnedString, uint nSize, char* lpFileName)
    {
        string _Section = null, _Value = new string(lpDefault), _File = new string(lpFileName);
        foreach (string _Raw in File.Exists(_File) ? File.ReadLines(_File) : [])
        {
            string _Line = _Raw.Trim();
            int _Equals = _Line.IndexOf('=');
            if (_Line.StartsWith('[') && _Line.EndsWith(']'))
            {
                _Section = _Line[1..^1].Trim();
            }
            else if (_Equals > 0 && string.Equals(_Section, new string(lpAppName), StringComparison.OrdinalIgnoreCase)
                && string.Equals(_Line[.._Equals].Trim(), new string(lpKeyName), StringComparison.OrdinalIgnoreCase))
            {
                _Value = _Line[(_Equals + 1)..].Trim();
                break;
            }
        }
        int _Count = Math.Min(_Value.Length, (int)nSize - 1);
        _Value.AsSpan(0, _Count).CopyTo(new Span<char>(lpReturnedString, _Count));
        lpReturnedString[_Count] = '\0';
        return (uint)_Count;
    }
}
