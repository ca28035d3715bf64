/*
 * Drives mellelin.Form2 end to end in xUnit facts. Each fact sets controls through Field, presses
 * buttons by name, and checks the status text and the display preview. Most facts talk to the
 * LedModule program over the serial line and expect it to start at address 5 as model LED_054, at
 * 9600 baud, with brightness 7. A ModuleLog is created before the actions under test, and its
 * Since text is matched against the lines that program prints for each frame. The Peer facts use
 * fixed replies to check failure paths, and the parameter-write fact restores the module's
 * settings so later facts find it as expected.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class Form2Tests
{
    [Fact]
    public void StartChoosesFirstPortAnd9600AndDisablesReadsAtBroadcast() => Ui.Run(() =>
    {
        using (var w = new Window())
        {
            var ports = w.Form.Field<ComboBox>("cbo_port");
            Assert.Equal(0, ports.SelectedIndex);
            Assert.Equal("/dev/ttyACM0", ports.Text);
            Assert.Equal("9600", w.Form.Field<ComboBox>("cbo_BaudRate").Text);
            Assert.Equal(0m, w.Form.Field<NumericUpDown>("numericUpDown_addr").Value);
            // At address 0, the broadcast address, every button in this list is a read or a query,
            // and each is expected to be disabled while the parameter write stays enabled.
            foreach (string button in new[] { "btn_param_get", "button_tongxun", "button_xinghao", "button_banben", "button_liangdu", "button8", "button9" })
                Assert.False(w.Form.Field<Button>(button).Enabled, button);
            Assert.True(w.Form.Field<Button>("btn_param_set").Enabled);
            // The preview starts blank; Trim allows for padding spaces.
            Assert.Equal("", w.Form.Preview().Trim());
        }
    });

    [Fact]
    public void ModelSetsDigitSizeAndCountCentred() => Ui.Run(() =>
    {
        using (var w = new Window("LED_034"))
        {
            var digs = w.Form.Field<DigitalLED.DigitalLED>("digs");
            var box = w.Form.Field<GroupBox>("groupBox2");
            // The window was built with LED_034, so switching the model must resize and re-centre
            // the preview, using integer halves of the spare room in groupBox2.
            w.Form.Field<ComboBox>("cbo_xinghao").SelectedItem = "LED_084";
            Assert.Equal(4, digs.LEDSize);
            Assert.Equal(4, digs.DigitNumber);
            Assert.Equal(new Point((box.Width - digs.Width) / 2, (box.Height - digs.Height) / 2), digs.Location);
            Assert.True(digs.Visible);
            // The grown preview is drawn in full on screen: segments light below LED_034's old height.
            Application.DoEvents();
            digs.ShowText = "8.8.8.8.";
            using (var shot = new Bitmap(digs.Width, digs.Height))
            {
                using (var g = Graphics.FromImage(shot)) g.CopyFromScreen(digs.PointToScreen(Point.Empty), Point.Empty, shot.Size);
                var low = new int[4];
                for (int x = 0; x < shot.Width; x++)
                    for (int y = shot.Height / 2; y < shot.Height; y++)
                        if (shot.GetPixel(x, y).ToArgb() == Color.Red.ToArgb()) low[x * 4 / shot.Width]++;
                Assert.All(low, n => Assert.True(n > 0, string.Join(",", low)));
            }
        }
    });

    [Fact]
    public void SearchFindsModuleAtBroadcastAndReadsIt() => Ui.Run(() =>
    {
        using (var w = new Window())
        {
            // The window starts at address 0, so the search must find the module and fill in
            // address 5 and model LED_054 from its replies.
            w.Form.Press("search");
            Assert.Equal("参数读取操作完成", w.Form.Status());
            Assert.Equal(5m, w.Form.Field<NumericUpDown>("numericUpDown_addr").Value);
            Assert.Equal("LED_054", w.Form.Field<ComboBox>("cbo_xinghao").Text);
        }
    });

    [Fact]
    public void ParameterReadFillsAllFields() => Ui.Run(() =>
    {
        using (var w = new Window(null, 5))
        {
            // Every value checked below is the module's starting state.
            w.Form.Press("btn_param_get");
            Assert.Equal("参数读取操作完成", w.Form.Status());
            Assert.Equal("LED_054", w.Form.Field<ComboBox>("cbo_xinghao").Text);
            Assert.Equal(5m, w.Form.Field<NumericUpDown>("numericUpDown_newaddr").Value);
            Assert.Equal("9600", w.Form.Field<ComboBox>("cbo_newBaudRate").Text);
            Assert.Equal(7m, w.Form.Field<NumericUpDown>("numericUpDown_brightness").Value);
            Assert.Equal(0, w.Form.Field<ComboBox>("cbo_default").SelectedIndex);
            Assert.Equal(0, w.Form.Field<ComboBox>("cbo_newStopBits").SelectedIndex);
            Assert.Equal(0, w.Form.Field<ComboBox>("cbo_NewParity").SelectedIndex);
        }
    });

    /// <summary>
    /// Address and brightness are numbers and the other four arguments are combo indices. The
    /// helper asserts that the write succeeded, so callers need not.
    /// </summary>
    static void WriteParameters(Window w, int address, int brightness, int powerOn, int stopBits, int parity, int baud)
    {
        w.Form.Field<NumericUpDown>("numericUpDown_newaddr").Value = address;
        w.Form.Field<NumericUpDown>("numericUpDown_brightness").Value = brightness;
        w.Form.Field<ComboBox>("cbo_default").SelectedIndex = powerOn;
        w.Form.Field<ComboBox>("cbo_newStopBits").SelectedIndex = stopBits;
        w.Form.Field<ComboBox>("cbo_NewParity").SelectedIndex = parity;
        w.Form.Field<ComboBox>("cbo_newBaudRate").SelectedIndex = baud;
        w.Form.Press("btn_param_set");
        Assert.Equal("参数写入操作完成", w.Form.Status());
    }

    [Fact]
    public void ParameterWriteChangesModuleAndPcFollows() => Ui.Run(() =>
    {
        using (var w = new Window(null, 5))
        {
            try
            {
                // Index 4 in the baud list is 19200. The form is expected to switch its own
                // address, baud, parity and stop bits to match, and the module answers at any baud
                // rate and parity, so the later read still reaches it.
                WriteParameters(w, 6, 3, 1, 1, 2, 4);
                Assert.Equal(6m, w.Form.Field<NumericUpDown>("numericUpDown_addr").Value);
                Assert.Equal("19200", w.Form.Field<ComboBox>("cbo_BaudRate").Text);
                Assert.Equal(2, w.Form.Field<ComboBox>("cbo_Parity").SelectedIndex);
                Assert.Equal(1, w.Form.Field<ComboBox>("cbo_StopBits").SelectedIndex);
                // Cleared first so the values read back can only come from the module.
                w.Form.Field<NumericUpDown>("numericUpDown_brightness").Value = 0;
                w.Form.Field<ComboBox>("cbo_default").SelectedIndex = 0;
                w.Form.Press("btn_param_get");
                Assert.Equal("参数读取操作完成", w.Form.Status());
                Assert.Equal(3m, w.Form.Field<NumericUpDown>("numericUpDown_brightness").Value);
                Assert.Equal(1, w.Form.Field<ComboBox>("cbo_default").SelectedIndex);
                Assert.Equal("19200", w.Form.Field<ComboBox>("cbo_newBaudRate").Text);
            }
            finally
            {
                // Restores address 5, brightness 7 and 9600 baud (index 3) even if an assertion
                // failed, because the other facts expect the module in that state.
                WriteParameters(w, 5, 7, 0, 0, 0, 3);
            }
        }
    });

    [Fact]
    public void PowerOnChoiceEnablesTextControls() => Ui.Run(() =>
    {
        using (var w = new Window())
        {
            var choice = w.Form.Field<ComboBox>("cbo_default");
            // Index 2 is the choice that enables the power-on text box and its two buttons;
            // ModbusWritePowerOnTextExample selects it before pressing them.
            choice.SelectedIndex = 2;
            Assert.True(w.Form.Field<TextBox>("textBox_RTU5").Enabled && w.Form.Field<Button>("button21").Enabled && w.Form.Field<Button>("button19").Enabled);
            choice.SelectedIndex = 1;
            Assert.False(w.Form.Field<TextBox>("textBox_RTU5").Enabled || w.Form.Field<Button>("button21").Enabled || w.Form.Field<Button>("button19").Enabled);
        }
    });

    [Fact]
    public void AsciiAllOnAndAllOff() => Ui.Run(() =>
    {
        using (var w = new Window("LED_054", 5))
        {
            // Made before the presses, so Since is expected to hold only lines the module prints
            // afterwards.
            var log = new ModuleLog();
            w.Form.Press("button_on");
            Assert.Equal("8.8.8.8.", w.Form.Preview());
            w.Form.Press("button_off");
            Assert.Equal("", w.Form.Preview().Trim());
            // The address is written as three digits, 005, because the module looks for the comma
            // right after them. All off is a frame with an empty body.
            Assert.Contains("ascii $005,8.8.8.8.#: display \"8.8.8.8.\"\nascii $005,#: display \"\"", log.Since());
        }
    });

    [Fact]
    public void AsciiQueriesShowModuleAnswersRightAligned() => Ui.Run(() =>
    {
        using (var w = new Window("LED_054", 5))
        {
            // The module answers query 01 with its baud rate, 02 with its model number, 03 with
            // version 1.00 and 04 with its brightness. The preview pads each on the left to four
            // cells, and a point takes no cell, so " 1.00" fills them exactly.
            w.Form.Press("button_tongxun");
            Assert.Equal("9600", w.Form.Preview());
            w.Form.Press("button_xinghao");
            Assert.Equal("  54", w.Form.Preview());
            w.Form.Press("button_banben");
            Assert.Equal(" 1.00", w.Form.Preview());
            w.Form.Press("button_liangdu");
            Assert.Equal("   7", w.Form.Preview());
            Assert.Equal("7", w.Form.Field<TextBox>("textBox_receive").Text);
        }
    });

    [Fact]
    public void AsciiSendText() => Ui.Run(() =>
    {
        using (var w = new Window("LED_054", 5))
        {
            var log = new ModuleLog();
            w.Form.Field<TextBox>("textBox_ASC").Text = "12.34";
            // The text goes out as one $005,...# frame, which textBox_send shows as sent.
            w.Form.Press("button_asc_send");
            Assert.Equal("$005,12.34#", w.Form.Field<TextBox>("textBox_send").Text);
            Assert.Equal("12.34", w.Form.Preview());
            Assert.Contains("display \"12.34\"", log.Since());
        }
    });

    [Fact]
    public void AsciiAutoCountWrapsAtTheDisplayRange() => Ui.Run(() =>
    {
        using (var w = new Window("LED_054", 5))
        {
            var log = new ModuleLog();
            w.Form.Press("button17");
            Assert.True(w.Form.Field<Timer>("timer1").Enabled);
            Assert.Equal("停止", w.Form.Field<Button>("button17").Text);
            w.Form.Press("button17");
            Assert.False(w.Form.Field<Timer>("timer1").Enabled);
            Assert.Equal("自动", w.Form.Field<Button>("button17").Text);
            // Sets the counter near the top of the display range, then fires OnTick by reflection
            // three times while the timer is stopped. 9998 steps to 9999, then wraps to 0, then to
            // 1, and 10000 must never be sent.
            typeof(mellelin.Form2).GetField("val", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(w.Form, 9998);
            var onTick = typeof(Timer).GetMethod("OnTick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            for (int i = 0; i < 3; i++) onTick.Invoke(w.Form.Field<Timer>("timer1"), new object[] { System.EventArgs.Empty });
            Assert.Equal("1", w.Form.Field<TextBox>("textBox_ASC").Text);
            string lines = log.Since();
            Assert.Contains("$005,9999#", lines);
            Assert.Contains("$005,0#", lines);
            Assert.Contains("$005,1#", lines);
            Assert.DoesNotContain("$005,10000#", lines);
        }
    });

    [Fact]
    public void ModbusWriteValueExample() => Ui.Run(() =>
    {
        using (var w = new Window("LED_054", 5))
        {
            var log = new ModuleLog();
            // button7 writes to register 0x0000. 0xFFFF read as a signed 16-bit value is -1, which
            // the preview right-aligns with two leading spaces.
            w.Form.Press("button11");
            w.Form.Press("button7");
            Assert.Equal("写入成功", w.Form.Status());
            Assert.Equal("0xFFFF", w.Form.Field<Label>("label21").Text);
            Assert.Equal("  -1", w.Form.Preview());
            Assert.Contains("write 0x0000 = 0xFFFF, display \"-1\"", log.Since());
        }
    });

    [Fact]
    public void ModbusWriteValueOutOfRangeIsRefused() => Ui.Run(() =>
    {
        using (var w = new Window("LED_083", 5))
        {
            var log = new ModuleLog();
            // 0x03E8 is 1000. The empty log shows the refusal happens before anything is sent.
            w.Form.Field<TextBox>("textBox_RTU1").Text = "03E8";
            w.Form.Press("button7");
            Assert.Equal("数值超过LED_083的显示范围", w.Form.Status());
            Assert.Equal("", log.Since());
        }
    });

    [Fact]
    public void ModbusReadValue() => Ui.Run(() =>
    {
        using (var w = new Window("LED_054", 5))
        {
            w.Form.Field<TextBox>("textBox_RTU1").Text = "0141";
            w.Form.Press("button7");
            // Reset so the read has to put the value back for the check to pass.
            w.Form.Field<Label>("label21").Text = "0x0000";
            w.Form.Press("button8");
            Assert.Equal("读取成功", w.Form.Status());
            Assert.Equal("0x0141", w.Form.Field<Label>("label21").Text);
        }
    });

    [Fact]
    public void ModbusWriteAndReadPoint() => Ui.Run(() =>
    {
        using (var w = new Window("LED_054", 5))
        {
            w.Form.Field<TextBox>("textBox_RTU1").Text = "04D2";
            w.Form.Press("button7");
            // Made after the value write, so only the point write is matched. Point 1 on 0x04D2,
            // which is 1234, gives 123.4; point 0 gives the plain 1234.
            var log = new ModuleLog();
            w.Form.Press("button12");
            w.Form.Press("button10");
            Assert.Equal("写入成功", w.Form.Status());
            Assert.Equal("123.4", w.Form.Preview());
            Assert.Contains("write 0x0004 = 0x0001, display \"123.4\"", log.Since());
            // Cleared so the read of the point register must fill it.
            w.Form.Field<Label>("label20").Text = "";
            w.Form.Press("button9");
            Assert.Equal("0x0001", w.Form.Field<Label>("label20").Text);
            w.Form.Field<TextBox>("textBox_RTU2").Text = "0";
            w.Form.Press("button10");
            Assert.Equal("1234", w.Form.Preview());
        }
    });

    [Fact]
    public void ModbusWriteStringExample() => Ui.Run(() =>
    {
        using (var w = new Window("LED_054", 5))
        {
            var log = new ModuleLog();
            w.Form.Press("button14");
            // Three registers starting at 0x0070 hold the bytes of "P2.01" and one zero byte; the
            // module reads the text up to the first zero.
            w.Form.Press("button18");
            Assert.Equal("写入成功", w.Form.Status());
            Assert.Equal("P2.01", w.Form.Preview());
            Assert.Contains("write 0x0070 x3, display \"P2.01\"", log.Since());
        }
    });

    [Fact]
    public void ModbusWriteStringRefusesOddHex() => Ui.Run(() =>
    {
        using (var w = new Window("LED_054", 5))
        {
            // The second group has three hex digits, an odd count that cannot fill whole bytes, so
            // the input is refused.
            w.Form.Field<TextBox>("textBox_RTU3").Text = "5032 2e3";
            w.Form.Press("button18");
            Assert.Equal("输入数据不合法！", w.Form.Status());
        }
    });

    [Fact]
    public void ModbusWriteValueWithPointExample() => Ui.Run(() =>
    {
        using (var w = new Window("LED_054", 5))
        {
            var log = new ModuleLog();
            w.Form.Press("button13");
            // Register 0x0090 holds the point position and the next register holds the value:
            // point 3 on 9999 gives 9.999.
            w.Form.Press("button16");
            Assert.Equal("写入成功", w.Form.Status());
            Assert.Equal("9.999", w.Form.Preview());
            Assert.Contains("write 0x0090 x2, display \"9.999\"", log.Since());
        }
    });

    [Fact]
    public void ModbusWriteValueWithPointOutOfRangeIsRefused() => Ui.Run(() =>
    {
        using (var w = new Window())
        {
            // Three registers give a 32-bit value. Taking 0x86A0 as the low word and 0x0001 as the
            // high word, as the module does, this is 100000, too large for the display.
            w.Form.Field<TextBox>("textBox_RTU4").Text = "0000 86A0 0001";
            w.Form.Press("button16");
            Assert.Equal("数值超过数码管显示范围！", w.Form.Status());
            Assert.Equal(Color.Red, w.Form.Field<ToolStripStatusLabel>("toolStripStatusLabel1").ForeColor);
            // The point register alone carries no value.
            w.Form.Field<TextBox>("textBox_RTU4").Text = "0003";
            w.Form.Press("button16");
            Assert.Equal("输入数据不合法！", w.Form.Status());
        }
    });

    [Fact]
    public void ModbusWritePowerOnTextExample() => Ui.Run(() =>
    {
        using (var w = new Window("LED_054", 5))
        {
            var log = new ModuleLog();
            w.Form.Field<ComboBox>("cbo_default").SelectedIndex = 2;
            // Register 0x0050 is written with function 0x10: two registers, four bytes, 41 42 43
            // 44 being ASCII ABCD. The module prints no display text for this register, so the log
            // check is on the raw frame.
            w.Form.Press("button19");
            w.Form.Press("button21");
            Assert.Equal("写入成功", w.Form.Status());
            Assert.Equal("ABCD", w.Form.Preview());
            Assert.Contains("10 00 50 00 02 04 41 42 43 44", log.Since());
        }
    });

    [Fact]
    public void BroadcastWriteIsAppliedWithoutAnswer() => Ui.Run(() =>
    {
        using (var w = new Window("LED_054"))
        {
            var log = new ModuleLog();
            w.Form.Field<TextBox>("textBox_RTU1").Text = "0007";
            // The module applies a broadcast write without replying, so the result is judged from
            // the preview and the logged frame.
            w.Form.Press("button7");
            Assert.Equal("使用广播地址发送时，Modbus从站不返回命令执行结果，执行结果请观察数码管显示", w.Form.Status());
            Assert.Equal("   7", w.Form.Preview());
            Assert.Contains("rtu 00 06 00 00 00 07", log.Since());
        }
    });

    [Fact]
    public void HexKeysOnly() => Ui.Run(() =>
    {
        using (var w = new Window())
        {
            var box = w.Form.Field<TextBox>("textBox_RTU3");
            // OnKeyPress is protected, so it is invoked by reflection to run the box's KeyPress
            // handler. Hex digits of either case, space and backspace pass, while g is marked
            // handled and so blocked.
            var onKeyPress = typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            foreach (char key in "aF9 \b")
            {
                var e = new KeyPressEventArgs(key);
                onKeyPress.Invoke(box, new object[] { e });
                Assert.False(e.Handled, key.ToString());
            }
            var g = new KeyPressEventArgs('g');
            onKeyPress.Invoke(box, new object[] { g });
            Assert.True(g.Handled);
        }
    });

    [Fact]
    public void ReplyWithBadCrcFailsTheRead() => Ui.Run(() =>
    {
        using (var w = new Window("LED_054", 5))
        using (var peer = new Peer(request => new byte[] { 5, 3, 2, 0, 1, 0x00, 0x00 }))
        {
            peer.Choose(w);
            w.Form.Press("button8");
            Assert.Equal("读取失败", w.Form.Status());
        }
    });

    [Fact]
    public void NoModuleOnTheLineFailsTheParameterRead() => Ui.Run(() =>
    {
        using (var w = new Window(null, 5))
        using (var peer = new Peer(request => null))
        {
            peer.Choose(w);
            w.Form.Press("btn_param_get");
            Assert.Equal("读取型号失败", w.Form.Status());
        }
    });
}
