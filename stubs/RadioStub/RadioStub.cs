// Stand-in for the radio (model 708/709, identity "SMP558"): a device that is not here.
// It answers the radio's side of the cable protocol that RandW708.cs speaks, from a 64 KiB
// memory that starts all 0xFF, is loaded from an image file when one is given, and is saved
// to it after each write.
// Usage: mono RadioStub.exe DEVICE [IMAGE], DEVICE being one end of a socat pty pair.
using System;
using System.IO;

namespace MelriVan
{
    public static class RadioStub
    {
        private static Stream input;
        private static Stream output;

        public static void Main(string[] args)
        {
            byte[] memory = new byte[65536];
            for (int i = 0; i < memory.Length; i++)
                memory[i] = 0xff;
            string image = args.Length > 1 ? args[1] : null;
            if (image != null && File.Exists(image))
                File.ReadAllBytes(image).CopyTo(memory, 0);
            input = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            Boolean program = false;
            while (true)
            {
                int b = input.ReadByte();
                if (b == 0x02 && program)
                    answer(0x53, 0x4D, 0x50, 0x35, 0x35, 0x38, 0xFF, 0xFF);
                else if (b == 0x02)
                {
                    //02 "PROGRAM"
                    read(7);
                    answer(0x06);
                }
                else if (b == 0x06)
                    answer(0x06);
                else if (b == 0x52)
                {
                    //R 地址高 地址低 长度
                    byte[] head = read(3);
                    byte[] data = new byte[head[2]];
                    Array.Copy(memory, head[0] * 256 + head[1], data, 0, data.Length);
                    answer(0x57, head[0], head[1], head[2]);
                    answer(data);
                }
                else if (b == 0x57)
                {
                    //W 地址高 地址低 长度 数据
                    byte[] head = read(3);
                    read(head[2]).CopyTo(memory, head[0] * 256 + head[1]);
                    if (image != null)
                        File.WriteAllBytes(image, memory);
                    answer(0x06);
                }
                else if (b < 0)
                    return;
                program = b == 0x02 && !program;
            }
        }

        private static byte[] read(int length)
        {
            byte[] data = new byte[length];
            for (int i = 0; i < length; i++)
                data[i] = (byte)input.ReadByte();
            return data;
        }

        private static void answer(params byte[] data)
        {
            output.Write(data, 0, data.Length);
            output.Flush();
        }
    }
}
