/*
 * Checks that log calls fill each {} placeholder in order and prefix the level. It also checks
 * that format strings, argument stores and integer writers keep their lengths, addresses and
 * output positions.
 */
using Xunit;

public unsafe class LogTests
{
    [Fact]
    public void MessagesAreFormattedAndWrittenAtTheirLevels()
    {
        string output = TestHelpers.Output(() =>
        {
            QString mod = Module1.MakeQString("Better Cities"), path = Module1.MakeQString("Data/x.esp");
            int count = 3;
            fixed (byte* two = "copy {} to {}\0"u8, details = "{}: {} ({}) in {}\0"u8, name = "install\0"u8)
            {
                std.cg script = new std.cg { _Ptr = (sbyte*)name, _Size = 7 };
                Module1.LogMessageWithTwoTexts((d.cq*)two, &mod, &path);
                Module1.LogWarningWithDetails((d.cu*)details, &script, &mod, &count, &path);
                Module1.LogCriticalMessage((d.cq*)name);
                Module1.LogFatalMessage((d.jr*)name);
            }
        });
        // Critical and fatal messages are both expected at the error level.
        Assert.Equal("debug: copy Better Cities to Data/x.esp\nwarning: install: Better Cities (3) in Data/x.esp\nerror: install\nerror: install\n", output);
    }

    [Fact]
    public void FormatStringsArgumentStoresAndIntegers()
    {
        fixed (byte* text = "size {}x{}\0"u8)
        {
            std.sh format;
            Module1.InitSh(&format, (d.lq*)text);
            Assert.Equal(10, format._Length);
            // From offset 6 the text "}x{}" gives 4, the whole ten-character text gives 6, and
            // null gives 0.
            Assert.Equal(4, Module1.SafeStrLen6((d.bk*)(text + 6)));
            Assert.Equal(6, Module1.SafeStrLen6((d.bk*)text));
            Assert.Equal(0, Module1.SafeStrLen19(null));
        }
        QSize a = new QSize { _Width = 4, _Height = 3 };
        std.us sizes;
        Module1.InitUsSizes(&sizes, &a, &a);
        Assert.True(sizes._A0 == &a && sizes._A1 == &a);

        sbyte* buffer = stackalloc sbyte[24];
        std.mw end, start = new std.mw { _Pos = buffer };
        std.na specs;
        Module1.FormatInt(&end, start, -42, &specs, default);
        // The second write starts where the first ended, so -42 and 18446744073709551615 run
        // together.
        Module1.FormatULong(&end, end, ulong.MaxValue, &specs, default);
        *end._Pos = 0;
        Assert.Equal("-4218446744073709551615", new string(buffer));
        std._Format_arg_index index = new std._Format_arg_index { _Index = 5 };
        Assert.Equal(0, Module1.ResetFormatArgIndex(&index)->_Index);
    }
}
