// The host's part: the mod manager loads the plug-in, asks about it, sends the installation
// events, delivers the script's queued calls as Qt does, and destroys the plug-in.
using System.Runtime.InteropServices;

unsafe
{
    // Zero-filled, so the installer's only field, _Wrapper, starts empty until MoveAssignFn below
    // fills it.
    var installer = (InstallerOMOD*)NativeMemory.AllocZeroed((nuint)sizeof(InstallerOMOD));
    // The wrapper's pointer goes to a one-byte zeroed block, enough for the empty
    // OMODFrameworkWrapper, and MoveAssignFn then hands it to the installer's _Wrapper.
    std.fn wrapper = new std.fn { _Ptr = (OMODFrameworkWrapper*)NativeMemory.AllocZeroed(1) };
    Module1.MoveAssignFn(&installer->_Wrapper, &wrapper);
    Console.WriteLine(Module1.GetOmodPriority(installer));
    Console.WriteLine(Module1.CanInstallOmod(installer));
    // The installer pointer doubles as its IPlugin and IPluginInstaller bases, as in the casts
    // below.
    Console.WriteLine(Module1.AlwaysTruePlugin((MOBase.IPlugin*)installer));

    // The first command-line argument names the archive; without one, mods/example.omod is used.
    QString archive = Module1.MakeQString(args.Length > 0 ? args[0] : "mods/example.omod");
    Module1.OnInstallerInstall((MOBase.IPluginInstaller*)installer, &archive, false, null);
    Module1.OnInstallerFinished((MOBase.IPluginInstaller*)installer, default, null);
    nt guard;
    Module1.ClearBsaArchives(&guard);

    MessageBoxHelper messageBox = default;
    QMessageBox.StandardButton answer = 0, defaultButton = 0;
    // The message-box handler reads a[1] as a pointer to this pointer, so boxArgs holds
    // &answerOut, and the handler gets &answer.
    QMessageBox.StandardButton* answerOut = &answer;
    QWidget* parent = null;
    QString title = Module1.MakeQString("Install"), text = Module1.MakeQString("Overwrite existing files?");
    // Yes | No, and no default button: the box answers Yes (0x4000).
    Block4j buttons = new Block4j { _Flags = 0x4000 | 0x10000 };
    // Slot 0 stays null: the metacalls shown read a[0] only when registering argument types.
    void** boxArgs = stackalloc void*[] { null, &answerOut, &parent, &title, &text, &buttons, &defaultButton };
    Module1.InvokeMessageBoxMetacall(&messageBox, QMetaObject.Call.InvokeMetaMethod, 3, boxArgs);
    Console.WriteLine($"0x{(int)answer:x}");

    ScriptFunctionsHelper scriptFunctions = default;
    QString path = Module1.MakeQString("Data/textures"), caption = Module1.MakeQString("Select a folder");
    void** dialogArgs = stackalloc void*[] { null, &parent, &path, &caption };
    Module1.InvokeScriptFunctionsMetacall(&scriptFunctions, QMetaObject.Call.InvokeMetaMethod, 0, dialogArgs);
    Console.WriteLine(Module1.Text(&scriptFunctions._Answer));
    Module1.DestructScriptFunctionsHelper(null, &scriptFunctions);

    // The installer is destructed while its memory is still allocated; freeing the block comes
    // last.
    Module1.DestructInstallerOmod(null, installer);
    NativeMemory.Free(installer);
}
