/*
 * Wraps one serial port shared by all callers: openPort creates it from ComName, reciveMsg turns
 * spaced hex text into bytes, writes them and blocks for a fixed-length reply, and senderMsg
 * checks that reply against an expected one. Calls must fall between openPort and closePort, as
 * MainForm.runCommand arranges.
 */
using System;
using System.IO.Ports;

namespace MelriVan.Class
{
    /// <summary>
    /// 串口通信
    /// </summary>
    public static class PortCommunication
    {
        public static string ComName = "COM1";
        public static int reciveLong = 1;
        public static int shu = 0;
        private static SerialPort port;

        /// <summary>
        /// 打开端口
        /// </summary>
        public static void openPort()
        {
            // Each call builds a new port from the current ComName, so a name changed in the UI or
            // by the tests takes effect on the next command.
            port = new SerialPort(ComName, 9600, Parity.None, 8, StopBits.One);
            // After 3000 ms without data, Read throws TimeoutException, which ends a command when
            // no radio answers.
            port.ReadTimeout = 3000;
            port.Open();
        }

        /// <summary>
        /// 关闭端口
        /// </summary>
        public static void closePort()
        {
            if (port != null && port.IsOpen)
                port.Close();
        }

        /// <summary>
        /// 发送并校验应答
        /// </summary>
        public static void senderMsg(string send, string expected, int length)
        {
            string answer = reciveMsg(send, length);
            // reciveMsg always returns lowercase, so an uppercase expected string still matches.
            if (answer != expected.ToLower())
                throw new Exception("Radio answered \"" + answer + "\" to \"" + send + "\", expected \"" + expected + "\"");
        }

        /// <summary>
        /// 发送并接收应答
        /// </summary>
        /// <returns>小写十六进制,以空格分隔</returns>
        public static string reciveMsg(string send, int length)
        {
            string[] items = send.Split(' ');
            byte[] data = new byte[items.Length];
            for (int i = 0; i < items.Length; i++)
                data[i] = (byte)Common.Common.hexToDec(items[i]);
            port.Write(data, 0, data.Length);
            byte[] answer = new byte[length];
            // Read may return fewer bytes than asked for, so this loops until exactly length bytes
            // have arrived; a length of 0 only sends and returns an empty string.
            for (int i = 0; i < length; )
                i += port.Read(answer, i, length - i);
            return BitConverter.ToString(answer).Replace("-", " ").ToLower();
        }
    }
}
