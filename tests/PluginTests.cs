/*
 * Drives the plugin classes directly. It covers the installer's lifecycle and its ownership of the
 * framework wrapper, the message-box and file-dialog helpers called through Qt metacall argument
 * arrays, progress values, word-wrap widgets, clickable label signals and the image label's
 * property.
 */
using Xunit;

public unsafe class PluginTests
{
    [Fact]
    public void PluginLifecycleOwnsItsWrapper()
    {
        InstallerOMOD* installer = TestHelpers.New<InstallerOMOD>();
        std.fn wrapper = new std.fn { _Ptr = TestHelpers.New<OMODFrameworkWrapper>() };
        OMODFrameworkWrapper* held = wrapper._Ptr;
        // Move assignment must hand the wrapper to the installer and leave the source empty, so
        // that only one side frees it.
        Module1.MoveAssignFn(&installer->_Wrapper, &wrapper);
        Assert.True(installer->_Wrapper._Ptr == held && wrapper._Ptr == null);
        Assert.Equal(500u, Module1.GetOmodPriority(installer));
        Assert.False(Module1.CanInstallOmod(installer));
        Assert.True(Module1.AlwaysTruePlugin((MOBase.IPlugin*)installer));
        QString archive = Module1.MakeQString("a.omod");
        Module1.OnInstallerInstall((MOBase.IPluginInstaller*)installer, &archive, false, null);
        Module1.OnInstallerFinished((MOBase.IPluginInstaller*)installer, default, null);
        Assert.Equal(4, Module1.ForwardInstallerOmodMetacall(installer, QMetaObject.Call.InvokeMetaMethod, 4, null));
        OMODFramework.Framework.BSAs.Add("Oblivion - Meshes.bsa");
        // Clearing must empty the framework's shared BSA list.
        Module1.ClearBsaArchives(null);
        Assert.Empty(OMODFramework.Framework.BSAs);
        // Destruction releases the wrapper, leaving its pointer null.
        Module1.DestructInstallerOmod(null, installer);
        Assert.True(installer->_Wrapper._Ptr == null);
    }

    /// <summary>
    /// Builds a metacall argument array: slot 0 for a return value, then a pointer to the answer,
    /// parent, title, text, button flags and default button. The answer starts at -1, so an
    /// untouched one stays visible; the printed output and returned id are captured.
    /// </summary>
    static string Box(int id, int buttons, int defaultButton, out int answer, out int result)
    {
        MessageBoxHelper* helper = TestHelpers.New<MessageBoxHelper>();
        QMessageBox.StandardButton chosen = (QMessageBox.StandardButton)(-1);
        QMessageBox.StandardButton* chosenOut = &chosen;
        QWidget* parent = null;
        QString title = Module1.MakeQString("Title"), text = Module1.MakeQString("Text");
        Block4j set = new Block4j { _Flags = buttons };
        void** args = stackalloc void*[] { null, &chosenOut, &parent, &title, &text, &set, &defaultButton };
        int shifted = 0;
        string output = TestHelpers.Output(() => shifted = Module1.InvokeMessageBoxMetacall(helper, QMetaObject.Call.InvokeMetaMethod, id, args));
        answer = (int)chosen;
        result = shifted;
        return output;
    }

    [Fact]
    public void MessageBoxesAnswerTheirDefaultButton()
    {
        // Critical answers its default button 0x400000 even though only 0x400 is offered, and the
        // id comes back lowered by 16: 0 gives -16.
        Assert.Equal("critical: Title: Text\n", Box(0, 0x400, 0x400000, out int answer, out int shifted));
        Assert.Equal(0x400000, answer);
        Assert.Equal(-16, shifted);
        Assert.StartsWith("information:", Box(1, 0x400, 0x400, out answer, out _));
        Assert.StartsWith("warning:", Box(2, 0x400, 0x400, out answer, out _));
        // With no default the answer is 0x4000, the lower flag of 0x14000; with neither buttons
        // nor a default it is 0.
        Assert.StartsWith("question:", Box(3, 0x14000, 0, out answer, out _));
        Assert.Equal(0x4000, answer);
        Box(3, 0, 0, out answer, out _);
        Assert.Equal(0, answer);

        // Id 18 lies past the helper's own methods: nothing is printed, the answer stays -1, and
        // 18 - 16 = 2 is returned.
        Assert.Equal("", Box(18, 0x400, 0, out answer, out shifted));
        Assert.Equal(2, shifted);
        Assert.Equal(-1, answer);

        MessageBoxHelper* helper = TestHelpers.New<MessageBoxHelper>();
        int called = 0;
        Module1.connect((QObject*)helper, 0, () => called++);
        // Both destruction and disposal must drop the helper's connections, so neither later
        // activation reaches a handler.
        Module1.DestructMessageBoxHelper(null, helper);
        Module1.activate((QObject*)helper, 0);
        Module1.connect((QObject*)helper, 0, () => called++);
        Module1.DisposeMessageBoxHelper(helper);
        Module1.activate((QObject*)helper, 0);
        Assert.Equal(0, called);
    }

    [Fact]
    public void FileDialogsKeepTheStartingPath()
    {
        ScriptFunctionsHelper* helper = TestHelpers.New<ScriptFunctionsHelper>();
        QWidget* parent = null;
        QString path = Module1.MakeQString("Data"), title = Module1.MakeQString("Pick");
        void** args = stackalloc void*[] { null, &parent, &path, &title };
        string output = TestHelpers.Output(() => Module1.InvokeScriptFunctionsMetacall(helper, QMetaObject.Call.InvokeMetaMethod, 1, args));
        Assert.Equal("save: Pick: Data\n", output);
        // Id 0 returns 0 - 8 = -8 and answers with the starting path, whose shared text then has
        // two references; destroying the helper releases one.
        Assert.Equal(-8, Module1.InvokeScriptFunctionsMetacall(helper, QMetaObject.Call.InvokeMetaMethod, 0, args));
        Assert.Equal("Data", Module1.Text(&helper->_Answer));
        Assert.Equal(2, *(int*)path._D);
        int metaType = -1;
        args[0] = &metaType;
        // Asking for the argument meta type writes 0 into slot 0.
        Module1.InvokeScriptFunctionsMetacall(helper, QMetaObject.Call.RegisterMethodArgumentMetaType, 0, args);
        Assert.Equal(0, metaType);
        Module1.DestructScriptFunctionsHelper(null, helper);
        Assert.Equal(1, *(int*)path._D);
    }

    [Fact]
    public void ProgressResetsSetsAndCompletes()
    {
        CodeProgressHelper progress;
        Module1.ResetProgress(&progress);
        Assert.Equal(0, progress._Percentage);
        Module1.SetProgressPercentage(&progress, 42);
        Assert.Equal(42, progress._Percentage);
        Module1.CompleteProgress(&progress);
        Assert.Equal(100, progress._Percentage);
    }

    [Fact]
    public void WidgetsToggleResizeAndSignal()
    {
        CheckBoxWordWrap checkBox = default;
        RadioButtonWordWrap radio = default;
        QResizeEvent resize = new QResizeEvent { _Size = new QSize { _Width = 300, _Height = 40 } };
        Module1.ToggleCheckBoxWordWrap(&checkBox);
        Assert.True(checkBox._Base._Checked);
        Module1.ToggleCheckBoxWordWrap(&checkBox);
        Assert.False(checkBox._Base._Checked);
        Module1.ToggleRadioButtonWordWrap(&radio);
        Assert.True(radio._Base._Checked);
        // A resize gives the check box the event's width of 300 and makes the radio button request
        // a new layout.
        Module1.ResizeCheckBoxWordWrap(&checkBox, &resize);
        Module1.ResizeRadioButtonWordWrap(&radio, &resize);
        Assert.Equal(300, checkBox._Base._Base._Size._Width);
        Assert.True(radio._Base._Base._LayoutRequested);
        Module1.DestructCheckBoxWordWrap(null, &checkBox);
        Module1.DestructRadioButtonWordWrap(null, &radio);
        Module1.DestroyCheckBoxWordWrap(TestHelpers.New<CheckBoxWordWrap>(), 1);

        ClickableLabel* label = TestHelpers.New<ClickableLabel>();
        int clicks = 0;
        Module1.connect((QObject*)label, 0, () => clicks++);
        // A mouse event on the label emits its signal 0 once.
        Module1.HandleClickableLabelMouse(label, null);
        Assert.Equal(1, clicks);
        Module1.ReleaseQObject((QObject*)label);
        Module1.connect((QObject*)&checkBox, 0, () => clicks++);
        // After ClearPendingState, the handler connected on the check box is not reached, so the
        // count stays 1.
        Module1.ClearPendingState();
        Module1.HandleClickableLabelMouse((ClickableLabel*)&checkBox, null);
        Assert.Equal(1, clicks);

        RtfPopup popup = default;
        popup._Base._Base._Visible = true;
        Module1.CloseRtfPopup(&popup);
        Assert.False(popup._Base._Base._Visible);
        Assert.Equal(3, Module1.ForwardRtfPopupMetacall(&popup, QMetaObject.Call.InvokeMetaMethod, 3, null));
    }

    [Fact]
    public void ImageLabelPropertyIsWrittenAndReadBack()
    {
        FixedAspectRatioImageLabel label = default;
        int value = 150, read = 0;
        void** args = stackalloc void*[] { &value };
        // Writing id 0 returns -1 and reading id 3 returns 2, both lowered by one, while invoking
        // id 5 comes back unchanged.
        Assert.Equal(-1, Module1.InvokeImageLabelMetacall(&label, QMetaObject.Call.WriteProperty, 0, args));
        args[0] = &read;
        Module1.InvokeImageLabelMetacall(&label, QMetaObject.Call.ReadProperty, 0, args);
        Assert.Equal(150, read);
        Assert.Equal(2, Module1.InvokeImageLabelMetacall(&label, QMetaObject.Call.ReadProperty, 3, args));
        Assert.Equal(5, Module1.InvokeImageLabelMetacall(&label, QMetaObject.Call.InvokeMetaMethod, 5, args));
        Assert.True(Module1.AlwaysTrueFixedAspect(&label));
    }
}
