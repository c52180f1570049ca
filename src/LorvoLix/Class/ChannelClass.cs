/*
 * Names the channel table's columns as shared string constants, so rows can be indexed by name, as
 * in row[ChannelClass.RXFrequency], instead of by column position.
 */
namespace MelriVan.Class
{
    /// <summary>
    /// 信道表列名
    /// </summary>
    public class ChannelClass
    {
        public readonly static string RXFrequency = "RXFrequency";
        public readonly static string TXFrequency = "TXFrequency";
        public readonly static string CTCSSDec = "CTCSSDec";
        public readonly static string CTCSSEnc = "CTCSSEnc";
        public readonly static string TXPower = "TXPower";
        public readonly static string WandN = "WandN";
        public readonly static string Repeater = "Repeater";
        public readonly static string ScanningAdd = "ScanningAdd";
    }
}
