/*
 * Drives a serial programming session with the radio through one shared SerialPort: SetPort
 * configures it, OpenPort opens it, then StartProgram, ReadModel and CheckPassword each send a
 * request and check the reply before ReadFrequency and WriteFrequency move framed data blocks, and
 * EndProgram finishes. Every failure path, and every model or segment mismatch, closes the port,
 * so after any false or non-zero result the next attempt has to begin again at OpenPort. Frames
 * carry an additive checksum in their last byte, built by CheckData.
 */
using System;
using System.IO.Ports;

namespace JALBETIX.CALMEZA81 {
    /// <summary>
    /// 串口功能接口类
    /// </summary>
    class ZalriLinSerialPort {
        // 串口对象
        private SerialPort serialPort = new SerialPort();

        // 设置串口参数
        public bool SetPort(string port, int baudrate, int databits, Parity parity, StopBits stopbits, int readtimeout, int writetimeout) {
            try {
                serialPort.PortName = port; //端口名,com口名
                serialPort.BaudRate = baudrate; //设置波特率
                serialPort.DataBits = databits; //设置数据位
                serialPort.Parity = parity; //校验位
                serialPort.StopBits = stopbits; //停止位
                serialPort.ReadTimeout = readtimeout; //读超时
                serialPort.WriteTimeout = writetimeout; //写超时
                return true;
            } catch {
                serialPort.Close();
                return false;
            }
        }
        // 打开串口
        public bool OpenPort() {
            try {
                serialPort.Open();
                return true;
            } catch {
                return false;
            }
        }
        // 关闭串口
        private bool ClosePort() {
            try {
                serialPort.Close();
                return true;
            } catch {
                return false;
            }
        }
        // 编程开始
        public bool StartProgram() {
            serialPort.Write(new Byte[] { 0x55, 0x5A }, 0, 2);
            // Sends "PROGRAM" up to three times; a timeout, an error or any reply other than 0x06
            // moves on to the next try, and after three failures the port is closed.
            for (int i = 0; i < 3; i++) {
                try {
                    serialPort.Write("PROGRAM");
                    if (serialPort.ReadByte() == 0x06) { return true; } else { continue; }
                } catch { continue; }
            }
            ClosePort();
            return false;
        }
        // 读取机型信息
        public byte ReadModel(string softmodel, string softseg) {
            // Result codes: 0 means model and segment both match, 1 means the model differs, 2
            // means the segment differs or the band name has no bracketed part, 3 means the read
            // failed.
            byte MATCH = 0, UNKNOWN = 1, SEGMISMATCH = 2, READERR = 3;
            int i;
            int tempCache;
            string modelCache = "";
            string segCache = "";
            try {
                //注：使用BF8100版的程序不仅支持BF8100，也支持BF810，所以特殊处理
                if (softmodel.Equals("BF8100")) { softmodel = "BF810"; }
                // Keeps only the text between the first '(' and ')' of the band name. If either
                // bracket is missing, Substring throws and SEGMISMATCH is returned.
                softseg = softseg.Substring(softseg.IndexOf('(') + 1, softseg.IndexOf(')') - softseg.IndexOf('(') - 1);
            } catch {
                ClosePort();
                return SEGMISMATCH;
            }
            try {
                // The radio answers with eight bytes: the first six build the model name and the
                // last two the segment, with 0xff padding bytes skipped, so a reply whose model is
                // "AB" padded with four 0xff bytes gives "AB".
                serialPort.Write(new Byte[] { 0x02 }, 0, 1);
                for (i = 0; i < 8; i++) {
                    tempCache = serialPort.ReadByte();
                    if ((i < 6) && (tempCache != 0xff)) { modelCache += (char)tempCache; }
                    if ((i > 5) && (tempCache != 0xff)) { segCache += (char)tempCache; }
                }
            } catch {
                ClosePort();
                return READERR;
            }
            try {
                if (modelCache == softmodel) {
                    if (segCache == softseg) {
                        return MATCH;
                    } else {
                        ClosePort();
                        return SEGMISMATCH;
                    }
                } else {
                    ClosePort();
                    return UNKNOWN;
                }
            } catch {
                ClosePort();
                return READERR;
            }
        }
        // 发送密码
        public bool CheckPassword(string password) {
            try {
                serialPort.Write(password);
                if (serialPort.ReadByte() == 0x06) { return true; } else { ClosePort(); return false; }
            } catch {
                ClosePort();
                return false;
            }
        }
        // 写数据
        public bool WriteFrequency(Byte[] dataframe) {
            try {
                int FrameLength = dataframe.Length;
                // The frame is sent only if its last byte already equals the checksum of its data
                // bytes; otherwise nothing is written.
                if (dataframe[FrameLength - 1] == CheckData(dataframe)) {
                    serialPort.Write(dataframe, 0, FrameLength);
                    if (serialPort.ReadByte() == 0x06) { return true; } else { ClosePort(); return false; }
                } else {
                    ClosePort();
                    return false;
                }
            } catch {
                ClosePort();
                return false;
            }
        }
        // 读数据
        public bool ReadFrequency(Byte[] dataframe, int address) {
            try {
                int i = 0;
                int FrameLength = dataframe.Length;
                // Address and length are packed into the request: address 35 gives byte 1 = 2 and
                // byte 2 = 3 × 16 = 48, and a 14-byte frame gives a count of 8, which is the
                // number of data bytes at indices 5 to 12 before the checksum.
                Byte[] requestframe = new Byte[] { 0x52, 0x00, 0x00, 0x00 };
                requestframe.SetValue((Byte)((address - address % 16) / 16), 1);
                requestframe.SetValue((Byte)((address % 16) * 16), 2);
                requestframe.SetValue((Byte)(FrameLength - 6), 3);
                serialPort.Write(requestframe, 0, 4);
                // Polls BytesToRead until the whole reply (every frame byte after index 0) has
                // arrived, giving up after 200000 polls.
                while (serialPort.BytesToRead < (FrameLength - 1)) {
                    i++;
                    if (i > 200000) {
                        serialPort.Write(requestframe, 0, 4);
                        ClosePort();
                        return false;
                    }
                }
                // The reply fills the frame from index 1 on; index 0 is left as the caller set it.
                serialPort.Read(dataframe, 1, FrameLength - 1);
                serialPort.Write(new Byte[] { 0x06 }, 0, 1);
                // After the acknowledgement byte is sent, the radio's reply must be 0x06 and the
                // checksum must match, or the read fails.
                if ((serialPort.ReadByte() != 0x06) || (dataframe[FrameLength - 1] != CheckData(dataframe))) { ClosePort(); return false; }                
                return true;
            } catch {
                ClosePort();
                return false;
            }
        }
        // 编程结束
        public bool EndProgram() {
            try {
                // The port is closed whether or not this final write succeeds.
                serialPort.Write(new Byte[] { 0x06, 0x45 }, 0, 2);
                ClosePort();
                return true;
            } catch {
                ClosePort();
                return false;
            }
        }
        // 计算累加和数据校验
        private Byte CheckData(Byte[] dataframe) {
            int i;
            int j = 0;
            int dataframelength;
            Byte dataBCC;
            dataframelength = dataframe.Length - 1;
            // Sums the data bytes from index 5 up to, but not including, the last byte and keeps
            // the low eight bits, e.g. 0x10 + 0xF5 = 0x105 gives 0x05.
            for (i = 5; i < dataframelength; i++) { j += dataframe[i]; }
            dataBCC = System.Convert.ToByte(j % 256); 
            return dataBCC;
        }
    }
}
