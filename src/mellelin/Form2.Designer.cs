namespace mellelin
{
    partial class Form2
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.digs = new DigitalLED.DigitalLED();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numericUpDown_addr = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbo_StopBits = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbo_DataBits = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbo_Parity = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbo_BaudRate = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbo_port = new System.Windows.Forms.ComboBox();
            this.search = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.cbo_xinghao = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox_receive = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox_send = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button17 = new System.Windows.Forms.Button();
            this.button_asc_send = new System.Windows.Forms.Button();
            this.button_liangdu = new System.Windows.Forms.Button();
            this.button_banben = new System.Windows.Forms.Button();
            this.button_xinghao = new System.Windows.Forms.Button();
            this.button_tongxun = new System.Windows.Forms.Button();
            this.button_off = new System.Windows.Forms.Button();
            this.button_on = new System.Windows.Forms.Button();
            this.textBox_ASC = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.button19 = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.button21 = new System.Windows.Forms.Button();
            this.textBox_RTU5 = new System.Windows.Forms.TextBox();
            this.button13 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.button16 = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.button18 = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.textBox_RTU4 = new System.Windows.Forms.TextBox();
            this.textBox_RTU3 = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.button12 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.textBox_RTU2 = new System.Windows.Forms.TextBox();
            this.textBox_RTU1 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btn_updata = new System.Windows.Forms.Button();
            this.numericUpDown_brightness = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_newaddr = new System.Windows.Forms.NumericUpDown();
            this.btn_param_set = new System.Windows.Forms.Button();
            this.btn_param_get = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.cbo_newBaudRate = new System.Windows.Forms.ComboBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.cbo_default = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label42 = new System.Windows.Forms.Label();
            this.cbo_newStopBits = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.cbo_NewParity = new System.Windows.Forms.ComboBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_addr)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_brightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_newaddr)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.digs);
            this.groupBox2.Location = new System.Drawing.Point(333, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(465, 233);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "模拟显示";
            // 
            // digs
            // 
            this.digs.BackColor = System.Drawing.Color.Black;
            this.digs.DigitNumber = 5;
            this.digs.LEDOffColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.digs.LEDOnColor = System.Drawing.Color.Red;
            this.digs.LEDSize = 3;
            this.digs.Location = new System.Drawing.Point(6, 20);
            this.digs.Name = "digs";
            this.digs.SegmentThick = DigitalLED.DigitalLED.Thickness.Normal;
            this.digs.ShowText = "0    ";
            this.digs.Size = new System.Drawing.Size(375, 108);
            this.digs.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numericUpDown_addr);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cbo_StopBits);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cbo_DataBits);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbo_Parity);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbo_BaudRate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbo_port);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(143, 233);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "通讯设置";
            // 
            // numericUpDown_addr
            // 
            this.numericUpDown_addr.Location = new System.Drawing.Point(61, 180);
            this.numericUpDown_addr.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.numericUpDown_addr.Name = "numericUpDown_addr";
            this.numericUpDown_addr.Size = new System.Drawing.Size(66, 21);
            this.numericUpDown_addr.TabIndex = 23;
            this.numericUpDown_addr.ValueChanged += new System.EventHandler(this.numericUpDown_addr_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 211);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(119, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "小提示：0为广播地址";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 183);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "地  址：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 151);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "停止位：";
            // 
            // cbo_StopBits
            // 
            this.cbo_StopBits.FormattingEnabled = true;
            this.cbo_StopBits.Items.AddRange(new object[] {
            "1",
            "2",
            "1.5"});
            this.cbo_StopBits.Location = new System.Drawing.Point(61, 148);
            this.cbo_StopBits.Name = "cbo_StopBits";
            this.cbo_StopBits.Size = new System.Drawing.Size(66, 20);
            this.cbo_StopBits.TabIndex = 8;
            this.cbo_StopBits.Text = "1";
            this.cbo_StopBits.SelectedIndexChanged += new System.EventHandler(this.cbo_StopBits_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 119);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "数据位：";
            // 
            // cbo_DataBits
            // 
            this.cbo_DataBits.Enabled = false;
            this.cbo_DataBits.FormattingEnabled = true;
            this.cbo_DataBits.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.cbo_DataBits.Location = new System.Drawing.Point(61, 116);
            this.cbo_DataBits.Name = "cbo_DataBits";
            this.cbo_DataBits.Size = new System.Drawing.Size(66, 20);
            this.cbo_DataBits.TabIndex = 6;
            this.cbo_DataBits.Text = "8";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "校验位：";
            // 
            // cbo_Parity
            // 
            this.cbo_Parity.AutoCompleteCustomSource.AddRange(new string[] {
            "无",
            "偶",
            "奇"});
            this.cbo_Parity.FormattingEnabled = true;
            this.cbo_Parity.Items.AddRange(new object[] {
            "无",
            "奇",
            "偶"});
            this.cbo_Parity.Location = new System.Drawing.Point(61, 84);
            this.cbo_Parity.Name = "cbo_Parity";
            this.cbo_Parity.Size = new System.Drawing.Size(66, 20);
            this.cbo_Parity.TabIndex = 4;
            this.cbo_Parity.Text = "无";
            this.cbo_Parity.SelectedIndexChanged += new System.EventHandler(this.cbo_Parity_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "波特率：";
            // 
            // cbo_BaudRate
            // 
            this.cbo_BaudRate.FormattingEnabled = true;
            this.cbo_BaudRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cbo_BaudRate.Location = new System.Drawing.Point(61, 52);
            this.cbo_BaudRate.Name = "cbo_BaudRate";
            this.cbo_BaudRate.Size = new System.Drawing.Size(66, 20);
            this.cbo_BaudRate.TabIndex = 2;
            this.cbo_BaudRate.SelectedIndexChanged += new System.EventHandler(this.cbo_BaudRate_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "串口号：";
            // 
            // cbo_port
            // 
            this.cbo_port.FormattingEnabled = true;
            this.cbo_port.Location = new System.Drawing.Point(61, 20);
            this.cbo_port.Name = "cbo_port";
            this.cbo_port.Size = new System.Drawing.Size(66, 20);
            this.cbo_port.TabIndex = 1;
            this.cbo_port.SelectedIndexChanged += new System.EventHandler(this.cbo_port_SelectedIndexChanged);
            // 
            // search
            // 
            this.search.Location = new System.Drawing.Point(10, 180);
            this.search.Name = "search";
            this.search.Size = new System.Drawing.Size(65, 23);
            this.search.TabIndex = 1;
            this.search.Text = "自动查找";
            this.search.UseVisualStyleBackColor = true;
            this.search.Click += new System.EventHandler(this.search_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 19;
            this.label11.Text = "模块型号：";
            // 
            // cbo_xinghao
            // 
            this.cbo_xinghao.FormattingEnabled = true;
            this.cbo_xinghao.Items.AddRange(new object[] {
            "LED_034",
            "LED_043",
            "LED_046",
            "LED_054",
            "LED_055",
            "LED_056",
            "LED_083",
            "LED_084"});
            this.cbo_xinghao.Location = new System.Drawing.Point(86, 17);
            this.cbo_xinghao.Name = "cbo_xinghao";
            this.cbo_xinghao.Size = new System.Drawing.Size(66, 20);
            this.cbo_xinghao.TabIndex = 20;
            this.cbo_xinghao.SelectedIndexChanged += new System.EventHandler(this.cbo_xinghao_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBox_receive);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.textBox_send);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Location = new System.Drawing.Point(397, 251);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(400, 81);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "串口数据监视";
            // 
            // textBox_receive
            // 
            this.textBox_receive.Location = new System.Drawing.Point(80, 53);
            this.textBox_receive.Name = "textBox_receive";
            this.textBox_receive.Size = new System.Drawing.Size(299, 21);
            this.textBox_receive.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(21, 58);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 2;
            this.label13.Text = "接收数据：";
            // 
            // textBox_send
            // 
            this.textBox_send.Location = new System.Drawing.Point(80, 24);
            this.textBox_send.Name = "textBox_send";
            this.textBox_send.Size = new System.Drawing.Size(299, 21);
            this.textBox_send.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(21, 27);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "发送数据：";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 592);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(810, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.DarkGreen;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button17);
            this.groupBox4.Controls.Add(this.button_asc_send);
            this.groupBox4.Controls.Add(this.button_liangdu);
            this.groupBox4.Controls.Add(this.button_banben);
            this.groupBox4.Controls.Add(this.button_xinghao);
            this.groupBox4.Controls.Add(this.button_tongxun);
            this.groupBox4.Controls.Add(this.button_off);
            this.groupBox4.Controls.Add(this.button_on);
            this.groupBox4.Controls.Add(this.textBox_ASC);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Location = new System.Drawing.Point(14, 251);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(371, 81);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "ASCII";
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(296, 18);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(51, 23);
            this.button17.TabIndex = 16;
            this.button17.Text = "自动";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // button_asc_send
            // 
            this.button_asc_send.Location = new System.Drawing.Point(239, 18);
            this.button_asc_send.Name = "button_asc_send";
            this.button_asc_send.Size = new System.Drawing.Size(51, 23);
            this.button_asc_send.TabIndex = 15;
            this.button_asc_send.Text = "发送";
            this.button_asc_send.UseVisualStyleBackColor = true;
            this.button_asc_send.Click += new System.EventHandler(this.button_asc_send_Click);
            // 
            // button_liangdu
            // 
            this.button_liangdu.Location = new System.Drawing.Point(296, 45);
            this.button_liangdu.Name = "button_liangdu";
            this.button_liangdu.Size = new System.Drawing.Size(51, 23);
            this.button_liangdu.TabIndex = 14;
            this.button_liangdu.Text = "亮度";
            this.button_liangdu.UseVisualStyleBackColor = true;
            this.button_liangdu.Click += new System.EventHandler(this.button_liangdu_Click);
            // 
            // button_banben
            // 
            this.button_banben.Location = new System.Drawing.Point(238, 45);
            this.button_banben.Name = "button_banben";
            this.button_banben.Size = new System.Drawing.Size(52, 23);
            this.button_banben.TabIndex = 13;
            this.button_banben.Text = "版本";
            this.button_banben.UseVisualStyleBackColor = true;
            this.button_banben.Click += new System.EventHandler(this.button_banben_Click);
            // 
            // button_xinghao
            // 
            this.button_xinghao.Location = new System.Drawing.Point(180, 45);
            this.button_xinghao.Name = "button_xinghao";
            this.button_xinghao.Size = new System.Drawing.Size(50, 23);
            this.button_xinghao.TabIndex = 12;
            this.button_xinghao.Text = "型号";
            this.button_xinghao.UseVisualStyleBackColor = true;
            this.button_xinghao.Click += new System.EventHandler(this.button_xinghao_Click);
            // 
            // button_tongxun
            // 
            this.button_tongxun.Location = new System.Drawing.Point(122, 47);
            this.button_tongxun.Name = "button_tongxun";
            this.button_tongxun.Size = new System.Drawing.Size(52, 23);
            this.button_tongxun.TabIndex = 11;
            this.button_tongxun.Text = "通讯";
            this.button_tongxun.UseVisualStyleBackColor = true;
            this.button_tongxun.Click += new System.EventHandler(this.button_tongxun_Click);
            // 
            // button_off
            // 
            this.button_off.Location = new System.Drawing.Point(64, 47);
            this.button_off.Name = "button_off";
            this.button_off.Size = new System.Drawing.Size(52, 23);
            this.button_off.TabIndex = 10;
            this.button_off.Text = "全灭";
            this.button_off.UseVisualStyleBackColor = true;
            this.button_off.Click += new System.EventHandler(this.button_off_Click);
            // 
            // button_on
            // 
            this.button_on.Location = new System.Drawing.Point(6, 47);
            this.button_on.Name = "button_on";
            this.button_on.Size = new System.Drawing.Size(51, 23);
            this.button_on.TabIndex = 8;
            this.button_on.Text = "全亮";
            this.button_on.UseVisualStyleBackColor = true;
            this.button_on.Click += new System.EventHandler(this.button_on_Click);
            // 
            // textBox_ASC
            // 
            this.textBox_ASC.Location = new System.Drawing.Point(67, 20);
            this.textBox_ASC.Name = "textBox_ASC";
            this.textBox_ASC.Size = new System.Drawing.Size(163, 21);
            this.textBox_ASC.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 8;
            this.label8.Text = "显示内容：";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.groupBox7);
            this.groupBox5.Controls.Add(this.groupBox6);
            this.groupBox5.Location = new System.Drawing.Point(14, 341);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(783, 237);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Modbus";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.button19);
            this.groupBox7.Controls.Add(this.label40);
            this.groupBox7.Controls.Add(this.label41);
            this.groupBox7.Controls.Add(this.button21);
            this.groupBox7.Controls.Add(this.textBox_RTU5);
            this.groupBox7.Controls.Add(this.button13);
            this.groupBox7.Controls.Add(this.button14);
            this.groupBox7.Controls.Add(this.label35);
            this.groupBox7.Controls.Add(this.label24);
            this.groupBox7.Controls.Add(this.label33);
            this.groupBox7.Controls.Add(this.label25);
            this.groupBox7.Controls.Add(this.label32);
            this.groupBox7.Controls.Add(this.label31);
            this.groupBox7.Controls.Add(this.button16);
            this.groupBox7.Controls.Add(this.label30);
            this.groupBox7.Controls.Add(this.label29);
            this.groupBox7.Controls.Add(this.button18);
            this.groupBox7.Controls.Add(this.label28);
            this.groupBox7.Controls.Add(this.textBox_RTU4);
            this.groupBox7.Controls.Add(this.textBox_RTU3);
            this.groupBox7.Location = new System.Drawing.Point(10, 119);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(752, 112);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "多写寄存器";
            // 
            // button19
            // 
            this.button19.Enabled = false;
            this.button19.Location = new System.Drawing.Point(482, 83);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(39, 23);
            this.button19.TabIndex = 57;
            this.button19.Text = "示例";
            this.button19.UseVisualStyleBackColor = true;
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Enabled = false;
            this.label40.Location = new System.Drawing.Point(370, 88);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(101, 12);
            this.label40.TabIndex = 56;
            this.label40.Text = "设置上电显示内容";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Enabled = false;
            this.label41.Location = new System.Drawing.Point(22, 88);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(41, 12);
            this.label41.TabIndex = 55;
            this.label41.Text = "0x0050";
            // 
            // button21
            // 
            this.button21.Enabled = false;
            this.button21.Location = new System.Drawing.Point(277, 83);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(39, 23);
            this.button21.TabIndex = 53;
            this.button21.Text = "写入";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // textBox_RTU5
            // 
            this.textBox_RTU5.Enabled = false;
            this.textBox_RTU5.Location = new System.Drawing.Point(72, 84);
            this.textBox_RTU5.Name = "textBox_RTU5";
            this.textBox_RTU5.Size = new System.Drawing.Size(188, 21);
            this.textBox_RTU5.TabIndex = 54;
            this.textBox_RTU5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_RTU1_KeyPress);
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(482, 59);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(39, 23);
            this.button13.TabIndex = 52;
            this.button13.Text = "示例";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(482, 35);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(39, 23);
            this.button14.TabIndex = 51;
            this.button14.Text = "示例";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(6, 17);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(65, 12);
            this.label35.TabIndex = 34;
            this.label35.Text = "寄存器地址";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(370, 64);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 12);
            this.label24.TabIndex = 50;
            this.label24.Text = "显示10进制数";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(121, 17);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(77, 12);
            this.label33.TabIndex = 37;
            this.label33.Text = "数据(16进制)";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(370, 40);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(65, 12);
            this.label25.TabIndex = 49;
            this.label25.Text = "显示字符串";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(280, 17);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(29, 12);
            this.label32.TabIndex = 38;
            this.label32.Text = "操作";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(391, 17);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(29, 12);
            this.label31.TabIndex = 39;
            this.label31.Text = "备注";
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(277, 59);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(39, 23);
            this.button16.TabIndex = 47;
            this.button16.Text = "写入";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(486, 17);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(29, 12);
            this.label30.TabIndex = 40;
            this.label30.Text = "示例";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(22, 40);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 12);
            this.label29.TabIndex = 41;
            this.label29.Text = "0x0070";
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(277, 35);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(39, 23);
            this.button18.TabIndex = 33;
            this.button18.Text = "写入";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(22, 64);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(41, 12);
            this.label28.TabIndex = 42;
            this.label28.Text = "0x0090";
            // 
            // textBox_RTU4
            // 
            this.textBox_RTU4.Location = new System.Drawing.Point(72, 60);
            this.textBox_RTU4.Name = "textBox_RTU4";
            this.textBox_RTU4.Size = new System.Drawing.Size(188, 21);
            this.textBox_RTU4.TabIndex = 45;
            this.textBox_RTU4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_RTU1_KeyPress);
            // 
            // textBox_RTU3
            // 
            this.textBox_RTU3.Location = new System.Drawing.Point(72, 36);
            this.textBox_RTU3.Name = "textBox_RTU3";
            this.textBox_RTU3.Size = new System.Drawing.Size(188, 21);
            this.textBox_RTU3.TabIndex = 35;
            this.textBox_RTU3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_RTU1_KeyPress);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label38);
            this.groupBox6.Controls.Add(this.label37);
            this.groupBox6.Controls.Add(this.button12);
            this.groupBox6.Controls.Add(this.button11);
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.button9);
            this.groupBox6.Controls.Add(this.button10);
            this.groupBox6.Controls.Add(this.button8);
            this.groupBox6.Controls.Add(this.button7);
            this.groupBox6.Controls.Add(this.textBox_RTU2);
            this.groupBox6.Controls.Add(this.textBox_RTU1);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.label17);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.label14);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Location = new System.Drawing.Point(10, 20);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(752, 90);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "单写寄存器";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(181, 63);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(17, 12);
            this.label38.TabIndex = 34;
            this.label38.Text = "0x";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(181, 39);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(17, 12);
            this.label37.TabIndex = 33;
            this.label37.Text = "0x";
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(482, 58);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(39, 23);
            this.button12.TabIndex = 32;
            this.button12.Text = "示例";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(482, 34);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(39, 23);
            this.button11.TabIndex = 31;
            this.button11.Text = "示例";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(376, 63);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 12);
            this.label23.TabIndex = 30;
            this.label23.Text = "小数点位置";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(370, 39);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(77, 12);
            this.label22.TabIndex = 29;
            this.label22.Text = "显示10进制数";
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(322, 58);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(39, 23);
            this.button9.TabIndex = 28;
            this.button9.Text = "读取";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(277, 58);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(39, 23);
            this.button10.TabIndex = 27;
            this.button10.Text = "写入";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(322, 34);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(39, 23);
            this.button8.TabIndex = 26;
            this.button8.Text = "读取";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(277, 34);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(39, 23);
            this.button7.TabIndex = 15;
            this.button7.Text = "写入";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // textBox_RTU2
            // 
            this.textBox_RTU2.Location = new System.Drawing.Point(200, 59);
            this.textBox_RTU2.MaxLength = 1;
            this.textBox_RTU2.Name = "textBox_RTU2";
            this.textBox_RTU2.Size = new System.Drawing.Size(60, 21);
            this.textBox_RTU2.TabIndex = 25;
            this.textBox_RTU2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_RTU1_KeyPress);
            // 
            // textBox_RTU1
            // 
            this.textBox_RTU1.Location = new System.Drawing.Point(200, 35);
            this.textBox_RTU1.MaxLength = 4;
            this.textBox_RTU1.Name = "textBox_RTU1";
            this.textBox_RTU1.Size = new System.Drawing.Size(60, 21);
            this.textBox_RTU1.TabIndex = 15;
            this.textBox_RTU1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_RTU1_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(105, 63);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(41, 12);
            this.label20.TabIndex = 24;
            this.label20.Text = "0x0000";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(105, 39);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 12);
            this.label21.TabIndex = 23;
            this.label21.Text = "0x0000";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(17, 63);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 12);
            this.label19.TabIndex = 22;
            this.label19.Text = "0x0004";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(17, 39);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 12);
            this.label18.TabIndex = 21;
            this.label18.Text = "0x0000";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(485, 17);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 12);
            this.label17.TabIndex = 20;
            this.label17.Text = "示例";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(391, 17);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 19;
            this.label16.Text = "备注";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(304, 17);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 12);
            this.label15.TabIndex = 18;
            this.label15.Text = "操作";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(208, 17);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 12);
            this.label14.TabIndex = 17;
            this.label14.Text = "设置值";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(105, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 16;
            this.label10.Text = "当前值";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 15;
            this.label9.Text = "寄存器地址";
            // 
            // btn_updata
            // 
            this.btn_updata.Location = new System.Drawing.Point(86, 180);
            this.btn_updata.Name = "btn_updata";
            this.btn_updata.Size = new System.Drawing.Size(66, 23);
            this.btn_updata.TabIndex = 34;
            this.btn_updata.Text = "固件升级";
            this.btn_updata.UseVisualStyleBackColor = true;
            this.btn_updata.Click += new System.EventHandler(this.btn_updata_Click);
            // 
            // numericUpDown_brightness
            // 
            this.numericUpDown_brightness.Location = new System.Drawing.Point(86, 88);
            this.numericUpDown_brightness.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_brightness.Name = "numericUpDown_brightness";
            this.numericUpDown_brightness.Size = new System.Drawing.Size(66, 21);
            this.numericUpDown_brightness.TabIndex = 33;
            // 
            // numericUpDown_newaddr
            // 
            this.numericUpDown_newaddr.Location = new System.Drawing.Point(86, 40);
            this.numericUpDown_newaddr.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.numericUpDown_newaddr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_newaddr.Name = "numericUpDown_newaddr";
            this.numericUpDown_newaddr.Size = new System.Drawing.Size(66, 21);
            this.numericUpDown_newaddr.TabIndex = 32;
            this.numericUpDown_newaddr.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btn_param_set
            // 
            this.btn_param_set.Location = new System.Drawing.Point(86, 205);
            this.btn_param_set.Name = "btn_param_set";
            this.btn_param_set.Size = new System.Drawing.Size(66, 21);
            this.btn_param_set.TabIndex = 31;
            this.btn_param_set.Text = "参数设置";
            this.btn_param_set.UseVisualStyleBackColor = true;
            this.btn_param_set.Click += new System.EventHandler(this.btn_param_set_Click);
            // 
            // btn_param_get
            // 
            this.btn_param_get.Location = new System.Drawing.Point(10, 205);
            this.btn_param_get.Name = "btn_param_get";
            this.btn_param_get.Size = new System.Drawing.Size(65, 21);
            this.btn_param_get.TabIndex = 27;
            this.btn_param_get.Text = "参数读取";
            this.btn_param_get.UseVisualStyleBackColor = true;
            this.btn_param_get.Click += new System.EventHandler(this.btn_param_get_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 93);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(65, 12);
            this.label26.TabIndex = 30;
            this.label26.Text = "亮    度：";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 44);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(65, 12);
            this.label27.TabIndex = 26;
            this.label27.Text = "地    址：";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 69);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(65, 12);
            this.label34.TabIndex = 29;
            this.label34.Text = "波 特 率：";
            // 
            // cbo_newBaudRate
            // 
            this.cbo_newBaudRate.FormattingEnabled = true;
            this.cbo_newBaudRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cbo_newBaudRate.Location = new System.Drawing.Point(86, 64);
            this.cbo_newBaudRate.Name = "cbo_newBaudRate";
            this.cbo_newBaudRate.Size = new System.Drawing.Size(66, 20);
            this.cbo_newBaudRate.TabIndex = 28;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label42);
            this.groupBox8.Controls.Add(this.cbo_default);
            this.groupBox8.Controls.Add(this.cbo_newStopBits);
            this.groupBox8.Controls.Add(this.label39);
            this.groupBox8.Controls.Add(this.label43);
            this.groupBox8.Controls.Add(this.btn_updata);
            this.groupBox8.Controls.Add(this.cbo_NewParity);
            this.groupBox8.Controls.Add(this.numericUpDown_brightness);
            this.groupBox8.Controls.Add(this.label11);
            this.groupBox8.Controls.Add(this.cbo_xinghao);
            this.groupBox8.Controls.Add(this.numericUpDown_newaddr);
            this.groupBox8.Controls.Add(this.cbo_newBaudRate);
            this.groupBox8.Controls.Add(this.search);
            this.groupBox8.Controls.Add(this.btn_param_set);
            this.groupBox8.Controls.Add(this.label34);
            this.groupBox8.Controls.Add(this.label27);
            this.groupBox8.Controls.Add(this.btn_param_get);
            this.groupBox8.Controls.Add(this.label26);
            this.groupBox8.Location = new System.Drawing.Point(164, 12);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(160, 233);
            this.groupBox8.TabIndex = 9;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "模块设置";
            // 
            // cbo_default
            // 
            this.cbo_default.FormattingEnabled = true;
            this.cbo_default.Items.AddRange(new object[] {
            "0",
            "模块地址",
            "指定"});
            this.cbo_default.Location = new System.Drawing.Point(86, 112);
            this.cbo_default.Name = "cbo_default";
            this.cbo_default.Size = new System.Drawing.Size(66, 20);
            this.cbo_default.TabIndex = 35;
            this.cbo_default.SelectedIndexChanged += new System.EventHandler(this.cbo_default_SelectedIndexChanged);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 116);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(65, 12);
            this.label39.TabIndex = 36;
            this.label39.Text = "上电显示：";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.button1);
            this.groupBox9.Controls.Add(this.button2);
            this.groupBox9.Controls.Add(this.button6);
            this.groupBox9.Controls.Add(this.button3);
            this.groupBox9.Controls.Add(this.button4);
            this.groupBox9.Controls.Add(this.button20);
            this.groupBox9.Controls.Add(this.button15);
            this.groupBox9.Controls.Add(this.button5);
            this.groupBox9.Controls.Add(this.label36);
            this.groupBox9.Location = new System.Drawing.Point(14, 251);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(359, 81);
            this.groupBox9.TabIndex = 7;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "ASCII";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(299, 18);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(51, 23);
            this.button1.TabIndex = 15;
            this.button1.Text = "发送";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button_asc_send_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(296, 45);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(51, 23);
            this.button2.TabIndex = 14;
            this.button2.Text = "亮度";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button_liangdu_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(64, 47);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(52, 23);
            this.button6.TabIndex = 10;
            this.button6.Text = "全灭";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button_off_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(236, 45);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(52, 23);
            this.button3.TabIndex = 13;
            this.button3.Text = "版本";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button_banben_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(180, 45);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(50, 23);
            this.button4.TabIndex = 12;
            this.button4.Text = "型号";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button_xinghao_Click);
            // 
            // button20
            // 
            this.button20.Location = new System.Drawing.Point(179, 45);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(51, 23);
            this.button20.TabIndex = 11;
            this.button20.Text = "通讯";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.button_tongxun_Click);
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(6, 47);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(51, 23);
            this.button15.TabIndex = 8;
            this.button15.Text = "全亮";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button_on_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(121, 47);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(52, 23);
            this.button5.TabIndex = 11;
            this.button5.Text = "通讯";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button_tongxun_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(8, 24);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(53, 12);
            this.label36.TabIndex = 8;
            this.label36.Text = "显示内容";
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(10, 160);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(65, 12);
            this.label42.TabIndex = 27;
            this.label42.Text = "停 止 位：";
            // 
            // cbo_newStopBits
            // 
            this.cbo_newStopBits.FormattingEnabled = true;
            this.cbo_newStopBits.Items.AddRange(new object[] {
            "1",
            "2",
            "1.5"});
            this.cbo_newStopBits.Location = new System.Drawing.Point(86, 158);
            this.cbo_newStopBits.Name = "cbo_newStopBits";
            this.cbo_newStopBits.Size = new System.Drawing.Size(66, 20);
            this.cbo_newStopBits.TabIndex = 26;
            this.cbo_newStopBits.Text = "1";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(10, 138);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(65, 12);
            this.label43.TabIndex = 25;
            this.label43.Text = "校 验 位：";
            // 
            // cbo_NewParity
            // 
            this.cbo_NewParity.AutoCompleteCustomSource.AddRange(new string[] {
            "无",
            "偶",
            "奇"});
            this.cbo_NewParity.FormattingEnabled = true;
            this.cbo_NewParity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbo_NewParity.Items.AddRange(new object[] {
            "无",
            "奇",
            "偶"});
            this.cbo_NewParity.Location = new System.Drawing.Point(86, 135);
            this.cbo_NewParity.Name = "cbo_NewParity";
            this.cbo_NewParity.Size = new System.Drawing.Size(66, 20);
            this.cbo_NewParity.TabIndex = 24;
            this.cbo_NewParity.Text = "无";
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 614);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox9);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form2";
            this.Text = "fenridex----数码管功能测试、参数设置V2.2";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_addr)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_brightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_newaddr)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private DigitalLED.DigitalLED digs;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDown_addr;
        private System.Windows.Forms.Button search;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbo_xinghao;
        private System.Windows.Forms.ComboBox cbo_StopBits;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbo_DataBits;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbo_Parity;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbo_BaudRate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbo_port;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBox_receive;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox_send;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button_liangdu;
        private System.Windows.Forms.Button button_banben;
        private System.Windows.Forms.Button button_xinghao;
        private System.Windows.Forms.Button button_tongxun;
        private System.Windows.Forms.Button button_off;
        private System.Windows.Forms.Button button_on;
        private System.Windows.Forms.TextBox textBox_ASC;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox textBox_RTU4;
        private System.Windows.Forms.TextBox textBox_RTU3;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.TextBox textBox_RTU2;
        private System.Windows.Forms.TextBox textBox_RTU1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button_asc_send;
        private System.Windows.Forms.NumericUpDown numericUpDown_brightness;
        private System.Windows.Forms.NumericUpDown numericUpDown_newaddr;
        private System.Windows.Forms.Button btn_param_set;
        private System.Windows.Forms.Button btn_param_get;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox cbo_newBaudRate;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btn_updata;
        private System.Windows.Forms.ComboBox cbo_default;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.TextBox textBox_RTU5;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox cbo_newStopBits;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.ComboBox cbo_NewParity;
    }
}
