/*
 * Entry point: runs the main tweak form until it closes, ending the program.
 */
using System;
using System.Windows.Forms;

namespace ToshibaG9SeriesTweak
{
    internal static class Program
    {
        [MTAThread]
        static void Main()
        {
            Application.Run(new frmToshibaG9SeriesTweak());
        }
    }
}
