/*
 * Starts the application through App and checks the licence state it comes up in: the dialogs
 * shown at startup, which toolbar tools the main window offers, and that a code entered in the
 * licence dialog turns no feature on. The main window's toolbar manager is a private field, so it
 * is reached by reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using VMM;
using Xunit;

public class StartupTests
{
    static UltraToolbarsManager ParentTools()
    {
        // Program.MdiMain is read as an ExplorerParentView here; utmParent is a non-public
        // instance field, so reflection is needed to reach it.
        return (UltraToolbarsManager)typeof(ExplorerParentView).GetField("utmParent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Program.MdiMain);
    }

    [Fact]
    public void MainWindowComesUpBehindTheLicenceCheckWithLicensedToolsOff()
    {
        App.Start();
        // Startup shows a message box first and then the licence dialog, in that order, and the
        // first startup message names the unlicensed state.
        Assert.Equal(new[] { "MessageBoxForm", "LicenseAndSupport" }, App.StartupModals);
        Assert.Contains("unlicensed", App.StartupMessages[0]);
        App.Do(() =>
        {
            UltraToolbarsManager tools = ParentTools();
            Assert.False(tools.Tools["Database"].SharedProps.Visible);
            Assert.True(tools.Tools["DataFile"].SharedProps.Visible);
            Assert.False(tools.Tools["OpenFile"].SharedProps.Enabled);
            Assert.False(tools.Tools["OpenSetup"].SharedProps.Enabled);
            Assert.False(tools.Tools["NewSetup"].SharedProps.Enabled);
            // Once the startup dialogs have been answered, only the main window is still open.
            Assert.Single(Application.OpenForms.Cast<Form>());
        });
    }

    [Fact]
    public void CodeEnteredInLicenceDialogLeavesEveryFeatureOff()
    {
        App.Start();
        App.ClearMessages();
        App.Answer(f =>
        {
            if (!(f is LicenseAndSupport)) return false;
            Control[] code = f.Controls.Find("textBoxNewCode", true);
            code[0].Text = "AAAA-BBBB-CCCC-DDDD";
            // The click and the closing result are posted with BeginInvoke so they run later on
            // the dialog's thread, not inside the answer callback; setting DialogResult closes the
            // modal dialog, which lets the ShowDialog call below return.
            f.BeginInvoke(new Action(() =>
            {
                ((Button)f.Controls.Find("buttonEnterCode", true)[0]).PerformClick();
                f.DialogResult = DialogResult.OK;
            }));
            return true;
        });
        App.Do(() => new LicenseAndSupport(LicenseAndSupport.ShowTab.License).ShowDialog(Program.MdiMain));
        Assert.Contains(App.Messages, m => m.Contains("not valid"));
        // A rejected code must leave every licensed feature off, evaluation mode included.
        Assert.False(LicenseSettings.EditSetupsEnabled || LicenseSettings.ViewMeasurementsEnabled || LicenseSettings.QuickReportsEnabled
                     || LicenseSettings.DatabaseEnabled || LicenseSettings.IsEvaluation);
        Assert.Empty(App.Errors);
    }
}
