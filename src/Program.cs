using System;

namespace ElbeRel
{
    static class Program
    {
        /// <summary>
        /// The Shell presenter shows the splash, the login and the main window, and runs the
        /// message loop itself.
        /// </summary>
        [STAThread]
        static void Main()
        {
            new Presenter.Shell();
        }
    }
}
