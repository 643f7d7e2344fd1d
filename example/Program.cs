using System;
using System.Windows.Forms;
using briraTec;

namespace example
{
    /// <summary>
    /// Plays the part of the program that owns the Options window: "reset" restores the stored
    /// defaults; otherwise the window is shown and, once closed, the restart flag is printed.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Options options = new Options();
            if (args.Length > 0 && args[0] == "reset")
            {
                options.Reset();
                return;
            }

            options.ShowDialog();
            Console.WriteLine("serverRestartRequired: " + options.serverRestartRequired);
        }
    }
}
