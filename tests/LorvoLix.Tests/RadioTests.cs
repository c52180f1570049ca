/*
 * Runs RandW708 commands end to end against RadioStub over a socat pseudo-terminal pair, with
 * socat and mono started as processes. Each test seeds the stub's memory image, then checks
 * channel, parameter or tuning bytes afterwards. The tests share the static state of Channel709
 * and Param709.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using MelriVan.Class;
using MelriVan.Models;
using Xunit;

namespace MelriVan.Tests
{
    /// <summary>
    /// 通过主窗口的命令方式,对socat串口对上的替身电台执行各项工作
    /// </summary>
    public class RadioTests
    {
        /// <summary>
        /// 电台内存为memory(null:无电台应答)时执行job,返回执行后的内存
        /// </summary>
        private static byte[] onRadio(byte[] memory, Action job)
        {
            // A fresh temporary folder per call keeps the pty links and image of one test apart
            // from another's.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string image = Path.Combine(dir, "radio.img");
            // socat links two raw, echo-free pseudo-terminals at A and B; bytes written to one
            // come out of the other.
            Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + dir + "/A pty,raw,echo=0,link=" + dir + "/B");
            // Polls every 20 ms until socat has created both links; opening the port before then
            // would fail.
            while (!File.Exists(dir + "/A") || !File.Exists(dir + "/B"))
                Thread.Sleep(20);
            Process radio = null;
            if (memory != null)
            {
                File.WriteAllBytes(image, memory);
                // The stub answers on B and saves its memory to image after each write, so image
                // holds the result.
                radio = Process.Start("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RadioStub.exe") + " " + dir + "/B " + image);
            }
            PortCommunication.ComName = dir + "/A";
            try
            {
                // runCommand rather than command, so exceptions reach the test instead of a
                // message box.
                MainForm.runCommand(job);
            }
            finally
            {
                if (radio != null && !radio.HasExited)
                    radio.Kill();
                socat.Kill();
            }
            // With no stub running there is no image to return.
            return memory == null ? null : File.ReadAllBytes(image);
        }

        /// <summary>
        /// 64 KiB of 0xFF, the same as the stub's own empty memory.
        /// </summary>
        private static byte[] blank()
        {
            byte[] memory = new byte[65536];
            for (int i = 0; i < memory.Length; i++)
                memory[i] = 0xff;
            return memory;
        }

        /// <summary>
        /// Writes space-separated hex bytes into memory, starting at address.
        /// </summary>
        private static void put(byte[] memory, int address, string bytes)
        {
            foreach (string b in bytes.Split(' '))
                memory[address++] = Convert.ToByte(b, 16);
        }

        private static string hex(byte[] memory, int address, int length)
        {
            return BitConverter.ToString(memory, address, length).Replace("-", " ").ToLower();
        }

        [Fact]
        public void ReadChannelsFillsGridAndSettings()
        {
            byte[] memory = blank();
            // Channel n's 16-byte record sits at 0x0010 + 16 * (n - 1): records 1 and 2 here and
            // 99 at 0x0630. Record 3 stays 0xFF and reads back as all defaults. The bytes 75 03
            // and e8 03 are 885 and 1000, low byte first, giving tones 88.5 and 100.0.
            put(memory, 0x0010, "00 25 55 14 00 25 61 14 75 03 e8 03 9d df fe ff");
            put(memory, 0x0020, "00 00 85 43 ff ff ff ff ff ff ff ff 95 af ff ff");
            put(memory, 0x0630, "00 50 25 46 00 50 25 46 9e 02 00 00 95 8f fe ff");
            // Settings block: item k holds "1" plus hex k, so the expected sendStr shows
            // takeRead's reordering directly.
            put(memory, 0x0e20, "10 11 12 13 14 15 16 17 18 19 1a 1b 1c 1d 1e 1f");

            onRadio(memory, () => { RandW708.portRead(); Channel709.takeRead(); });

            DataRowCollection rows = Channel709.dt.Rows;
            Assert.Equal(99, rows.Count);
            Assert.Equal("1|145.52500|146.12500|88.5|100.0|Low|25K|On|On", string.Join("|", rows[0].ItemArray));
            Assert.Equal("2|438.50000||Off|Off|High|12.5K|Off|Off", string.Join("|", rows[1].ItemArray));
            Assert.Equal("3|||Off|Off|High|25K|Off|On", string.Join("|", rows[2].ItemArray));
            Assert.Equal("99|462.55000|462.55000|67.0|Off|Low|12.5K|Off|Off", string.Join("|", rows[98].ItemArray));
            Assert.Equal("10,11,16,14,1d,19,1b,1f,12,13,1a,18,15,17", Channel709.sendStr);
        }

        [Fact]
        public void WriteChannelsPutsRecordsBusyLockAndSettings()
        {
            // dt is static and may hold rows from an earlier test, so every RX frequency is
            // blanked first.
            foreach (DataRow row in Channel709.dt.Rows)
                row[ChannelClass.RXFrequency] = "";
            Channel709.dt.Rows[0].ItemArray = new object[] { "1", "145.525", "146.125", "88.5", "100.0", "Low", "25K", "On", "On" };
            Channel709.dt.Rows[1].ItemArray = new object[] { "2", "438.5", "", "Off", "Off", "High", "12.5K", "Off", "Off" };
            Channel709.busylock = 1;
            Channel709.sendStr = "00,01,02,03,04,05,06,07,08,09,0a,0b,0c,0d";

            byte[] memory = onRadio(blank(), () => RandW708.portWrite());

            Assert.Equal("00 25 55 14 00 25 61 14 75 03 e8 03 9d df ff ff", hex(memory, 0x0010, 16));
            Assert.Equal("00 00 85 43 ff ff ff ff ff ff ff ff 95 af ff ff", hex(memory, 0x0020, 16));
            Assert.Equal("ff ff ff ff ff ff ff ff ff ff ff ff 95 8f fe ff", hex(memory, 0x0030, 16));
            Assert.Equal("ff ff ff ff ff ff ff ff ff ff ff ff 95 8f fe ff", hex(memory, 0x0630, 16));
            // The settings block built from sendStr and busylock lands at 0x0e00 in its own order.
            Assert.Equal("00 01 08 09 03 0c 02 0d 0b 05 00 06 00 04 00 07", hex(memory, 0x0e00, 16));
        }

        [Fact]
        public void ParametersReadInOrderAndWriteAsBlock()
        {
            byte[] memory = blank();
            // The expected reply shows ParamRead taking offsets 6, 2, 0, 9, 5, 8 and 7 from
            // 0x0e24.
            put(memory, 0x0e24, "a4 a5 a6 a7 a8 a9 aa ab ac ad");

            onRadio(memory, RandW708.ParamRead);
            Assert.Equal("aa,a6,a4,ad,a9,ac,ab", RandW708.recive);

            Param709.sendStr = "10,11,12,13,14,15,16";
            memory = onRadio(blank(), RandW708.ParamWrite);
            Assert.Equal("01 00 01 00 12 00 11 00 00 14 10 16 15 13 0c 00", hex(memory, 0x0e00, 16));
        }

        [Fact]
        public void TuningReadJoinsItsBlocks()
        {
            byte[] memory = blank();
            // a % 251 repeats every 251 bytes, so a block read from an address 256 bytes off would
            // not match.
            for (int a = 0x0800; a < 0x0a80; a++)
                memory[a] = (byte)(a % 251);

            onRadio(memory, () => RandW708.tuningRead());

            // Three parts separated by "|", then the four blocks at 0x0900 and 0x0a00 joined with
            // spaces as one 242-byte part.
            Assert.Equal(hex(memory, 0x0800, 16) + "|" + hex(memory, 0x0810, 16) + "|" + hex(memory, 0x0820, 32) + "|"
                + hex(memory, 0x0900, 64) + " " + hex(memory, 0x0940, 57) + " " + hex(memory, 0x0a00, 64) + " " + hex(memory, 0x0a40, 57),
                RandW708.recive);
        }

        [Fact]
        public void TuningWritePutsEachPartInPlace()
        {
            byte[] data = new byte[306];
            for (int i = 0; i < data.Length; i++)
                data[i] = (byte)(i % 251);
            // Four parts of 16, 16, 32 and 242 bytes, the same shape that tuningRead returns.
            string tuning = hex(data, 0, 16) + "|" + hex(data, 16, 16) + "|" + hex(data, 32, 32) + "|" + hex(data, 64, 242);

            byte[] memory = onRadio(blank(), () => RandW708.tuningWritte(tuning));

            // Parts land at other addresses than tuningRead reads from: the first 60 bytes at
            // 0x0f00, bytes 64 to 191 at 0x0e00 and the rest at 0x0d00; bytes 60 to 63 are not
            // among the bytes checked.
            Assert.Equal(hex(data, 0, 48), hex(memory, 0x0f00, 48));
            Assert.Equal(hex(data, 48, 12) + " ff ff ff ff", hex(memory, 0x0f30, 16));
            Assert.Equal(hex(data, 64, 128), hex(memory, 0x0e00, 128));
            Assert.Equal(hex(data, 192, 114) + " ff ff ff ff ff ff ff ff ff ff ff ff ff ff", hex(memory, 0x0d00, 128));
        }

        [Fact]
        public void ConnectWithNothingAnsweringFails()
        {
            // Nothing answers on B, so reading the first reply times out after the port's 3000 ms.
            Assert.ThrowsAny<TimeoutException>(() => onRadio(null, () => { }));
        }
    }
}
