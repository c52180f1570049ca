/*
 * Builds, once when the type is first used, two lookups between CTCSS tone text and the two-byte
 * hex code the radio stores, plus an Off entry, so channel code can translate in either direction.
 */
using System.Collections.Generic;

namespace MelriVan.Class
{
    /// <summary>
    /// 亚音文字与代码对应
    /// </summary>
    public class ChannelItem
    {
        /// <summary>
        /// Keys are lowercase hex byte pairs separated by one space, low byte first, such as "75
        /// 03"; the Off entry uses "ff ff".
        /// </summary>
        public static Dictionary<string, string> CTCSScodeToText = new Dictionary<string, string>();
        public static Dictionary<string, string> CTCSStextToCode = new Dictionary<string, string>();

        private readonly static string[] tones = { "67.0", "69.3", "71.9", "74.4", "77.0", "79.7", "82.5", "85.4", "88.5", "91.5",
            "94.8", "97.4", "100.0", "103.5", "107.2", "110.9", "114.8", "118.8", "123.0", "127.3",
            "131.8", "136.5", "141.3", "146.2", "151.4", "156.7", "159.8", "162.2", "165.5", "167.9",
            "171.3", "173.8", "177.3", "179.9", "183.5", "186.2", "189.9", "192.8", "196.6", "199.5",
            "203.5", "206.5", "210.7", "218.1", "225.7", "229.1", "233.6", "241.8", "250.3", "254.1" };

        static ChannelItem()
        {
            CTCSScodeToText.Add("ff ff", "Off");
            CTCSStextToCode.Add("Off", "ff ff");
            foreach (string tone in tones)
            {
                //0.1Hz为单位,低字节在前
                int code = int.Parse(tone.Replace(".", ""));
                // Tenths of Hz, split low byte first: "88.5" gives 885, 885 % 256 = 117 (75) and
                // 885 / 256 = 3 (03), so the key is "75 03"; Add throws if a tone appears twice.
                string key = (code % 256).ToString("x2") + " " + (code / 256).ToString("x2");
                CTCSScodeToText.Add(key, tone);
                CTCSStextToCode.Add(tone, key);
            }
        }
    }
}
