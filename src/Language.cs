/*
 * Supplies the English texts of the windows and the logger model names as public static fields.
 * They are fields, not constants, so code can replace any text at run time, and every later read
 * sees the new value. Several texts carry leading or trailing spaces or a colon, because other
 * code appends them to names or values. Some strings serve as more than labels: the model names
 * and the parameter window titles are compared or stored elsewhere, so changing them changes
 * behaviour as well as display.
 */
namespace RC_4H
{
    /// <summary>
    /// The texts of the windows, in English. The model names are the names that a logger reports.
    /// </summary>
    public static class Language
    {
        #region 型号
        /// <summary>
        /// Class1.IsHumidityModel compares these names exactly with the name read from the logger,
        /// so their spelling and case must match what the device reports.
        /// </summary>
        public static string LNG_RC4 = "RC-4";
        /// <summary>
        /// RC-4 and RC_4 differ only in the hyphen; each matches only its own spelling, and neither
        /// is a humidity model.
        /// </summary>
        public static string LNG_RC_4 = "RC_4";
        public static string LNG_RC4HA = "RC-4HA";
        public static string LNG_RC4HC = "RC-4HC";
        public static string LNG_RC4HD = "RC-4HD";
        public static string LNG_RC4HE = "RC-4HE";
        public static string LNG_EC4A = "EC-4A";
        public static string LNG_EC4C = "EC-4C";
        public static string LNG_RC5 = "RC-5";
        #endregion

        #region 主窗口
        public static string LNG_MainTitle = "Temperature and humidity data logger";
        public static string LNG_DataAnalysis = "Data";
        /// <summary>
        /// FrmMain appends the model name to this text, giving for example "Connected: RC-4HA".
        /// </summary>
        public static string LNG_Connected = "Connected: ";
        public static string LNG_NoLogger = "No data logger connected";
        #endregion

        #region 参数
        /// <summary>
        /// Both titles serve as button texts and as the Class1.nowWork value that FrmMain passes to
        /// the parameter window, so retranslating them changes that value too.
        /// </summary>
        public static string LNG_ParameterInformation = "Parameter information";
        public static string LNG_ParameterSet = "Parameter set";
        public static string LNG_StationNo = "Station No.";
        public static string LNG_RecordInterval = "Record interval";
        public static string LNG_Temperature = "Temperature";
        public static string LNG_Humidity = "Humidity";
        /// <summary>
        /// The leading space lets these follow a quantity name, giving for example "Temperature
        /// upper limit" or "Humidity offset".
        /// </summary>
        public static string LNG_UpperLimit = " upper limit";
        public static string LNG_LowerLimit = " lower limit";
        public static string LNG_AlarmUpperLimit = " alarm upper limit";
        public static string LNG_AlarmLowerLimit = " alarm lower limit";
        public static string LNG_Regulate = " offset";
        public static string LNG_LastOnlineTime = "Last online time";
        public static string LNG_WorkStatus = "Work status";
        public static string LNG_StartTime = "Start time";
        public static string LNG_StopByButton = "Stop by button";
        public static string LNG_RecordedCount = "Recorded points";
        public static string LNG_Exit = "Exit";
        public static string LNG_Save = "Save";
        /// <summary>
        /// This warning and LNG_ClearDataLogger match Comm.WritePar, which resets the recorded
        /// count to zero along with the parameters.
        /// </summary>
        public static string LNG_SaveParamterWarning = "Save writes the parameters to the logger and clears its records.";
        public static string LNG_ClockOfDataLogger = "Set clock";
        public static string LNG_Permit = "Permit";
        public static string LNG_Prohibit = "Prohibit";
        public static string LNG_3Time = "3 times";
        public static string LNG_10Time = "10 times";
        public static string LNG_RecordProperty = "Record property";
        public static string LNG_ExpectedStopTime = "Expected stop time";
        public static string LNG_RecordTimeLength = "Record time length";
        public static string LNG_UserInformation = "User information";
        /// <summary>
        /// The hundred characters match the 100 bytes that Comm.WriteUser writes.
        /// </summary>
        public static string LNG_InputCharacters = "Up to 100 characters";
        /// <summary>
        /// The ten characters match the 10 bytes that Comm.WriteID writes.
        /// </summary>
        public static string LNG_IDLength = "10 letters or digits";
        public static string LNG_SetUserInformation = "Set user information";
        public static string LNG_Clock = "Clock";
        public static string LNG_ActualStopTime = "Actual stop time";
        public static string LNG_ModelPassword = "Model";
        public static string LNG_TotalSpace = "Total space";
        public static string LNG_Number = "ID";
        public static string LNG_SetNumber = "Set ID";
        public static string LNG_DelayTime = "Delay time";
        public static string LNG_AlarmSetting = "Alarm setting";
        public static string LNG_VoiceSet = "Sound";
        public static string LNG_TemUnit = "Temperature unit";
        public static string LNG_NoStart = "Not started";
        public static string LNG_Start = "Started";
        public static string LNG_Stop = "Stopped";
        public static string LNG_DelayStart = "Delayed start";
        public static string LNG_NotStopped = "Not stopped";
        /// <summary>
        /// The day, hour and minute units carry spaces on both sides, and the second unit a leading
        /// space, so numbers can stand between them without extra spacing.
        /// </summary>
        public static string LNG_Day = " d ";
        public static string LNG_Hour = " h ";
        public static string LNG_Minute = " min ";
        public static string LNG_Second = " s";
        public static string LNG_WrongStation = "The station number must be 0 to 255.";
        /// <summary>
        /// Starts with a space and ends with a full stop, so it follows the name of an empty field.
        /// </summary>
        public static string LNG_NotEmpty = " may not be empty.";
        /// <summary>
        /// Starts with a colon because it follows the name of the quantity whose limits conflict.
        /// </summary>
        public static string LNG_LimitError = ": the upper limit must be above the lower limit.";
        /// <summary>
        /// Ends with a space so the permitted limit value can be appended.
        /// </summary>
        public static string LNG_LimitMax = " upper limit may be at most ";
        public static string LNG_LimitMin = " lower limit may be at least ";
        public static string LNG_ClearDataLogger = "Saving the parameters clears the records in the logger. Continue?";
        public static string LNG_Prompts = "Prompt";
        #endregion

        #region 曲线
        public static string LNG_Over = "Over";
        public static string LNG_Below = "Below";
        public static string LNG_Time = "Time";
        public static string LNG_Both = "Both";
        #endregion

        #region 系统及邮件设置
        /// <summary>
        /// Serves both as the main window's fourth button text and as a window heading.
        /// </summary>
        public static string LNG_SystemEmailSet = "System and e-mail settings";
        public static string LNG_SystemSet = "System";
        public static string LNG_EmailParameterSet = "E-mail";
        public static string LNG_SelfSynchronizingClock = "Self-synchronizing clock";
        public static string LNG_AutoSet = "Auto upload";
        public static string LNG_AutoSetError = "The auto upload setting could not be saved.";
        public static string LNG_Synchronous = "The clock setting could not be saved.";
        public static string LNG_DateFormat = "Date format";
        public static string LNG_TimeFormat = "Time format";
        public static string LNG_Default = "Default";
        public static string LNG_Define = "Custom";
        public static string LNG_SendEmail = "Sender";
        public static string LNG_Password = "Password";
        public static string LNG_ReEnter = "Re-enter";
        public static string LNG_Topic = "Subject";
        public static string LNG_Attachment = "Attachment";
        public static string LNG_ReceiverAddress = "Recipients";
        public static string LNG_ADD = "Add";
        public static string LNG_Delete = "Delete";
        public static string LNG_SaveE = "Save";
        public static string LNG_Test = "Test";
        public static string LNG_SMTP = "The SMTP server of the sender, for example mail.example.com";
        public static string LNG_Port = "Port";
        public static string LNG_Select = "Add to subject";
        public static string LNG_SaveSuccess = "Saved.";
        public static string LNG_SaveError = "Could not be saved.";
        /// <summary>
        /// The check counts recipients with their checkbox set, which sendEmail also uses to pick
        /// the To list.
        /// </summary>
        public static string LNG_MaximumAddress = "At most three recipients can be checked.";
        public static string LNG_EmailPrompt = "E-mail address of the recipient:";
        public static string LNG_EAddressError = "This is not a valid e-mail address.";
        public static string LNG_Rename = "This address is in the list already.";
        public static string LNG_DeleteSure = "Delete the checked recipients?";
        public static string LNG_SelectDelectAdd = "Check the recipients to delete first.";
        public static string LNG_ParameterMiss = "Fill in the SMTP server, the sender and the password.";
        public static string LNG_PasswordError = "The password is empty or the two entries differ.";
        public static string LNG_SmtpPort = "Fill in the SMTP port.";
        public static string LNG_SmtpNull = "Fill in the SMTP server.";
        public static string LNG_SendAddressNull = "Fill in the sender.";
        public static string LNG_NoRecipient = "Check at least one recipient.";
        /// <summary>
        /// Class1.sendEmail uses this subject and body only for a test message; real messages take
        /// the subject from the saved settings.
        /// </summary>
        public static string LNG_TestSubject = "Test of the e-mail settings";
        public static string LNG_TestBody = "This message tests the e-mail settings of the data logger program.";
        public static string LNG_SendSuccess = "The test message was sent.";
        /// <summary>
        /// Ends with a colon and space because sendEmail appends the exception's message to it.
        /// </summary>
        public static string LNG_SendFail = "The message could not be sent: ";
        #endregion
    }
}
