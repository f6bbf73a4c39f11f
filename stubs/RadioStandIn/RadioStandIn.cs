// Stand-in for the radio on the serial cable. This machine has no radio: this program opens its
// end of a pseudo-terminal pair and answers the programming protocol as ZalriLinSerialPort speaks
// it (PROGRAM handshake, model and band, password, 16-byte block reads and writes, end). Its
// memory is 100 blocks of 16 bytes, kept while it runs. It lists the program's end of the pair
// under HKLM\Hardware\DeviceMap\SerialComm, where MainForm looks for serial ports.
// Usage: RadioStandIn.exe --port OWN_END [--list PROGRAM_END] [--model BF810] [--band U] [--password TEXT]
using System;
using System.IO.Ports;
using Microsoft.Win32;

namespace JALBETIX.CALMEZA81.Stubs
{
    class RadioStandIn
    {
        static SerialPort port;
        static byte[][] memory = new byte[100][];
        static string model = "BF810";
        static string band = "U";
        static string password = "\x06";

        static int Main(string[] args)
        {
            string portName = null;
            string listed = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": portName = args[i + 1]; break;
                    case "--list": listed = args[i + 1]; break;
                    case "--model": model = args[i + 1]; break;
                    case "--band": band = args[i + 1]; break;
                    case "--password": password = args[i + 1]; break;
                }
            }
            if (portName == null)
            {
                Console.Error.WriteLine("usage: RadioStandIn.exe --port OWN_END [--list PROGRAM_END] [--model M] [--band B] [--password P]");
                return 2;
            }
            // An unprogrammed radio: every channel empty, squelch 3 and VOX 0.
            for (int i = 0; i < 100; i++)
            {
                memory[i] = new byte[16];
                for (int j = 0; j < 16; j++) { memory[i][j] = 0xFF; }
            }
            memory[0][0] = 3;
            memory[0][1] = 0;
            if (listed != null)
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey("Hardware\\DeviceMap\\SerialComm"))
                {
                    key.SetValue("RadioStandIn", listed);
                }
            }
            port = new SerialPort(portName, 4800, Parity.None, 8, StopBits.One);
            port.Open();
            Console.WriteLine("radio stand-in: " + model + " " + band + " on " + portName);
            string text = "";
            while (true)
            {
                // Between sessions everything but the PROGRAM text is ignored.
                text += (char)port.ReadByte();
                if (text.Length > 7) { text = text.Substring(text.Length - 7); }
                if (text == "PROGRAM")
                {
                    text = "";
                    Send(0x06);
                    Session();
                }
            }
        }

        /// <summary>
        /// One programming session after the handshake; returns at the end or on anything unexpected.
        /// </summary>
        static void Session()
        {
            if (port.ReadByte() != 0x02) { return; }
            byte[] answer = new byte[8];
            for (int i = 0; i < 8; i++) { answer[i] = 0xFF; }
            for (int i = 0; i < model.Length && i < 6; i++) { answer[i] = (byte)model[i]; }
            for (int i = 0; i < band.Length && i < 2; i++) { answer[6 + i] = (byte)band[i]; }
            port.Write(answer, 0, 8);
            if (!CheckPassword()) { return; }
            while (true)
            {
                int command = port.ReadByte();
                if (command == 0x52)
                {
                    int high = port.ReadByte();
                    int low = port.ReadByte();
                    port.ReadByte();
                    byte[] block = memory[(high * 256 + low) / 16 % 100];
                    byte[] reply = new byte[21];
                    reply[0] = 0x57;
                    reply[1] = (byte)high;
                    reply[2] = (byte)low;
                    reply[3] = 0x10;
                    block.CopyTo(reply, 4);
                    reply[20] = Sum(block);
                    port.Write(reply, 0, 21);
                    if (port.ReadByte() != 0x06) { return; }
                    Send(0x06);
                }
                else if (command == 0x06)
                {
                    int next = port.ReadByte();
                    if (next != 0x57) { return; }  // 0x06 0x45 ends the session
                    byte[] frame = new byte[20];
                    for (int i = 0; i < 20; i++) { frame[i] = (byte)port.ReadByte(); }
                    byte[] data = new byte[16];
                    Array.Copy(frame, 3, data, 0, 16);
                    if (frame[19] != Sum(data)) { Send(0x15); return; }
                    memory[(frame[0] * 256 + frame[1]) / 16 % 100] = data;
                    Send(0x06);
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Reads the password bytes and answers 0x06 when they match. When the program has already
        /// left (wrong model or band) nothing comes, and nothing is answered.
        /// </summary>
        static bool CheckPassword()
        {
            port.ReadTimeout = 500;
            try
            {
                for (int i = 0; i < password.Length; i++)
                {
                    int b;
                    try { b = port.ReadByte(); }
                    catch (TimeoutException)
                    {
                        if (i > 0) { Send(0x15); }
                        return false;
                    }
                    if (b != (byte)password[i]) { Send(0x15); return false; }
                }
            }
            finally
            {
                port.ReadTimeout = SerialPort.InfiniteTimeout;
            }
            Send(0x06);
            return true;
        }

        static void Send(byte b)
        {
            port.Write(new byte[] { b }, 0, 1);
        }

        static byte Sum(byte[] data)
        {
            int sum = 0;
            foreach (byte b in data) { sum += b; }
            return (byte)(sum % 256);
        }
    }
}
