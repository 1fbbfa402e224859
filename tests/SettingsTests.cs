/*
 * Checks the system and e-mail settings window: what each tab stores in the database and reloads
 * into Class1's shared fields, and which inputs it refuses with which message. Click selects the
 * tab page that holds a button before clicking it and passes on the answers for the dialogs that
 * follow. Class1's fields are cleared before ReadSettings or a restart. An assert can then pass
 * only if the value came back from storage.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RC_4H;
using Xunit;

public class SettingsTests : UiTest
{
    private List<string> Click(Form f, string button, params System.Action<Form>[] answers)
    {
        // A button on a hidden tab page does not click.
        Control b = Ui.Get<Button>(f, button);
        Control page = b;
        // Walks up the parents to the enclosing TabPage; the button must sit inside one, or the
        // walk reaches a null parent and throws.
        while (!(page is TabPage))
        {
            page = page.Parent;
        }
        Ui.Get<TabControl>(f, "TabControl1").SelectedTab = (TabPage)page;
        return Ui.Run(() => ((Button)b).PerformClick(), answers);
    }

    private static void Check(Form f, int index, bool value)
    {
        Ui.Get<CheckedListBox>(f, "clstReceive").SetItemChecked(index, value);
    }

    [Fact]
    public void SystemTabKeepsAutoUploadClockAndFormats()
    {
        FrmMain main = Start();
        Open(main, "btnSystemEmailSet", f =>
        {
            Ui.Get<CheckBox>(f, "chkUpload").Checked = true;
            Ui.Get<CheckBox>(f, "chkClock").Checked = true;
            Ui.Get<RadioButton>(f, "rbtnDDefine").Checked = true;
            Ui.Get<TextBox>(f, "txtDDdfine").Text = "dd.MM.yyyy";
            Assert.Equal(new[] { Language.LNG_SaveSuccess }, Click(f, "btnSave"));
        });
        // The window is closed and the fields are cleared before Start, so the asserts below can
        // pass only if the values were saved and reloaded at start.
        main.Close();
        Class1.autoupload = Class1.synchronous = false;
        Class1.datetype = "";
        Start();
        Assert.True(Class1.autoupload);
        Assert.True(Class1.synchronous);
        Assert.Equal("dd.MM.yyyy", Class1.datetype);
        // The time format was left alone and reads back as HH:mm:ss.
        Assert.Equal("HH:mm:ss", Class1.timetype);
    }

    [Fact]
    public void RecipientsAreAddedThroughTheInputBoxAndRefused()
    {
        FrmMain main = Start();
        Open(main, "btnSystemEmailSet", f =>
        {
            // An empty entry and an entry without an at sign are each refused with
            // LNG_EAddressError; the third entry is accepted.
            Assert.Equal(new[] { Language.LNG_EAddressError, Language.LNG_EAddressError },
                Click(f, "btnAdd", Ui.Type(""), Ui.Press(DialogResult.OK), Ui.Type("not an address"), Ui.Press(DialogResult.OK), Ui.Type("b@example.com")));
            Click(f, "btnAdd", Ui.Type("a@example.com"));
            // An address already in the list is refused with LNG_Rename, and the dialog is then
            // cancelled, so the list keeps two entries.
            Assert.Equal(new[] { Language.LNG_Rename }, Click(f, "btnAdd", Ui.Type("a@example.com"), Ui.Press(DialogResult.OK), Ui.Press(DialogResult.Cancel)));
            Assert.Equal(2, Ui.Get<CheckedListBox>(f, "clstReceive").Items.Count);
        });
        // EAlist is cleared so the order asserted below comes from ReceiveT alone.
        Class1.EAlist.Clear();
        Class1.ReadSettings();
        // ReceiveT keeps the order in which they were added, and so does EAlist.
        Assert.Equal(new[] { "b@example.com", "a@example.com" }, Class1.EAlist.Select(x => x.email));
    }

    [Fact]
    public void AtMostThreeRecipientsAreCheckedAndCheckedOnesAreDeleted()
    {
        FrmMain main = Start();
        foreach (string a in new[] { "a", "b", "c", "d" })
        {
            Class1.WriteDT("INSERT INTO ReceiveT(ReceiveMail,chk) VALUES ('" + a + "@example.com','0')");
        }
        Class1.ReadSettings();
        Open(main, "btnSystemEmailSet", f =>
        {
            // Checking items 0, 2 and 3 reaches the limit of three. Checking item 1 then shows
            // LNG_MaximumAddress and leaves it unchecked, as the stored chk values show.
            Check(f, 0, true);
            Check(f, 2, true);
            Check(f, 3, true);
            Assert.Equal(new[] { Language.LNG_MaximumAddress }, Ui.Run(() => Check(f, 1, true)));
        });
        // No save button is clicked, yet ReadSettings finds the checks, so they are stored as they
        // change.
        Class1.ReadSettings();
        Assert.Equal(new[] { true, false, true, true }, Class1.EAlist.Select(x => x.chk));

        Open(main, "btnSystemEmailSet", f =>
        {
            // With item 0 unchecked only c and d stay checked, and btnDelete removes exactly those
            // after OK.
            Check(f, 0, false);
            Click(f, "btnDelete", Ui.Press(DialogResult.OK));
            Assert.Equal(new[] { "a@example.com", "b@example.com" }, Ui.Get<CheckedListBox>(f, "clstReceive").Items.Cast<string>());
        });
        Class1.ReadSettings();
        Assert.Equal(new[] { "a@example.com", "b@example.com" }, Class1.EAlist.Select(x => x.email));
    }

    private static void Fill(Form f, string smtp, string port, string sender, string pwd, string again)
    {
        Ui.Get<TextBox>(f, "txtSmtp").Text = smtp;
        Ui.Get<TextBox>(f, "txtPort").Text = port;
        Ui.Get<TextBox>(f, "txtEmail").Text = sender;
        Ui.Get<TextBox>(f, "txtPassword").Text = pwd;
        Ui.Get<TextBox>(f, "txtReWrite").Text = again;
    }

    [Fact]
    public void EmailTabKeepsServerSenderSubjectAndChecks()
    {
        FrmMain main = Start();
        Open(main, "btnSystemEmailSet", f =>
        {
            Fill(f, "mail.example.com", "587", "logger@example.com", "secret", "secret");
            Ui.Get<TextBox>(f, "txtTopic").Text = "Report";
            // Only chk2 and chk6 read back true, so each of these two checks lands in its own
            // stored flag.
            Ui.Get<CheckedListBox>(f, "clstTopic").SetItemChecked(1, true);
            Ui.Get<CheckedListBox>(f, "clstAttachment").SetItemChecked(3, true);
            Assert.Equal(new[] { Language.LNG_SaveSuccess }, Click(f, "btnok"));
        });
        // A fresh EmailParameter before ReadSettings ensures the asserted values come from
        // storage.
        Class1.EP = new Class1.EmailParameter();
        Class1.ReadSettings();
        Assert.Equal(new object[] { "mail.example.com", "587", "logger@example.com", "secret", "Report" },
            new object[] { Class1.EP.smtp, Class1.EP.port, Class1.EP.sende, Class1.EP.pwd, Class1.EP.topic });
        Assert.Equal(new[] { false, true, false, false, false, true },
            new[] { Class1.EP.chk1, Class1.EP.chk2, Class1.EP.chk3, Class1.EP.chk4, Class1.EP.chk5, Class1.EP.chk6 });
    }

    [Fact]
    public void EmailTabRefusesMissingFieldsMismatchAndMalformedSender()
    {
        FrmMain main = Start();
        Open(main, "btnSystemEmailSet", f =>
        {
            // Refused in turn: a missing SMTP server, a password repeat that differs, and a sender
            // without an at sign.
            Fill(f, "", "25", "logger@example.com", "secret", "secret");
            Assert.Equal(new[] { Language.LNG_ParameterMiss }, Click(f, "btnok"));
            Fill(f, "mail.example.com", "25", "logger@example.com", "secret", "other");
            Assert.Equal(new[] { Language.LNG_PasswordError }, Click(f, "btnok"));
            Fill(f, "mail.example.com", "25", "logger.example.com", "secret", "secret");
            Assert.Equal(new[] { Language.LNG_EAddressError }, Click(f, "btnok"));
        });
        Class1.ReadSettings();
        // Nothing was saved, so the stored SMTP server is still empty.
        Assert.Equal("", Class1.EP.smtp);
    }

    [Fact]
    public void SqlErrorAnswersFalse()
    {
        Start();
        // UpDateCS on a missing table answers false instead of throwing, and WriteDT still works
        // on the same database afterwards.
        Assert.False(Class1.UpDateCS("UPDATE Nowhere SET x=1"));
        Assert.True(Class1.WriteDT("UPDATE CS SET cs_data=1 where num=1"));
    }
}
