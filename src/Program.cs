/*
 * Enables visual styles, then runs Form_főablak's message loop until the application ends.
 */
using System;
using System.Windows.Forms;

namespace rovidhosszu
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Form_főablak());
        }
    }
}
