/*
 * Sends the e-mail settings window's test mail to a local SMTP server started as an aiosmtpd child
 * process, then checks both the message texts and what the server printed. The server's output is
 * gathered into received by a background reader. Received and the output handler therefore lock
 * the same builder. Test seeds recipients in ReceiveT, reloads the settings, fills the server and
 * sender fields and clicks btntest.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using RC_4H;
using Xunit;

/// <summary>The test mail against a real SMTP server: aiosmtpd on 127.0.0.1:2525, which prints each message it receives.</summary>
public class MailTests : UiTest
{
    private readonly StringBuilder received = new StringBuilder();

    private Process StartServer()
    {
        // -u turns off Python's output buffering so each printed line arrives at once; -n runs
        // aiosmtpd without changing its user.
        Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:2525")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true
        });
        // The handler runs on another thread, so every append is locked against Received.
        server.OutputDataReceived += (s, e) => { lock (received) { received.AppendLine(e.Data); } };
        server.BeginOutputReadLine();
        // Waits until a TCP connection succeeds, so no mail is sent before the server listens.
        Assert.True(Ui.WaitFor(() =>
        {
            try
            {
                new TcpClient("127.0.0.1", 2525).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }, 20));
        return server;
    }

    private string Received()
    {
        lock (received)
        {
            return received.ToString();
        }
    }

    private System.Collections.Generic.List<string> Test(params bool[] checks)
    {
        FrmMain main = Start();
        for (int i = 0; i < checks.Length; i++)
        {
            // Recipient i gets an address built from i, and its chk is 1 or 0 according to
            // checks[i].
            Class1.WriteDT("INSERT INTO ReceiveT(ReceiveMail,chk) VALUES ('r" + i + "@example.com','" + (checks[i] ? 1 : 0) + "')");
        }
        Class1.ReadSettings();
        System.Collections.Generic.List<string> shown = null;
        Open(main, "btnSystemEmailSet", f =>
        {
            Ui.Get<TextBox>(f, "txtSmtp").Text = "127.0.0.1";
            Ui.Get<TextBox>(f, "txtPort").Text = "2525";
            Ui.Get<TextBox>(f, "txtEmail").Text = "logger@example.com";
            Ui.Get<TextBox>(f, "txtPassword").Text = "secret";
            Ui.Get<TextBox>(f, "txtReWrite").Text = "secret";
            // Tab 1 holds btntest, and a button on a hidden tab page does not click.
            Ui.Get<TabControl>(f, "TabControl1").SelectedIndex = 1;
            shown = Ui.Run(() => Ui.Get<Button>(f, "btntest").PerformClick());
        });
        return shown;
    }

    [Fact]
    public void TestMailGoesToTheCheckedRecipients()
    {
        Process server = StartServer();
        try
        {
            // Only the first and third recipients are checked, and the To header lists exactly
            // those two, r0 and r2.
            Assert.Equal(new[] { Language.LNG_SendSuccess }, Test(true, false, true));
            // The debugging server prints END MESSAGE after each message, so waiting for it means
            // the whole mail has arrived.
            Assert.True(Ui.WaitFor(() => Received().Contains("END MESSAGE")));
            Assert.Contains("From: logger@example.com", Received());
            Assert.Contains("To: r0@example.com, r2@example.com" + Environment.NewLine, Received());
            Assert.Contains(Language.LNG_TestSubject, Received());
        }
        finally
        {
            // The server is killed even when an assert fails, so its port is free for the next
            // test.
            server.Kill();
            server.WaitForExit();
        }
    }

    [Fact]
    public void NoCheckedRecipientSendsNothing()
    {
        Process server = StartServer();
        try
        {
            Assert.Equal(new[] { Language.LNG_NoRecipient }, Test(false));
            // The half-second pause gives a wrongly sent mail time to show up in the output before
            // the check.
            System.Threading.Thread.Sleep(500);
            Assert.DoesNotContain("MESSAGE", Received());
        }
        finally
        {
            server.Kill();
            server.WaitForExit();
        }
    }

    [Fact]
    public void StoppedServerSaysTheMailWasNotSent()
    {
        // No server is started here, so the connection fails and the single message starts with
        // LNG_SendFail.
        string shown = Assert.Single(Test(true));
        Assert.StartsWith(Language.LNG_SendFail, shown);
    }
}
