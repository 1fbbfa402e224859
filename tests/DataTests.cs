/*
 * Opens the data window from the main window's Data button and checks what it draws from the 48
 * logger records: the grid, the curve colours, the axis scale, the cursor read-out, wheel zoom and
 * drag scrolling. X turns a time into a pixel column from the window's p_m_time and x_invertal.
 * This lets asserts compare record positions with the plot's margins at a tenth and nine tenths of
 * the width. Shows scans the plot bitmap between those margins for one exact colour.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RC_4H;
using Xunit;

public class DataTests : UiTest
{
    /// <summary>
    /// Clicks btnData and takes the one FrmData then open; Single throws if the click opened none
    /// or more than one. DoEvents handles the queued messages, painting among them, before the test
    /// reads the window.
    /// </summary>
    private FrmData OpenData()
    {
        FrmMain main = Start();
        Ui.Get<Button>(main, "btnData").PerformClick();
        FrmData data = Application.OpenForms.OfType<FrmData>().Single();
        Application.DoEvents();
        return data;
    }

    /// <summary>
    /// Skips the outer tenth of the bitmap on every side and returns at the first pixel of the
    /// colour, so only the plotted area between the margins counts.
    /// </summary>
    private static bool Shows(FrmData data, Color colour)
    {
        Bitmap bmp = (Bitmap)Ui.Get<PictureBox>(data, "picCurve1").Image;
        // On a 500-pixel-wide image x runs from 51 to 449, and y runs from Height/10 to one row
        // short of Height*9/10.
        for (int x = bmp.Width / 10 + 1; x < bmp.Width * 9 / 10; x++)
        {
            for (int y = bmp.Height / 10; y < bmp.Height * 9 / 10; y++)
            {
                // ARGB values are compared because Color equality also compares names, and a named
                // Color.Red never equals a colour read back with GetPixel.
                if (bmp.GetPixel(x, y).ToArgb() == colour.ToArgb())
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>The pixel column of a time: p_m_time in the middle, x_invertal seconds a hundredth of the width.</summary>
    private static int X(FrmData data, DateTime t)
    {
        // Signed seconds from the middle time, so times before p_m_time give negative values.
        double seconds = (t - Ui.Get<DateTime>(data, "p_m_time")).TotalSeconds;
        // The middle is 50 hundredths of the width, and each x_invertal seconds moves one
        // hundredth. Example: 600 seconds past the middle with x_invertal 60 on a 500-pixel plot
        // gives (50 + 10) * 500 / 100 = 300.
        return (int)((50 + seconds / Ui.Get<float>(data, "x_invertal")) * Ui.Get<PictureBox>(data, "picCurve1").Width / 100);
    }

    [Fact]
    public void DataWindowShowsTheRecordsAndColoursThosePastTheLimits()
    {
        FrmData data = OpenData();
        Assert.Equal(48, Ui.Get<DataGridView>(data, "dataGridView1").RowCount);
        // rb1 starts checked and shows both quantities, so all four colours appear.
        Assert.True(data.rb1.Checked);
        // Temperature over 28 and below 2, humidity over 80 and below 30: red and magenta.
        Assert.True(Shows(data, Color.Red) && Shows(data, Color.Magenta) && Shows(data, Color.Green) && Shows(data, Color.Blue));
        // Checking rb3 removes every green pixel but keeps blue, so rb3 leaves out the quantity
        // drawn in green.
        data.rb3.Checked = true;
        Assert.False(Shows(data, Color.Green));
        Assert.True(Shows(data, Color.Blue));
    }

    [Fact]
    public void AxesFitTheRecordsAndEqualValues()
    {
        FrmData data = OpenData();
        PictureBox pic = Ui.Get<PictureBox>(data, "picCurve1");
        // The first record at 8:00 falls on the left margin and the last at 19:45 on the right
        // margin, each within one pixel of rounding. The time axis therefore spans exactly the
        // records.
        Assert.InRange(X(data, new DateTime(2026, 12, 13, 8, 0, 0)) - pic.Width / 10, -1, 1);
        Assert.InRange(X(data, new DateTime(2026, 12, 13, 19, 45, 0)) - pic.Width * 9 / 10, -1, 1);
        // Both quantities: from -1.0 °C to 85.0 %RH across 80 hundredths of the height.
        Assert.Equal(42f, Ui.Get<float>(data, "p_m_Y"), 1);
        // p_m_Y is the middle of the shared range, (-1.0 + 85.0) / 2 = 42. y_invertal is the range
        // per hundredth of the height: 86 / 80 = 1.075.
        Assert.Equal(86f / 80, Ui.Get<float>(data, "y_invertal"), 2);
        data.Close();

        // Two records with equal temperature and humidity give a zero vertical range. The window
        // must still centre on 20 and keep a positive scale.
        DataTable dt = new DataTable();
        dt.Columns.Add("time", typeof(DateTime));
        dt.Columns.Add("temp", typeof(float));
        dt.Columns.Add("hum", typeof(float));
        dt.Rows.Add(new DateTime(2026, 1, 1), 20f, 20f);
        dt.Rows.Add(new DateTime(2026, 1, 1, 0, 15, 0), 20f, 20f);
        FrmData flat = new FrmData(dt);
        flat.Show();
        Assert.Equal(20f, Ui.Get<float>(flat, "p_m_Y"));
        Assert.True(Ui.Get<float>(flat, "y_invertal") > 0);
        // Clone copies only the columns, so this window gets no rows at all and must still produce
        // an image.
        FrmData empty = new FrmData(dt.Clone());
        empty.Show();
        Assert.NotNull(Ui.Get<PictureBox>(empty, "picCurve1").Image);
    }

    [Fact]
    public void CursorShowsTheNearestRecord()
    {
        FrmData data = OpenData();
        PictureBox pic = Ui.Get<PictureBox>(data, "picCurve1");
        // A point 3 pixels right of the 9:00 column must still report the 9:00 record. The
        // read-out therefore takes the nearest record, not one at the exact time.
        int x = X(data, new DateTime(2026, 12, 13, 9, 0, 0)) + 3;
        // No button is pressed, so the move only updates the read-out; the drag test below uses
        // the left button.
        Ui.Call(pic, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, pic.Height / 2, 0));
        // The expected format is the time, then the temperature with one decimal and °C, then the
        // humidity with %RH, separated by three spaces.
        Assert.Equal("2026-12-13 09:00:00   " + Language.LNG_Temperature + ": 23.0°C   " + Language.LNG_Humidity + ": 81.0%RH", Ui.Get<Label>(data, "lblValue").Text);
    }

    [Fact]
    public void WheelZoomsTheFrontWindowAndDragScrollsTheTimeAxis()
    {
        FrmData back = OpenData();
        // A second click opens a second FrmData over the first; OpenForms lists forms in opening
        // order, so Last is the newer one.
        Ui.Get<Button>(Application.OpenForms.OfType<FrmMain>().Single(), "btnData").PerformClick();
        FrmData data = Application.OpenForms.OfType<FrmData>().Last();
        Application.DoEvents();
        PictureBox pic = Ui.Get<PictureBox>(data, "picCurve1");
        float before = Ui.Get<float>(data, "x_invertal");
        Cursor.Position = pic.PointToScreen(new Point(pic.Width / 2, pic.Height / 2));
        // Both windows lie over each other and every filter sees the wheel, the first window's first:
        // only the window that the wheel is sent to zooms.
        Message wheel = Message.Create(pic.Handle, 0x020A, (IntPtr)(120 << 16), IntPtr.Zero);
        // FilterMessage runs the registered message filters and returns true when one of them
        // consumed the message. 120 in the high word of wParam is one notch forward.
        Assert.True(Application.FilterMessage(ref wheel));
        // One notch divides x_invertal by 1.25, giving fewer seconds per hundredth, which zooms
        // in. Example: 60 becomes 48.
        Assert.Equal(before / 1.25f, Ui.Get<float>(data, "x_invertal"), 4);
        // The back window's scale must stay exactly as it was, so each window's filter has to
        // leave wheels meant for the other alone.
        Assert.Equal(before, Ui.Get<float>(back, "x_invertal"));
        Message other = Message.Create(pic.Handle, 0x0200, IntPtr.Zero, IntPtr.Zero);
        // Any message other than the wheel must return false from PreFilterMessage so it still
        // reaches its control.
        Assert.False(data.PreFilterMessage(ref other));

        // Worked: on a 500-pixel plot, a 100-pixel drag is 20 hundredths, so with x_invertal 48
        // the middle moves 960 seconds earlier, within one second.
        DateTime middle = Ui.Get<DateTime>(data, "p_m_time");
        Ui.Call(pic, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 300, 200, 0));
        Ui.Call(pic, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 400, 200, 0));
        Ui.Call(pic, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 400, 200, 0));
        // Moving right by 100 pixels shows times 100 pixels earlier.
        Assert.Equal(-100.0 * 100 / pic.Width * Ui.Get<float>(data, "x_invertal"), (Ui.Get<DateTime>(data, "p_m_time") - middle).TotalSeconds, 0);
    }
}
