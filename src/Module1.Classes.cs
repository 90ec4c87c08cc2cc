internal partial class Module1
{
    /// <summary>
    /// MessageBoxHelper's static metacall, with Qt's argument array: a[1] points to the out
    /// pointer, a[2] to the parent, a[3] and a[4] are title and text, a[5] the buttons and a[6]
    /// the default button.
    /// </summary>
    internal static unsafe void bwp(QObject* _Obj, QMetaObject.Call _Call, int _Id, void** _A)
    {
        if (_Call == QMetaObject.Call.RegisterMethodArgumentMetaType)
        {
            *(int*)_A[0] = 0;
            return;
        }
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
            show((MessageBoxHelper*)_Obj, *(QMessageBox.StandardButton**)_A[1], *(QWidget**)_A[2], (QString*)_A[3], (QString*)_A[4], *(Block4j*)_A[5], *(QMessageBox.StandardButton*)_A[6]);
        }
    }

    /// <summary>
    /// ScriptFunctionsHelper's static metacall: a[1] is the parent, a[2] the path, a[3] the title.
    /// </summary>
    internal static unsafe void bxw(QObject* _Obj, QMetaObject.Call _Call, int _Id, void** _A)
    {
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

    internal static unsafe void byc(ScriptFunctionsHelper* _Obj, QWidget* parentWidget, QString* path, QString* title)
    {
        QString _Answer = getOpenFileName(parentWidget, title, path);
        dzv(&_Obj->_Answer);
        _Obj->_Answer = _Answer;
    }

    internal static unsafe void byd(ScriptFunctionsHelper* _Obj, QWidget* parentWidget, QString* path, QString* title)
    {
        QString _Answer = getSaveFileName(parentWidget, title, path);
        dzv(&_Obj->_Answer);
        _Obj->_Answer = _Answer;
    }

    internal static unsafe void bxn(CodeProgressHelper* _Obj) => _Obj->_Percentage = 0;
    internal static unsafe void bxo(CodeProgressHelper* _Obj, int percentage) => _Obj->_Percentage = percentage;
    internal static unsafe void bxp(CodeProgressHelper* _Obj) => _Obj->_Percentage = 100;

    internal static unsafe void caa(ClickableLabel* _Obj) => activate((QObject*)_Obj, 0);
    internal static unsafe int dtj(FixedAspectRatioImageLabel* _Obj) => _Obj->_PixmapRatioMax;
    internal static unsafe void dti(FixedAspectRatioImageLabel* _Obj, int newMax) => _Obj->_PixmapRatioMax = newMax;
    internal static unsafe void ebd(QPixmap* _Slot, int _Value) => *(int*)_Slot = _Value;

    internal static unsafe void dqm(Mapping* _Obj, Mapping* _Right)
    {
        fit(&_Obj->_Source, &_Right->_Source);
        fit(&_Obj->_Destination, &_Right->_Destination);
    }

    internal static unsafe void cfq(MessageBoxHelper* _Obj) => ecg((QObject*)_Obj);

    internal static unsafe void dgp(ScriptFunctionsHelper* _Obj)
    {
        dzv(&_Obj->_Answer);
        ecg((QObject*)_Obj);
    }

    internal static unsafe void dks(InstallerOMOD* _Obj)
    {
        dns(&_Obj->_Wrapper, null);
        ecg((QObject*)_Obj);
    }

    internal static unsafe void dwc(CheckBoxWordWrap* _Obj, long _Flags)
    {
        ecg((QObject*)_Obj);
        if ((_Flags & 1) != 0)
        {
            delete(_Obj);
        }
    }

    internal static unsafe void dwn(RadioButtonWordWrap* _Obj, long _Flags)
    {
        ecg((QObject*)_Obj);
        if ((_Flags & 1) != 0)
        {
            delete(_Obj);
        }
    }
}
