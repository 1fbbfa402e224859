using System;
using System.Data;
using System.Text;
using LoggerUsb;

namespace RC_4H
{
    /// <summary>
    /// The link to the data logger over USB: its model name, its parameter block (property) and its
    /// records. Memory: the model name (16 bytes, ASCII) at 0, the parameter block at 16, and from 256
    /// the records, 4 bytes each: temperature and humidity in tenths, 16-bit big-endian, signed.
    /// </summary>
    public static class Comm
    {
        public static byte[] property = new byte[160];
        public static DateTime StartTime;
        public static bool SetClock;
        public static bool IsId;
        public static bool IsUser;
        public static bool IsClock;

        private const int ModelAddress = 0;
        private const int ModelLength = 16;
        private const int PropertyAddress = 16;
        private const int RecordAddress = 256;

        /// <summary>True while a logger is plugged in.</summary>
        public static bool IsConnected()
        {
            return UsbLink.IsPlugged();
        }

        /// <summary>Reads the model and the parameter block, and sets Class1's logger state from them.</summary>
        public static bool ReadLogger()
        {
            byte[] model = UsbLink.IsPlugged() ? UsbLink.Read(ModelAddress, ModelLength) : null;
            byte[] block = model != null ? UsbLink.Read(PropertyAddress, property.Length) : null;
            if (block == null)
            {
                return false;
            }
            Class1.Model = Encoding.ASCII.GetString(model).TrimEnd('\0', ' ');
            property = block;
            Class1.Interval = property[5] * 3600 + property[6] * 60 + property[7];
            Class1.str_Interval = property[5] + ":" + property[6] + ":" + property[7] + " " + "H:M:S";
            Class1.RecordingCapacity = 16000;
            // The unit byte reads as °F up to 0x20.
            Class1.TemUnit = property[151] <= 0x20 ? "°F" : "°C";
            Class1.SetTempV(Class1.TemUnit);
            Class1.uplimitT = Word(8) / 10f;
            Class1.downlimitT = Word(10) / 10f;
            Class1.uplimitH = Word(153) / 10f;
            Class1.downlimitH = Word(155) / 10f;
            if (property[19] != 0)
            {
                try
                {
                    StartTime = new DateTime(property[20] * 256 + property[21], property[22], property[23], property[24], property[25], property[26]);
                }
                catch (ArgumentOutOfRangeException)
                {
                }
            }
            return true;
        }

        /// <summary>The recorded points, from StartTime and Interval seconds apart: time, temp (°C) and, for the humidity models, hum (%RH).</summary>
        public static DataTable ReadData()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("time", typeof(DateTime));
            dt.Columns.Add("temp", typeof(float));
            dt.Columns.Add("hum", typeof(float));
            int count = property[29] * 256 + property[30];
            byte[] rec = count > 0 ? UsbLink.Read(RecordAddress, count * 4) : null;
            for (int i = 0; rec != null && i < count; i++)
            {
                object hum = DBNull.Value;
                if (Class1.IsHumidityModel())
                {
                    hum = (short)(rec[i * 4 + 2] << 8 | rec[i * 4 + 3]) / 10f;
                }
                dt.Rows.Add(StartTime.AddSeconds((double)i * Class1.Interval), (short)(rec[i * 4] << 8 | rec[i * 4 + 1]) / 10f, hum);
            }
            return dt;
        }

        /// <summary>Writes the ID, 10 bytes.</summary>
        public static void WriteID(string id)
        {
            IsId = UsbLink.Write(PropertyAddress + 138, Text(id, 10));
        }

        /// <summary>Writes the user information, 100 bytes.</summary>
        public static void WriteUser(string user)
        {
            IsUser = UsbLink.Write(PropertyAddress + 38, Text(user, 100));
        }

        /// <summary>Sets the logger's clock to the PC's time.</summary>
        public static void WriteClock()
        {
            DateTime now = DateTime.Now;
            IsClock = UsbLink.Write(PropertyAddress + 31, new byte[] { (byte)(now.Year >> 8), (byte)now.Year, (byte)now.Month, (byte)now.Day, (byte)now.Hour, (byte)now.Minute, (byte)now.Second });
            SetClock = IsClock;
        }

        /// <summary>Writes the parameters (limits and offsets in °C and %RH) and clears the records.</summary>
        public static bool WritePar(DateTime interval, float UpperT, float LowerT, int delay, int address, int Stop, int Alarm, int Voice, int unit, float Regulate, float UpperH, float LowerH, float RegulateH)
        {
            byte[] p = (byte[])property.Clone();
            p[1] = (byte)address;
            p[5] = (byte)interval.Hour;
            p[6] = (byte)interval.Minute;
            p[7] = (byte)interval.Second;
            PutWord(p, 8, UpperT);
            PutWord(p, 10, LowerT);
            // Not started, no recorded points.
            p[19] = 0;
            p[27] = (byte)Stop;
            p[29] = 0;
            p[30] = 0;
            p[148] = (byte)delay;
            p[149] = (byte)Voice;
            p[150] = (byte)Alarm;
            p[151] = (byte)unit;
            p[152] = (byte)(sbyte)Math.Round(Regulate * 10);
            PutWord(p, 153, UpperH);
            PutWord(p, 155, LowerH);
            PutWord(p, 157, RegulateH);
            return UsbLink.Write(PropertyAddress, p);
        }

        private static short Word(int i)
        {
            return (short)(property[i] << 8 | property[i + 1]);
        }

        private static void PutWord(byte[] p, int i, float value)
        {
            short v = (short)Math.Round(value * 10);
            p[i] = (byte)(v >> 8);
            p[i + 1] = (byte)v;
        }

        /// <summary>The text in code page 0, cut or padded with spaces to length bytes.</summary>
        private static byte[] Text(string s, int length)
        {
            byte[] b = new byte[length];
            byte[] t = Encoding.GetEncoding(0).GetBytes(s);
            for (int i = 0; i < length; i++)
            {
                b[i] = i < t.Length ? t[i] : (byte)' ';
            }
            return b;
        }
    }
}
