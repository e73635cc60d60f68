using System;
using System.Windows.Forms;

namespace BelmeDex
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new main());
        }
    }
}
