/*
 * Starts the main window on the sample logger and checks that it shows the connected model and
 * that each button opens its window with the expected texts. Modal windows are checked through
 * Open while they are open and then closed. The data window does not block, so the test finds it
 * among the open forms afterwards.
 */
using System.Linq;
using System.Windows.Forms;
using RC_4H;
using Xunit;

public class StartTests : UiTest
{
    [Fact]
    public void MainWindowOpensEachWindowFromItsButton()
    {
        FrmMain main = Start();
        Assert.Equal(Language.LNG_Connected + "RC-4HC", Ui.Get<Label>(main, "lblModel").Text);

        Form info = Open(main, "btnParameterInformation", f =>
        {
            Assert.Equal(Language.LNG_StationNo, Ui.Get<Label>(f, "Label1").Text);
            Assert.Equal("RC-4HC", Ui.Get<TextBox>(f, "TextBox3").Text);
            // Opened for information, the parameter window hides btnSet; the parameter-set button
            // opens it with btnSet shown.
            Assert.False(Ui.Get<Button>(f, "btnSet").Visible);
        });
        Assert.IsType<FrmParameter>(info);
        Open(main, "btnParameterSet", f => Assert.True(Ui.Get<Button>(f, "btnSet").Visible));
        Form settings = Open(main, "btnSystemEmailSet", f => Assert.Equal(Language.LNG_SystemSet, Ui.Get<TabPage>(f, "TabPage1").Text));
        Assert.Equal(Language.LNG_SystemEmailSet, settings.Text);

        Ui.Get<Button>(main, "btnData").PerformClick();
        // Single fails if no data window or more than one is open.
        FrmData data = Application.OpenForms.OfType<FrmData>().Single();
        Assert.Equal(Language.LNG_DataAnalysis, data.Text);
        Assert.Equal(Language.LNG_Temperature, data.rb2.Text);
    }
}
