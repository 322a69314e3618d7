/*
 * Drives the wizard to its summary page, mostly by pressing Skip on the mouse connection page once
 * the mouse is found. The tests check the summary's labels for no device, a keyboard PID and a
 * passed mouse. They also check the sleep state the program leaves behind, Start Again back to the
 * welcome page, and Close starting the program named in the registry. Each test runs its own
 * Wizard and disposes it, which closes the pages the test left open.
 */
using System.Diagnostics;
using System.IO;
using AtherisCustomerFWU;
using Microsoft.Win32;
using Xunit;
using static Wizard;

public class SummaryTests
{
    /// <summary>
    /// Welcome, then Skip on the mouse connection page once it has found the mouse.
    /// </summary>
    static FormSummary SkipToSummary(Wizard wizard)
    {
        ConectAtherisMS connect = wizard.ToMousePage();
        // While the wizard runs, the program keeps the system and the display awake; on the
        // summary this falls back to ES_CONTINUOUS alone.
        Assert.Equal(ES_CONTINUOUS | ES_SYSTEM_REQUIRED | ES_DISPLAY_REQUIRED, SleepState());
        // On this page buttonCancel is the Skip button.
        Click(connect, "buttonCancel");
        return wizard.Page<FormSummary>();
    }

    [Fact]
    public void SummaryAfterSkipNamesNoDeviceLetsTheSystemSleepAndExits()
    {
        using (Wizard wizard = new Wizard())
        {
            FormSummary summary = SkipToSummary(wizard);
            Assert.Equal(Str("finished"), Text(summary, "labelupdatefinish"));
            Assert.Equal(Str("nodevupdated"), Text(summary, "labeldevupdatenew"));
            Assert.False(Visible(summary, "labeldev1"));
            Assert.Equal(ES_CONTINUOUS, SleepState());
            Click(summary, "buttonClose");
            Assert.True(wizard.Ended());
        }
    }

    [Fact]
    public void SummaryNamesTheUpdatedMouseByItsPid()
    {
        // With PID 0248 in both the package and the host file, the summary names the keyboard
        // device instead of the mouse.
        WithPackage(new object[] { "MousePID", "0248" }, () =>
        {
            using (Wizard wizard = new Wizard("mouse_pid=0248"))
            {
                ConectAtherisMS connect = wizard.ToMousePage();
                // Marking the mouse as passed before Skip makes the summary report an updated
                // device rather than none.
                Common.MousePass = true;
                Click(connect, "buttonCancel");
                FormSummary summary = wizard.Page<FormSummary>();
                Assert.Equal(Str("updatefinish"), Text(summary, "labelupdatefinish"));
                Assert.Equal(Str("protypekbname"), Text(summary, "labeldev1"));
                Assert.False(Visible(summary, "labeldev2"));
            }
        });
    }

    [Fact]
    public void StartAgainOpensWelcome()
    {
        using (Wizard wizard = new Wizard())
        {
            Click(SkipToSummary(wizard), "myButtonstartagain");
            wizard.Page<FormWelcome>();
        }
    }

    [Fact]
    public void ExitStartsTheProgramTheRegistryNames()
    {
        // The temp file is deleted at once, so only its later existence proves the started program
        // ran.
        string marker = Path.GetTempFileName();
        File.Delete(marker);
        string program = Path.GetTempFileName();
        // A shell script that only creates the marker file stands in for the program that Close
        // starts.
        File.WriteAllText(program, "#!/bin/sh\ntouch " + marker + "\n");
        Process.Start("chmod", "+x " + program).WaitForExit();
        // Close looks up the program to start under this key, in its UIExePath value.
        const string key = @"SOFTWARE\Wow6432Node\Ixtelin\Synapse3\IxtelinSynapse";
        Registry.LocalMachine.CreateSubKey(key).SetValue("UIExePath", program);
        try
        {
            using (Wizard wizard = new Wizard())
            {
                FormSummary summary = SkipToSummary(wizard);
                Click(summary, "buttonClose");
                // The program is started without waiting for it, so the test polls for the marker.
                WaitUntil(() => File.Exists(marker));
                Assert.True(summary.IsDisposed);
                Assert.True(wizard.Ended());
            }
        }
        finally
        {
            // Removing the key keeps Close in the other tests from starting the script.
            Registry.LocalMachine.DeleteSubKeyTree(key);
        }
    }
}
