using System.Runtime.InteropServices;

// Tests share the console and the module's statics, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

internal static unsafe class TestHelpers
{
    internal static TValue* New<TValue>() where TValue : unmanaged => (TValue*)NativeMemory.AllocZeroed((nuint)Math.Max(sizeof(TValue), 1));

    internal static string Output(Action action)
    {
        var writer = new StringWriter();
        TextWriter old = Console.Out;
        Console.SetOut(writer);
        try { action(); } finally { Console.SetOut(old); }
        return writer.ToString();
    }
}
