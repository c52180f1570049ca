using System.Windows.Forms;

namespace MelriVan.Models
{
    /// <summary>
    /// 709参数
    /// </summary>
    public class Param709 : Form
    {
        public static string sendStr = "ff,ff,ff,ff,ff,ff,ff";
    }
}
