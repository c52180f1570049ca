/*
 * Builds the main window: a port chooser, a toolbar whose buttons run RandW708 reads and writes,
 * the embedded channel grid, and a text box for tuning data. Every radio action goes through
 * command, which uses runCommand's fixed order (open port, connect, run the job, close port) and
 * shows any failure in a message box instead of letting it escape the click handler.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using MelriVan.Class;
using MelriVan.Models;

namespace MelriVan
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public class MainForm : Form
    {
        public static ToolStripProgressBar barEditItem3 = new ToolStripProgressBar();
        private ToolStripComboBox portBox = new ToolStripComboBox();
        private Channel709 channel709 = new Channel709();
        private TextBox tuningBox = new TextBox();

        public MainForm()
        {
            Text = "LorvoLix 708/709";
            Width = 900;
            Height = 600;
            portBox.Items.AddRange(SerialPort.GetPortNames());
            portBox.Text = PortCommunication.ComName;
            // Each edit of the box is copied to ComName at once, so the next openPort uses it.
            portBox.TextChanged += (s, e) => PortCommunication.ComName = portBox.Text;
            ToolStrip tools = new ToolStrip();
            tools.Items.Add(portBox);
            tools.Items.Add("Read", null, (s, e) =>
            {
                command(() => { RandW708.portRead(); Channel709.takeRead(); });
                // This runs even when the read failed, because command has already swallowed the
                // error.
                channel709.dataGridView1.DataSource = Channel709.dt;
            });
            tools.Items.Add("Write", null, (s, e) =>
            {
                // Commits a cell still being edited into the DataTable; otherwise its value would
                // be left out of the write.
                channel709.dataGridView1.EndEdit();
                command(() => RandW708.portWrite());
            });
            tools.Items.Add("Parameters", null, (s, e) => new Param709().ShowDialog());
            tools.Items.Add("Tuning Read", null, (s, e) => command(() =>
            {
                RandW708.tuningRead();
                tuningBox.Text = RandW708.recive;
            }));
            tools.Items.Add("Tuning Write", null, (s, e) => command(() => RandW708.tuningWritte(tuningBox.Text)));
            tuningBox.Multiline = true;
            tuningBox.ScrollBars = ScrollBars.Vertical;
            tuningBox.Dock = DockStyle.Bottom;
            tuningBox.Height = 100;
            StatusStrip status = new StatusStrip();
            status.Items.Add(barEditItem3);
            // Docking is laid out starting from the last control added, so the status strip and
            // toolbar take their edges first, then the tuning box, and the Fill grid gets the
            // rest.
            Controls.Add(channel709);
            Controls.Add(tuningBox);
            Controls.Add(tools);
            Controls.Add(status);
            channel709.Show();
        }

        /// <summary>
        /// 电台命令:打开端口,连接,执行,关闭端口
        /// </summary>
        public static void runCommand(Action job)
        {
            try
            {
                PortCommunication.openPort();
                RandW708.connect();
                job();
            }
            finally
            {
                // Runs even when connect or the job throws; the exception still reaches the
                // caller, which the tests rely on.
                PortCommunication.closePort();
            }
        }

        /// <summary>
        /// 电台命令,错误显示在消息框
        /// </summary>
        public static void command(Action job)
        {
            try
            {
                runCommand(job);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
