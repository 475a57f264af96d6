/*
 * Starts the program by running AppWindow as its main window.
 */
using System;
using System.Windows.Forms;

namespace Properties {
    static class Program {
        [STAThread]
        static void Main() {
            Application.Run(new AppWindow());
        }
    }
}
