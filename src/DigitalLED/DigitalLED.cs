/*
 * Draws a row of seven-segment character cells, each with a decimal point, on a Windows Forms user
 * control whose size comes from a digit count and an integer scale. OnPaint walks the text and
 * gives each character a cell rectangle from sizeRect. It hands the cell to DrawSegmentDigit,
 * which picks a lit or unlit color for segments 0 to 7 and calls DrawOneSegment to fill each
 * hexagon or the point ellipse. All drawing goes through one Graphics from CreateGraphics, held in
 * canvas, both in the normal paint cycle and when a property setter calls OnPaint(null) to redraw
 * at once. The setters share canvas, sizeRect and the size fields, so canvas must exist, as the
 * constructor ensures, and sizeRect must hold one rectangle per digit before any redraw.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DigitalLED
{
    public class DigitalLED : UserControl
    {
        /// <summary>
        /// LCD各种宽度，可以在这里添加，可以修改
        /// </summary>
        public enum Thickness
        {
            /// <summary>
            /// DrawOneSegment insets segment edges by nothing for Fat, by a third of a unit for
            /// Normal and by two thirds for Slim. A member added here without its own branch there
            /// keeps an inset of zero and draws exactly like Fat.
            /// </summary>
            Fat,
            Normal,
            Slim
        }

        /// <summary>
        /// 对外接口，设置显示几位字符
        /// </summary>
        public int DigitNumber
        {
            get { return digitNumber; }
            set
            {
                // The count must be zero or more, because a negative count makes the array
                // creation throw OverflowException. Zero gives a control of width zero, and
                // OnPaint then draws nothing because the first character already finds no cell.
                digitNumber = value;
                // A new array replaces the old one because OnPaint and the LEDSize setter index
                // sizeRect by digit, so its length must always equal digitNumber.
                sizeRect = new Rectangle[digitNumber];
                // For example, six digits at LEDSize 3 give a height of 36 * 3 = 108 pixels and a
                // width of 25 * 3 * 6 = 450 pixels.
                Height = minHeight * sizeValue ;
                Width = minWidth * sizeValue * digitNumber ;
                for (int i = 0; i < digitNumber; i++)
                {
                    // Cells sit side by side with no gap between them, all at top 0, so at LEDSize
                    // 3 cell 2 spans x 150 to 225. DrawOneSegment adds only rect.Left and measures
                    // y from zero, so it relies on every cell having Top 0.
                    sizeRect[i] = new Rectangle(minWidth * sizeValue * i, 0, minWidth * sizeValue, minHeight * sizeValue);
                }

                // A new Graphics is taken because the resize changes the drawing surface, and the
                // old one is released. It is cleared before repainting so old segments outside the
                // new layout do not remain.
                canvas.Dispose();
                canvas = CreateGraphics();
                canvas.Clear(BackColor);
                // Passing null is allowed because OnPaint draws without its argument and passes
                // only a real one on to the Paint handlers. Drawing happens right away through
                // canvas, not through the normal invalidate cycle.
                OnPaint(null);
            }
        }

        /// <summary>
        /// 对外接口，输出要显示的文本。
        /// </summary>
        public string ShowText
        {
            get { return showText; }
            set
            {
                // The canvas is not cleared here, because every cell OnPaint reaches is repainted
                // segment by segment over the same shapes, so the old text is covered. A null
                // value is allowed, since OnPaint treats it as empty and shows all cells unlit.
                showText = value;
                // The text is drawn before the setter returns instead of waiting for a paint
                // message. A later paint from Windows draws the same text again through the same
                // OnPaint.
                OnPaint(null);
            }
        }
        /// <summary>
        /// 对外接口，设置LCD段宽，三种状态
        /// </summary>
        public Thickness SegmentThick
        {
            get
            {
                return segmentThick;
            }
            set
            {
                segmentThick = value;
                // The canvas is cleared first because a thinner setting draws smaller polygons,
                // and without the clear the edges of the wider polygons from the earlier thickness
                // would stay visible around them.
                canvas.Clear(BackColor);
                OnPaint(null);
            }
        }
        /// <summary>
        /// 对外接口，设置字符大小
        /// </summary>
        public int LEDSize
        {
            get
            {
                return sizeValue;
            }
            set
            {
                // The cell rectangles are rebuilt before Height and Width are set, and the
                // Graphics is released and taken again after the resize.
                sizeValue = value;
                // The loop reuses the existing sizeRect, whose length already matches digitNumber.
                // For example, LEDSize 2 gives cells of 50 by 72 pixels at x 0, 50, 100 and so on.
                for (int i = 0; i < digitNumber; i++)
                {
                    sizeRect[i] = new Rectangle(minWidth * sizeValue * i, 0, minWidth * sizeValue, minHeight * sizeValue);
                }

                // With four digits at LEDSize 2 the control becomes 200 by 72 pixels. LEDSize 0
                // makes every cell and the control zero in size, so nothing shows.
                Height = minHeight * sizeValue ;
                Width = minWidth * sizeValue * digitNumber ;
                canvas.Dispose();
                canvas = CreateGraphics();
                canvas.Clear(BackColor);
                OnPaint(null);
            }
        }
        /// <summary>
        /// 对外接口，字符点亮颜色
        /// </summary>
        public Color LEDOnColor
        {
            get
            {
                return onColor;
            }

            set
            {
                onColor = value;
                // The clear and the immediate redraw put the new color on every lit segment at
                // once, without waiting for the next paint.
                canvas.Clear(BackColor);
                OnPaint(null);
            }
        }
        /// <summary>
        /// 对外接口，字符熄灭颜色
        /// </summary>
        public Color LEDOffColor
        {
            get
            {
                return offColor;
            }

            set
            {
                offColor = value;
                // Unlit segments are drawn in this color rather than skipped, so it shows as the
                // faint outline of every segment not in use. The redraw applies it to all cells
                // right away.
                canvas.Clear(BackColor);
                OnPaint(null);
            }
        }

        /// <summary>
        /// One unit of LEDSize gives a cell of 25 by 36 pixels. DrawOneSegment takes 2/25 of the
        /// width and 1/18 of the height as its unit, so one segment unit is 2 * LEDSize pixels both
        /// ways. The digit fills the first 20 * LEDSize pixels across and the point the next 4 *
        /// LEDSize, and the last LEDSize pixels of each cell stay empty as the gap to the next
        /// cell.
        /// </summary>
        private const int minWidth = 25;//数码管最小宽度
        private const int minHeight = 36;//数码管最小高度
        private Bitmap displayCache;//未使用
        /// <summary>
        /// This is the surface for every segment. It is taken with CreateGraphics rather than from
        /// a paint event, so setters can draw at once. It is released and taken again whenever
        /// DigitNumber or LEDSize resizes the control.
        /// </summary>
        private Graphics canvas;//画布
        private Color offColor;//数码管字符熄灭颜色
        private Color onColor;//数码管字符点亮颜色
        /// <summary>
        /// Each cell is minWidth * sizeValue by minHeight * sizeValue pixels, which is 75 by 108 at
        /// the default of 3.
        /// </summary>
        private int sizeValue;//数码管字符大小--被缩放的像素值
        /// <summary>
        /// This is also the length of sizeRect, which every setter keeps in step with it.
        /// </summary>
        private int digitNumber;//数码管位数
        /// <summary>
        /// The text may hold more characters than there are cells, since a point after a character
        /// shares that character's cell. OnPaint stops drawing once the cells run out.
        /// </summary>
        private string showText;//数码管显示内容
        private Thickness segmentThick;//数码管段宽，三种
        /// <summary>
        /// Holds one rectangle per digit, from left to right, each at top 0. Its length always
        /// equals digitNumber.
        /// </summary>
        private Rectangle[] sizeRect;//数码管显示区域，总大小
        /// <summary>
        /// 控件默认构造函数
        /// </summary>
        public DigitalLED()
        {
            digitNumber = 4;

            BackColor = Color.Black;
            offColor = Color.FromArgb(50, 0, 0);
            onColor = Color.Red;
            // The default scale of 3 makes each cell 75 by 108 pixels, so four digits give a
            // control of 300 by 108.
            sizeValue = 3;
            // The array is built only after digitNumber and sizeValue are set, because its length
            // and its rectangles are computed from them.
            sizeRect = new Rectangle[digitNumber];
            // The size is set here directly rather than through the DigitNumber or LEDSize
            // setters, because those dispose canvas, and canvas does not exist yet at this point.
            Height = minHeight * sizeValue;
            Width = minWidth * sizeValue * digitNumber;
            for (int i = 0; i < digitNumber; i++)
            {
                sizeRect[i] = new Rectangle(minWidth * sizeValue * i, 0, minWidth * sizeValue, minHeight * sizeValue);
            }
            // With four cells this default text shows as "1.", "2", "3" and "A". "BC" has no cell
            // left and is not drawn.
            showText = "1.23ABC";
            segmentThick = Thickness.Normal;
            displayCache = new Bitmap(Width, Height);
            // canvas is taken last and is never null afterwards. Every property setter clears or
            // disposes it, so it must exist before any of them runs.
            canvas = CreateGraphics();
        }
        /// <summary>
        /// 画一个数码管段，分7段
        /// </summary>
        /// <param name="rect">当期数码管位置</param>
        /// <param name="fill">当期段颜色</param>
        /// <param name="index">第几段</param>
        /// <param name="thick">段宽度，三种</param>
        private void DrawOneSegment(Rectangle rect, Color fill, int index, Thickness thick)
        {
            // For cells built from minWidth and minHeight, both units come to 2 * LEDSize pixels:
            // at LEDSize 3, 75 * 2 / 25 = 6 and 108 / 18 = 6. Integer division truncates, so a
            // rectangle of any other size can lose a few pixels.
            int unitWidth = rect.Width * 2 / 25;
            int unitHeight = rect.Height  / 18;
            // Each segment hexagon has six corners: two pointed ends on the segment's axis and
            // four corners on its long edges.
            Point[] p = new Point[6];

            // A new brush is made for each call and disposed at the end, also when the index
            // matches no case.
            Brush b = new SolidBrush(fill);
            // offset pulls horizontal coordinates inward and offsetH pulls vertical ones,
            // narrowing each segment from both edges. With 6-pixel units, Normal gives 6 / 3 = 2
            // and Slim gives 12 / 3 = 4. At LEDSize 1 the unit is 2 pixels, so Normal truncates to
            // 0 and draws as thick as Fat.
            int offset=0;
            int offsetH = 0;
            if (thick == Thickness.Fat)
            {
                offset = 0;
                offsetH = 0;
            }
            else if (thick == Thickness.Normal)
            {
                offset = unitWidth / 3;
                offsetH = unitHeight / 3;
            }
            else if (thick == Thickness.Slim)
            {
                offset = unitWidth * 2 / 3;
                offsetH = unitHeight * 2 / 3;
            }
            // Index 0 is the top bar, 1 upper right, 2 lower right, 3 bottom, 4 lower left, 5
            // upper left, 6 the middle bar and 7 the point. Any other index draws nothing.
            switch (index)
            {
                default:
                    break;
                case 0:
                    // This is a horizontal bar across units 1 to 9, centered on y = one unit. At
                    // LEDSize 3 with Normal and the cell at x 0, its corners are (8,6), (14,2),
                    // (46,2), (52,6), (46,10) and (14,10), which makes a bar 8 pixels thick. Fat
                    // gives 12 pixels and Slim 4.
                    p[0] = new Point(rect.Left + unitWidth + offset, unitHeight);
                    p[1] = new Point(rect.Left + unitWidth * 2 + offset, offsetH);
                    p[2] = new Point(rect.Left + unitWidth * 8 - offset, offsetH);
                    p[3] = new Point(rect.Left + unitWidth * 9 - offset, unitHeight);
                    p[4] = new Point(rect.Left + unitWidth * 8 - offset, unitHeight * 2 - offsetH);
                    p[5] = new Point(rect.Left + unitWidth * 2 + offset, unitHeight * 2 - offsetH);
                    canvas.FillPolygon(b, p);
                    break;
                case 1:
                    // This is a vertical bar centered on x = 9 units, running from unit 1 to unit
                    // 9 down. offsetH also pulls in its pointed ends. At LEDSize 3 with Normal it
                    // covers x 50 to 58 and y 8 to 52.
                    p[0] = new Point(rect.Left + unitWidth * 9, unitHeight + offsetH);
                    p[1] = new Point(rect.Left + unitWidth * 10 - offset, unitHeight * 2 + offsetH);
                    p[2] = new Point(rect.Left + unitWidth * 10 - offset, unitHeight * 8 - offsetH);
                    p[3] = new Point(rect.Left + unitWidth * 9, unitHeight * 9 - offsetH);
                    p[4] = new Point(rect.Left + unitWidth * 8 + offset, unitHeight * 8 - offsetH);
                    p[5] = new Point(rect.Left + unitWidth * 8 + offset, unitHeight * 2 + offsetH);
                    canvas.FillPolygon(b, p);
                    break;
                case 2:
                    // This is segment 1 moved down 8 units, so it spans units 9 to 17. Under Fat
                    // it meets segment 1 at unit 9; under the other settings the two pull apart by
                    // 2 * offsetH, which is 4 pixels for Normal at LEDSize 3.
                    p[0] = new Point(rect.Left + unitWidth * 9, unitHeight * 9 + offsetH);
                    p[1] = new Point(rect.Left + unitWidth * 10 - offset, unitHeight * 10 + offsetH);
                    p[2] = new Point(rect.Left + unitWidth * 10 - offset, unitHeight * 16 - offsetH);
                    p[3] = new Point(rect.Left + unitWidth * 9, unitHeight * 17 - offsetH);
                    p[4] = new Point(rect.Left + unitWidth * 8 + offset, unitHeight * 16 - offsetH);
                    p[5] = new Point(rect.Left + unitWidth * 8 + offset, unitHeight * 10 + offsetH);
                    canvas.FillPolygon(b, p);
                    break;
                case 3:
                    // This is segment 0 moved down 16 units and centered on unit 17. Under Fat its
                    // lower edge reaches 18 units, the bottom of the cell.
                    p[0] = new Point(rect.Left + unitWidth + offset, unitHeight * 17);
                    p[1] = new Point(rect.Left + unitWidth * 2 + offset, unitHeight * 16 + offsetH);
                    p[2] = new Point(rect.Left + unitWidth * 8 - offset, unitHeight * 16 + offsetH);
                    p[3] = new Point(rect.Left + unitWidth * 9 - offset, unitHeight * 17);
                    p[4] = new Point(rect.Left + unitWidth * 8 - offset, unitHeight * 18 - offsetH);
                    p[5] = new Point(rect.Left + unitWidth * 2 + offset, unitHeight * 18 - offsetH);
                    canvas.FillPolygon(b, p);
                    break;
                case 4:
                    // The left verticals mirror the right ones. They are centered on x = 1 unit,
                    // with sides at x = offset and at 2 units - offset. This one spans units 9 to
                    // 17, like segment 2.
                    p[0] = new Point(rect.Left + unitWidth, unitHeight * 9 + offsetH);
                    p[1] = new Point(rect.Left + unitWidth * 2 - offset, unitHeight * 10 + offsetH);
                    p[2] = new Point(rect.Left + unitWidth * 2 - offset, unitHeight * 16 - offsetH);
                    p[3] = new Point(rect.Left + unitWidth, unitHeight * 17 - offsetH);
                    p[4] = new Point(rect.Left + offset, unitHeight * 16 - offsetH);
                    p[5] = new Point(rect.Left + offset, unitHeight * 10 + offsetH);
                    canvas.FillPolygon(b, p);
                    break;
                case 5:
                    // This is the upper left vertical, spanning units 1 to 9, level with segment
                    // 1.
                    p[0] = new Point(rect.Left + unitWidth, unitHeight + offsetH);
                    p[1] = new Point(rect.Left + unitWidth * 2 - offset, unitHeight * 2 + offsetH);
                    p[2] = new Point(rect.Left + unitWidth * 2 - offset, unitHeight * 8 - offsetH);
                    p[3] = new Point(rect.Left + unitWidth, unitHeight * 9 - offsetH);
                    p[4] = new Point(rect.Left + offset, unitHeight * 8 - offsetH);
                    p[5] = new Point(rect.Left + offset, unitHeight * 2 + offsetH);
                    canvas.FillPolygon(b, p);
                    break;
                case 6:
                    // This is segment 0 moved down 8 units onto unit 9, the height where the upper
                    // and lower verticals meet.
                    p[0] = new Point(rect.Left + unitWidth + offset, unitHeight * 9);
                    p[1] = new Point(rect.Left + unitWidth * 2 + offset, unitHeight * 8 + offsetH);
                    p[2] = new Point(rect.Left + unitWidth * 8 - offset, unitHeight * 8 + offsetH);
                    p[3] = new Point(rect.Left + unitWidth * 9 - offset, unitHeight * 9);
                    p[4] = new Point(rect.Left + unitWidth * 8 - offset, unitHeight * 10 - offsetH);
                    p[5] = new Point(rect.Left + unitWidth * 2 + offset, unitHeight * 10 - offsetH);
                    canvas.FillPolygon(b, p);
                    break;
                case 7:
                    // The point is an ellipse in the 2 by 2 units to the right of the digit on its
                    // bottom row, at units 10 to 12 across and 16 to 18 down. Thinning shrinks
                    // only its width and height and keeps its top left corner in place. At LEDSize
                    // 3 under Fat it is 12 by 12 pixels at x 60, y 96.
                    canvas.FillEllipse(b, new Rectangle(rect.Left + unitWidth * 10, unitHeight * 16, unitWidth * 2 -offset, unitHeight * 2 -offsetH));
                    break;
            }
            b.Dispose();
        }
        /// <summary>
        /// 画一个数码管符号
        /// </summary>
        /// <param name="rect">所处区域</param>
        /// <param name="on">点亮颜色</param>
        /// <param name="off">熄灭颜色</param>
        /// <param name="ch">所显示的字符</param>
        private void DrawSegmentDigit(Rectangle rect, Color on, Color off, char ch)
        {
            // Every character listed below except '.' paints all eight segments, the lit ones in
            // onColor and the rest, point included, in offColor. Each such character therefore
            // fully covers whatever the cell showed before.
            switch (ch)
            {
                // '0' lights segments 0 to 5, the outer ring, and leaves the middle bar off.
                case '0':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, offColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                // '1' lights only the two right verticals, 1 and 2.
                case '1':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, offColor, 3, segmentThick);
                    DrawOneSegment(rect, offColor, 4, segmentThick);
                    DrawOneSegment(rect, offColor, 5, segmentThick);
                    DrawOneSegment(rect, offColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case '2':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, offColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, offColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case '3':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, offColor, 4, segmentThick);
                    DrawOneSegment(rect, offColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case '4':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, offColor, 3, segmentThick);
                    DrawOneSegment(rect, offColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case '5':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, offColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case '6':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case '7':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, offColor, 3, segmentThick);
                    DrawOneSegment(rect, offColor, 4, segmentThick);
                    DrawOneSegment(rect, offColor, 5, segmentThick);
                    DrawOneSegment(rect, offColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                // '8' lights all seven bars. The point stays off, as it does in every case except
                // '.'.
                case '8':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case '9':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, offColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                // Most letters share one pattern for both cases through stacked labels. C, H, I, J
                // and N have their own lowercase patterns further down.
                case 'A':
                case 'a':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, offColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'B':
                case 'b':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'C':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, offColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, offColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'D':
                case 'd':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, offColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'E':
                case 'e':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, offColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'F':
                case 'f':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, offColor, 2, segmentThick);
                    DrawOneSegment(rect, offColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'G':
                case 'g':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, offColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'H':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, offColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                // 'I' lights the two left verticals, 4 and 5, where '1' uses the right ones.
                case 'I':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, offColor, 2, segmentThick);
                    DrawOneSegment(rect, offColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, offColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'J':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, offColor, 5, segmentThick);
                    DrawOneSegment(rect, offColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'K':
                case 'k':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, offColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'L':
                case 'l':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, offColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, offColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'M':
                case 'm':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, offColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, offColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'N':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, offColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, offColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'O':
                case 'o':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, offColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'P':
                case 'p':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, offColor, 2, segmentThick);
                    DrawOneSegment(rect, offColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'Q':
                case 'q':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, offColor, 3, segmentThick);
                    DrawOneSegment(rect, offColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'R':
                case 'r':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, offColor, 2, segmentThick);
                    DrawOneSegment(rect, offColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, offColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'S':
                case 's':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, offColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'T':
                case 't':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, offColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'U':
                case 'u':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, offColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'V':
                case 'v':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, offColor, 5, segmentThick);
                    DrawOneSegment(rect, offColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'W':
                case 'w':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, offColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, offColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'X':
                case 'x':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, offColor, 5, segmentThick);
                    DrawOneSegment(rect, offColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'Y':
                case 'y':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, offColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'Z':
                case 'z':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, offColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, offColor, 4, segmentThick);
                    DrawOneSegment(rect, offColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                // '-' lights only the middle bar, 6.
                case '-':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, offColor, 2, segmentThick);
                    DrawOneSegment(rect, offColor, 3, segmentThick);
                    DrawOneSegment(rect, offColor, 4, segmentThick);
                    DrawOneSegment(rect, offColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                // '_' lights only the bottom bar, 3.
                case '_':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, offColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, offColor, 4, segmentThick);
                    DrawOneSegment(rect, offColor, 5, segmentThick);
                    DrawOneSegment(rect, offColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                // Lowercase 'c' lights the bottom, lower left and middle bars (3, 4 and 6), a
                // smaller shape than 'C'.
                case 'c':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, offColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, offColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'h':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, offColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'i':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, offColor, 2, segmentThick);
                    DrawOneSegment(rect, offColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, offColor, 5, segmentThick);
                    DrawOneSegment(rect, offColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'j':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, onColor, 3, segmentThick);
                    DrawOneSegment(rect, offColor, 4, segmentThick);
                    DrawOneSegment(rect, offColor, 5, segmentThick);
                    DrawOneSegment(rect, offColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                case 'n':
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, onColor, 2, segmentThick);
                    DrawOneSegment(rect, offColor, 3, segmentThick);
                    DrawOneSegment(rect, onColor, 4, segmentThick);
                    DrawOneSegment(rect, offColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                // '`' lights the top bar, upper right, upper left and middle: segments 0, 1, 5 and
                // 6.
                case '`':
                    DrawOneSegment(rect, onColor, 0, segmentThick);
                    DrawOneSegment(rect, onColor, 1, segmentThick);
                    DrawOneSegment(rect, offColor, 2, segmentThick);
                    DrawOneSegment(rect, offColor, 3, segmentThick);
                    DrawOneSegment(rect, offColor, 4, segmentThick);
                    DrawOneSegment(rect, onColor, 5, segmentThick);
                    DrawOneSegment(rect, onColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
                // '.' draws only the point, lit, and leaves segments 0 to 6 as they are. OnPaint
                // calls it right after a character or a blank so that the point joins that cell.
                case '.':
                    DrawOneSegment(rect, onColor, 7, segmentThick);
                    break;
                // A space and any character without a case here draw all eight segments unlit, so
                // the cell shows blank. OnPaint relies on this both for padding and for clearing a
                // cell before a lone point.
                default:
                    DrawOneSegment(rect, offColor, 0, segmentThick);
                    DrawOneSegment(rect, offColor, 1, segmentThick);
                    DrawOneSegment(rect, offColor, 2, segmentThick);
                    DrawOneSegment(rect, offColor, 3, segmentThick);
                    DrawOneSegment(rect, offColor, 4, segmentThick);
                    DrawOneSegment(rect, offColor, 5, segmentThick);
                    DrawOneSegment(rect, offColor, 6, segmentThick);
                    DrawOneSegment(rect, offColor, 7, segmentThick);
                    break;
            }
        }
        
        /// <summary>
        /// UserControl类需要重新该OnPaint函数来刷新控件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Paint handlers are raised for a real paint; the setters call this with null.
            if (e != null) base.OnPaint(e);
            // The text is padded with spaces until, less its points (which join the cell before),
            // it fills the digit count, so that every cell gets drawn, with unused trailing cells
            // shown fully unlit. A copy is padded, so ShowText reads back as it was set, and a
            // null text shows every cell unlit.
            string showText = this.showText ?? "";
            while (showText.Replace(".", "").Length < digitNumber)
            {
                // For example, "1.2" with four digits strips to "12", which is two short, so two
                // spaces are added to give "1.2  ".
                showText += ' ';
            }
            // i walks the characters and j is the next cell to fill. A point after a character
            // steps j back to reuse that character's cell, so j can trail i. Drawing goes through
            // canvas even on a real paint, not through e.Graphics.
            for (int i = 0, j = 0; i < showText.Length; i++)
            {
                // Once every cell is used, the loop stops at the first character that is not a
                // dot joining the last digit's cell: only one dot right after that digit is let
                // through, and a second dot, which would need a cell of its own, stops it.
                if (j >= sizeRect.Length && (showText[i] != '.' || i == 0 || showText[i - 1] == '.'))
                {
                    // For example, with four cells and "1234.5", j is 4 after '4'. The '.' still
                    // passes and lights the point in cell 3, and then '5' stops the loop.
                    break;
                }
                // A point that follows another character never gets a cell of its own. Only a
                // leading point, or a point after another point, takes a new cell.
                if (showText[i] == '.')
                {
                    if (i == 0)
                    {
                        // A leading point has no character to join, so its cell is blanked first
                        // and then the point is lit. For example, ".5" in four cells gives a bare
                        // point in cell 0 and '5' in cell 1.
                        DrawSegmentDigit(sizeRect[j], onColor, offColor, ' ');
                        DrawSegmentDigit(sizeRect[j], onColor, offColor, '.');
                        j++;
                    }
                    else if (i > 0)
                    {
                        if (showText[i - 1] != '.')
                        {
                            // This steps back to the cell just drawn for the previous character
                            // and adds the point there. The j++ below moves on again, so "7." uses
                            // only one cell.
                            j--;
                        }
                        else
                        {
                            // The previous character was itself a point, so this point gets a
                            // fresh cell, blanked first so that no earlier character shows beside
                            // it. For example, "1.." shows cell 0 as "1." and cell 1 as a bare
                            // point.
                            DrawSegmentDigit(sizeRect[j],onColor, offColor, ' ');
                        }
                        DrawSegmentDigit(sizeRect[j], onColor, offColor, '.');
                        j++;
                    }
                }
                else
                {
                    // Any other character, a padding space included, takes the next cell and draws
                    // all eight of its segments.
                    DrawSegmentDigit(sizeRect[j], onColor, offColor, showText[i]);
                    j++;
                }
            }
        }
    }
}
