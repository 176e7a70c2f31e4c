/*
 * Runs a Form1 window's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace Capstone
{
    static class TagCloudProgram
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
