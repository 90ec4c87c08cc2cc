internal partial class Module1
{
    /// <summary>
    /// MessageBoxHelper's static metacall, with Qt's argument array: a[1] points to the out
    /// pointer, a[2] to the parent, a[3] and a[4] are title and text, a[5] the buttons and a[6]
    /// the default button.
    /// </summary>
    internal static unsafe void InvokeMessageBoxStaticMetacall(QObject* _Obj, QMetaObject.Call _Call, int _Id, void** _A)
    {
        // Argument type registration writes 0 through a[0] and returns before any method is looked
        // up.
        if (_Call == QMetaObject.Call.RegisterMethodArgumentMetaType)
        {
            *(int*)_A[0] = 0;
            return;
        }
        // Index 0 to 3 picks one of the four Show functions in the order listed; any other index
        // leaves show null, so the call does nothing.
        delegate*<MessageBoxHelper*, QMessageBox.StandardButton*, QWidget*, QString*, QString*, Block4j, QMessageBox.StandardButton, void> show = _Id switch
        {
            0 => &ShowMessageBox,
            1 => &ShowInformationMessageBox,
            2 => &ShowWarningMessageBox,
            3 => &ShowQuestionMessageBox,
            _ => null,
        };
        if (show != null)
        {
            // a[1] is dereferenced twice: it points to the out pointer, and that pointer is passed
            // on. Buttons and default are copied by value, while title and text pass as the
            // QString pointers themselves. With the example's array, a[1] is &answerOut, so the
            // handler receives &answer.
            show((MessageBoxHelper*)_Obj, *(QMessageBox.StandardButton**)_A[1], *(QWidget**)_A[2], (QString*)_A[3], (QString*)_A[4], *(Block4j*)_A[5], *(QMessageBox.StandardButton*)_A[6]);
        }
    }

    /// <summary>
    /// ScriptFunctionsHelper's static metacall: a[1] is the parent, a[2] the path, a[3] the title.
    /// </summary>
    internal static unsafe void InvokeScriptFunctionsStaticMetacall(QObject* _Obj, QMetaObject.Call _Call, int _Id, void** _A)
    {
        // Registration only writes 0 into a[0] and runs no dialog; indices other than 0 and 1 are
        // ignored.
        if (_Call == QMetaObject.Call.RegisterMethodArgumentMetaType)
        {
            *(int*)_A[0] = 0;
        }
        else if (_Id == 0)
        {
            ShowOpenDialog((ScriptFunctionsHelper*)_Obj, *(QWidget**)_A[1], (QString*)_A[2], (QString*)_A[3]);
        }
        else if (_Id == 1)
        {
            ShowSaveDialog((ScriptFunctionsHelper*)_Obj, *(QWidget**)_A[1], (QString*)_A[2], (QString*)_A[3]);
        }
    }

    internal static unsafe void AskOpenFileName(ScriptFunctionsHelper* _Obj, QWidget* parentWidget, QString* path, QString* title)
    {
        // getOpenFileName takes the caption before the directory, so title and path swap places
        // here.
        QString _Answer = getOpenFileName(parentWidget, title, path);
        // The old answer is released before the field is overwritten, so its reference is not
        // lost; the returned value's own reference passes to the field without a second count.
        dzv(&_Obj->_Answer);
        _Obj->_Answer = _Answer;
    }

    internal static unsafe void AskSaveFileName(ScriptFunctionsHelper* _Obj, QWidget* parentWidget, QString* path, QString* title)
    {
        QString _Answer = getSaveFileName(parentWidget, title, path);
        dzv(&_Obj->_Answer);
        _Obj->_Answer = _Answer;
    }

    /// <summary>
    /// Reset and complete pin the value to 0 and 100; SetProgressValue stores any int unchecked, so
    /// 150 or -5 stays as given.
    /// </summary>
    internal static unsafe void ResetProgressValue(CodeProgressHelper* _Obj) => _Obj->_Percentage = 0;
    internal static unsafe void SetProgressValue(CodeProgressHelper* _Obj, int percentage) => _Obj->_Percentage = percentage;
    internal static unsafe void CompleteProgressValue(CodeProgressHelper* _Obj) => _Obj->_Percentage = 100;

    /// <summary>
    /// Signal index 0: every slot connected to this label under index 0 runs, in connection order.
    /// </summary>
    internal static unsafe void EmitLabelClicked(ClickableLabel* _Obj) => activate((QObject*)_Obj, 0);
    internal static unsafe int GetPixmapRatioMax(FixedAspectRatioImageLabel* _Obj) => _Obj->_PixmapRatioMax;
    internal static unsafe void SetPixmapRatioMax(FixedAspectRatioImageLabel* _Obj, int newMax) => _Obj->_PixmapRatioMax = newMax;
    internal static unsafe void StorePropertyValue(QPixmap* _Slot, int _Value) => *(int*)_Slot = _Value;

    internal static unsafe void CopyMappingStrings(Mapping* _Obj, Mapping* _Right)
    {
        // fit copies the right-hand string before releasing the left one, so copying a mapping
        // onto itself keeps both strings alive.
        fit(&_Obj->_Source, &_Right->_Source);
        fit(&_Obj->_Destination, &_Right->_Destination);
    }

    internal static unsafe void DestroyMessageBoxHelper(MessageBoxHelper* _Obj) => ecg((QObject*)_Obj);

    internal static unsafe void DestroyScriptFunctionsHelper(ScriptFunctionsHelper* _Obj)
    {
        // The answer string is released before the object's connections are dropped.
        dzv(&_Obj->_Answer);
        ecg((QObject*)_Obj);
    }

    internal static unsafe void DestroyInstallerOmod(InstallerOMOD* _Obj)
    {
        dns(&_Obj->_Wrapper, null);
        ecg((QObject*)_Obj);
    }

    internal static unsafe void DestroyCheckBoxWordWrap(CheckBoxWordWrap* _Obj, long _Flags)
    {
        ecg((QObject*)_Obj);
        // Bit 0 of _Flags also frees the object. With 1, connections are dropped and the object
        // deleted; with 0, only the connections go, and the storage stays with its owner.
        if ((_Flags & 1) != 0)
        {
            delete(_Obj);
        }
    }

    internal static unsafe void DestroyRadioButtonWordWrap(RadioButtonWordWrap* _Obj, long _Flags)
    {
        ecg((QObject*)_Obj);
        if ((_Flags & 1) != 0)
        {
            delete(_Obj);
        }
    }
}
