/*
 * Dialog for the radio's seven parameter values as comma-separated hex text, read and written
 * through MainForm.command.
 */
using System.Windows.Forms;
using MelriVan.Class;

namespace MelriVan.Models
{
    /// <summary>
    /// 709参数
    /// </summary>
    public class Param709 : Form
    {
        /// <summary>
        /// Static, so the last values written stay available to the next dialog.
        /// </summary>
        public static string sendStr = "ff,ff,ff,ff,ff,ff,ff";
        private TextBox paramBox = new TextBox();

        public Param709()
        {
            Text = "Parameters";
            Height = 120;
            paramBox.Text = sendStr;
            paramBox.Dock = DockStyle.Top;
            ToolStrip tools = new ToolStrip();
            tools.Items.Add("Read", null, (s, e) => MainForm.command(() =>
            {
                RandW708.ParamRead();
                paramBox.Text = RandW708.recive;
            }));
            tools.Items.Add("Write", null, (s, e) =>
            {
                // Saved before the write because ParamWrite takes its values from sendStr, as the
                // parameters test shows by setting it directly.
                sendStr = paramBox.Text;
                MainForm.command(RandW708.ParamWrite);
            });
            Controls.Add(paramBox);
            Controls.Add(tools);
        }
    }
}
