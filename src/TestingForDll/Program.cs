/*
 * Starts the sample client: turns on visual styles and GDI text rendering, then runs ClientExForm
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace RALMEDEX.Common.DataAccess.Services.Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ClientExForm());
        }
    }
}
