/*
 * Holds the channel table in a static DataTable shared by every instance and by the reading and
 * writing code. It shows the table in a grid with a busy-lock box and keeps the settings block to
 * be written in sendStr. After a read, takeRead puts the received settings into write order and
 * fills empty options with defaults.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MelriVan.Class;

namespace MelriVan.Models
{
    /// <summary>
    /// 709信道表
    /// </summary>
    public class Channel709 : Form
    {
        public static DataTable dt = newTable();
        public static int busylock = 0;
        /// <summary>
        /// Fourteen "ff" values separated by commas, the same shape that takeRead produces.
        /// </summary>
        public static string sendStr = string.Join(",", Enumerable.Repeat("ff", 14));
        internal DataGridView dataGridView1 = new DataGridView();
        private CheckBox busyLockBox = new CheckBox();

        public Channel709()
        {
            // A Form can be added to MainForm's Controls only when it is not top level.
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            Dock = DockStyle.Fill;
            dataGridView1.Dock = DockStyle.Fill;
            // Blocking row adds and deletes keeps the table at 99 channels.
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.DataSource = dt;
            busyLockBox.Text = "Busy Lock";
            busyLockBox.Dock = DockStyle.Top;
            busyLockBox.CheckedChanged += (s, e) => busylock = busyLockBox.Checked ? 1 : 0;
            Controls.Add(dataGridView1);
            Controls.Add(busyLockBox);
        }

        /// <summary>
        /// 空白信道表,99个信道
        /// </summary>
        private static DataTable newTable()
        {
            DataTable table = new DataTable();
            foreach (string name in Enum.GetNames(typeof(Channel)))
                table.Columns.Add(name, typeof(string));
            for (int i = 0; i < 99; i++)
                table.Rows.Add((i + 1).ToString());
            setDefaults(table);
            return table;
        }

        /// <summary>
        /// 空的选项填默认值,以便写入
        /// </summary>
        private static void setDefaults(DataTable table)
        {
            // Defaults for columns 3 to 8, in order; only DBNull cells are filled, so a cell
            // holding an empty string stays empty.
            string[] defaults = { "Off", "Off", "High", "25K", "Off", "On" };
            foreach (DataRow row in table.Rows)
                for (int i = 0; i < defaults.Length; i++)
                    if (row[i + 3] is DBNull)
                        row[i + 3] = defaults[i];
        }

        /// <summary>
        /// 读取后:设置块按写入顺序排列
        /// </summary>
        public static void takeRead()
        {
            string[] r = RandW708.recive.Split(',');
            // Takes 14 of the received items in this order, skipping items 12 and 14, so recive
            // needs at least 16 items; if item k is "1" followed by hex k, sendStr becomes
            // "10,11,16,14,...".
            int[] p = { 0, 1, 6, 4, 13, 9, 11, 15, 2, 3, 10, 8, 5, 7 };
            sendStr = string.Join(",", p.Select(k => r[k]));
            setDefaults(dt);
        }
    }
}
