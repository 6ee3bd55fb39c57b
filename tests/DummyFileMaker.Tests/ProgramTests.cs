/*
 * Starts the program as a user would and checks three things: the window's first state, the About
 * entry of the system menu, and the F1 help behaviour. Each test runs on FormDriver's UI thread
 * with no INI present. The calls under test block in Application.Run or in a modal loop, so each
 * test first arms a timer that inspects and closes the opened window from inside that loop.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DummyFileMaker.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void StartOpensMainFormWithItsIconAndDefaults()
        {
            // Filled in the tick and asserted only after Run returns, so a failing assertion is
            // not thrown inside the message loop.
            object[] seen = null;
            FormDriver.Run(() =>
            {
                using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var form = Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => f.Visible);
                        // Waits for a visible MainForm and captures its state once; later ticks do
                        // nothing.
                        if (form == null || seen != null) return;
                        seen = new object[]
                        {
                            form.Text, form.Icon.Size,
                            form.Get<RadioButton>("rbKB").Checked, form.Get<RadioButton>("rbRandom").Checked,
                            form.Get<TextBox>("txtFixedHex").Text, form.Get<TextBox>("txtFixedHex").Enabled,
                            form.Get<TextBox>("txtNumberFormat").Text, form.Get<NumericUpDown>("nudCount").Value, form.Get<NumericUpDown>("nudStart").Value,
                            form.Get<TextBox>("txtExtension").Text, form.Get<TextBox>("txtBaseName").Text, form.Get<TextBox>("txtFolder").Text,
                            form.Get<CheckBox>("cbNoOverwrite").Checked, form.Get<Button>("btnStart").Enabled, form.Get<Button>("btnCancel").Enabled,
                        };
                        // Closing the main form ends Application.Run, which lets the entry point
                        // call below return.
                        form.Close();
                    };
                    timer.Start();

                    // Program の Main（Application.Run）がフォームを閉じるまで回る
                    typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
                }
            });

            // The defaults with no INI: KB and random data, hex 00 but disabled, format 0000,
            // count and start 1, extension dat, base name File, the startup folder, the check box
            // off, and only Start enabled.
            Assert.Equal(new object[]
            {
                "Dummy File Maker", new Size(16, 16),
                true, true,
                "00", false,
                "0000", 1m, 1m,
                "dat", "File", Application.StartupPath,
                false, true, false,
            }, seen);
        }

        [Fact]
        public void SystemMenuAboutOpensTheVersionDialogAndOkClosesIt()
        {
            FormDriver.Run(() =>
            {
                using (var form = FormDriver.Open())
                using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    string[] shown = null;
                    timer.Tick += (s, e) =>
                    {
                        // The About dialog is modal, so the tick closes it from inside its own
                        // loop.
                        var about = Application.OpenForms.OfType<AboutForm>().FirstOrDefault(f => f.Visible);
                        if (about == null || shown != null) return;
                        // The owner's name shows that the dialog is owned by the main form.
                        shown = new[] { about.Text, about.Get<Label>("lblProductName").Text, about.Get<Label>("lblVersion").Text, about.Owner?.Name };
                        about.Get<Button>("btnOK").PerformClick();
                    };
                    timer.Start();

                    // システムメニューの「バージョン情報」と同じ WM_SYSCOMMAND / IDM_ABOUT
                    var message = Message.Create(form.Handle, 0x0112, (IntPtr)0xF180, IntPtr.Zero);
                    // WndProc is protected, so it is called by reflection; the call returns only
                    // after the timer has pressed OK.
                    typeof(MainForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { message });

                    // The version label reads "バージョン " followed by the assembly version.
                    string version = typeof(MainForm).Assembly.GetName().Version.ToString();
                    Assert.Equal(new[] { "バージョン情報", "Dummy File Maker", "バージョン " + version, "MainForm" }, shown);
                    // OK closed the dialog, so no visible About window remains.
                    Assert.DoesNotContain(Application.OpenForms.OfType<AboutForm>(), f => f.Visible);
                }
            });
        }

        [Fact]
        public void F1WarnsOnlyWhenTheHelpFileIsMissing()
        {
            string chm = FormDriver.BesideExe(".chm");
            FormDriver.Run(() =>
            {
                using (var form = FormDriver.Open())
                {
                    Func<string[]> pressF1 = () => FormDriver.AnswerDialogs(DialogResult.OK, () =>
                    {
                        // Passes the message and key the way a real F1 press would; a true result
                        // means the form handled the key itself.
                        var args = new object[] { Message.Create(form.Handle, 0x0100, (IntPtr)Keys.F1, IntPtr.Zero), Keys.F1 };
                        Assert.True((bool)typeof(MainForm).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args));
                    }).Where(box => box.StartsWith("ヘルプ|")).ToArray();

                    // With a help file copied beside the executable, no warning may appear. The
                    // finally removes the file even if that check fails, so the second call sees
                    // it missing.
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DummyFileMaker.chm"), chm, true);
                    try
                    {
                        Assert.Empty(pressF1());
                    }
                    finally
                    {
                        File.Delete(chm);
                    }
                    // The warning ends with the full path that was looked for, after a CRLF.
                    Assert.Equal(new[] { "ヘルプ|ヘルプファイルが見つかりません。\r\n" + chm }, pressF1());
                }
            });
        }
    }
}
