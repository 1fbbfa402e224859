/*
 * Lists logger records (time, temperature stored in °C, humidity) in a grid and plots them against
 * time on a picture box. On load, FitTime and FitY fit a time window and a value range to the
 * records. DrawChart then has drawFrame put the axes, gridlines, legend and limit lines on one
 * bitmap and drawCurve put the coloured segments on a second; only the plot rectangle of the
 * second is copied onto the first. Both passes share one mapping: p_m_time and p_m_Y sit at the
 * middle of the picture, x_invertal is seconds and y_invertal is value per 1/XWidth (1/100) of the
 * picture. Wheel zoom changes x_invertal, dragging shifts p_m_time, mouse moves overlay a cursor
 * line and show the nearest record, and the radio buttons choose which quantities to fit and draw.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RC_4H
{
    public partial class FrmData : System.Windows.Forms.Form, IMessageFilter
    {
        /// <summary>
        /// Draws onto bmp_Curve the border, dashed horizontal gridlines with value labels, the
        /// legend, the limit lines and the time labels, all from the current p_m_Y, y_invertal,
        /// p_m_time and x_invertal. Rows of dg are assumed to be in ascending time order for the
        /// label placement to work.
        /// </summary>
        public void drawFrame(DataGridView dg, PictureBox picCurve, Font myfont)
        {
            // The four border lines enclose the plot area from 10% to 90% of the width and height,
            // with 5 px extra above and below.
            graph_bmp_Curve.DrawLine(Pens.Black, (int)(picCurve.Width * 0.1), (int)(picCurve.Height * 0.1) - 5,
                (int)(picCurve.Width * 0.1), (int)(picCurve.Height * 0.9) + 5);
            graph_bmp_Curve.DrawLine(Pens.Black, (int)(picCurve.Width * 0.1), (int)(picCurve.Height * 0.1) - 5,
              (int)(picCurve.Width * 0.9), (int)(picCurve.Height * 0.1) - 5);
            graph_bmp_Curve.DrawLine(Pens.Black, (int)(picCurve.Width * 0.1), (int)(picCurve.Height * 0.9) + 5,
              (int)(picCurve.Width * 0.9), (int)(picCurve.Height * 0.9) + 5);
            graph_bmp_Curve.DrawLine(Pens.Black, (int)(picCurve.Width * 0.9), (int)(picCurve.Height * 0.1) - 5,
                (int)(picCurve.Width * 0.9), (int)(picCurve.Height * 0.9) + 5);

            // Chooses the gridline step from the visible span, y_invertal * 80 (the plot covers 80
            // of the 100 height units). For example, a span of 30 gives a step of 5, and a span of
            // 3 gives 0.5.
            float yvol = 0;
            if (y_invertal > 0)
            {
                if (y_invertal * 80.0f > 80)
                {
                    yvol = 20;
                }
                else
                {
                    if (y_invertal * 80.0f > 40)
                    {
                        yvol = 10;
                    }
                    else
                    {
                        if (y_invertal * 80.0f > 10)
                        {
                            yvol = 5;
                        }
                        else
                        {
                            if (y_invertal * 80.0f > 4)
                            {
                                yvol = 1;
                            }
                            else
                            {
                                yvol = 0.5f;
                            }
                        }
                    }
                }
            }

            // pen_xuxian is made dashed here so that the gridlines drawn below use it.
            pen_xuxian.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            Pen blackpen = new Pen(Color.Black, 5);
            StringFormat sf_r = new StringFormat(StringFormatFlags.DirectionRightToLeft);
            // Truncating bottom/yvol toward zero gives a multiple of the step near the bottom
            // edge. For example, a bottom of 12.3 with step 5 gives 10, which lies below the edge
            // and is skipped by the check that follows; a bottom of -12.3 gives -10.
            float i = (float)(Math.Truncate(10 * (p_m_Y - 40 * y_invertal) / (10 * yvol)) * (yvol));
            int y;
            float itemp;
            string tt;
            // Steps through the tick values up to the top edge, p_m_Y + 40 * y_invertal.
            while (i <= p_m_Y + 40 * y_invertal)
            {
                // Maps a value to a pixel row: p_m_Y lands at 50% of the height and each
                // y_invertal moves it by 1%. Values above p_m_Y get smaller y, so they are drawn
                // higher.
                y = (int)((50.0 + (p_m_Y - i) / y_invertal) * bmp_Curve.Height / 100.0);
                // Skips tick values that the truncation placed below the bottom edge.
                if (i >= p_m_Y - 40 * y_invertal)
                {
                    if (i <= p_m_Y + 40 * y_invertal)
                    {
                        graph_bmp_Curve.DrawLine(pen_xuxian,
                            (int)(picCurve.Width * 0.1), y, (int)(picCurve.Width * 0.9), y);
                        graph_bmp_Curve.DrawLine(Pens.Black,
                            (int)(picCurve.Width * 0.1), y, (int)(picCurve.Width * 0.095), y);
                    }
                    // Labels are drawn with the right-to-left format just left of the axis at 9%
                    // of the width.
                    if (i >= 0)
                    {
                        graph_bmp_Curve.DrawString(i.ToString("0.0"), myfont, blackpen.Brush, (int)(picCurve.Width * 0.09), y - 5, sf_r);
                    }
                    else
                    {
                        // A negative label is built from its absolute value with the "-" written
                        // after the digits, for the right-to-left format.
                        itemp = Math.Abs(i);
                        tt = itemp.ToString("0.0") + "-";
                        graph_bmp_Curve.DrawString(tt, myfont, blackpen.Brush, (int)(picCurve.Width * 0.09), y - 5, sf_r);
                    }
                }
                i = i + yvol;
            }

            // The legend sits above the plot area. Each entry is a label with a short stroke in
            // the colour of the matching pen, placed at fixed pixel offsets from the left edge of
            // the plot.
            graph_bmp_Curve.DrawString(Language.LNG_Temperature + Class1.TemUnit, myfont, blackpen.Brush,
                (int)(picCurve.Width * 0.1) + 30, (int)(picCurve.Height * 0.1) - 30, sf_r);
            graph_bmp_Curve.DrawLine(new Pen(pen_cir_NormalT.Color, 3.0f), (int)(picCurve.Width * 0.1) + 35, (int)(picCurve.Height * 0.1)
                - 25, (int)(picCurve.Width * 0.1) + 45, (int)(picCurve.Height * 0.1) - 25);

            graph_bmp_Curve.DrawString(Language.LNG_Over, myfont, blackpen.Brush,
                (int)(picCurve.Width * 0.1) + 80, (int)(picCurve.Height * 0.1) - 30, sf_r);
            graph_bmp_Curve.DrawLine(new Pen(pen_cir_UplimitT.Color, 3.0f), (int)(picCurve.Width * 0.1) + 85, (int)(picCurve.Height * 0.1)
                - 25, (int)(picCurve.Width * 0.1) + 95, (int)(picCurve.Height * 0.1) - 25);

            graph_bmp_Curve.DrawString(Language.LNG_Below, myfont, blackpen.Brush,
                (int)(picCurve.Width * 0.1) + 140, (int)(picCurve.Height * 0.1) - 30, sf_r);
            graph_bmp_Curve.DrawLine(new Pen(pen_cir_DownlimitT.Color, 3.0f), (int)(picCurve.Width * 0.1) + 145, (int)(picCurve.Height * 0.1)
                - 25, (int)(picCurve.Width * 0.1) + 155, (int)(picCurve.Height * 0.1) - 25);
            // For the models listed here, humidity is plotted as well. The limit lines follow the
            // selected radio button: temperature limits in the shown unit, humidity limits, or
            // none when both quantities are shown.
            if ((Class1.Model == Language.LNG_RC4HA)||(Class1.Model == Language.LNG_RC4HC)||(Class1.Model == Language.LNG_RC4HD)||(Class1.Model == Language.LNG_RC4HE)||(Class1.Model == Language.LNG_EC4A)||(Class1.Model == Language.LNG_EC4C))
            {
                if (rb2.Checked == true)
                {
                    // maxTemp and minTemp come from FitY, so a limit line appears only when it
                    // lies within the fitted range of valid readings.
                    drawLmitLine(Class1.CtoF(Class1.uplimitT, Class1.TemUnit), Class1.CtoF(Class1.downlimitT, Class1.TemUnit), maxTemp, minTemp, yvol, picCurve,myfont);
                }
                else
                    if (rb3.Checked == true)
                    {
                        drawLmitLine(Class1.uplimitH, Class1.downlimitH, maxHum, minHum, yvol, picCurve,myfont);
                    }
                graph_bmp_Curve.DrawString(Language.LNG_Humidity + "%RH", myfont, blackpen.Brush,
                    (int)(picCurve.Width * 0.1) + 250, (int)(picCurve.Height * 0.1) - 30, sf_r);
                graph_bmp_Curve.DrawLine(new Pen(pen_cir_NormalH.Color, 3.0f), (int)(picCurve.Width * 0.1) + 255, (int)(picCurve.Height * 0.1)
                    - 25, (int)(picCurve.Width * 0.1) + 265, (int)(picCurve.Height * 0.1) - 25);
            }
            else
            {
                // Other models plot temperature only, so their temperature limits are always
                // passed on.
                drawLmitLine(Class1.CtoF(Class1.uplimitT, Class1.TemUnit), Class1.CtoF(Class1.downlimitT, Class1.TemUnit), maxTemp, minTemp, yvol, picCurve,myfont);
            }
            // The plot edges lie XScaleValue units of x_invertal seconds either side of the
            // middle. For example, with XScaleValue 40 and x_invertal 15, that is 600 s each side.
            DateTime mintime = (p_m_time.AddSeconds((-(int)(XScaleValue * x_invertal))));
            DateTime maxtime = (p_m_time.AddSeconds(((int)(XScaleValue * x_invertal))));
           
            graph_bmp_Curve.DrawString(Language.LNG_Time, myfont, blackpen.Brush,
             (int)(picCurve.Width * 0.9) + 33, (int)(picCurve.Height * 0.9), sf_r);
            int xCount = 0;
            int start_point = 0;
            // Counts the rows inside the visible window and keeps the last row whose time is not
            // after p_m_time, which is the row nearest the middle from the left when rows are
            // sorted.
            for (int j = 0; j <= dg.RowCount - 1; j += 1)
            {
                if ((DateTime)dg.Rows[j].Cells["time"].Value >= mintime & (DateTime)dg.Rows[j].Cells["time"].Value <= maxtime)
                {
                    xCount = xCount + 1;
                }

                if ((DateTime)dg.Rows[j].Cells["time"].Value <= p_m_time)
                {
                    start_point = j;
                   
                }
            }
            // Aims at about ten time labels: 25 visible rows give step 2 and 150 give 15. Between
            // 11 and 19 rows the quotient is 1 and is raised to 2.
            int step = 0;
            if (xCount > 10)
            {
                step = xCount / 10;
                if (step <= 1)
                {
                    step = 2;
                }
            }
            else
            {
                step = 1;
            }
            int last_xvol = 0;
            // Starting at start_point modulo step makes the stepped indices pass through
            // start_point, so the labels stay on the same rows while the chart is dragged. For
            // example, start_point 37 with step 5 starts at 2.
            int start_point2 = start_point%step;
            int curx2;
            for (int j = start_point2; j <= dg.RowCount - 1; j += step)
            {

                // Maps a row time to a pixel column: the whole seconds from p_m_time divided by
                // x_invertal give units from the middle (XWidth / 2), scaled by Width / XWidth.
                curx2 = (int)((XWidth / 2.0F + ((float)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, p_m_time, (DateTime)dg.Rows[j].Cells["time"].Value, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) / x_invertal) * picCurve.Width / XWidth);
                // Only rows that fall within the plot area's horizontal extent are considered for
                // a label.
                if (curx2 >= Math.Truncate(picCurve.Width * 0.1) & curx2 <= (int)(picCurve.Width * 0.9))
                {
                    // Keeps labels at least 60 px apart. last_xvol is 0 only before the first
                    // label.
                    if (curx2 - last_xvol > 60 | last_xvol == 0)
                    {
                        last_xvol = curx2;
                        // A column exactly on a plot edge still counts for spacing but gets no
                        // tick or label.
                        if (curx2 > picCurve.Width * 0.1 & curx2 < Math.Truncate(picCurve.Width * 0.9))
                        {
                            //x刻度线和坐标数字
                            graph_bmp_Curve.DrawLine(Pens.Black, curx2, (int)(picCurve.Height * 0.9) + 5,
                               curx2, (int)(picCurve.Height * 0.905) + 5);
                            graph_bmp_Curve.DrawString(Convert.ToDateTime(dg.Rows[j].Cells["time"].Value).ToString(Class1.datetype), myfont, blackpen.Brush,
                                (int)(curx2 + 0.027 * picCurve.Width), (int)(picCurve.Height * 0.915) + 5, sf_r);
                            graph_bmp_Curve.DrawString(Convert.ToDateTime(dg.Rows[j].Cells["time"].Value).ToString(Class1.timetype), myfont, blackpen.Brush,
                                (int)(curx2 + 0.027 * picCurve.Width), (int)(picCurve.Height * 0.94) + 5, sf_r);
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Draws the curves onto bmp_Frame as segments between consecutive rows, coloured by limit
        /// state. DrawChart later crops bmp_Frame to the plot rectangle, so segments running past
        /// the edges are cut off. spoint and spoint2 hold the previous temperature and humidity
        /// points; apoint and apoint2 hold the current ones.
        /// </summary>
        public void drawCurve(DataGridView dg, PictureBox picCurve)
        {
            //绘制当前窗口曲线图形
            //显示温湿度越限曲线连接线
            Point spoint=new Point();
            Point apoint=new Point();
            Point spoint2=new Point();
            Point apoint2=new Point();
        
            // Sets the start points from row 0. A reading outside the valid range (maxT/minT,
            // maxH/minH) is placed at the height of minTemp or minHum instead of its own value.
            try
            {
                if((Class1.Model == Language.LNG_RC4HA)||(Class1.Model == Language.LNG_RC4HC)||(Class1.Model == Language.LNG_RC4HD)||(Class1.Model == Language.LNG_RC4HE)||(Class1.Model == Language.LNG_EC4A)||(Class1.Model == Language.LNG_EC4C))
                    {
                        if (rb1.Checked == true)
                        {
                            if (Convert.ToSingle(dg.Rows[0].Cells["temp"].Value) > Class1.maxT | Convert.ToSingle(dg.Rows[0].Cells["temp"].Value) < Class1.minT)
                            {
                                spoint.X = (int)((XWidth / 2.0F + ((float)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, p_m_time, (DateTime)dg.Rows[0].Cells["time"].Value, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) / x_invertal) * bmp_Frame.Width / XWidth);
                                spoint.Y = (int)((50.0 + (p_m_Y - minTemp) / y_invertal) * bmp_Frame.Height / 100.0);
                            }
                            else
                            {
                                spoint.X = (int)((XWidth / 2.0F + ((float)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, p_m_time, (DateTime)dg.Rows[0].Cells["time"].Value, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) / x_invertal) * bmp_Frame.Width / XWidth);
                                spoint.Y = (int)((50.0 + (p_m_Y - Class1.CtoF((float)dg.Rows[0].Cells["temp"].Value, Class1.TemUnit)) / y_invertal) * bmp_Frame.Height / 100.0);
                            }
                            if (Convert.ToSingle(dg.Rows[0].Cells["hum"].Value) > Class1.maxH | Convert.ToSingle(dg.Rows[0].Cells["hum"].Value) < Class1.minH)
                            {
                                spoint2.X = (int)((XWidth / 2.0F + ((float)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, p_m_time, (DateTime)dg.Rows[0].Cells["time"].Value, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) / x_invertal) * bmp_Frame.Width / XWidth);
                                spoint2.Y = (int)((50.0 + (p_m_Y - minTemp) / y_invertal) * bmp_Frame.Height / 100.0);
                            }
                            else
                            {
                                spoint2.X = (int)((XWidth / 2.0F + ((float)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, p_m_time, (DateTime)dg.Rows[0].Cells["time"].Value, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) / x_invertal) * bmp_Frame.Width / XWidth);
                                spoint2.Y = (int)((50.0 + (p_m_Y - (float)dg.Rows[0].Cells["hum"].Value) / y_invertal) * bmp_Frame.Height / 100.0);
                            }
                        }
                        else 
                            if (rb2.Checked == true)
                            {
                                if (Convert.ToSingle(dg.Rows[0].Cells["temp"].Value) > Class1.maxT | Convert.ToSingle(dg.Rows[0].Cells["temp"].Value) < Class1.minT)
                                {
                                    spoint.X = (int)((XWidth / 2.0F + ((float)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, p_m_time, (DateTime)dg.Rows[0].Cells["time"].Value, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) / x_invertal) * bmp_Frame.Width / XWidth);
                                    spoint.Y = (int)((50.0 + (p_m_Y - minTemp) / y_invertal) * bmp_Frame.Height / 100.0);
                                }
                                else
                                {
                                    spoint.X = (int)((XWidth / 2.0F + ((float)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, p_m_time, (DateTime)dg.Rows[0].Cells["time"].Value, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) / x_invertal) * bmp_Frame.Width / XWidth);
                                    spoint.Y = (int)((50.0 + (p_m_Y - Class1.CtoF((float)dg.Rows[0].Cells["temp"].Value, Class1.TemUnit)) / y_invertal) * bmp_Frame.Height / 100.0);
                                }
                            }
                            else
                            {
                                if (Convert.ToSingle(dg.Rows[0].Cells["hum"].Value) > Class1.maxH | Convert.ToSingle(dg.Rows[0].Cells["hum"].Value) < Class1.minH)
                                {
                                    spoint2.X = (int)((XWidth / 2.0F + ((float)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, p_m_time, (DateTime)dg.Rows[0].Cells["time"].Value, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) / x_invertal) * bmp_Frame.Width / XWidth);
                                    spoint2.Y = (int)((50.0 + (p_m_Y - minHum) / y_invertal) * bmp_Frame.Height / 100.0);
                                }
                                else
                                {
                                    spoint2.X = (int)((XWidth / 2.0F + ((float)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, p_m_time, (DateTime)dg.Rows[0].Cells["time"].Value, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) / x_invertal) * bmp_Frame.Width / XWidth);
                                    spoint2.Y = (int)((50.0 + (p_m_Y - (float)dg.Rows[0].Cells["hum"].Value) / y_invertal) * bmp_Frame.Height / 100.0);
                                }
                            }
                    }
                else
                    {
                        if (Convert.ToSingle(dg.Rows[0].Cells["temp"].Value) > Class1.maxT | Convert.ToSingle(dg.Rows[0].Cells["temp"].Value) < Class1.minT)
                        {
                            spoint.X = (int)((XWidth / 2.0F + ((float)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, p_m_time, (DateTime)dg.Rows[0].Cells["time"].Value, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) / x_invertal) * bmp_Frame.Width / XWidth);
                            spoint.Y = (int)((50.0 + (p_m_Y - minTemp) / y_invertal) * bmp_Frame.Height / 100.0);
                        }
                        else
                        {
                            spoint.X = (int)((XWidth / 2.0F + ((float)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, p_m_time, (DateTime)dg.Rows[0].Cells["time"].Value, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) / x_invertal) * bmp_Frame.Width / XWidth);
                            spoint.Y = (int)((50.0 + (p_m_Y - Class1.CtoF((float)dg.Rows[0].Cells["temp"].Value, Class1.TemUnit)) / y_invertal) * bmp_Frame.Height / 100.0);
                        }
                    }
            }
            catch (Exception ex)
            {
                // With no rows, or a row-0 value that cannot be read, both curves start at the
                // bottom-left corner of the plot area.
                spoint.X = bmp_Frame.Width / 10;
                spoint.Y = (int)(0.9 * bmp_Frame.Height);
                spoint2.X = spoint.X;
                spoint2.Y = spoint.Y;
            }
            
            // Each later row yields a temperature point, and a humidity point on the same column.
            for (int i = 1; i <= dg.RowCount - 1; i += 1)
            {
                apoint.X = (int)((XWidth / 2.0F + ((float)Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, p_m_time, (DateTime)dg.Rows[i].Cells["time"].Value, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) / x_invertal) * bmp_Frame.Width / XWidth);
                apoint2.X = apoint.X;
                try
                {
                    
                    // The temperature is converted to the shown unit before mapping, matching the
                    // axis labels from drawFrame.
                    apoint.Y = (int)((50.0 + (p_m_Y - Class1.CtoF((float)dg.Rows[i].Cells["temp"].Value, Class1.TemUnit)) / y_invertal) * bmp_Frame.Height / 100.0);
					if ((Class1.Model == Language.LNG_RC4HA)||(Class1.Model == Language.LNG_RC4HC)||(Class1.Model == Language.LNG_RC4HD)||(Class1.Model == Language.LNG_RC4HE)||(Class1.Model == Language.LNG_EC4A)||(Class1.Model == Language.LNG_EC4C))
                    {
                        //显示湿度曲线线
                        apoint2.Y = (int)((50.0 + (p_m_Y - (float)dg.Rows[i].Cells["hum"].Value) / y_invertal) * bmp_Frame.Height / 100.0);
                        // A segment is drawn only when the two rows are exactly Class1.Interval
                        // seconds apart, so missing or irregular samples leave a gap in the curve.
                        if (Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, (DateTime)dg.Rows[i - 1].Cells["time"].Value, (DateTime)dg.Rows[i].Cells["time"].Value, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1) == Class1.Interval)
                        {
                            if (rb1.Checked == true)
                             {
                                // An invalid reading is drawn in gray at the previous height.
                                // Setting apoint.Y means the next segment also starts from that
                                // height.
                                if ((float)dg.Rows[i].Cells["temp"].Value > Class1.maxT | (float)dg.Rows[i].Cells["temp"].Value < Class1.minT)
                                {
                                    apoint.Y = spoint.Y;
                                    graph_bmp_Frame.DrawLine(pen_wrong, spoint, apoint);
                                }
                                else
                                {
                                    // Limit checks compare the stored °C value with uplimitT and
                                    // downlimitT: at or above the upper limit draws red, at or
                                    // below the lower limit draws magenta, anything else draws
                                    // green.
                                    if ((float)dg.Rows[i].Cells["temp"].Value >= Class1.uplimitT)
                                    {
                                        graph_bmp_Frame.DrawLine(pen_cir_UplimitT, spoint, apoint);
                                    }
                                    else
                                    {
                                        if ((float)dg.Rows[i].Cells["temp"].Value <= Class1.downlimitT)
                                        {
                                            graph_bmp_Frame.DrawLine(pen_cir_DownlimitT, spoint, apoint);
                                        }
                                        else
                                        {
                                            graph_bmp_Frame.DrawLine(pen_cir_NormalT, spoint, apoint);
                                        }
                                    }
                                }
                                // Humidity gets the same invalid, upper, lower and normal
                                // treatment, with its own pens.
                                if ((float)dg.Rows[i].Cells["hum"].Value > Class1.maxH | (float)dg.Rows[i].Cells["hum"].Value < Class1.minH)
                                {
                                    apoint2.Y = spoint2.Y;
                                    graph_bmp_Frame.DrawLine(pen_wrong, spoint2, apoint2);
                                }
                                else
                                {
                                    if ((float)dg.Rows[i].Cells["hum"].Value >= Class1.uplimitH)
                                    {
                                        graph_bmp_Frame.DrawLine(pen_cir_UplimitH, spoint2, apoint2);
                                    }
                                    else
                                    {
                                        if ((float)dg.Rows[i].Cells["hum"].Value <= Class1.downlimitH)
                                        {
                                            graph_bmp_Frame.DrawLine(pen_cir_DownlimitH, spoint2, apoint2);
                                        }
                                        else
                                        {
                                            graph_bmp_Frame.DrawLine(pen_cir_NormalH, spoint2, apoint2);
                                        }
                                    }
                                }
                            }
                            else
                                if (rb2.Checked == true)
                                {
                                    if ((float)dg.Rows[i].Cells["temp"].Value > Class1.maxT | (float)dg.Rows[i].Cells["temp"].Value < Class1.minT)
                                    {
                                        apoint.Y = spoint.Y;
                                        graph_bmp_Frame.DrawLine(pen_wrong, spoint, apoint);
                                    }
                                    else
                                    {
                                        if ((float)dg.Rows[i].Cells["temp"].Value >= Class1.uplimitT)
                                        {
                                            graph_bmp_Frame.DrawLine(pen_cir_UplimitT, spoint, apoint);
                                        }
                                        else
                                        {
                                            if ((float)dg.Rows[i].Cells["temp"].Value <= Class1.downlimitT)
                                            {
                                                graph_bmp_Frame.DrawLine(pen_cir_DownlimitT, spoint, apoint);
                                            }
                                            else
                                            {
                                                graph_bmp_Frame.DrawLine(pen_cir_NormalT, spoint, apoint);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if ((float)dg.Rows[i].Cells["hum"].Value > Class1.maxH | (float)dg.Rows[i].Cells["hum"].Value < Class1.minH)
                                    {
                                        apoint2.Y = spoint2.Y;
                                        graph_bmp_Frame.DrawLine(pen_wrong, spoint2, apoint2);
                                    }
                                    else
                                    {
                                        if ((float)dg.Rows[i].Cells["hum"].Value >= Class1.uplimitH)
                                        {
                                            graph_bmp_Frame.DrawLine(pen_cir_UplimitH, spoint2, apoint2);
                                        }
                                        else
                                        {
                                            if ((float)dg.Rows[i].Cells["hum"].Value <= Class1.downlimitH)
                                            {
                                                graph_bmp_Frame.DrawLine(pen_cir_DownlimitH, spoint2, apoint2);
                                            }
                                            else
                                            {
                                                graph_bmp_Frame.DrawLine(pen_cir_NormalH, spoint2, apoint2);
                                            }
                                        }
                                    }
                                }
                        }
                    }
                    else
                    {
                        // Temperature-only models apply the same interval check and colouring to
                        // the single curve.
                        if (Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, (DateTime)dg.Rows[i - 1].Cells["time"].Value, (DateTime)dg.Rows[i].Cells["time"].Value, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1) == Class1.Interval)
                        {
                            if ((float)dg.Rows[i].Cells["temp"].Value > Class1.maxT | (float)dg.Rows[i].Cells["temp"].Value < Class1.minT)
                            {
                                apoint.Y = spoint.Y;
                                graph_bmp_Frame.DrawLine(pen_wrong, spoint, apoint);
                            }
                            else
                            {
                                if ((float)dg.Rows[i].Cells["temp"].Value >= Class1.uplimitT)
                                {
                                    graph_bmp_Frame.DrawLine(pen_cir_UplimitT, spoint, apoint);
                                }
                                else
                                {
                                    if ((float)dg.Rows[i].Cells["temp"].Value <= Class1.downlimitT)
                                    {
                                        graph_bmp_Frame.DrawLine(pen_cir_DownlimitT, spoint, apoint);
                                    }
                                    else
                                    {
                                        graph_bmp_Frame.DrawLine(pen_cir_NormalT, spoint, apoint);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                }
                // The start points advance even when no segment was drawn or an exception cut the
                // row short, so after a gap the curve resumes from the next row.
                spoint.X = apoint.X;
                spoint.Y = apoint.Y;
                spoint2.X = apoint2.X;
                spoint2.Y = apoint2.Y;
               
            }


        }
        /// <summary>
        /// A right click toggles the cursor line. Repainting the stored bitmap removes a line that
        /// is already shown.
        /// </summary>
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
              try
            {
                if (Pic_Load & e.Button == MouseButtons.Right)
                {
                    if (pic_line)
                    {
                        pic_line = false;
                    }
                    else
                    {
                        pic_line = true;
                    }
                    // graph_pic draws straight onto the control's surface, so this overlay is lost
                    // at the next repaint of picCurve1.Image.
                    graph_pic.DrawImage(bmp_Curve, 0, 0);
                }
            }
            catch (Exception ex)
            {

            }

        }


        /// <summary>
        /// A left double click turns the cursor line on.
        /// </summary>
        private void pictureBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                pic_line = true;
            }

        }




        /// <summary>
        /// Tracks the mouse with a vertical cursor line and shows the record nearest to it.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (Pic_Load)
                {

                    // Clamps the cursor column to just inside the plot area: left of it becomes
                    // left edge + 1, right of it becomes the right edge.
                    if (e.X > Math.Truncate(picCurve1.Width / 10.0) & e.X < (int)(picCurve1.Width * 0.9))
                    {
                        cur_x = e.X;
                    }
                    else
                        if (e.X <= Math.Truncate(picCurve1.Width / 10.0))
                        {
                            cur_x = (int)(Math.Truncate(picCurve1.Width / 10.0) + 1);
                        }
                        else
                        {
                            cur_x = (int)(Math.Truncate(picCurve1.Width * 0.9));
                        }



                    // Repainting the whole bitmap first clears the previous cursor line.
                    graph_pic.DrawImage(bmp_Curve, 0, 0);
                    // The line is hidden while the left button is held for dragging.
                    if (pic_line & Pic_NoMoving)
                    {
                        graph_pic.DrawLine(Pens.Silver, cur_x, (int)(picCurve1.Height * 0.1) - 5, cur_x, (int)(picCurve1.Height * 0.9) + 5);
                    }


                    // Exceptions from the lookup, such as a cell that cannot be cast, are
                    // swallowed by the catch below.
                    immediateData(cur_x);
                    
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Records shown by the grid and used to fit the axes. Rows are expected in ascending time
        /// order.
        /// </summary>
        private DataTable records;
        /// <summary>
        /// Last mouse x seen during a drag, so each move applies only its increment.
        /// </summary>
        private int drag_x;

        /// <summary>
        /// Stores the table; binding and drawing happen in FrmData_Load.
        /// </summary>
        public FrmData(DataTable records)
        {
            InitializeComponent();
            this.records = records;
        }

        /// <summary>
        /// Sets texts and grid columns, creates the pens, fits the axes, then enables drawing and
        /// input.
        /// </summary>
        private void FrmData_Load(object sender, EventArgs e)
        {
            this.Text = Language.LNG_DataAnalysis;
            rb1.Text = Language.LNG_Both;
            rb2.Text = Language.LNG_Temperature;
            rb3.Text = Language.LNG_Humidity;
            // Both-quantities and humidity modes are available only to humidity models.
            rb1.Enabled = Class1.IsHumidityModel();
            rb3.Enabled = Class1.IsHumidityModel();
            // The grid must be bound before drawing, because drawFrame and drawCurve read rows
            // from dataGridView1 and not from records.
            dataGridView1.DataSource = records;
            dataGridView1.Columns["time"].HeaderText = Language.LNG_Time;
            dataGridView1.Columns["time"].DefaultCellStyle.Format = Class1.datetype + " " + Class1.timetype;
            dataGridView1.Columns["time"].Width = 150;
            dataGridView1.Columns["temp"].HeaderText = Language.LNG_Temperature + Class1.TemUnit;
            dataGridView1.Columns["temp"].Width = 100;
            dataGridView1.Columns["hum"].HeaderText = Language.LNG_Humidity + "%RH";
            dataGridView1.Columns["hum"].Width = 80;
            dataGridView1.Columns["hum"].DefaultCellStyle.Format = "0.0";
            dataGridView1.Columns["hum"].Visible = Class1.IsHumidityModel();
            // The upper and lower limit pens of both quantities share red and magenta;
            // out-of-range readings use gray.
            pen_cir_NormalT = new Pen(Color.Green, 2);
            pen_cir_NormalH = new Pen(Color.Blue, 2);
            pen_cir_UplimitT = new Pen(Color.Red, 2);
            pen_cir_DownlimitT = new Pen(Color.Magenta, 2);
            pen_cir_UplimitH = new Pen(Color.Red, 2);
            pen_cir_DownlimitH = new Pen(Color.Magenta, 2);
            pen_wrong = new Pen(Color.Gray, 2);
            // Gridline pen, made dashed in drawFrame.
            pen_xuxian = new Pen(Color.LightGray);
            // Horizontal positions are measured in XWidth units across the picture, and
            // XScaleValue of them lie between the middle and each plot edge.
            XWidth = 100;
            // 40 units each side of the middle puts the plot edges at 10 and 90 of 100.
            XScaleValue = 40;
            // Checking a button fits the Y axis through rb_CheckedChanged.
            FitTime();
            // rb2 is checked first so that a button is always checked. Humidity models then switch
            // to rb1. DrawChart returns early here, because Pic_Load is still false.
            rb2.Checked = true;
            if (Class1.IsHumidityModel())
            {
                rb1.Checked = true;
            }
            // The filter must be removed again on close, which FrmData_FormClosed does.
            Application.AddMessageFilter(this);
            Pic_NoMoving = true;
            // Pic_Load enables drawing, mouse handling and wheel zoom; the call that follows draws
            // the first chart.
            Pic_Load = true;
            DrawChart();
        }

        /// <summary>
        /// The filter is application-wide, so leaving it in place would keep this closed form
        /// handling wheel messages.
        /// </summary>
        private void FrmData_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.RemoveMessageFilter(this);
        }

        /// <summary>
        /// Puts p_m_time in the middle of the records and sets x_invertal so that they span the plot
        /// area, XScaleValue units on each side of the middle.
        /// </summary>
        private void FitTime()
        {
            // With no records, a one-second scale around today avoids a zero x_invertal.
            if (records.Rows.Count == 0)
            {
                p_m_time = DateTime.Today;
                x_invertal = 1;
                return;
            }
            // Takes the first and last rows as the time extremes, which assumes the rows are
            // sorted.
            DateTime first = (DateTime)records.Rows[0]["time"];
            DateTime last = (DateTime)records.Rows[records.Rows.Count - 1]["time"];
            // For example, 10:00:00 to 10:20:00 gives half = 600 and p_m_time = 10:10:00.
            int half = (int)Math.Ceiling((last - first).TotalSeconds / 2);
            // A single record, or several with one timestamp, falls back to one logging interval,
            // or 1 s if that is not positive.
            if (half <= 0)
            {
                half = Math.Max(Class1.Interval, 1);
            }
            p_m_time = first.AddSeconds(half);
            // 600 / 40 = 15 s per unit, so the plot edges land on the first and last records.
            x_invertal = half / XScaleValue;
        }

        /// <summary>
        /// Finds the extremes of the valid readings, temperature in the shown unit, and sets p_m_Y and
        /// y_invertal so that the shown quantities fill the plot area.
        /// </summary>
        private void FitY()
        {
            // Starting at the opposite extremes makes the first valid reading set both bounds.
            maxTemp = float.MinValue;
            minTemp = float.MaxValue;
            maxHum = float.MinValue;
            minHum = float.MaxValue;
            foreach (DataRow row in records.Rows)
            {
                // Only readings inside the valid range count; out-of-range values are drawn
                // separately in gray.
                float t = (float)row["temp"];
                if (t <= Class1.maxT & t >= Class1.minT)
                {
                    maxTemp = Math.Max(maxTemp, Class1.CtoF(t, Class1.TemUnit));
                    minTemp = Math.Min(minTemp, Class1.CtoF(t, Class1.TemUnit));
                }
                // Null humidity cells are skipped before they are cast.
                if (row["hum"] != DBNull.Value && (float)row["hum"] <= Class1.maxH & (float)row["hum"] >= Class1.minH)
                {
                    maxHum = Math.Max(maxHum, (float)row["hum"]);
                    minHum = Math.Min(minHum, (float)row["hum"]);
                }
            }
            // The fitted range follows the selected mode: humidity only, both combined, or
            // temperature only.
            float max = rb3.Checked ? maxHum : rb1.Checked ? Math.Max(maxTemp, maxHum) : maxTemp;
            float min = rb3.Checked ? minHum : rb1.Checked ? Math.Min(minTemp, minHum) : minTemp;
            // With no valid reading the bounds are still at their starting extremes, so max < min;
            // the range collapses to 0.
            if (max < min)
            {
                max = 0;
                min = 0;
            }
            // Equal values get a span of 1, so that y_invertal stays above 0.
            p_m_Y = (max + min) / 2;
            // For example, temperatures 20 to 30 give p_m_Y 25 and y_invertal 0.125, which maps 30
            // to 10% of the height and 20 to 90%.
            y_invertal = Math.Max(max - min, 1) / 80.0f;
        }

        /// <summary>
        /// Draws the frame and the curves onto new bitmaps the size of the picture, then the plot area
        /// of bmp_Frame onto bmp_Curve, and bmp_Curve onto the picture.
        /// </summary>
        private void DrawChart()
        {
            // Nothing is drawn before loading completes, nor while the picture is smaller than 10
            // px in either direction.
            if (!Pic_Load | picCurve1.Width < 10 | picCurve1.Height < 10)
            {
                return;
            }
            // graph_pic is null only before the first draw. Both old Graphics objects belong to
            // the previous bitmap and the previous surface.
            if (graph_pic != null)
            {
                graph_pic.Dispose();
                graph_bmp_Curve.Dispose();
            }
            bmp_Curve = new Bitmap(picCurve1.Width, picCurve1.Height);
            // bmp_Frame starts transparent, so when it is copied only the curves cover the white
            // frame bitmap.
            bmp_Frame = new Bitmap(picCurve1.Width, picCurve1.Height);
            graph_bmp_Curve = Graphics.FromImage(bmp_Curve);
            graph_bmp_Frame = Graphics.FromImage(bmp_Frame);
            graph_bmp_Curve.Clear(Color.White);
            drawFrame(dataGridView1, picCurve1, this.Font);
            drawCurve(dataGridView1, picCurve1);
            // Copying just the plot rectangle clips curve segments that extend past the axes.
            Rectangle plot = Rectangle.FromLTRB((int)(picCurve1.Width * 0.1), (int)(picCurve1.Height * 0.1), (int)(picCurve1.Width * 0.9), (int)(picCurve1.Height * 0.9));
            graph_bmp_Curve.DrawImage(bmp_Frame, plot, plot, GraphicsUnit.Pixel);
            graph_bmp_Frame.Dispose();
            bmp_Frame.Dispose();
            // The previous bitmap is disposed only after the PictureBox stops referencing it.
            Image old = picCurve1.Image;
            picCurve1.Image = bmp_Curve;
            if (old != null)
            {
                old.Dispose();
            }
            // A fresh surface Graphics lets the mouse handlers overlay the cursor line without
            // changing bmp_Curve.
            graph_pic = picCurve1.CreateGraphics();
            graph_pic.DrawImage(bmp_Curve, 0, 0);
        }

        /// <summary>
        /// Draws the upper and lower alarm limit lines across the plot area, each with its value, when
        /// it lies between min and max, the range that the plot area shows.
        /// </summary>
        public void drawLmitLine(float up, float down, float max, float min, float yvol, PictureBox pic, Font myfont)
        {
            // Limit values must already be in the units of the plotted axis. Both lines use the
            // temperature limit pens.
            float[] limits = { up, down };
            Pen[] pens = { pen_cir_UplimitT, pen_cir_DownlimitT };
            for (int k = 0; k < 2; k++)
            {
                if (limits[k] <= max & limits[k] >= min)
                {
                    // Uses the same value-to-row mapping as the gridlines. The value label goes
                    // just right of the plot area.
                    int y = (int)((50.0 + (p_m_Y - limits[k]) / y_invertal) * bmp_Curve.Height / 100.0);
                    graph_bmp_Curve.DrawLine(pens[k], (int)(pic.Width * 0.1), y, (int)(pic.Width * 0.9), y);
                    graph_bmp_Curve.DrawString(limits[k].ToString("0.0"), myfont, pens[k].Brush, (int)(pic.Width * 0.9) + 3, y - 6);
                }
            }
        }

        /// <summary>
        /// Shows the record nearest to the time under the cursor's x.
        /// </summary>
        public void immediateData(int x)
        {
            // Leaves the label unchanged when there are no rows.
            if (dataGridView1.RowCount == 0)
            {
                return;
            }
            // Inverts the column mapping. For example, width 500, x 300 and x_invertal 15 give (60
            // - 50) * 15 = 150 s after p_m_time.
            DateTime t = p_m_time.AddSeconds(((double)x * XWidth / picCurve1.Width - XWidth / 2.0) * x_invertal);
            int nearest = 0;
            // Scans every row linearly. The strict comparison keeps the earlier row on a tie.
            for (int i = 1; i < dataGridView1.RowCount; i++)
            {
                if (Math.Abs(((DateTime)dataGridView1.Rows[i].Cells["time"].Value - t).TotalSeconds) < Math.Abs(((DateTime)dataGridView1.Rows[nearest].Cells["time"].Value - t).TotalSeconds))
                {
                    nearest = i;
                }
            }
            DataGridViewCellCollection cells = dataGridView1.Rows[nearest].Cells;
            string text = ((DateTime)cells["time"].Value).ToString(Class1.datetype + " " + Class1.timetype) + "   "
                + Language.LNG_Temperature + ": " + Class1.CtoF((float)cells["temp"].Value, Class1.TemUnit).ToString("0.0") + Class1.TemUnit;
            // Humidity is appended only for humidity models.
            if (Class1.IsHumidityModel())
            {
                text += "   " + Language.LNG_Humidity + ": " + ((float)cells["hum"].Value).ToString("0.0") + "%RH";
            }
            lblValue.Text = text;
        }

        /// <summary>
        /// The mouse wheel over the chart zooms its time axis about the middle, when the wheel is sent to
        /// this window: every window's filter sees it.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            const int WM_MOUSEWHEEL = 0x020A;
            // Every open window's filter receives this message, so it is handled only when it
            // targets a control of this form and the cursor is over the chart.
            if (m.Msg == WM_MOUSEWHEEL && Pic_Load && Control.FromHandle(m.HWnd)?.FindForm() == this
                && picCurve1.ClientRectangle.Contains(picCurve1.PointToClient(Cursor.Position)))
            {
                // The signed high word of WParam is the wheel delta. Rolling away zooms in by
                // reducing the seconds per unit; for example, 15 becomes 12, and rolling back
                // gives 18.75. p_m_time stays put, so zooming keeps the middle fixed.
                if ((short)((long)m.WParam >> 16) > 0)
                {
                    x_invertal = x_invertal / 1.25f;
                }
                else
                {
                    x_invertal = x_invertal * 1.25f;
                }
                DrawChart();
                // Returning true consumes the wheel message so it is not dispatched further.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Starts a drag, which also hides the cursor line.
        /// </summary>
        private void picCurve1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                drag_x = e.X;
                Pic_NoMoving = false;
            }
        }

        /// <summary>
        /// Releasing any button ends the drag.
        /// </summary>
        private void picCurve1_MouseUp(object sender, MouseEventArgs e)
        {
            Pic_NoMoving = true;
        }

        /// <summary>
        /// Dragging with the left button scrolls the chart along time; moving right shows earlier times.
        /// </summary>
        private void picCurve1_Drag(object sender, MouseEventArgs e)
        {
            if (Pic_Load & !Pic_NoMoving & e.Button == MouseButtons.Left & e.X != drag_x)
            {
                // Converts the pixel movement to seconds. For example, +50 px at width 500 and 15
                // s per unit is 10 units, or 150 s, so p_m_time moves 150 s earlier.
                p_m_time = p_m_time.AddSeconds(-(e.X - drag_x) * XWidth / picCurve1.Width * x_invertal);
                drag_x = e.X;
                DrawChart();
            }
        }

        /// <summary>
        /// Rebuilds the bitmaps at the new size; the mapping is in units, so the view is unchanged.
        /// </summary>
        private void picCurve1_SizeChanged(object sender, EventArgs e)
        {
            DrawChart();
        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button losing the check as well, so only the newly
            // checked one refits and redraws.
            if (((RadioButton)sender).Checked)
            {
                FitY();
                DrawChart();
            }
        }

        /// <summary>
        /// The records hold °C; the grid shows the temperature in the logger's unit.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name == "temp" && e.Value is float)
            {
                // The string replaces the column format; the bound data keeps its °C values.
                e.Value = Class1.CtoF((float)e.Value, Class1.TemUnit).ToString("0.0");
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Extremes of valid readings set by FitY, with temperatures in the shown unit. drawFrame
        /// uses them to filter limit lines and drawCurve uses them to place invalid start points.
        /// </summary>
        private float maxTemp;
        private float minTemp;
        private float maxHum;
        private float minHum;
        /// <summary>
        /// Draws directly on picCurve1's surface; used for cursor-line overlays.
        /// </summary>
        public Graphics graph_pic;
        /// <summary>
        /// Graphics of bmp_Frame; valid only during DrawChart.
        /// </summary>
        public Graphics graph_bmp_Frame;
        /// <summary>
        /// Graphics of bmp_Curve; drawFrame and drawLmitLine draw through it.
        /// </summary>
        public Graphics graph_bmp_Curve;
        /// <summary>
        /// Transparent layer holding the curves for one DrawChart call.
        /// </summary>
        private Bitmap bmp_Frame;
        /// <summary>
        /// Finished chart shown by picCurve1 and repainted under the cursor line.
        /// </summary>
        private Bitmap bmp_Curve;
        /// <summary>
        /// Cursor column, clamped inside the plot area.
        /// </summary>
        private int cur_x;
        /// <summary>
        /// Time shown at the horizontal middle of the picture.
        /// </summary>
        private DateTime p_m_time;
        /// <summary>
        /// Value shown at the vertical middle of the picture.
        /// </summary>
        private float p_m_Y;
        /// <summary>
        /// Seconds per horizontal unit; the wheel divides or multiplies it by 1.25.
        /// </summary>
        private float x_invertal;
        /// <summary>
        /// Value per vertical unit; the visible span is 80 of these.
        /// </summary>
        private float y_invertal;
        /// <summary>
        /// False until FrmData_Load finishes; it gates drawing and input.
        /// </summary>
        private bool Pic_Load;
        /// <summary>
        /// Units from the middle to each plot edge.
        /// </summary>
        private float XScaleValue;
        /// <summary>
        /// Units across the whole picture width.
        /// </summary>
        private float XWidth;
        private PictureBox picCurve1;
        /// <summary>
        /// Whether the cursor line is shown.
        /// </summary>
        private bool pic_line;
        private Pen pen_cir_NormalT;
        private Pen pen_cir_NormalH;
        private Pen pen_cir_UplimitT;
        private Pen pen_cir_DownlimitT;
        private Pen pen_cir_UplimitH;
        private Pen pen_cir_DownlimitH;
        private Pen pen_wrong;
        /// <summary>
        /// False while the left button is held on the chart.
        /// </summary>
        private bool Pic_NoMoving;
        private Pen pen_xuxian;
        /// <summary>
        /// Both-quantities mode.
        /// </summary>
        public RadioButton rb1;
        /// <summary>
        /// Temperature-only mode.
        /// </summary>
        public RadioButton rb2;
        /// <summary>
        /// Humidity-only mode.
        /// </summary>
        public RadioButton rb3;

    }


}
