using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace JALBETIX.CALMEZA81.Tests
{
    /// <summary>
    /// The cable (a socat pty pair) and the stand-in radio on its far end, as stubs/start.sh
    /// starts them; ProgramEnd is the port the program opens. The port is listed in the registry
    /// from this process, since Mono keeps the registry it has read in memory.
    /// </summary>
    sealed class Radio : IDisposable
    {
        public string ProgramEnd;
        Process cable;
        Process radio;
        string folder;

        /// <summary>Starts the cable, and the radio on it unless args is null.</summary>
        public Radio(string args = "")
        {
            folder = Path.Combine(Path.GetTempPath(), "jalbetix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string radioEnd = Path.Combine(folder, "radio");
            ProgramEnd = Path.Combine(folder, "COM-test");
            cable = Start("socat", "pty,raw,echo=0,link=" + radioEnd + " pty,raw,echo=0,link=" + ProgramEnd);
            for (int i = 0; i < 100 && !File.Exists(ProgramEnd); i++) { Thread.Sleep(50); }
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey("Hardware\\DeviceMap\\SerialComm"))
            {
                key.SetValue("RadioStandIn", ProgramEnd);
            }
            if (args != null)
            {
                radio = Start("mono", "\"" + Path.Combine(Application.StartupPath, "RadioStandIn.exe") + "\" --port " + radioEnd + " " + args);
                // It says so once it listens on its end of the cable.
                radio.StandardOutput.ReadLine();
            }
        }

        static Process Start(string file, string args)
        {
            return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
        }

        public void Dispose()
        {
            foreach (Process process in new[] { radio, cable })
            {
                if (process != null && !process.HasExited) { process.Kill(); process.WaitForExit(); }
            }
            Directory.Delete(folder, true);
        }
    }
}
