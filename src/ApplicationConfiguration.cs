using System.Collections.Concurrent;
using System.Net.Http.Json;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using System.Text.Json;
using System.Text.Json.Serialization;
using LanraTo.Storage;
using Application = System.Windows.Forms.Application;
using Clipboard = System.Windows.Forms.Clipboard;
using DataFormats = System.Windows.Forms.DataFormats;
using File = System.IO.File;
using Point = System.Drawing.Point;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using ProgressBar = System.Windows.Forms.ProgressBar;
using Path = System.IO.Path;
using System.Numerics;


namespace LanraTo
{
    static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or WinForms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            // Scales by the system DPI read at startup.
#if NETCOREAPP
            Application.SetHighDpiMode(HighDpiMode.SystemAware);
#endif
        }
    }
}
