/*
 * Declares a shell that takes a view and displays it.
 */
using System.Windows.Forms;

namespace ElbeRel.View
{
    interface IShellView
    {
        void Display(IView view);
    }
}
