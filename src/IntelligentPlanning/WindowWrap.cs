/*
 * Wraps a raw window handle as an IWin32Window so it can serve as an owner in WinForms calls. The
 * handle is stored as given and never checked.
 */
using System;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    public class WindowWrap : IWin32Window
    {
        private IntPtr _hwnd;

        public IntPtr Handle
        {
            get
            {
                return this._hwnd;
            }
        }

        public WindowWrap(IntPtr handle)
        {
            _hwnd = handle;
        }
    }
}
