/*
 * Wires the program into the Visual Basic application framework. MyProject holds one shared
 * Computer and one MyApplication. Main hands the command-line arguments to that application's Run,
 * and the framework then calls OnCreateMainForm to build Form1 as the main form.
 * MySettingsProperty hands out the shared MySettings.Default instance.
 */
using System;
using System.Diagnostics;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.Devices;

namespace WindowsApplication1.My
{
    internal static class MyProject
    {
        private static readonly Computer computer = new Computer();

        private static readonly MyApplication application = new MyApplication();

        internal static Computer Computer
        {
            [DebuggerHidden]
            get
            {
                return computer;
            }
        }

        internal static MyApplication Application
        {
            [DebuggerHidden]
            get
            {
                return application;
            }
        }
    }

    internal class MyApplication : WindowsFormsApplicationBase
    {
        [DebuggerStepThrough]
        public MyApplication() : base()
        {
            // Asks the framework to save My settings when the application shuts down.
            SaveMySettingsOnExit = true;
        }

        [STAThread]
        [DebuggerHidden]
        internal static void Main(string[] args)
        {
            // Run blocks in the form's message loop, so Main returns only after the main form has
            // closed.
            MyProject.Application.Run(args);
        }

        [DebuggerStepThrough]
        protected override void OnCreateMainForm()
        {
            MainForm = new Form1();
        }
    }

    internal static class MySettingsProperty
    {
        internal static MySettings Settings
        {
            get
            {
                return MySettings.Default;
            }
        }
    }
}
