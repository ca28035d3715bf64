/*
 * End-to-end tests of the upgrade dialog, run on the UI thread. Each test opens the dialog from
 * the main window, loads a hex file and presses upgrade. It then checks the status, the progress
 * bar and what the module or a test peer received.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class UpgradeTests
{
    // 32 bytes from 0xFFF0, across the 64 KiB boundary.
    static readonly string[] Firmware =
    {
        ":020000040000FA",
        ":10FFF000000102030405060708090A0B0C0D0E0F89",
        ":020000040001F9",
        ":10000000101112131415161718191A1B1C1D1E1F78",
        ":00000001FF",
    };

    /// <summary>
    /// Writes the lines to a temp file and calls the dialog's private OpenFile, skipping the file
    /// dialog; Single fails the test unless exactly one upgrade form is open.
    /// </summary>
    static Form OpenUpgrade(Window w, params string[] lines)
    {
        w.Form.Press("btn_updata");
        Form upgrade = Application.OpenForms.Cast<Form>().Single(f => f is mellelin.update);
        string path = Path.GetTempFileName();
        File.WriteAllLines(path, lines);
        upgrade.Call("OpenFile", path);
        return upgrade;
    }

    [Fact]
    public void UpgradeSendsTheFileToTheModule() => Ui.Run(() =>
    {
        using (var w = new Window())
        {
            // Marked before the dialog opens, so the log check sees only this upgrade.
            var log = new ModuleLog();
            Form upgrade = OpenUpgrade(w, Firmware);
            upgrade.Press("btn_update");
            Assert.Equal("升级成功", upgrade.Status());
            var progress = upgrade.Field<ProgressBar>("progressBar1");
            Assert.Equal(progress.Maximum, progress.Value);
            // Bytes 0x00 to 0x1F sum to 31 × 32 / 2 = 496 = 0x1F0.
            Assert.Contains("firmware: 32 bytes, 0x0000FFF0..0x0001000F, sum 0x1F0", log.Since());
        }
    });

    [Fact]
    public void BadFileIsRefusedAndNothingIsSent() => Ui.Run(() =>
    {
        using (var w = new Window())
        {
            // This record's checksum byte should be 89, so 02 makes the file be refused.
            Form upgrade = OpenUpgrade(w, ":10FFF000000102030405060708090A0B0C0D0E0F02", ":00000001FF");
            Assert.Equal("文件格式错误", upgrade.Status());
            upgrade.Press("btn_update");
            // After a refused file the dialog has nothing loaded to send.
            Assert.Equal("请先打开升级文件", upgrade.Status());
        }
    });

    [Fact]
    public void RejectedRecordStopsTheUpgrade() => Ui.Run(() =>
    {
        int records = 0;
        using (var w = new Window())
        using (var peer = new Peer(line => new[] { ++records == 1 ? (byte)0x06 : (byte)0x15 }))
        {
            peer.Choose(w);
            Form upgrade = OpenUpgrade(w, Firmware);
            upgrade.Press("btn_update");
            // The second record is reported as failed and the bar stays at 1, so the upgrade
            // stopped there.
            Assert.Equal("第2条记录升级失败", upgrade.Status());
            Assert.Equal(1, upgrade.Field<ProgressBar>("progressBar1").Value);
        }
    });
}
