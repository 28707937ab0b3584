using System;
using System.Text;
using Beldazo.Forms;
using System.Windows.Forms;
using System.Linq;
using Beldazo.PressureDevices;
using Beldazo.Helpers;

namespace BD_DAQ
{
    // ReSharper disable once ClassNeverInstantiated.Global
    internal sealed class Program
    {
        /// <summary>
        /// The main entry point for the C# application.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // Any argument containing "cons" in any letter case turns the console on, so
            // "-console" and "/CONS" both match; with no match FirstOrDefault gives null and
            // start-up goes on without a console.
            if (!string.IsNullOrEmpty(args.FirstOrDefault(arg => arg.ToLower().Contains("cons"))))
            {
                // uint.MaxValue is the Win32 value for attaching to the parent process's console.
                if (!NativeMethods.AttachConsole(uint.MaxValue))
                {
                    // If attach console fails, just allocate one

                    var errorCode = NativeMethods.GetLastError();

                    StringBuilder errorMsg = new StringBuilder(255);

                    // Flag 0x1000 asks the system for its own message text for the error code.
                    NativeMethods.FormatMessage(0x1000u,
                                                IntPtr.Zero,
                                                errorCode,
                                                0,
                                                errorMsg,
                                                255,
                                                IntPtr.Zero);

                    NativeMethods.AllocConsole();
                    Console.WriteLine("Console allocated: " + errorMsg);
                }
            }

            

            Application.EnableVisualStyles();
            // This must run before any window is created, or Windows Forms throws.
            Application.SetCompatibleTextRenderingDefault(false);

            // Device types are registered before the main window is built, so they are known when
            // it opens.
            // An argument containing "mock" in any letter case replays the recordings in MockPort
            // instead of using the serial port.
            if (!string.IsNullOrEmpty(args.FirstOrDefault(arg => arg.ToLower().Contains("mock"))))
            {
                ClassDeviceManager.Default.Register<ClassMockCommDevice>();
            }
            else
            {
                ClassDeviceManager.Default.Register<ClassCommunicationDevice>();
            }
            ClassDeviceManager.Default.Register<ClassExtraOptions>();
            ClassDeviceManager.Default.Register<ClassDl01>();
            
            Application.Run(new MainForm());
        }
    }
}
