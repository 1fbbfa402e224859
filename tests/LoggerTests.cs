/*
 * Drives the parameter windows and the record reading against the logger file that UsbLink reads
 * and writes, and checks both what the windows show and the bytes they store. Poke overwrites
 * bytes of that file before a window reads it. Save clicks btnSet with a Yes answer ready, and its
 * list is compared with the expected message texts. Moving the file away makes UsbLink.IsPlugged
 * false, which is how the tests unplug and plug the logger.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RC_4H;
using Xunit;

public class LoggerTests : UiTest
{
    private static string Text(Form f, string name)
    {
        return Ui.Get<Control>(f, name).Text;
    }

    /// <summary>
    /// FileMode.Open requires the file to exist. The file keeps its length unless the bytes run
    /// past its end, which extends it.
    /// </summary>
    private void Poke(int address, params byte[] bytes)
    {
        using (FileStream fs = new FileStream(Logger, FileMode.Open))
        {
            fs.Seek(address, SeekOrigin.Begin);
            fs.Write(bytes, 0, bytes.Length);
        }
    }

    private static System.Collections.Generic.List<string> Save(Form f)
    {
        return Ui.Run(() => Ui.Get<Button>(f, "btnSet").PerformClick(), Ui.Press(DialogResult.Yes));
    }

    [Fact]
    public void ParameterInformationShowsTheLoggerReadOnly()
    {
        FrmMain main = Start();
        Open(main, "btnParameterInformation", f =>
        {
            // The ten control names are paired by position with the expected texts. TextBox11
            // shows 48, the same record count the data window lists.
            Assert.Equal(new[] { "1", "28.0", "2.0", "80.0", "30.0", "°C", "LOG0000042", "48", Language.LNG_Start, "2026-12-13 08:00:00" },
                new[] { "txtAddress", "txtLimitUpT", "txtLimitDownT", "txtLimitUpH", "txtLimitDownH", "cboUnit", "txtID", "TextBox11", "TextBox7", "TextBox8" }.Select(n => Text(f, n)));
            // StartsWith is used because the user text is stored padded with spaces to 100
            // characters, as the Set test shows.
            Assert.StartsWith("Cold room 2", Text(f, "txtUser"));
            Assert.Equal("3 times|Permit|00:15:00", Text(f, "cboAlarm") + "|" + Text(f, "cboVoice") + "|" + Ui.Get<DateTimePicker>(f, "dtpInterval").Value.ToString("HH:mm:ss"));
            // In the information window the fields are disabled, so nothing can be changed from
            // there.
            Assert.False(Ui.Get<TextBox>(f, "txtLimitUpT").Enabled);
        });
        // The unit byte up to 0x20 is °F; the limits stay stored in °C.
        Poke(16 + 151, 0x13);
        // Worked: 28.0 °C × 9/5 + 32 = 82.4 °F, and 2.0 °C gives 35.6 °F.
        Open(main, "btnParameterInformation", f => Assert.Equal("°F 82.4 35.6", Text(f, "cboUnit") + " " + Text(f, "txtLimitUpT") + " " + Text(f, "txtLimitDownT")));
    }

    [Fact]
    public void ParameterSetWritesNegativeLimitsAndOffsetsAndShowsThemReadBack()
    {
        FrmMain main = Start();
        Open(main, "btnParameterSet", f =>
        {
            // Only the time part counts for the interval: 0:01:30 is 90 seconds, which
            // Class1.Interval holds after the save, as checked at the end.
            Ui.Get<DateTimePicker>(f, "dtpInterval").Value = new DateTime(2000, 1, 1, 0, 1, 30);
            Ui.Get<TextBox>(f, "txtAddress").Text = "7";
            Ui.Get<TextBox>(f, "txtLimitUpT").Text = "-1.5";
            Ui.Get<TextBox>(f, "txtLimitDownT").Text = "-20.5";
            Ui.Get<NumericUpDown>(f, "Num_RegulateT").Value = -0.6m;
            Ui.Get<TextBox>(f, "txtLimitUpH").Text = "90";
            Ui.Get<TextBox>(f, "txtLimitDownH").Text = "10.5";
            Ui.Get<NumericUpDown>(f, "Num_RegulateH").Value = -2.5m;
            Ui.Get<NumericUpDown>(f, "dtpDelay").Value = 2.5m;
            Ui.Get<ComboBox>(f, "cboStop").SelectedIndex = 1;
            Ui.Get<ComboBox>(f, "cboVoice").SelectedIndex = 1;
            Ui.Get<ComboBox>(f, "cboAlarm").SelectedIndex = 2;
            // The only message after a valid save is the clear-logger notice. The stored records
            // are gone after it, so TextBox11 reads 0 and the start state LNG_NoStart.
            Assert.Equal(new[] { Language.LNG_ClearDataLogger }, Save(f));

            byte[] p = Block();
            // The stored bytes are checked by index, and the fields below are checked as the
            // window reads them back, so the whole write and re-read round trip is covered.
            Assert.Equal(new byte[] { 7, 0, 1, 30, 0xFF, 0xF1, 0xFF, 0x33, 0, 0x31, 0, 0 }, new[] { 1, 5, 6, 7, 8, 9, 10, 11, 19, 27, 29, 30 }.Select(i => p[i]));
            Assert.Equal(new byte[] { 0x21, 0x31, 10, 0x31, 0xFA, 0x03, 0x84, 0x00, 0x69, 0xFF, 0xE7 }, p.Skip(148).Take(11));
            // Read back, the limits show one decimal, so 90 becomes 90.0. The negative offsets and
            // the start delay keep both their sign and their half steps.
            Assert.Equal(new object[] { "-1.5", "-20.5", -0.6m, "90.0", "10.5", -2.5m, 2.5m, "0", Language.LNG_NoStart },
                new object[] { Text(f, "txtLimitUpT"), Text(f, "txtLimitDownT"), Ui.Get<NumericUpDown>(f, "Num_RegulateT").Value, Text(f, "txtLimitUpH"),
                    Text(f, "txtLimitDownH"), Ui.Get<NumericUpDown>(f, "Num_RegulateH").Value, Ui.Get<NumericUpDown>(f, "dtpDelay").Value, Text(f, "TextBox11"), Text(f, "TextBox7") });
        });
        // Class1's shared settings follow the saved values: 90 seconds and the upper temperature
        // limit -1.5.
        Assert.Equal(90, Class1.Interval);
        Assert.Equal(-1.5f, Class1.uplimitT);
    }

    [Fact]
    public void FahrenheitLimitsAreStoredInCelsius()
    {
        FrmMain main = Start();
        Open(main, "btnParameterSet", f =>
        {
            // Index 1 of cboUnit selects °F, so the limits typed next are in °F, as TemUnit
            // confirms at the end.
            Ui.Get<ComboBox>(f, "cboUnit").SelectedIndex = 1;
            Ui.Get<TextBox>(f, "txtLimitUpT").Text = "86";
            Ui.Get<TextBox>(f, "txtLimitDownT").Text = "-4";
            Ui.Get<NumericUpDown>(f, "Num_RegulateT").Value = 3;
            Save(f);
            byte[] p = Block();
            // Stored in °C: 86 °F is (86 - 32) × 5/9 = 30 °C, and -4 °F is -20 °C.
            Assert.Equal(new byte[] { 0x01, 0x2C, 0xFF, 0x38 }, p.Skip(8).Take(4));
            Assert.Equal(new byte[] { 0x13, 15 }, p.Skip(151).Take(2));
            // The window shows °F again after reading back, converted once more from the stored
            // °C.
            Assert.Equal("86.0 -4.0", Text(f, "txtLimitUpT") + " " + Text(f, "txtLimitDownT"));
            Assert.Equal(3m, Ui.Get<NumericUpDown>(f, "Num_RegulateT").Value);
        });
        Assert.Equal("°F", Class1.TemUnit);
    }

    [Fact]
    public void ParameterSetRefusesWrongLimitsAndStation()
    {
        // A copy of the whole file lets the last line prove that no refused save wrote a single
        // byte.
        byte[] before = File.ReadAllBytes(Logger);
        FrmMain main = Start();
        Open(main, "btnParameterSet", f =>
        {
            // Each step fixes the previous error and breaks one more field, so each Save meets
            // exactly one error. The order is: upper limit below lower limit, temperature over 85
            // °C, humidity over 100 %RH, an empty humidity lower limit, and an upper limit of only
            // "-", which counts as empty.
            Ui.Get<TextBox>(f, "txtLimitUpT").Text = "2";
            Ui.Get<TextBox>(f, "txtLimitDownT").Text = "5";
            Assert.Equal(new[] { Language.LNG_Temperature + Language.LNG_LimitError }, Save(f));
            Ui.Get<TextBox>(f, "txtLimitUpT").Text = "90";
            Assert.Equal(new[] { Language.LNG_Temperature + Language.LNG_LimitMax + "85°C" }, Save(f));
            Ui.Get<TextBox>(f, "txtLimitUpT").Text = "30";
            Ui.Get<TextBox>(f, "txtLimitUpH").Text = "101";
            Assert.Equal(new[] { Language.LNG_Humidity + Language.LNG_LimitMax + "100%RH" }, Save(f));
            Ui.Get<TextBox>(f, "txtLimitUpH").Text = "80";
            Ui.Get<TextBox>(f, "txtLimitDownH").Text = "";
            Assert.Equal(new[] { Language.LNG_Humidity + Language.LNG_AlarmLowerLimit + Language.LNG_NotEmpty }, Save(f));
            Ui.Get<TextBox>(f, "txtLimitDownH").Text = "30";
            Ui.Get<TextBox>(f, "txtLimitUpT").Text = "-";
            Assert.Equal(new[] { Language.LNG_Temperature + Language.LNG_AlarmUpperLimit + Language.LNG_NotEmpty }, Save(f));
            Ui.Get<TextBox>(f, "txtLimitUpT").Text = "30";
            // A letter typed into the station box is swallowed by marking the key press handled.
            // Text set directly gets past that filter, so 1.5 reaches the save check and is
            // refused there.
            KeyPressEventArgs letter = new KeyPressEventArgs('a');
            Ui.Call(Ui.Get<TextBox>(f, "txtAddress"), "OnKeyPress", letter);
            Assert.True(letter.Handled);
            Ui.Get<TextBox>(f, "txtAddress").Text = "1.5";
            Assert.Equal(new[] { Language.LNG_WrongStation }, Save(f));
        });
        Assert.Equal(before, File.ReadAllBytes(Logger));
    }

    [Fact]
    public void SetIdUserAndClockAreWrittenAndReadBack()
    {
        FrmMain main = Start();
        Open(main, "btnParameterSet", f =>
        {
            Ui.Get<TextBox>(f, "txtID").Text = "AB12";
            Ui.Get<Button>(f, "btnId").PerformClick();
            Ui.Get<TextBox>(f, "txtUser").Text = "Freezer 3";
            Ui.Get<Button>(f, "btnUser").PerformClick();
            Ui.Get<Button>(f, "btnClock").PerformClick();
            byte[] p = Block();
            // The ID is ten ASCII bytes at index 138, padded with spaces; the user text is 100
            // bytes at index 38.
            Assert.Equal("AB12      ", System.Text.Encoding.ASCII.GetString(p, 138, 10));
            Assert.Equal("Freezer 3".PadRight(100), System.Text.Encoding.ASCII.GetString(p, 38, 100));
            // Indexes 31 to 37 form the clock: a two-byte year, high byte first, then month, day,
            // hour, minute and second.
            DateTime clock = new DateTime(p[31] * 256 + p[32], p[33], p[34], p[35], p[36], p[37]);
            // btnClock writes the PC's current time, so the stored clock may be at most five
            // seconds old.
            Assert.InRange((DateTime.Now - clock).TotalSeconds, 0, 5);
            Assert.Equal("AB12", Text(f, "txtID").Trim());
            Assert.Equal("Freezer 3", Text(f, "txtUser").Trim());
            // The window's clock text changes on its own, so the test waits until it shows the
            // written minute.
            Assert.True(Ui.WaitFor(() => Text(f, "txtClock").StartsWith(clock.ToString("yyyy-MM-dd HH:mm"))));
        });
    }

    [Fact]
    public void UnpluggingClosesTheParameterWindowAndPluggingReconnects()
    {
        FrmMain main = Start();
        bool closed = false;
        // A window opened and closed before must not keep the open one from closing.
        Open(main, "btnParameterInformation", f => { });
        Open(main, "btnParameterInformation", f =>
        {
            // Nothing is clicked after the file is moved; the open window must notice the
            // unplugging by itself and hide, so the test waits for it.
            File.Move(Logger, Logger + ".away");
            closed = Ui.WaitFor(() => !f.Visible);
        });
        Assert.True(closed);
        // The main window then shows no logger and disables btnParameterSet.
        Assert.Equal(Language.LNG_NoLogger, Ui.Get<Label>(main, "lblModel").Text);
        Assert.False(Ui.Get<Button>(main, "btnParameterSet").Enabled);

        // Plugging back in must be noticed the same way; the label then names the model read from
        // the logger.
        File.Move(Logger + ".away", Logger);
        Assert.True(Ui.WaitFor(() => Ui.Get<Label>(main, "lblModel").Text == Language.LNG_Connected + "RC-4HC"));
    }

    [Fact]
    public void PluggingInSetsTheClockAndOpensTheRecordsWhenSetTo()
    {
        // Starting unplugged lets the settings be changed in CS and reloaded by ReadSettings
        // before the logger appears.
        File.Move(Logger, Logger + ".away");
        FrmMain main = Start();
        Class1.WriteDT("UPDATE CS SET AutoUpLoad='1', cs_data=1 where num=1");
        Class1.ReadSettings();
        File.Move(Logger + ".away", Logger);
        // Plugging in opens FrmData with no click, and the logger's clock is then at most five
        // seconds behind the PC.
        Assert.True(Ui.WaitFor(() => Application.OpenForms.OfType<FrmData>().Any()));
        byte[] p = Block();
        Assert.InRange((DateTime.Now - new DateTime(p[31] * 256 + p[32], p[33], p[34], p[35], p[36], p[37])).TotalSeconds, 0, 5);
    }

    [Fact]
    public void RecordsRunFromTheStartTimeWithSignedValues()
    {
        // These bytes replace the first record at offset 256 with a negative temperature. ReadData
        // must read them as signed values, giving -12.3 °C and 50 %RH.
        Poke(256, 0xFF, 0x85, 0x01, 0xF4);
        Start();
        System.Data.DataTable dt = Comm.ReadData();
        // 48 records, 15 minutes apart from 8:00, end at 19:45: 47 steps × 15 minutes = 11 h 45
        // min.
        Assert.Equal(48, dt.Rows.Count);
        Assert.Equal(new object[] { new DateTime(2026, 12, 13, 8, 0, 0), -12.3f, 50f }, dt.Rows[0].ItemArray);
        Assert.Equal(new DateTime(2026, 12, 13, 19, 45, 0), dt.Rows[47]["time"]);
        // A model without humidity has none in its records.
        Poke(0, (byte)'R', (byte)'C', (byte)'-', (byte)'4', 0, 0);
        // The first six bytes now hold a model name followed by zero bytes. ReadLogger re-reads it
        // so that ReadData leaves the humidity column DBNull.
        Comm.ReadLogger();
        Assert.Equal(DBNull.Value, Comm.ReadData().Rows[0]["hum"]);
    }
}
