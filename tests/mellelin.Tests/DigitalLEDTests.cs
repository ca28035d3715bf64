using System.Drawing;
using System.Reflection;
using Xunit;

public class DigitalLEDTests
{
    // Lit pixels per cell, drawn onto a bitmap put in place of the control's canvas.
    static int[] Lit(DigitalLED.DigitalLED digs, Bitmap shot, string text, Color color)
    {
        typeof(DigitalLED.DigitalLED).GetField("canvas", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(digs, Graphics.FromImage(shot));
        digs.ShowText = text;
        var lit = new int[digs.DigitNumber];
        for (int x = 0; x < shot.Width; x++)
            for (int y = 0; y < shot.Height; y++)
                if (shot.GetPixel(x, y).ToArgb() == color.ToArgb()) lit[x * digs.DigitNumber / shot.Width]++;
        return lit;
    }

    [Fact]
    public void SegmentsLightByCharacterAndPoint() => Ui.Run(() =>
    {
        using (var digs = new DigitalLED.DigitalLED { DigitNumber = 4, LEDSize = 2 })
        using (var shot = new Bitmap(digs.Width, digs.Height))
        {
            Assert.Equal(new Size(2 * 25 * 4, 2 * 36), digs.Size);
            int[] lit = Lit(digs, shot, "8.1 ", Color.Red);
            Assert.True(lit[0] > 3 * lit[1] && lit[1] > 0, string.Join(",", lit));
            Assert.Equal(0, lit[2] + lit[3]);
            Assert.True(Lit(digs, shot, "8   ", Color.Red)[0] < lit[0]);
            // A second point after the last cell has no cell to go in: it is dropped, the first is lit.
            int[] digits = Lit(digs, shot, "1234", Color.Red);
            Assert.True(Lit(digs, shot, "1234..", Color.Red)[3] > digits[3]);
            // A point takes no cell, so after "8888" the text "1.5" still repaints the fourth cell unlit.
            Lit(digs, shot, "8888", Color.Red);
            Assert.Equal(0, Lit(digs, shot, "1.5", Color.Red)[3]);
            digs.LEDOnColor = Color.Lime;
            Assert.Equal(lit[1], Lit(digs, shot, "11  ", Color.Lime)[1]);
            digs.SegmentThick = DigitalLED.DigitalLED.Thickness.Fat;
            Assert.True(Lit(digs, shot, "11  ", Color.Lime)[1] > lit[1]);
        }
    });
}
