/*
 * Reads an Intel HEX file picked in a dialog and reshapes it with the HexFile helpers into
 * CRLF-separated record lines. On the upgrade button it sends them over a serial port set up from
 * Form2's static settings. OpenFile fills records, and btn_update_Click refuses to start while
 * records is empty. Each record must get its reply byte before the next is written, and the port
 * is closed after every run.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace mellelin
{
    /* 固件升级：读取Intel HEX文件，逐条发送记录，模块以0x06应答接收、0x15应答拒绝 */
    public partial class update : Form
    {
        /// <summary>
        /// One port object serves every upgrade: it is opened at the start of each run and closed
        /// at the end, so the next click can apply new settings.
        /// </summary>
        SerialPort sp = new SerialPort();
        private string[] records = new string[0];
        public update()
        {
            InitializeComponent();
        }
        //打开升级文件
        private void btn_open_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "HEX文件(*.hex)|*.hex|所有文件(*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                OpenFile(dlg.FileName);
            }
        }
        /* 读取hex文件，整理为按16字节分行的记录 */
        private void OpenFile(string path)
        {
            this.textBox_file.Text = path;
            this.label_count.Text = "";
            // Cleared before parsing, so a file that fails to read leaves the upgrade refused
            // instead of resending the previous file.
            records = new string[0];
            // An empty result from OpenHexTxt is treated as a format error.
            string txt = HexFile.OpenHexTxt(File.ReadAllLines(path));
            if (txt == "")
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "文件格式错误";
                return;
            }
            txt = HexFile.SaveHexTxt(HexFile.ConnectProTxt(txt, "FF", 16));
            records = txt.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            this.label_count.Text = "共" + records.Length + "条记录";
            this.toolStripStatusLabel1.ForeColor = Color.Green;
            this.toolStripStatusLabel1.Text = "文件读取成功";
        }
        //升级
        private void btn_update_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel1.Text = "";
            if (records.Length == 0)
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "请先打开升级文件";
                return;
            }
            // The port is opened the way Form2.PortOpen does it, from the settings Form2 keeps.
            try
            {
                sp.PortName = Form2.PortName;
                sp.BaudRate = Convert.ToInt32(Form2.BaudRate);
                sp.Parity = (System.IO.Ports.Parity)Form2.Parity;
                sp.DataBits = 8;
                // Shifted by one because StopBits.None is 0, so Form2's 0 gives One, 1 gives Two
                // and 2 gives OnePointFive.
                sp.StopBits = (System.IO.Ports.StopBits)(Form2.StopBits + 1);
                sp.ReadTimeout = 1;
                sp.Open();
            }
            catch
            {
            }
            // Any failure while setting up or opening is swallowed above, so an unopened port is
            // the only sign of it.
            if (!sp.IsOpen)
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = Form2.PortName + "打开失败";
                return;
            }
            UInt32 timeout;
            // The wait is counted in 1 ms sleeps, and BaudRate / 10 is characters per second at 10
            // bits each. So 9600 baud gives 256000/960 = 266 waits, 1200 gives 32000/120 = 266,
            // and 115200 gives 512000/11520 = 44.
            if (sp.BaudRate <= 4800)
            { timeout = (UInt32)(32000 / (sp.BaudRate / 10)); }
            else if (sp.BaudRate <= 38400)
            { timeout = (UInt32)(256000 / (sp.BaudRate / 10)); }
            else { timeout = (UInt32)(512000 / (sp.BaudRate / 10)); }
            this.progressBar1.Maximum = records.Length;
            this.progressBar1.Value = 0;
            int i;
            for (i = 0; i < records.Length; i++)
            {
                // Drops stray bytes, so only a byte arriving after this write counts as its
                // answer.
                sp.DiscardInBuffer();
                sp.Write(records[i] + "\r\n");
                // Stays -1 when nothing arrives in time, so silence fails the same way a rejection
                // does.
                int answer = -1;
                for (UInt32 t = timeout; t != 0; t--)      /*等待模块应答*/
                {
                    Thread.Sleep(1);
                    if (sp.BytesToRead > 0)
                    {
                        answer = sp.ReadByte();
                        break;
                    }
                }
                if (answer != 0x06)
                {
                    break;
                }
                this.progressBar1.Value = i + 1;
                // Lets the progress bar repaint, since the whole loop runs on the UI thread.
                Application.DoEvents();
            }
            sp.Close();
            // i reaches records.Length only if every record got 0x06. The message counts from 1,
            // so a failure at index 0 reports record 1.
            if (i < records.Length)
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "第" + (i + 1) + "条记录升级失败";
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Green;
                this.toolStripStatusLabel1.Text = "升级成功";
            }
        }
    }
}
