/*
 * Declares a disposable view with load and dispose events and a call to save its GUI properties.
 */
using System;

namespace ElbeRel.View
{
    public interface IView : IDisposable
    {
        event EventHandler Load;
        event EventHandler Disposed;
        void SaveGUIProperties();

    }
}
