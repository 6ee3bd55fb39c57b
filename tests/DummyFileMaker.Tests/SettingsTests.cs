/*
 * Checks the INI round trip. Fields set before the form closes are written beside the executable
 * and read back by the next MainForm. Unreadable values, and keys in a foreign section, leave the
 * defaults in place. FormDriver.Run deletes the INI before and after each test.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DummyFileMaker.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void FieldsSavedOnCloseComeBackAtTheNextStart()
        {
            // A non-ASCII folder name that does not exist on disk; it is only text in the field
            // and must survive saving unchanged.
            string folder = Path.Combine(FormDriver.NewFolder(), "出力先");
            FormDriver.Run(() =>
            {
                // Not in a using: Close disposes this modeless form, and closing is what saves the
                // fields.
                var form = FormDriver.Open();
                form.Get<TextBox>("txtFolder").Text = folder;
                form.Get<TextBox>("txtBaseName").Text = "Sample";
                form.Get<TextBox>("txtNumberFormat").Text = "00";
                form.Get<TextBox>("txtExtension").Text = ".log";
                form.Get<RadioButton>("rbFixed").PerformClick();
                form.Get<TextBox>("txtFixedHex").Text = "3C";
                form.Get<TextBox>("txtSize").Text = "12";
                form.Get<CheckBox>("cbNoOverwrite").Checked = true;
                form.Get<NumericUpDown>("nudCount").Value = 5;
                form.Get<NumericUpDown>("nudStart").Value = 9;
                form.Get<RadioButton>("rbGB").PerformClick();
                // The saved file is read back by the second form below.
                form.Close();

                using (var again = FormDriver.Open())
                {
                    Assert.Equal(folder, again.Get<TextBox>("txtFolder").Text);
                    Assert.Equal("Sample", again.Get<TextBox>("txtBaseName").Text);
                    Assert.Equal("00", again.Get<TextBox>("txtNumberFormat").Text);
                    // Saved as ".log" but loaded back as "log", so the leading dot is dropped.
                    Assert.Equal("log", again.Get<TextBox>("txtExtension").Text);
                    Assert.True(again.Get<RadioButton>("rbFixed").Checked);
                    // Loading rbFixed also re-enables the hex box, just as clicking it does.
                    Assert.True(again.Get<TextBox>("txtFixedHex").Enabled);
                    Assert.Equal("3C", again.Get<TextBox>("txtFixedHex").Text);
                    Assert.Equal("12", again.Get<TextBox>("txtSize").Text);
                    Assert.True(again.Get<CheckBox>("cbNoOverwrite").Checked);
                    Assert.Equal(5m, again.Get<NumericUpDown>("nudCount").Value);
                    Assert.Equal(9m, again.Get<NumericUpDown>("nudStart").Value);
                    Assert.True(again.Get<RadioButton>("rbGB").Checked);
                }
            });
            // Deletes the temporary parent folder that NewFolder created.
            Directory.Delete(Path.GetDirectoryName(folder), true);
        }

        [Fact]
        public void ValuesThatDoNotParseOrStandInAnotherSectionLeaveTheDefaults()
        {
            FormDriver.Run(() =>
            {
                // BaseName under [Other] is ignored. Each [General] value either fails to parse or
                // names no known choice, so the form keeps every default.
                File.WriteAllText(FormDriver.BesideExe(".ini"),
                    "[Other]\r\nBaseName=Wrong\r\n[General]\r\nCanOverwrite=yes\r\nCount=many\r\nStart=\r\nUnit=PB\r\nDataMode=Zero\r\n");

                using (var form = FormDriver.Open())
                {
                    Assert.Equal("File", form.Get<TextBox>("txtBaseName").Text);
                    Assert.False(form.Get<CheckBox>("cbNoOverwrite").Checked);
                    Assert.Equal(1m, form.Get<NumericUpDown>("nudCount").Value);
                    Assert.Equal(1m, form.Get<NumericUpDown>("nudStart").Value);
                    Assert.True(form.Get<RadioButton>("rbKB").Checked);
                    Assert.True(form.Get<RadioButton>("rbRandom").Checked);
                    // Random data stays selected, so the hex box stays disabled.
                    Assert.False(form.Get<TextBox>("txtFixedHex").Enabled);
                }
            });
        }
    }
}
