/*
 * Small conversions between integers and the hex byte text that the serial commands are built
 * from.
 */
using System;

namespace Common
{
    public class Common
    {
        /// <summary>
        /// 十进制转两位十六进制
        /// </summary>
        /// <returns></returns>
        public static string decToHex(int dec)
        {
            return dec.ToString("X2");
        }

        /// <summary>
        /// 地址转高低两个字节,以空格分隔
        /// </summary>
        /// <returns></returns>
        public static string decToHex(int dec, int bits)
        {
            // High part first, then the low bits: dec 0x0E20 with bits 8 gives "0E 20"; a high
            // part above 0xFF yields more than two digits.
            return decToHex(dec >> bits) + " " + decToHex(dec & ((1 << bits) - 1));
        }

        /// <summary>
        /// 十六进制转十进制
        /// </summary>
        /// <returns></returns>
        public static int hexToDec(string hex)
        {
            return Convert.ToInt32(hex, 16);
        }
    }
}
