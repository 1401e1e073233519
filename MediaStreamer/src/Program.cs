/*
 * Runs the MediaStreamer form as the main window on an STA thread, which its WebBrowser controls
 * need.
 */
using System;
using System.Windows.Forms;

namespace MediaStreamer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MediaStreamer());
        }
    }
}
