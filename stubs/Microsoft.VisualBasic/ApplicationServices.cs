// Stands in for the Visual Basic runtime: the application framework (ApplicationServices) and My.Computer (Devices).
using System;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.ApplicationServices
{
    public class WindowsFormsApplicationBase
    {
        public Form MainForm { get; set; }

        public bool SaveMySettingsOnExit { get; set; }

        public event EventHandler Shutdown;

        protected virtual void OnCreateMainForm()
        {
        }

        // Creates the main form, runs it until it closes, then raises Shutdown.
        public void Run(string[] commandLine)
        {
            // This stub ignores commandLine and SaveMySettingsOnExit, unlike the real framework,
            // which passes the arguments to Startup and saves settings on exit.
            OnCreateMainForm();
            System.Windows.Forms.Application.Run(MainForm);
            Shutdown?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Microsoft.VisualBasic.Devices
{
    public class Computer
    {
        public MyServices.ClipboardProxy Clipboard { get; } = new MyServices.ClipboardProxy();
    }
}

namespace Microsoft.VisualBasic.MyServices
{
    public class ClipboardProxy
    {
        public void SetText(string text)
        {
            System.Windows.Forms.Clipboard.SetText(text);
        }
    }
}
