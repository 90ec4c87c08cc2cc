/*
 * Checks the INI lookup, byte-buffer and string helpers, exception_ptr handles, digit and factor
 * helpers, and the nested sync scope against results worked out by hand.
 */
using Xunit;

public unsafe class CoreTests
{
    /// <summary>
    /// Reads through a 64-char stack buffer with "none" as the default; the size passed can be
    /// smaller than the buffer, to force truncation.
    /// </summary>
    static uint Ini(string section, string key, string file, uint size, out string value)
    {
        char* buffer = stackalloc char[64];
        uint count;
        fixed (char* s = section, k = key, d = "none", f = file)
        {
            count = Module1.GetPrivateProfileString(s, k, d, buffer, size, f);
        }
        value = new string(buffer);
        return count;
    }

    [Fact]
    public void IniLookupReadsTheKeyOfItsSection()
    {
        string file = Path.GetTempFileName();
        // Section and key must match regardless of case and surrounding spaces, and only the key
        // under General counts, so the trimmed "Better Cities" comes back with its 13 characters.
        File.WriteAllText(file, "[Other]\nName = wrong\n[ General ]\n name = Better Cities \n");
        Assert.Equal(13u, Ini("general", "NAME", file, 64, out string value));
        Assert.Equal("Better Cities", value);

        Ini("General", "missing", file, 64, out value);
        Assert.Equal("none", value);
        Ini("Missing", "name", file, 64, out value);
        Assert.Equal("none", value);
        Ini("General", "name", file + ".gone", 64, out value);
        Assert.Equal("none", value);
        // A size of 7 leaves room for six characters and the terminator, giving "Better" and a
        // count of 6.
        Assert.Equal(6u, Ini("General", "name", file, 7, out value));
        Assert.Equal("Better", value);
    }

    [Fact]
    public void BytesAreAllocatedCopiedFoundAndMoved()
    {
        ulong capacity = 15;
        sbyte* buffer = Module1.AllocateByteBuffer(null, &capacity);
        Assert.Equal(15ul, capacity);
        fixed (byte* hello = "hello\0"u8)
        {
            Assert.True(buffer + 6 == Module1.CopyBytes((sbyte*)hello, 6, buffer));
        }
        sbyte l = (sbyte)'l', z = (sbyte)'z';
        // Searching "hello" finds the first 'l' at offset 2, and an absent byte gives the end
        // pointer.
        Assert.True(buffer + 2 == Module1.FindByteInRange(buffer, buffer + 5, &l));
        Assert.True(buffer + 5 == Module1.FindByteInRangeChecked(buffer, buffer + 5, &z));
        // Moving five bytes one place right over themselves must copy from the untouched source,
        // turning "hello" into "hhello".
        Module1.MoveBytes(buffer + 1, buffer, 5);
        Assert.Equal("hhello", new string(buffer));

        std.cg source = new std.cg { _Ptr = buffer, _Size = 6 }, target = default;
        Module1.AssignString(&target, &source);
        Assert.Equal("hhello", new string(target._Ptr));
        std.ug error;
        Module1.AssignUgString(&error, &target);
        Assert.Equal("hhello", new string(error._What._Ptr));
    }

    [Fact]
    public void StringAssignedToItselfKeepsItsText()
    {
        std.cg value = default, source;
        fixed (byte* text = "mod"u8)
        {
            source = new std.cg { _Ptr = (sbyte*)text, _Size = 3 };
            Module1.AssignString(&value, &source);
        }
        Module1.AssignString(&value, &value);
        Assert.Equal("mod", new string(value._Ptr));
    }

    [Fact]
    public void CharBufferPastTheSignedRangeIsALengthError()
    {
        ulong* capacity = TestHelpers.New<ulong>();
        *capacity = 7;
        Assert.True(Module1.AllocateCharBuffer(null, capacity) != null);
        *capacity = long.MaxValue;
        // A capacity of long.MaxValue must be refused with the "string too long" error rather than
        // allocated.
        Assert.Equal("string too long", Assert.Throws<InvalidOperationException>(() => Module1.AllocateCharBuffer(null, capacity)).Message);
    }

    [Fact]
    public void ExceptionPtrCopiesAndEmpties()
    {
        std.exception_ptr target = default, empty = default;
        var error = new InvalidOperationException();
        std.exception_ptr source = new std.exception_ptr { _Handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(error)) };
        // The copy must refer to the same exception object, and assigning an empty source leaves a
        // zero handle.
        Module1.AssignExceptionPtr(&target, &source);
        Assert.Same(error, System.Runtime.InteropServices.GCHandle.FromIntPtr(target._Handle).Target);
        Module1.AssignExceptionPtr(&target, &empty);
        Assert.Equal(0, target._Handle);
        Module1.DestroyExceptionPtr(&source);
        Assert.Equal(0, source._Handle);
    }

    [Fact]
    public void NumberHelpersCountDigitsAndFactors()
    {
        // Worked cases: 1234567890 / 100000000 is 12; 250 = 2 × 5³ has three factors of five; zero
        // counts none yet passes the three-factor check; 50 has only two.
        Assert.Equal(8u, Module1.CountDigits32(99999999));
        Assert.Equal(17u, Module1.CountDigits64(12345678901234567));
        Assert.Equal(12ul, Module1.DivideByHundredMillion(1234567890));
        Assert.Equal(3u, Module1.CountFactorsOfFive(250));
        Assert.Equal(0u, Module1.CountFactorsOfFive(0));
        Assert.True(Module1.HasFactorsOfFive(125, 3));
        Assert.False(Module1.HasFactorsOfFive(50, 3));
        Assert.True(Module1.HasFactorsOfFive(0, 3));
        // 30 × 0x1999999A00000000, shifted right by 64 bits, leaves 3.
        Assert.Equal(3u, Module1.MultiplyShiftHigh(30, 0x1999999A00000000ul, 32 + 32));
    }

    [Fact]
    public void SyncScopeLivesWhileAScopeIsOpen()
    {
        Module1.EnterSyncScope();
        Module1.EnterSyncScope();
        Assert.NotNull(Module1.GetSyncRoot());
        Module1.LockSyncRoot();
        Module1.UnlockSyncRoot();
        // Two entries need two exits: the root survives the first exit and is gone after the
        // second.
        Module1.ExitSyncScope();
        Assert.True(Module1.HasSyncRoot());
        Module1.ExitSyncScope();
        Assert.False(Module1.HasSyncRoot());
    }
}
