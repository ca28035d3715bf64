/*
 * Runs a test and setup window for serial LED digit modules over two protocols: Modbus RTU frames
 * (read one register with 0x03, write one with 0x06, write several with 0x10) and an ASCII text
 * protocol of the form "$addr,...#" for commands and "$addr,nn&" for queries. Every transaction
 * goes through PortOpen, which configures the shared SerialPort from the communication combo boxes
 * and opens it; the rtu_* and asc_* helpers then write, wait a baud-dependent time and close the
 * port again. The rtu_* helpers leave the request and the reply in rtu_msg_send and
 * rtu_msg_receive and return 0, -1 (open failed), -2 (CRC mismatch) or -3 (no reply). The click
 * handlers show those buffers as hex and, on success, mirror the value on the simulated display
 * digs, whose digit count comes from the model selection and drives every range check, padding
 * step and sample. Parameter reads and writes run as fixed register sequences that stop at the
 * first failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace mellelin
{
    public partial class Form2 : Form
    {
        public const int TIME_OUT = 100;
        /// <summary>
        /// Decimal-point position last written through register 0x04 by button10_Click;
        /// button7_Click uses it to place the point when it mirrors a written value on the
        /// simulated display.
        /// </summary>
        private int dot_place;
        /// <summary>
        /// Counter advanced by timer1_Tick; it runs from 1 up to the largest value isinrange
        /// accepts for the current digit count, then wraps to 0.
        /// </summary>
        private int val;
        /// <summary>
        /// One SerialPort shared by every transaction. PortOpen reconfigures and opens it on each
        /// call, and the RTU and ASCII helpers close it before returning, so it is not held open
        /// between button clicks.
        /// </summary>
        SerialPort sp = new SerialPort();
        /// <summary>
        /// Last RTU request frame. The rtu_* helpers build it and the click handlers read it back
        /// to show in textBox_send, so it has to be shown before the next request overwrites it.
        /// </summary>
        private byte[] rtu_msg_send = new byte[256];
        /// <summary>
        /// Last RTU reply frame: 7 bytes after a one-register read, with the register's high and
        /// low bytes at indexes 3 and 4, or 8 bytes after a write.
        /// </summary>
        private byte[] rtu_msg_receive = new byte[256];
        //串口名称
        public static string PortName { get; set; }
        //串口速率
        public static string BaudRate { get; set; }
        //串口奇偶校验
        public static int Parity { get; set; }
        //串口停止位
        public static int StopBits { get; set; }
        public Form2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the port list with the sorted port names and selects the first entry if one
        /// exists, so PortOpen has a port without user input.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            Array.Sort(ports);
            this.cbo_port.Items.AddRange(ports);
            this.cbo_port.SelectedIndex = (this.cbo_port.Items.Count > 0) ? 0 : -1;
            // Setting 1 and then 0 makes ValueChanged fire with 0, which disables the buttons that
            // need a reply. Assigning 0 alone raises nothing when the control already holds 0.
            this.numericUpDown_addr.Value = 1;
            this.numericUpDown_addr.Value = 0;
            // Index 3 of the baud list is 9600.
            this.cbo_BaudRate.SelectedIndex = 3;
            this.cbo_xinghao.SelectedIndex = -1;
            // Clears the simulated display until a model is chosen.
            digs.ShowText = "";
        }
        //自动搜索
        private void search_Click(object sender, EventArgs e)
        {
            // Tries every parity in list order (none, odd, even) with every baud rate from the
            // highest list entry down to the lowest, which is at most 3 × 8 = 24 reads, and stops
            // at the first reply with a valid CRC.
            int i;
            // Starts at -1 so that the not-found message below is still shown when the parity list
            // is empty.
            int j = -1;

            this.toolStripStatusLabel1.Text = "";
            for (i = 0; i < this.cbo_Parity.Items.Count; i++)
            {
                // PortOpen reads the combo selections when it opens the port, so changing the
                // selected items here is what changes the port settings for the next read.
                this.cbo_Parity.SelectedIndex = i;
                for (j = this.cbo_BaudRate.Items.Count - 1; j > -1; j--)
                {
                    this.cbo_BaudRate.SelectedIndex = j;
                    // Lets the window repaint the changing selections between attempts, since each
                    // read blocks the UI thread.
                    Application.DoEvents();

                    // Reads register 0x02 at slave address 0. btn_param_set_Click writes the
                    // module address to that register, and byte 4 of the reply, its low byte, is
                    // taken below as the module's address.
                    int ret = rtu_read_reg(0x00, 2);
                    textBox_send.Text = byteToHexStr(rtu_msg_send, 8);
                    if (ret == 0)
                    {
                        textBox_receive.Text = byteToHexStr(rtu_msg_receive, 7);
                        // Sets the communication address for every later transaction. When the
                        // value is nonzero, the ValueChanged handler enables the read buttons
                        // again.
                        this.numericUpDown_addr.Value = rtu_msg_receive[4];
                        // Chains into the full parameter read with the settings and address just
                        // found.
                        btn_param_get.PerformClick();
                        return;
                    }
                    else if (ret == -1)/*端口打开失败*/
                    {
                        // -1 means the port itself did not open, and other baud or parity settings
                        // would not change that, so the search ends. PortOpen has already shown
                        // the reason.
                        return;
                    }
                }
            }
            // When both loops finish without a hit, the inner loop leaves j at -1, which selects
            // the not-found message.
            if (j == -1)
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "模块未找到，请检查通讯线路";
                return;
            }
        }
        /*功能：读模块通讯参数、显示亮度、上电动作显示内容*/
        private void btn_param_get_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel1.Text = "";
            // Register 0x01 holds the model number, and byte 4 of the reply is its low byte.
            int ret = rtu_read_reg((uint)this.numericUpDown_addr.Value, 0x01);
            textBox_send.Text = byteToHexStr(rtu_msg_send, 8);
            if (ret == 0)
            {
                textBox_receive.Text = byteToHexStr(rtu_msg_receive, 7);
                // Only the eight model numbers listed in cbo_xinghao are accepted. Any other value
                // reports an unknown model but still falls through to the next register read.
                if ((this.rtu_msg_receive[4] == 34) || (this.rtu_msg_receive[4] == 43) || (this.rtu_msg_receive[4] == 46) ||
                    (this.rtu_msg_receive[4] == 54) || (this.rtu_msg_receive[4] == 55) || (this.rtu_msg_receive[4] == 56) ||
                    (this.rtu_msg_receive[4] == 83) || (this.rtu_msg_receive[4] == 84))
                {
                    // For example, 54 selects "LED_054". Selecting the item raises
                    // cbo_xinghao_SelectedIndexChanged, which resizes the simulated display.
                    this.cbo_xinghao.SelectedItem = "LED_0" + rtu_msg_receive[4].ToString();
                    // Copies the working address into the new-address field so that an immediate
                    // btn_param_set_Click keeps the address unchanged.
                    this.numericUpDown_newaddr.Value = this.numericUpDown_addr.Value;
                    this.toolStripStatusLabel1.ForeColor = Color.Green;
                    this.toolStripStatusLabel1.Text = "读取型号成功";
                }
                else
                {
                    this.toolStripStatusLabel1.ForeColor = Color.Green;
                    this.toolStripStatusLabel1.Text = "型号未知";
                }
            }
            else if(ret == -1)/*端口打开失败*/
            {
                return;
            }
            else 
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "读取型号失败";
                return;
            }
            // Repaints the status and hex fields between the blocking reads.
            Application.DoEvents();
            // Register 0x03 holds the baud rate as an index into the list 1200…115200, not the
            // rate itself. For example, 3 selects 9600.
            ret = rtu_read_reg((uint)this.numericUpDown_addr.Value,0x03);
            textBox_send.Text = byteToHexStr(rtu_msg_send, 8);
            if (ret == 0)
            {
                textBox_receive.Text = byteToHexStr(rtu_msg_receive, 7);
                // The register value is used directly as the item index.
                this.cbo_newBaudRate.SelectedIndex = rtu_msg_receive[4];
                this.toolStripStatusLabel1.ForeColor = Color.Green;
                this.toolStripStatusLabel1.Text = "读取波特率成功";
            }
            else if (ret == -1)/*端口打开失败*/
            {
                return;
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "读取波特率失败";
                return;
            }

            Application.DoEvents();
            // Register 0x05 holds the brightness level. The designer limits
            // numericUpDown_brightness to 0..7.
            ret = rtu_read_reg((uint)this.numericUpDown_addr.Value, 0x05);
            textBox_send.Text = byteToHexStr(rtu_msg_send, 8);
            if (ret == 0)
            {
                textBox_receive.Text = byteToHexStr(rtu_msg_receive, 7);
                this.numericUpDown_brightness.Value = rtu_msg_receive[4];
                this.toolStripStatusLabel1.ForeColor = Color.Green;
                this.toolStripStatusLabel1.Text = "读取亮度成功";
            }
            else if (ret == -1)/*端口打开失败*/
            {
                return;
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "读取亮度失败";
                return;
            }
            Application.DoEvents();
            // Register 0x06 holds the power-on display mode as an index into cbo_default's three
            // entries. Index 2 enables the register 0x50 controls through
            // cbo_default_SelectedIndexChanged.
            ret = rtu_read_reg((uint)this.numericUpDown_addr.Value, 0x06);
            textBox_send.Text = byteToHexStr(rtu_msg_send, 8);
            if (ret == 0)
            {
                textBox_receive.Text = byteToHexStr(rtu_msg_receive, 7);
                this.cbo_default.SelectedIndex = rtu_msg_receive[4];
                this.toolStripStatusLabel1.ForeColor = Color.Green;
                this.toolStripStatusLabel1.Text = "读取上电显示模式成功";
            }
            else if (ret == -1)/*端口打开失败*/
            {
                return;
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "读取上电显示模式失败";
                return;
            }

            Application.DoEvents();
            // Register 0x08 holds the stop-bit index: 0, 1 and 2 stand for 1, 2 and 1.5 stop bits,
            // matching both stop-bit lists.
            ret = rtu_read_reg((uint)this.numericUpDown_addr.Value, 0x08);
            textBox_send.Text = byteToHexStr(rtu_msg_send, 8);
            if (ret == 0)
            {
                textBox_receive.Text = byteToHexStr(rtu_msg_receive,7);
                this.cbo_newStopBits.SelectedIndex = rtu_msg_receive[4];
                // The working stop-bit setting follows too, so later transactions open the port
                // with it.
                this.cbo_StopBits.SelectedIndex = rtu_msg_receive[4];
                this.toolStripStatusLabel1.ForeColor = Color.Green;
                this.toolStripStatusLabel1.Text = "读取停止位成功";
            }
            else if (ret == -1)/*端口打开失败*/
            {
                return;
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "读取停止位失败";
                return;
            }
            Application.DoEvents();
            // Register 0x07 holds the parity index, which follows the list order none, odd, even.
            // Only the new-setting combo is updated here.
            ret = rtu_read_reg((uint)this.numericUpDown_addr.Value, 0x07);
            textBox_send.Text = byteToHexStr(rtu_msg_send, 8);
            if (ret == 0)
            {
                textBox_receive.Text = byteToHexStr(rtu_msg_receive, 7);
                this.cbo_NewParity.SelectedIndex = rtu_msg_receive[4];
                this.toolStripStatusLabel1.ForeColor = Color.Green;
                this.toolStripStatusLabel1.Text = "读取校验位成功";
            }
            else if (ret == -1)/*端口打开失败*/
            {
                return;
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "读取校验位失败";
                return;
            }
            Application.DoEvents();
            // This point is reached only after all six registers were read without failure.
            this.toolStripStatusLabel1.ForeColor = Color.Green;
            this.toolStripStatusLabel1.Text = "参数读取操作完成";
        }
        /* 功能：依次写入模块参数（地址、亮度、上电显示模式、停止位、校验位、波特率）
         */
        private void btn_param_set_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel1.Text = "";
            
            // The address is written first. Once acknowledged, it becomes numericUpDown_addr, so
            // every following write in this method goes to the new address.
            int ret = rtu_write_reg((uint)this.numericUpDown_addr.Value, 0x2, (int)this.numericUpDown_newaddr.Value);
            textBox_send.Text = byteToHexStr(rtu_msg_send, 8);
            if (ret == 0)
            {
                textBox_receive.Text = byteToHexStr(rtu_msg_receive, 8);
                this.numericUpDown_addr.Value = this.numericUpDown_newaddr.Value;   //使用修改后的值为后续通讯地址
                this.toolStripStatusLabel1.ForeColor = Color.Green;
                this.toolStripStatusLabel1.Text = "写入地址成功";
            }
            else if (ret == -1)/*端口打开失败*/
            {
                return;
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "写入地址失败";
                return;
            }
            Application.DoEvents();
            // Register 0x05 takes the brightness value.
            ret = rtu_write_reg((uint)this.numericUpDown_addr.Value, 0x05, (int)this.numericUpDown_brightness.Value);
            textBox_send.Text = byteToHexStr(rtu_msg_send, 8);
            if (ret == 0)
            {
                textBox_receive.Text = byteToHexStr(rtu_msg_receive, 8);
                this.toolStripStatusLabel1.ForeColor = Color.Green;
                this.toolStripStatusLabel1.Text = "写入亮度值成功";
            }
            else if (ret == -1)/*端口打开失败*/
            {
                return;
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "写入亮度值失败";
                return;
            }
            Application.DoEvents();
            // Register 0x06 takes the power-on mode index.
            ret = rtu_write_reg((uint)this.numericUpDown_addr.Value, 0x06, this.cbo_default.SelectedIndex);
            textBox_send.Text = byteToHexStr(rtu_msg_send, 8);
            if (ret == 0)
            {
                textBox_receive.Text = byteToHexStr(rtu_msg_receive, 8);
                this.toolStripStatusLabel1.ForeColor = Color.Green;
                this.toolStripStatusLabel1.Text = "写入上电显示模式成功";
            }
            else if (ret == -1)/*端口打开失败*/
            {
                return;
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "写入上电显示模式失败";
                return;
            }
            Application.DoEvents();
            // Stop bits are stored as the list index.
            ret = rtu_write_reg((uint)this.numericUpDown_addr.Value, 0x08, this.cbo_newStopBits.SelectedIndex);
            textBox_send.Text = byteToHexStr(rtu_msg_send, 8);
            if (ret == 0)
            {
                // The working stop bits follow the value only after the module acknowledged it, so
                // the next write opens the port with the setting just stored.
                this.cbo_StopBits.SelectedIndex = this.cbo_newStopBits.SelectedIndex;
                textBox_receive.Text = byteToHexStr(rtu_msg_receive, 8);
                this.toolStripStatusLabel1.ForeColor = Color.Green;
                this.toolStripStatusLabel1.Text = "写入停止位成功";
            }
            else if (ret == -1)/*端口打开失败*/
            {
                return;
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "写入停止位失败";
                return;
            }

            Application.DoEvents();
            // Parity is stored as the list index.
            ret = rtu_write_reg((uint)this.numericUpDown_addr.Value, 0x07, this.cbo_NewParity.SelectedIndex);
            textBox_send.Text = byteToHexStr(rtu_msg_send, 8);
            if (ret == 0)
            {
                // Mirrored for the same reason as the stop bits.
                this.cbo_Parity.SelectedIndex = this.cbo_NewParity.SelectedIndex;
                textBox_receive.Text = byteToHexStr(rtu_msg_receive, 8);
                this.toolStripStatusLabel1.ForeColor = Color.Green;
                this.toolStripStatusLabel1.Text = "写入校验位成功";
            }
            else if (ret == -1)/*端口打开失败*/
            {
                return;
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "写入校验位失败";
                return;
            }
            Application.DoEvents();
            // The baud index is written last. After success, cbo_BaudRate switches to the same
            // index, so the next transaction opens the port at the rate just written.
            ret = rtu_write_reg((uint)this.numericUpDown_addr.Value, 0x03, this.cbo_newBaudRate.SelectedIndex);
            textBox_send.Text = byteToHexStr(rtu_msg_send, 8);
            if (ret == 0)
            {
                textBox_receive.Text = byteToHexStr(rtu_msg_receive, 8);
                this.toolStripStatusLabel1.ForeColor = Color.Green;
                this.toolStripStatusLabel1.Text = "写入波特率成功";
                this.cbo_BaudRate.SelectedIndex = this.cbo_newBaudRate.SelectedIndex;
            }
            else if (ret == -1)/*端口打开失败*/
            {
                return;
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "写入波特率失败";
                return;
            }
            Application.DoEvents();
            // Reached only when all six writes succeeded. A failure at any step leaves the earlier
            // registers already written.
            this.toolStripStatusLabel1.ForeColor = Color.Green;
            this.toolStripStatusLabel1.Text = "参数写入操作完成";
            Application.DoEvents();
        }
        private bool PortOpen()
        {
            // Every call rebuilds the port settings from the current combo selections. Nothing is
            // cached between transactions.
            if (this.cbo_port.SelectedIndex != -1)
            {
                // Any exception from a setting or from Open is swallowed, and success is judged
                // only by sp.IsOpen below.
                try
                {
                    sp.PortName = this.cbo_port.Text;  //串口号
                    sp.BaudRate = Convert.ToInt32(this.cbo_BaudRate.Text); //波特率
                    // The parity list order none, odd, even equals the System.IO.Ports.Parity
                    // values 0, 1 and 2, so the index is cast directly.
                    sp.Parity = (System.IO.Ports.Parity)this.cbo_Parity.SelectedIndex;   //校验
                    sp.DataBits = Convert.ToInt32(this.cbo_DataBits.Text);//数据位8
                    // The item index plus one gives the StopBits value: 0→One, 1→Two,
                    // 2→OnePointFive, matching the items "1", "2" and "1.5".
                    sp.StopBits = (System.IO.Ports.StopBits)(this.cbo_StopBits.SelectedIndex + 1); //停止位(多一个0)
                    // A 1 ms read timeout is enough because the RTU helpers call Read only after
                    // BytesToRead shows the whole frame is buffered.
                    sp.ReadTimeout = 1;             //接收超时
                    // Code page 936 (GBK) is the encoding used by sp.Write(string) in the ASCII
                    // helpers.
                    sp.Encoding = Encoding.GetEncoding(936);  
                    sp.Open();

                }
                catch
                {
                }
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "请选择串口！";
            }
            // Any failure, including an unselected port, ends here with a failure status naming
            // the port and false.
            if (sp.IsOpen)
            { return true; }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = this.cbo_port.Text + "打开失败";
                return false;
            }
        }
        /*crc校验计算*/
        private UInt32 crc16(byte[] msg, int length)
        {
            // Modbus CRC-16: start at 0xFFFF, XOR in each byte, then shift right eight times,
            // XORing 0xA001 whenever a 1 bit drops out. The callers append the low byte first.
            UInt32 crc = 0xffff;
            UInt32 j;
            for (UInt32 i = 0; i < length; i++)
            {
                crc = crc ^ msg[i];
                for (j = 0; j < 8; j++)
                {
                    if ((crc & 0x01) == 1)
                        crc = (crc >> 1) ^ 0xA001;

                    else
                        crc = (crc >> 1);
                }
            }
            return crc;
        }
        /* 判断是否RTU消息格式
         * return 0为符合格式 1为不符合
         */
        private int IsRtuMsg(byte[] msg, int length)
        {
            UInt32 msg_crc;

            // The shortest accepted frame is 7 bytes, the size of a one-register read reply.
            if (length < 7)
            { return 1; }
            else
            {
                // The last two bytes are the CRC, low byte first, so they are reassembled as high
                // << 8 plus low and compared with crc16 over everything before them. Address and
                // function code are not checked.
                msg_crc = ((UInt32)msg[(length - 1)]) << 8;
                msg_crc += msg[(length - 2)];
                if (crc16(msg, length - 2) == msg_crc)
                { return 0; }
                else { return 1; }
            }
        }
        /* 读取保持寄存器协议
         参数：addr 从站地址 reg_addr 寄存器地址 
         return int型，0为读取成功，负数为错误信息 -1端口打开失败 -2读取失败或通讯线路错误 -3延时错误未收到从站消息
        */
        private int rtu_read_reg(uint addr, uint reg_addr)
        {
            // Builds an 8-byte function 0x03 request for one register: address, 0x03, register
            // high, register low, count 0x0001, then CRC low and CRC high.
            rtu_msg_send[0] = (byte)(addr);   //从站地址
            rtu_msg_send[1] = 0x03;               //功能码
            rtu_msg_send[2] = (byte)((reg_addr >> 8) & 0xFF);  //寄存器高字节
            rtu_msg_send[3] = (byte)(reg_addr & 0xFF);
            rtu_msg_send[4] = 0x00;   //寄存器数量
            rtu_msg_send[5] = 0x01;
            int ret;
            UInt32 crc_val = crc16(rtu_msg_send, 6);//计算CRC
            rtu_msg_send[6] = (byte)(crc_val & 0xff);
            rtu_msg_send[7] = (byte)((crc_val >> 8) & 0xff);
            if (PortOpen())
            { ret = 0; }
            else { ret = -1; }
            if (ret == 0)
            {
                // -3 stays the result when no 7-byte frame arrives before the poll count runs out.
                ret = -3;

                UInt32 timeout;
                // The poll count is a number of 1 ms sleeps scaled by baud/10 bytes per second,
                // using integer division. At 9600 baud it is 128000 / 960 = 133, at 1200 it is
                // 32000 / 120 = 266, and at 115200 it is 256000 / 11520 = 22.
                if (sp.BaudRate <= 4800)
                { timeout = (UInt32)(32000 / (sp.BaudRate / 10)); }
                else if (sp.BaudRate <= 38400)
                { timeout = (UInt32)(128000 / (sp.BaudRate / 10)); }
                else { timeout = (UInt32)(256000 / (sp.BaudRate / 10)); }
                sp.Write(rtu_msg_send, 0, 8);
                while (timeout != 0)                      /*等待可读取消息帧*/
                {
                    timeout--;
                    Thread.Sleep(1);
                    // A one-register read reply is 7 bytes (address, function, byte count, 2 data
                    // bytes, 2 CRC). The check matches only when exactly that many bytes are
                    // buffered.
                    if (sp.BytesToRead == 7)
                    {
                        sp.Read(rtu_msg_receive, 0, 7);
                        textBox_receive.Text = byteToHexStr(rtu_msg_receive,7);
                        // A CRC mismatch ends the wait at once with -2 instead of waiting for more
                        // bytes.
                        if (IsRtuMsg(rtu_msg_receive, 7) == 0)
                        {
                            ret = 0;              /*接收数据成功*/
                            break;
                        }
                        else
                        {
                            ret = -2;
                            break;
                        }
                    }
                }
                // Leftover input is discarded and the port is closed on every path after a
                // successful open, so each call starts with an empty buffer.
                sp.DiscardInBuffer();
                sp.Close();
            }
            return ret;
        }
        /* 预置模块寄存器值（仅支持16进制2字节，不支持4字节float）
         参数：addr 从站地址 reg_addr寄存器地址 val预置值
         return int型，0为操作成功，负数为错误信息 -1端口打开失败 -2读取失败或通讯线路错误 -3延时错误未收到从站消息
        */
        private int rtu_write_reg(uint addr, uint reg_addr, int val)
        {
            // Function 0x06 writes one 16-bit register. val is split high byte first, so -1
            // becomes FF FF and 0x0102 becomes 01 02.
            rtu_msg_send[0] = (byte)(addr);   //从站地址
            rtu_msg_send[1] = 0x06;               //功能码
            rtu_msg_send[2] = (byte)((reg_addr >> 8) & 0xFF);  //寄存器高字节
            rtu_msg_send[3] = (byte)(reg_addr & 0xFF);
            rtu_msg_send[4] = (byte)((val >> 8) & 0xFF);   //寄存器数据高字节
            rtu_msg_send[5] = (byte)(val & 0xFF);
            int ret;
            UInt32 crc_val = crc16(rtu_msg_send, 6);//计算CRC
            rtu_msg_send[6] = (byte)(crc_val & 0xff);
            rtu_msg_send[7] = (byte)((crc_val >> 8) & 0xff);
            if (PortOpen())
            { ret = 0; }
            else { ret = -1; }
            if (ret == 0)
            {
                // -3 remains the result for a broadcast, since no reply is read within the poll
                // count.
                ret = -3;

                UInt32 timeout;
                // Same polling scheme as rtu_read_reg, with doubled counts above 4800 baud: 9600
                // gives 256000 / 960 = 266 polls and 115200 gives 512000 / 11520 = 44.
                if (sp.BaudRate <= 4800)
                { timeout = (UInt32)(32000 / (sp.BaudRate / 10)); }
                else if (sp.BaudRate <= 38400)
                { timeout = (UInt32)(256000 / (sp.BaudRate / 10)); }
                else { timeout = (UInt32)(512000 / (sp.BaudRate / 10)); }
                sp.Write(rtu_msg_send, 0, 8);
                while (timeout != 0)                      /*等待可读取消息帧*/
                {
                    timeout--;
                    Thread.Sleep(1);
                    // The reply to function 0x06 is 8 bytes long, the same size as the request.
                    if (sp.BytesToRead == 8)
                    {
                        sp.Read(rtu_msg_receive, 0, 8);
                        textBox_receive.Text = byteToHexStr(rtu_msg_receive, 8);
                        if (IsRtuMsg(rtu_msg_receive, 8) == 0)
                        {
                            ret = 0;              /*接收数据成功*/
                            break;
                        }
                        else
                        {
                            ret = -2;
                            break;
                        }
                    }
                }
                sp.DiscardInBuffer();
                sp.Close();
            }
            return ret;
        }
        /* 预置多个模块寄存器值（不支持4字节float）
         参数：addr 从站地址 reg_addr寄存器地址 reg_numbers寄存器数量 reg_val预置值
         return int型，0为操作成功，负数为错误信息 -1端口打开失败 -2读取失败或通讯线路错误 -3延时错误未收到从站消息
        */
        private int rtu_write_regs(int addr, int reg_addr, int reg_numbers, byte[] reg_val)
        {
            // A function 0x10 frame holds address, 0x10, start register (2 bytes), register count
            // (2 bytes), one byte-count byte, reg_numbers × 2 data bytes and the CRC, 9 + 2 ×
            // reg_numbers bytes in all.
            rtu_msg_send[0] = (byte)(addr);   //从站地址
            rtu_msg_send[1] = 0x10;               //功能码
            rtu_msg_send[2] = (byte)((reg_addr >> 8) & 0xFF);  //寄存器高字节
            rtu_msg_send[3] = (byte)(reg_addr & 0xFF);
            rtu_msg_send[4] = (byte)((reg_numbers >> 8) & 0xFF);   //寄存器数量高字节
            rtu_msg_send[5] = (byte)(reg_numbers & 0xFF);
            rtu_msg_send[6] = (byte)(reg_numbers*2);
            int ret;
            UInt32 crc_val;
            // reg_val needs at least reg_numbers × 2 bytes. The callers pass an array of exactly
            // that length.
            for (int i = 0; i < reg_numbers * 2; i++)//存放寄存器数据
            {
                rtu_msg_send[7 + i] = reg_val[i];
            }
            // k is the CRC offset. For example, three registers give k = 13 and a 15-byte frame
            // once the CRC is added.
            int k = 7 + reg_numbers * 2;
            crc_val = crc16(rtu_msg_send, k);//计算CRC
            rtu_msg_send[k] = (byte)(crc_val & 0xff);
            rtu_msg_send[k + 1] = (byte)((crc_val >> 8) & 0xff);
            k = k + 2;
            if (PortOpen())
            { ret = 0; }
            else { ret = -1; }
            if (ret == 0)
            {
                ret = -3;

                UInt32 timeout;
                if (sp.BaudRate <= 4800)
                { timeout = (UInt32)(32000 / (sp.BaudRate / 10)); }
                else if (sp.BaudRate <= 38400)
                { timeout = (UInt32)(256000 / (sp.BaudRate / 10)); }
                else { timeout = (UInt32)(512000 / (sp.BaudRate / 10)); }
                sp.Write(rtu_msg_send, 0, k);
                while (timeout != 0)                      /*等待可读取消息帧*/
                {
                    timeout--;
                    Thread.Sleep(1);
                    // The reply to function 0x10 is 8 bytes: address, function, start register,
                    // register count and CRC.
                    if (sp.BytesToRead == 8)
                    {
                        sp.Read(rtu_msg_receive, 0, 8);
                        textBox_receive.Text = byteToHexStr(rtu_msg_receive, 8);
                        if (IsRtuMsg(rtu_msg_receive, 8) == 0)
                        {
                            ret = 0;              /*接收数据成功*/
                            break;
                        }
                        else
                        {
                            ret = -2;
                            break;
                        }
                    }
                }
                sp.DiscardInBuffer();
                sp.Close();
            }
            return ret;
        }
        /*ASCII接口协议显示码请求
         */
        private string asc_read(string str_send)
        {
            string str_receive = "";
            int ret;

            if (PortOpen())
            { ret = 0; }
            else { ret = -1; }
            // The wait in ms is 64000 / (baud / 10), which is 66 ms at 9600 baud. It uses
            // sp.BaudRate even when the open failed, so the rate the port object last held
            // applies.
            int timeout = 64000 / (sp.BaudRate / 10);
            if (ret == 0)
            {
                sp.Write(str_send);
                Thread.Sleep(timeout);
                // Returns everything received within the fixed wait as one string. It returns an
                // empty string when nothing arrived or the port did not open.
                str_receive = sp.ReadExisting();
                sp.DiscardInBuffer();
                sp.Close();
            }
            return str_receive;
        }
        /* ASCII接口协议显示码发送
         */
        private void asc_write(string str)
        {
            int ret;

            if (PortOpen())
            { ret = 0; }
            else { ret = -1; }

            // Sleeps 32000 / (baud / 10) ms, 33 ms at 9600 baud, before closing, so the frame can
            // leave the port. No reply is read.
            int timeout = 32000 / (sp.BaudRate / 10);
            if (ret == 0)
            {
                sp.Write(str);
                Thread.Sleep(timeout);
                sp.Close();
            }
        }
        /*字节转字符串（用于显示发送与接收消息帧）
         */
        private static string byteToHexStr(byte[] bytes, int length)
        {
            // Each byte becomes two uppercase hex digits and a space, so {0x01, 0xA3} gives "01 A3
            // " with a trailing space. Bytes are read from the start of the array, so length must
            // not exceed its size.
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < length; i++)
                {
                    returnStr += bytes[i].ToString("X2");
                    returnStr += " ";
                }
            }
            return returnStr;
        }
        /*字节转字符串（用于显示发送与接收消息帧）
         */
        private static string byteToHexStr(byte[] bytes)
        {
            // Same format over the whole array.
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    returnStr += bytes[i].ToString("X2");
                    returnStr += " ";
                }
            }
            return returnStr;
        }
        //字符串转字节 输入 01 03 00 00 00 01 的字符串，转换为byte[]数组
        /*字符串转字节（用于发送数据）
         */
        private static byte[] strToToHexByte(string hexString)
        {
            // Spaces are removed and each pair of characters is parsed as hex, so "0003 270f"
            // gives {0x00, 0x03, 0x27, 0x0F}. An odd last character is dropped by the integer
            // division, and a non-hex pair makes Convert.ToByte throw.
            hexString = hexString.Replace(" ", "");
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
            returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;
        }
        //字符串长度
        private int strwidth(string str)
        {
            // Counts display positions. A '.' lights the point of a digit and takes no position of
            // its own, so "12.34" has width 4.
            return str.Replace(".", "").Length;
        }
        //显示数值是否在范围内
        private int isinrange(int digits, int val)
        {
            // bound becomes 10^digits, and the accepted range is -(bound / 10) < val < bound,
            // keeping one position for the minus sign. Four digits allow -999..9999. With 0
            // digits, bound is 1 and no value is accepted.
            int bound=1;

            for(int i=0;i<digits;i++)
            {
                bound = bound * 10;
            }

            if ((val > (((-1) * bound) / 10)) && (val < bound))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        /* 模拟量显示*/
        private void cbo_xinghao_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbo_xinghao.SelectedIndex != -1)
            {
                int temp;
                // The second-to-last character of the model name picks the segment size: '3', '4',
                // '5' and '8' map to LEDSize 1, 2, 3 and 4. "LED_054" has '5' and gets size 3, and
                // any other digit leaves the size unchanged.
                temp = Convert.ToInt32(this.cbo_xinghao.Text.Substring(this.cbo_xinghao.Text.Length - 2, 1));
                if ((temp >= 3) && (temp <= 8))
                {
                    if (temp == 3) digs.LEDSize = 1;
                    else if (temp == 4) digs.LEDSize = 2;
                    else if (temp == 5) digs.LEDSize = 3;
                    else if (temp == 8) digs.LEDSize = 4;
                }
                // The last character is the digit count, for example 4 for "LED_054". Counts
                // outside 1..6 leave DigitNumber unchanged.
                temp = Convert.ToInt32(this.cbo_xinghao.Text.Substring(this.cbo_xinghao.Text.Length - 1, 1));
                if ((temp > 0) && (temp < 7)) digs.DigitNumber = temp;
                // Recentres the control in its group box after its size has changed.
                digs.Location = new System.Drawing.Point((groupBox2.Width - digs.Width) / 2, (groupBox2.Height - digs.Height) / 2);
                digs.Visible = true;
                // Two characters per digit leave room for a '.' after each one, giving 8
                // characters for four digits.
                this.textBox_ASC.MaxLength = temp * 2;
            }
            else
            {
                // With no model the display has zero digits, so isinrange rejects every value and
                // the sample buttons fill nothing.
                digs.DigitNumber = 0;
            }
        }
        /* ASCII显示控制功能*/
        private void button_on_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel1.Text = "";
            string str;
            string str1;
            string str3;

            // ASCII frames start with '$', the decimal address padded to three digits and a comma,
            // so address 7 gives "$007,".
            str1 = this.numericUpDown_addr.Value.ToString();
            str1 = "$" + str1.PadLeft(3, '0');
            str1 = str1 + ",";
            str = "";
            

            // One "8." per digit lights every segment and point. On four digits the frame is
            // "$007,8.8.8.8.#".
            for (int i = 0; i < digs.DigitNumber; i++)
            { str=str + "8."; }
            str3 = str1 + str + "#";
            textBox_send.Text = str3;
            textBox_receive.Text = "";
            digs.ShowText = str;
            // The command is written without reading any reply.
            asc_write(str3);
            this.textBox_receive.Text = "";
        }

        private void button_off_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel1.Text = "";
            string str1;
            str1 = this.numericUpDown_addr.Value.ToString();
            str1 = "$" + str1.PadLeft(3, '0');
            // An empty content field between ',' and '#', as in "$007,#", blanks the display.
            str1 = str1 + ",#";
            textBox_send.Text = str1;
            textBox_receive.Text = "";
            digs.ShowText = "";
            asc_write(str1);
        }

        private void button_tongxun_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel1.Text = "";
            string str;
            string str1;

           
            str1 = this.numericUpDown_addr.Value.ToString();
            str1 = "$" + str1.PadLeft(3, '0');
            // Query frames end with '&' instead of '#' and carry a two-digit command code: 01
            // here, and 02, 03 and 04 in the next three handlers. asc_read returns the module's
            // reply text.
            str1 = str1 + ",01&";
            textBox_send.Text = str1;
            textBox_receive.Text = asc_read(str1);
            str = textBox_receive.Text;
            // The reply is right-aligned by prepending spaces up to the digit count, so "12" on
            // four digits becomes "  12". strwidth ignores points, so "1.2" gets two spaces.
            int white = digs.DigitNumber - strwidth(str);
            if (white > 0)
            {
                for (int i = 0; i < white; i++) { str = str.Insert(0, " "); }
            }
            digs.ShowText = str;
        }

        private void button_xinghao_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel1.Text = "";
            string str;
            string str1;

            str1 = this.numericUpDown_addr.Value.ToString();
            str1 = "$" + str1.PadLeft(3, '0');
            // Same query flow as button_tongxun_Click, with command code 02.
            str1 = str1 + ",02&";
            textBox_send.Text = str1;
            textBox_receive.Text = asc_read(str1);
            str = textBox_receive.Text;
            int white = digs.DigitNumber - strwidth(str);
            if (white > 0)
            {
                for (int i = 0; i < white; i++) { str = str.Insert(0, " "); }
            }
            digs.ShowText = str;
            
        }

        private void button_banben_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel1.Text = "";
            string str;
            string str1;

            str1 = this.numericUpDown_addr.Value.ToString();
            str1 = "$" + str1.PadLeft(3, '0');
            // Same query flow as button_tongxun_Click, with command code 03.
            str1 = str1 + ",03&";
            textBox_send.Text = str1;
            textBox_receive.Text = asc_read(str1);
            str = textBox_receive.Text;
            int white = digs.DigitNumber - strwidth(str);
            if (white > 0)
            {
                for (int i = 0; i < white; i++) { str = str.Insert(0, " "); }
            }
            digs.ShowText = str;
        }

        private void button_liangdu_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel1.Text = "";
            string str;
            string str1;

            str1 = this.numericUpDown_addr.Value.ToString();
            str1 = "$" + str1.PadLeft(3, '0');
            // Same query flow as button_tongxun_Click, with command code 04.
            str1 = str1 + ",04&";
            textBox_send.Text = str1;
            textBox_receive.Text = asc_read(str1);
            str = textBox_receive.Text;
            int white = digs.DigitNumber - strwidth(str);
            if (white > 0)
            {
                for (int i = 0; i < white; i++) { str = str.Insert(0, " "); }
            }
            digs.ShowText = str;
        }

        private void button_asc_send_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel1.Text = "";
            string str;
            string str1;

            str1 = this.numericUpDown_addr.Value.ToString();
            str1 = "$" + str1.PadLeft(3, '0');
            str1 = str1 + ",";
            // The text is sent as typed between ',' and '#'. textBox_ASC's MaxLength, set from the
            // model, limits it to two characters per digit.
            str = str1 + textBox_ASC.Text + "#";
            textBox_send.Text = str;
            asc_write(str);
            // The simulated display shows the same text, whether or not the port opened.
            digs.ShowText = textBox_ASC.Text;
        }
        /*modbus     */
        private void button7_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel1.Text = "";
            // An empty field is treated as 0.
            if (this.textBox_RTU1.Text == "") this.textBox_RTU1.Text = "0";
            // The field is parsed as a signed 16-bit hex number, so "FFFF" is -1 and "7FFF" is
            // 32767. MaxLength 4 keeps the input within 16 bits.
            int temp = Convert.ToInt16(this.textBox_RTU1.Text, 16);
            // Rejected values are never sent to the module.
            if (isinrange(digs.DigitNumber, temp) != 0)
            {
                // Register 0x00 takes the value to display.
                int r = rtu_write_reg((uint)this.numericUpDown_addr.Value, 0x00, temp);
                textBox_send.Text = byteToHexStr(rtu_msg_send, 8);
                // At address 0 no reply is expected, so the -3 from the timeout is treated as sent
                // and the display is still updated.
                if ((r == 0) || (this.numericUpDown_addr.Value == 0))
                {
                    textBox_receive.Text = byteToHexStr(rtu_msg_receive, 8);
                    this.toolStripStatusLabel1.ForeColor = Color.Green;
                    if (r == 0)
                        this.toolStripStatusLabel1.Text = "写入成功";
                    else
                        this.toolStripStatusLabel1.Text = "使用广播地址发送时，Modbus从站不返回命令执行结果，执行结果请观察数码管显示";
                    // The (Int16) cast keeps negative values to four hex digits, so -1 shows as
                    // 0xFFFF. button10_Click later parses this label back.
                    this.label21.Text = String.Format("0x{0:X04}", (Int16)temp);
                    string str1 = temp.ToString(); //先显示出来看下
                    if (dot_place != 0)
                    {
                        // For example, 5 with dot_place 2 on four digits is zero-padded to "005",
                        // space-padded to " 005", and the point goes two from the end: " 0.05".
                        if (temp > 0)
                        {
                            while (str1.Length < dot_place + 1) str1 = str1.Insert(0, "0");
                            while (str1.Length < digs.DigitNumber) { str1 = str1.Insert(0, " "); }
                            str1 = str1.Insert(str1.Length - dot_place, ".");
                        }
                        else
                        {
                            // Zeros go after the sign: -123 with dot_place 3 on four digits
                            // becomes "-0123", then "-0.123", which is 5 positions wide, so the
                            // zero after the sign is removed to give "-.123". Zero also takes this
                            // branch: 0 with dot_place 2 becomes "00.00".
                            while (str1.Length < dot_place + 2)
                            {
                                str1 = str1.Insert(1, "0");
                            }
                            while (str1.Length < digs.DigitNumber) { str1 = str1.Insert(0, " "); }
                            str1 = str1.Insert(str1.Length - dot_place, ".");
                            if (strwidth(str1) > digs.DigitNumber) { str1 = str1.Remove(1, 1); }
                        }
                    }
                    else
                    {
                        // Without a point the number is right-aligned, so 42 on four digits gives
                        // "  42".
                        while (strwidth(str1) < digs.DigitNumber) { str1 = str1.Insert(0, " "); }
                    }
                    digs.ShowText = str1;

                }
                else if (r == -1)/*端口打开失败*/
                {
                    return;
                }
                else
                {
                    this.toolStripStatusLabel1.ForeColor = Color.Red;
                    this.toolStripStatusLabel1.Text = "写入失败";
                    return;
                }
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                // Names the selected model in the out-of-range message.
                this.toolStripStatusLabel1.Text = "数值超过" + this.cbo_xinghao.Text + "的显示范围";
            }
        }
        private void button8_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel1.Text = "";
            // Reads register 0x00. Reply bytes 3 and 4 are its high and low bytes.
            int ret = rtu_read_reg((uint)this.numericUpDown_addr.Value, 0x00);
            textBox_send.Text = byteToHexStr(rtu_msg_send, 8);
            if (ret == 0)
            {
                textBox_receive.Text = byteToHexStr(rtu_msg_receive,7);
                int reg = ((rtu_msg_receive[3] << 8) + rtu_msg_receive[4]);
                // Shown in the same signed four-digit hex form that button7_Click uses.
                this.label21.Text = String.Format("0x{0:X04}", (Int16)reg);
                this.toolStripStatusLabel1.ForeColor = Color.Green;
                this.toolStripStatusLabel1.Text = "读取成功";
            }
            else if (ret == -1)/*端口打开失败*/
            {
                return;
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "读取失败";
                return;
            }
        }

        private void button10_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel1.Text = "";
            if (this.textBox_RTU2.Text == "") this.textBox_RTU2.Text = "0";
            // Register 0x04 takes the decimal-point position, which must be 0..DigitNumber-1, for
            // example 0..3 on four digits.
            int temp = Convert.ToInt16(this.textBox_RTU2.Text, 16);
            if ((temp >= 0) && (temp < digs.DigitNumber))
            {
                int ret = rtu_write_reg((uint)this.numericUpDown_addr.Value, 0x04, temp);
                textBox_send.Text = byteToHexStr(rtu_msg_send, 8);
                if((ret == 0)||(this.numericUpDown_addr.Value == 0))
                {
                    textBox_receive.Text = byteToHexStr(rtu_msg_receive, 8);
                    this.toolStripStatusLabel1.ForeColor = Color.Green;
                    if (ret == 0)
                        this.toolStripStatusLabel1.Text = "写入成功";
                    else
                     this.toolStripStatusLabel1.Text = "使用广播地址发送时，Modbus从站不返回命令执行结果，执行结果请观察数码管显示";
                    // dot_place changes only after a reply or a broadcast, so later button7_Click
                    // formatting follows the position the module was sent.
                    dot_place = temp;
                    label20.Text = String.Format("0x{0:X04}", (Int16)temp);
                    // The value to redraw comes from label21 by dropping "0x" and parsing the rest
                    // as Int16. It reflects the last value written or read through register 0x00,
                    // not a fresh read.
                    string str = label21.Text.Substring(2, label21.Text.Length - 2);
                    temp = Convert.ToInt16(str, 16);
                    str = temp.ToString(); //先显示出来看下
                    // Same formatting steps as button7_Click, now with the new point position.
                    if (dot_place != 0)
                    {
                        if (temp > 0)
                        {
                            while (str.Length < dot_place + 1) str = str.Insert(0, "0");
                            while (str.Length < digs.DigitNumber) { str = str.Insert(0, " "); }
                            str = str.Insert(str.Length - dot_place, ".");
                        }
                        else
                        {
                            while (str.Length < dot_place + 2)
                            {
                                str = str.Insert(1, "0");
                            }
                            while (str.Length < digs.DigitNumber) { str = str.Insert(0, " "); }
                            str = str.Insert(str.Length - dot_place, ".");
                            if (strwidth(str) > digs.DigitNumber) { str = str.Remove(1, 1); }
                        }
                    }
                    else
                    {
                        while (strwidth(str) < digs.DigitNumber) { str = str.Insert(0, " "); }
                    }
                    digs.ShowText = str;

                }
                else if (ret == -1)/*端口打开失败*/
                {
                    return;
                }
                else
                {
                    this.toolStripStatusLabel1.Text = "写入失败";
                    return;
                }
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "数值超过范围";
            }
        }
        private void button9_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel1.Text = "";
            // Reads register 0x04, the decimal-point position.
            int ret = rtu_read_reg((uint)this.numericUpDown_addr.Value, 0x04);
            textBox_send.Text = byteToHexStr(rtu_msg_send, 8);
            if (ret == 0)
            {
                textBox_receive.Text = byteToHexStr(rtu_msg_receive,7);
                int reg = ((rtu_msg_receive[3] << 8) + rtu_msg_receive[4]);
                this.label20.Text = String.Format("0x{0:X04}", (Int16)reg);
                this.toolStripStatusLabel1.ForeColor = Color.Green;
                this.toolStripStatusLabel1.Text = "读取成功";
            }
            else if (ret == -1)/*端口打开失败*/
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = this.cbo_port.Text + "打开失败";
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "读取失败";
                return;
            }
        }

        private void button18_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel1.Text = "";
            // Converted before validation. An odd number of hex characters would drop its last
            // digit here, which the length check below catches.
            byte[] send = strToToHexByte(this.textBox_RTU3.Text);
            // Both conditions must hold: whole bytes were typed, and the byte count is even so the
            // bytes fill whole 16-bit registers.
            if ((this.textBox_RTU3.Text.Replace(" ", "").Length % 2 == 0) && (send.Length % 2 == 0))
            {
                // Register 0x70 receives the string bytes, two characters per register.
                int ret = rtu_write_regs(((int)this.numericUpDown_addr.Value), 0x70, send.Length / 2, send);
                // send.Length + 9 is the full 0x10 frame: 7 header bytes, the data and 2 CRC
                // bytes.
                textBox_send.Text = byteToHexStr(rtu_msg_send, send.Length + 9);
                if ((ret == 0) || (this.numericUpDown_addr.Value == 0))
                {
                    textBox_receive.Text = byteToHexStr(rtu_msg_receive, 8);
                    this.toolStripStatusLabel1.ForeColor = Color.Green;
                    if (ret == 0)
                        this.toolStripStatusLabel1.Text = "写入成功";
                    else
                        this.toolStripStatusLabel1.Text = "使用广播地址发送时，Modbus从站不返回命令执行结果，执行结果请观察数码管显示";
                    // Decodes the bytes as GB2312 and trims trailing zero bytes used to fill the
                    // last register. The result is then padded on the right, so strings are
                    // left-aligned, unlike numbers.
                    string str = System.Text.Encoding.GetEncoding("GB2312").GetString(send).TrimEnd('\0');
                    while (strwidth(str) < digs.DigitNumber) str = str.Insert(str.Length, " ");
                        digs.ShowText = str;
                }
                else if (ret == -1)/*端口打开失败*/
                {
                    return;
                }
                else
                {
                    this.toolStripStatusLabel1.ForeColor = Color.Red;
                    this.toolStripStatusLabel1.Text = "写入失败";
                    return;
                }
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "输入数据不合法！";
            }
        }

        private void button16_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel1.Text = "";
            // Empty input is rejected before conversion.
            if (this.textBox_RTU4.Text == "")
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "输入数据不合法！";
                return;
            }
            byte[] send = strToToHexByte(this.textBox_RTU4.Text);
            // The value needs the point register and at least one value register after it.
            if ((this.textBox_RTU4.Text.Replace(" ", "").Length % 2 == 0) && (send.Length % 2 == 0) && (send.Length >= 4))
            {
                // Register 0x90 receives the point register followed by the value registers.
                int ret = rtu_write_regs(((int)this.numericUpDown_addr.Value), 0x90, send.Length / 2, send);
                textBox_send.Text = byteToHexStr(rtu_msg_send, send.Length + 9); 

                if ((ret == 0) || (this.numericUpDown_addr.Value == 0))
                {
                    textBox_receive.Text = byteToHexStr(rtu_msg_receive, 8);
                    this.toolStripStatusLabel1.ForeColor = Color.Green;
                    if(ret==0)
                        this.toolStripStatusLabel1.Text = "写入成功";
                    else
                        this.toolStripStatusLabel1.Text = "使用广播地址发送时，Modbus从站不返回命令执行结果，执行结果请观察数码管显示";
                    int dot_pla; int temp;
                    // The first register is the point position, taken from its low byte send[1].
                    dot_pla = send[1];
                    // The second register is the low 16 bits of the value.
                    temp = ((send[2] << 8) + send[3]);
                    if (send.Length == 4)
                    {
                        // With one value register the value is a signed 16-bit number, so 0x270F
                        // is 9999 and 0xFFFF is -1.
                        temp = (Int16)temp;
                    }
                    else if(send.Length == 6)
                    {
                        // With two value registers the third is the high word, low word first:
                        // "0004 869f 0001" gives 0x869F + (0x0001 << 16) = 34463 + 65536 = 99999
                        // with the point at 4. Longer inputs use only the first value register,
                        // unsigned.
                        temp = temp+ ((send[4] << 24) + (send[5] << 16));
                    }
                    // This check runs after the write, so an out-of-range value has already been
                    // sent. Only the simulated display is skipped and the status turns red.
                    if (isinrange(digs.DigitNumber, temp) != 0)
                    {
                        string str = temp.ToString();
                        // Point positions outside 1..DigitNumber-1 are ignored and the number is
                        // shown right-aligned. 99999 with point 4 on five digits becomes "9.9999".
                        if ((dot_pla > 0) && (dot_pla < digs.DigitNumber))
                        {
                            if (temp > 0)
                            {
                                while (str.Length < dot_pla + 1) str = str.Insert(0, "0");
                                while (str.Length < digs.DigitNumber) { str = str.Insert(0, " "); }
                                str = str.Insert(str.Length - dot_pla, ".");
                            }
                            else
                            {
                                while (str.Length < dot_pla + 2)
                                {
                                    str = str.Insert(1, "0");
                                }
                                while (str.Length < digs.DigitNumber) { str = str.Insert(0, " "); }
                                str = str.Insert(str.Length - dot_pla, ".");
                                if (strwidth(str) > digs.DigitNumber) { str = str.Remove(1, 1); }
                            }
                        }
                        else
                        {
                            while (strwidth(str) < digs.DigitNumber) { str = str.Insert(0, " "); }
                        }
                        digs.ShowText = str;
                    }
                    else
                    {
                        this.toolStripStatusLabel1.ForeColor = Color.Red;
                        this.toolStripStatusLabel1.Text = "数值超过数码管" + this.cbo_xinghao.Text + "显示范围！";
                    }
                }
                else if (ret == -1)/*端口打开失败*/
                {
                    return;
                }
                else
                {
                    this.toolStripStatusLabel1.ForeColor = Color.Red;
                    this.toolStripStatusLabel1.Text = "写入失败";
                    return;
                }
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "输入数据不合法！";
            }
        }

        private void button21_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel1.Text = "";
            // Same input rules as button18_Click.
            byte[] send = strToToHexByte(this.textBox_RTU5.Text);
            if ((this.textBox_RTU5.Text.Replace(" ", "").Length % 2 == 0) && (send.Length % 2 == 0))
            {
                // Register 0x50 holds the content shown at power-on. These controls are enabled
                // only while cbo_default is at index 2.
                int ret = rtu_write_regs(((int)this.numericUpDown_addr.Value), 0x50, send.Length / 2, send);
                textBox_send.Text = byteToHexStr(rtu_msg_send, send.Length + 9);
                if ((ret == 0) || (this.numericUpDown_addr.Value == 0))
                {
                    textBox_receive.Text = byteToHexStr(rtu_msg_receive, 8);
                    this.toolStripStatusLabel1.ForeColor = Color.Green;
                    if (ret == 0)
                        this.toolStripStatusLabel1.Text = "写入成功";
                    else
                        this.toolStripStatusLabel1.Text = "使用广播地址发送时，Modbus从站不返回命令执行结果，执行结果请观察数码管显示";
                    // Decodes with the system default code page, without the zero trimming and
                    // padding used for register 0x70.
                    this.digs.ShowText = System.Text.Encoding.Default.GetString(send); 
                }
                else if (ret == -1)/*端口打开失败*/
                {
                    return;
                }
                else
                {
                    this.toolStripStatusLabel1.ForeColor = Color.Red;
                    this.toolStripStatusLabel1.Text = "写入失败";
                    return;
                }
            }
            else
            {
                this.toolStripStatusLabel1.ForeColor = Color.Red;
                this.toolStripStatusLabel1.Text = "输入数据不合法！";
            }
        }

        private void textBox_RTU1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by all five RTU text boxes. Only hex digits (either case, through ToUpper),
            // space and backspace (0x08) reach the box; anything else is marked handled and
            // dropped.
            string str = "0123456789ABCDEF ";
            e.Handled = (str.IndexOf(char.ToUpper(e.KeyChar)) < 0 && e.KeyChar != 0x08);
        }
        /*示例写入*/
        private void button11_Click(object sender, EventArgs e)
        {
            // Sample for register 0x00, where "FFFF" parses as -1.
            this.textBox_RTU1.Text = "FFFF";
        }
        /*示例局部刷新*/
        private void button12_Click(object sender, EventArgs e)
        {
            // Sample decimal-point position 1.
            this.textBox_RTU2.Text = "1";
        }
        private void button13_Click(object sender, EventArgs e)
        {
            // Samples for register 0x90 sized to the digit count: the point register, the value's
            // low word and, for 5 and 6 digits, its high word. They decode to 999, 9999, 99999 and
            // 999999, each with the point after the first digit.
            if (digs.DigitNumber == 3)
                this.textBox_RTU4.Text = "0002 03e7";
            if (digs.DigitNumber == 4)
                this.textBox_RTU4.Text = "0003 270f";
            if (digs.DigitNumber == 5)
                this.textBox_RTU4.Text = "0004 869f 0001";
            if (digs.DigitNumber == 6)
                this.textBox_RTU4.Text = "0005 423f 000f";
        }

        /* 40113 字符串写入*/
        private void button14_Click(object sender, EventArgs e)
        {
            // String samples for register 0x70 sized to the digit count. The 4- and 6-digit
            // samples end with a 00 pad byte so the byte count stays even, and button18_Click
            // trims that byte before display.
            if (digs.DigitNumber == 3)
                this.textBox_RTU3.Text = "5032 2e30";
            if (digs.DigitNumber == 4)
                this.textBox_RTU3.Text = "5032 2e30 3100";
            if (digs.DigitNumber == 5)
                this.textBox_RTU3.Text = "5032 2e30 3132";
            if (digs.DigitNumber == 6)
                this.textBox_RTU3.Text = "5032 2e30 3132 3300";
        }

        private void button19_Click(object sender, EventArgs e)
        {
            // Samples for register 0x50. The 3- and 5-digit samples end with a 00 pad byte to fill
            // the last register.
            if (digs.DigitNumber == 3)
                this.textBox_RTU5.Text = "4142 4300";
            if (digs.DigitNumber == 4)
                this.textBox_RTU5.Text = "4142 4344";
            if (digs.DigitNumber == 5)
                this.textBox_RTU5.Text = "4142 4344 4500";
            if (digs.DigitNumber == 6)
                this.textBox_RTU5.Text = "4142 4344 4546";
        }

        private void button17_Click(object sender, EventArgs e)
        {
            // Toggles timer1 (10 ms interval) and flips this button's caption between its two
            // labels.
            if (timer1.Enabled == true)
            {
                this.timer1.Enabled = false;
                this.button17.Text = "自动";
            }
            else
            {
                this.timer1.Enabled = true;
                this.button17.Text = "停止";
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // ++val runs before the range check, so counting starts at 1. After the largest value
            // for the digit count, for example 9999 on four digits, it wraps to 0.
            if (isinrange(digs.DigitNumber, ++val) == 0)
            {
                this.val = 0;
            }
            this.textBox_ASC.Text = this.val.ToString();
            // Sends through the ASCII send handler. That handler blocks in asc_write for its wait,
            // 33 ms at 9600 baud, which is longer than the timer interval.
            button_asc_send.PerformClick();
        }

        private void btn_updata_Click(object sender, EventArgs e)
        {
            // Opens the update window without blocking this form.
            update frm = new update();
            frm.Show();
        }
        //串口名称
        private void cbo_port_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The port and the three settings below are kept in static properties, readable
            // without a Form2 instance. Parity and StopBits hold list indexes, not enum values.
            PortName = this.cbo_port.Text;
        }
        //波特率
        private void cbo_BaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Holds the rate as the item text, for example "9600".
            BaudRate = this.cbo_BaudRate.Text;
        }
        //校验
        private void cbo_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 0, 1 and 2 stand for none, odd and even.
            Parity = this.cbo_Parity.SelectedIndex;
        }
        //停止位
        private void cbo_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 0, 1 and 2 stand for 1, 2 and 1.5 stop bits; PortOpen adds one to get the enum.
            StopBits = this.cbo_StopBits.SelectedIndex;
        }
        //地址按钮
        private void numericUpDown_addr_ValueChanged(object sender, EventArgs e)
        {
            // Address 0 is the broadcast address, where no reply is expected, so the
            // parameter-read, register-read and ASCII query buttons in groupBox4 are disabled.
            // Write buttons stay enabled and treat a missing reply as success.
            if (this.numericUpDown_addr.Value == 0)
            {
                this.btn_param_get.Enabled = false;
                this.button_tongxun.Enabled = false;
                this.button_xinghao.Enabled = false;
                this.button_banben.Enabled = false;
                this.button_liangdu.Enabled = false;

                this.button8.Enabled = false;
                this.button9.Enabled = false;
            }
            else
            {
                this.btn_param_get.Enabled = true;
                this.button_tongxun.Enabled = true;
                this.button_xinghao.Enabled = true;
                this.button_banben.Enabled = true;
                this.button_liangdu.Enabled = true;

                this.button8.Enabled = true;
                this.button9.Enabled = true;
            }
        }
        //上电显示
        private void cbo_default_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only mode index 2 uses the register 0x50 content, so its label, text box and buttons
            // are enabled just for that mode.
            if (this.cbo_default.SelectedIndex == 2)
            {
                this.label41.Enabled = true;
                this.textBox_RTU5.Enabled = true;
                this.button21.Enabled = true;

                this.label40.Enabled = true;
                this.button19.Enabled = true;
            }
            else
            {
                this.label41.Enabled = false;
                this.textBox_RTU5.Enabled = false;
                this.button21.Enabled = false;

                this.label40.Enabled = false;
                this.button19.Enabled = false;
            }
        }
    }
}
