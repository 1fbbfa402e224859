/*
 * Holds the process-wide static state that the windows share. It keeps the connected logger's
 * model, interval, unit and limits, which Comm.ReadLogger fills in. It keeps the settings and mail
 * parameters loaded from a SQL Server Compact database, along with temperature helpers and a mail
 * sender. ReadSettings must run before the settings fields match the database; until then they
 * keep their initial values. UpDateCS runs any SQL with positional @p0, @p1 parameters, and it
 * also builds the schema on first run. sendEmail takes an EmailParameter and a recipient list,
 * normally EP and EAlist after ReadSettings.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlServerCe;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;

namespace RC_4H
{
    /// <summary>
    /// The program's shared state: the connected logger, the settings kept in the database, the
    /// conversions between °C and °F, and the mail.
    /// </summary>
    public static class Class1
    {
        #region 记录仪状态
        /// <summary>
        /// Empty until a logger is read; IsHumidityModel compares it with the Language model names,
        /// so "" matches none of them.
        /// </summary>
        public static string Model = "";
        /// <summary>
        /// Seconds between records; ReadData spaces the point times by this value.
        /// </summary>
        public static int Interval = 10;
        public static string str_Interval = "";
        public static int RecordingCapacity = 16000;
        /// <summary>
        /// CtoF and FtoC test for exactly "°F", so any other text, "°C" included, is treated as
        /// Celsius by CtoF.
        /// </summary>
        public static string TemUnit = "°C";
        /// <summary>
        /// The four limits have no initializer and stay 0 until a logger is read.
        /// </summary>
        public static float uplimitT;
        public static float downlimitT;
        public static float uplimitH;
        public static float downlimitH;
        /// <summary>
        /// These start at what SetTempV("°C") produces: 85, -40, 100 and 0.
        /// </summary>
        public static float maxT = 85;
        public static float minT = -40;
        public static float maxH = 100;
        public static float minH = 0;
        /// <summary>
        /// FrmMain sets this to the chosen parameter window's title text while that window is open,
        /// and back to "" afterwards.
        /// </summary>
        public static string nowWork = "";
        /// <summary>
        /// FrmMain sets this to true when the logger is lost or cannot be reread; nothing in this
        /// class resets it.
        /// </summary>
        public static bool closeFrmP = false;
        /// <summary>
        /// A fixed en-US culture, whose decimal separator is a point whatever the machine's
        /// regional settings are.
        /// </summary>
        public static System.Globalization.CultureInfo cultureInfoUS = new System.Globalization.CultureInfo("en-US");

        /// <summary>True for the models that record humidity as well as temperature.</summary>
        public static bool IsHumidityModel()
        {
            // The match is exact and case-sensitive; RC-4, RC_4 and RC-5 are absent, so they count
            // as temperature-only.
            return Model == Language.LNG_RC4HA || Model == Language.LNG_RC4HC || Model == Language.LNG_RC4HD || Model == Language.LNG_RC4HE || Model == Language.LNG_EC4A || Model == Language.LNG_EC4C;
        }
        #endregion

        #region 设置
        /// <summary>
        /// autoupload and synchronous are loaded by ReadSettings; autoUpNum is not, and while it
        /// stays false FrmMain's auto upload opens the data window.
        /// </summary>
        public static bool autoupload = false;
        public static bool synchronous = false;
        public static bool autoUpNum = false;
        /// <summary>
        /// .NET date and time format strings, replaced by the DateType and TimeType columns when
        /// ReadSettings finds a row.
        /// </summary>
        public static string datetype = "yyyy-MM-dd";
        public static string timetype = "HH:mm:ss";
        /// <summary>The settings database: the setting Database of the config, else beside the program.</summary>
        public static string DataBase = ConfigurationManager.AppSettings["Database"] ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RC_4H.sdf");

        /// <summary>
        /// A class, so EP is one shared object that every reader and writer sees. The port is kept
        /// as text and only converted when sending.
        /// </summary>
        public class EmailParameter
        {
            public string smtp = "";
            public string port = "";
            public string sende = "";
            public string pwd = "";
            public string topic = "";
            public bool chk1, chk2, chk3, chk4, chk5, chk6;
        }

        /// <summary>
        /// A value type: EAlist stores copies, which lets ReadSettings reuse the single EA field
        /// for every row.
        /// </summary>
        public struct EmailAdd
        {
            public string email;
            public bool chk;
        }

        public static EmailParameter EP = new EmailParameter();
        public static EmailAdd EA;
        public static List<EmailAdd> EAlist = new List<EmailAdd>();
        #endregion

        #region 温度换算
        /// <summary>°C to the unit; unchanged unless the unit is °F.</summary>
        public static float CtoF(float value, string unit)
        {
            if (unit == "°F")
            {
                // Example: 25 °C gives 25 * 9 / 5 + 32 = 77 °F, and -40 °C stays -40.
                return value * 9 / 5 + 32;
            }
            return value;
        }

        /// <summary>A value in the unit to °C; 666 when the unit is neither °C nor °F.</summary>
        public static float FtoC(float value, string unit)
        {
            if (unit == "°F")
            {
                // Example: 77 °F gives (77 - 32) * 5 / 9 = 25 °C.
                return (value - 32) * 5 / 9;
            }
            if (unit == "°C")
            {
                return value;
            }
            return 666;
        }

        /// <summary>The valid temperature range, -40 to 85 °C, in the unit.</summary>
        public static void SetTempV(string unit)
        {
            // With "°F" this gives 185 and -40; with any other unit it gives 85 and -40.
            maxT = CtoF(85, unit);
            minT = CtoF(-40, unit);
            // The humidity range does not depend on the unit.
            maxH = 100;
            minH = 0;
        }

        /// <summary>The delay code in hours: the high hex digit is whole hours, a low digit other than 0 a half hour.</summary>
        public static float DelayValue(byte code)
        {
            // Example: 0x25 gives 2 + 0.5 = 2.5 hours, and 0x30 gives 3. Any nonzero low digit
            // adds only 0.5, so 0x21 and 0x29 both give 2.5; the most is 0xF1 to 0xFF, which give
            // 15.5.
            return (code >> 4) + ((code & 0x0F) == 0 ? 0 : 0.5f);
        }
        #endregion

        #region 数据库
        private static string ConnString
        {
            // Built on every use from DataBase, so changing DataBase before a call redirects that
            // call.
            get { return "Data Source=" + DataBase; }
        }

        /// <summary>Reads the settings from the database, creating it from schema.sql when it is missing.</summary>
        public static void ReadSettings()
        {
            if (!File.Exists(DataBase))
            {
                // Creates an empty database file; schema.sql must sit beside the program.
                new SqlCeEngine(ConnString).CreateDatabase();
                // The split is on every ';', so no statement may hold a ';' inside a literal.
                foreach (string sql in File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")).Split(';'))
                {
                    // Skips blank pieces, such as the one after the final ';'.
                    if (sql.Trim() != "")
                    {
                        // UpDateCS swallows errors and its result is ignored here, so a failing
                        // statement does not stop the rest.
                        UpDateCS(sql);
                    }
                }
            }
            using (SqlCeConnection conn = new SqlCeConnection(ConnString))
            {
                conn.Open();
                // Only the row with num = 1 holds these settings.
                SqlCeCommand cmd = new SqlCeCommand("SELECT AutoUpLoad, cs_data, DateType, TimeType FROM CS WHERE num=@p0", conn);
                cmd.Parameters.AddWithValue("@p0", 1);
                using (SqlCeDataReader dr = cmd.ExecuteReader())
                {
                    // With no such row the fields keep their earlier values.
                    if (dr.Read())
                    {
                        // Only the value 1 counts as on; any other number is off.
                        autoupload = Convert.ToInt32(dr["AutoUpLoad"]) == 1;
                        synchronous = Convert.ToInt32(dr["cs_data"]) == 1;
                        datetype = dr["DateType"].ToString();
                        timetype = dr["TimeType"].ToString();
                    }
                }
                // Only the first row of EmailT is read.
                cmd = new SqlCeCommand("SELECT smtp, sendemail, pwd, topic, chk1, chk2, chk3, chk4, chk5, chk6 FROM EmailT", conn);
                using (SqlCeDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        // smtp holds "host&port".
                        string[] smtp = dr["smtp"].ToString().Split('&');
                        // Example: "smtp.host&25" gives host "smtp.host" and port "25"; text
                        // without '&' gives an empty port.
                        EP.smtp = smtp[0];
                        EP.port = smtp.Length > 1 ? smtp[1] : "";
                        EP.sende = dr["sendemail"].ToString();
                        EP.pwd = dr["pwd"].ToString();
                        EP.topic = dr["topic"].ToString();
                        EP.chk1 = Convert.ToBoolean(dr["chk1"]);
                        EP.chk2 = Convert.ToBoolean(dr["chk2"]);
                        EP.chk3 = Convert.ToBoolean(dr["chk3"]);
                        EP.chk4 = Convert.ToBoolean(dr["chk4"]);
                        EP.chk5 = Convert.ToBoolean(dr["chk5"]);
                        EP.chk6 = Convert.ToBoolean(dr["chk6"]);
                    }
                }
                cmd = new SqlCeCommand("SELECT ReceiveMail, Chk FROM ReceiveT", conn);
                // Cleared first, so a second ReadSettings does not duplicate recipients.
                EAlist.Clear();
                using (SqlCeDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        EA.email = dr["ReceiveMail"].ToString();
                        EA.chk = Convert.ToBoolean(dr["Chk"]);
                        // Add stores a copy of EA, so overwriting EA for the next row does not
                        // change earlier entries.
                        EAlist.Add(EA);
                    }
                }
            }
        }

        /// <summary>Runs the SQL on the settings database, with values for @p0, @p1 and so on; true on success.</summary>
        public static bool UpDateCS(string sql, params object[] values)
        {
            // Any exception, from opening the database or from the SQL, yields false instead of
            // propagating.
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(ConnString))
                {
                    conn.Open();
                    SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                    // Value i binds to @p plus i; for example, UpDateCS("UPDATE CS SET
                    // AutoUpLoad=@p0 WHERE num=@p1", 1, 1).
                    for (int i = 0; i < values.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("@p" + i, values[i]);
                    }
                    cmd.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The same as UpDateCS without parameters.
        /// </summary>
        public static bool WriteDT(string sql)
        {
            return UpDateCS(sql);
        }
        #endregion

        #region 邮件
        /// <summary>Sends one message through ep's SMTP server to the checked recipients of list.</summary>
        public static void sendEmail(EmailParameter ep, List<EmailAdd> list, bool test)
        {
            try
            {
                using (MailMessage mail = new MailMessage())
                {
                    // An empty or malformed sender throws here, and the catch below handles it.
                    mail.From = new MailAddress(ep.sende);
                    foreach (EmailAdd item in list)
                    {
                        // Unchecked addresses are skipped; if none is checked, the message has no
                        // recipient and sending throws.
                        if (item.chk)
                        {
                            mail.To.Add(item.email);
                        }
                    }
                    mail.Subject = test ? Language.LNG_TestSubject : ep.topic;
                    // Only the test message has a body; a real message carries just ep.topic.
                    mail.Body = test ? Language.LNG_TestBody : "";
                    // An empty or non-numeric port throws here and ends up in the catch.
                    SmtpClient client = new SmtpClient(ep.smtp, Convert.ToInt32(ep.port));
                    client.Credentials = new NetworkCredential(ep.sende, ep.pwd);
                    client.Send(mail);
                }
                // Only a test reports its outcome; a normal send succeeds or fails silently.
                if (test)
                {
                    MessageBox.Show(Language.LNG_SendSuccess);
                }
            }
            catch (Exception ex)
            {
                if (test)
                {
                    MessageBox.Show(Language.LNG_SendFail + ex.Message);
                }
            }
        }
        #endregion
    }
}
