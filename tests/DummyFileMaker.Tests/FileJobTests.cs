/*
 * Drives MainForm end to end through FormDriver on the shared UI thread and checks what lands on
 * disk in a temporary folder. Fill loads one valid set of inputs. Each test then changes one thing
 * and presses a button through Press, which answers every message box and records it as
 * "title|body". Files and Read inspect the folder afterwards, and AssertIdle checks that the
 * controls went back to the waiting state. Dispose deletes the folder recursively, so anything a
 * test wrote there is removed with it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DummyFileMaker.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test and calls Dispose after it, so every test gets its
    /// own empty folder and never sees files left by another test.
    /// </summary>
    public class FileJobTests : IDisposable
    {
        /// <summary>
        /// Created when the instance is constructed; Fill points the form at it, so every write and
        /// deletion the form makes stays inside this folder.
        /// </summary>
        private readonly string _folder = FormDriver.NewFolder();

        public void Dispose()
        {
            // Recursive, so the numbered files the form created go too, along with any file a test
            // wrote beside them.
            Directory.Delete(_folder, true);
        }

        // Dummy_007.bin, Dummy_008.bin を 3KB、固定値 A5 で作る入力
        private void Fill(MainForm form)
        {
            // Sets every field any test here changes, including the unit and data radio buttons,
            // so a second call fully restores this baseline.
            form.Get<TextBox>("txtFolder").Text = _folder;
            form.Get<TextBox>("txtBaseName").Text = "Dummy";
            form.Get<TextBox>("txtNumberFormat").Text = "000";
            form.Get<TextBox>("txtExtension").Text = "bin";
            form.Get<NumericUpDown>("nudStart").Value = 7;
            form.Get<NumericUpDown>("nudCount").Value = 2;
            form.Get<TextBox>("txtSize").Text = "3";
            // PerformClick goes through the same click path as the mouse, which checks this button
            // and clears its siblings in the group.
            form.Get<RadioButton>("rbKB").PerformClick();
            form.Get<RadioButton>("rbFixed").PerformClick();
            form.Get<TextBox>("txtFixedHex").Text = "A5";
        }

        private string[] Files()
        {
            // Names only, sorted, so tests can compare against an ordered array whatever order the
            // file system lists them in.
            return Directory.GetFiles(_folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        private byte[] Read(string name)
        {
            return File.ReadAllBytes(Path.Combine(_folder, name));
        }

        /// <summary>
        /// The waiting state a run must return to, whether it finished or was cancelled: Start
        /// available, Cancel not, and the input groups and panels enabled again.
        /// </summary>
        private static void AssertIdle(MainForm form)
        {
            Assert.True(form.Get<Button>("btnStart").Enabled);
            Assert.False(form.Get<Button>("btnCancel").Enabled);
            Assert.True(form.Get<GroupBox>("groupSize").Enabled && form.Get<GroupBox>("groupData").Enabled);
            Assert.True(form.Get<Panel>("panelNaming").Enabled && form.Get<Panel>("panelFolder").Enabled);
        }

        [Fact]
        public void StartWritesNumberedFilesOfTheSizeFilledWithThePattern()
        {
            FormDriver.Run(() =>
            {
                using (var form = FormDriver.Open())
                {
                    Fill(form);
                    var progress = new List<string>();
                    // Records the status text together with the progress value at each change,
                    // because both are reset once the run ends and only this log shows the states
                    // in between.
                    form.Get<Label>("lblStatus").TextChanged += (s, e) => progress.Add(((Label)s).Text + "@" + form.Get<ProgressBar>("progressBar").Value);

                    // Press returns every message box shown during the run, so this means exactly
                    // one completion box and no others.
                    Assert.Equal(new[] { "完了|すべてのファイルを作成しました。" }, form.Press("btnStart"));
                    Assert.Equal(new[] { "Dummy_007.bin", "Dummy_008.bin" }, Files());
                    // 3 KB is 3 × 1024 = 3072 bytes, and each byte must be 0xA5 from the fixed hex
                    // value.
                    Assert.All(Files(), name => Assert.Equal(Enumerable.Repeat((byte)0xA5, 3 * 1024), Read(name)));
                    // While the second of two files was being written, the bar had already moved
                    // off zero, so progress is reported during the run and not only at its end.
                    Assert.Contains(progress, p => p.StartsWith("作成中: Dummy_008.bin (2/2)@") && !p.EndsWith("@0"));
                    // After completion the label and bar are reset, which is why the log above is
                    // needed.
                    Assert.Equal("待機中", form.Get<Label>("lblStatus").Text);
                    Assert.Equal(0, form.Get<ProgressBar>("progressBar").Value);
                    AssertIdle(form);

                    // Second run on the same form: random data, 1 MB, one file. It rewrites
                    // Dummy_007.bin with no question, since cbNoOverwrite was never checked.
                    form.Get<RadioButton>("rbRandom").PerformClick();
                    form.Get<RadioButton>("rbMB").PerformClick();
                    form.Get<TextBox>("txtSize").Text = "1";
                    form.Get<NumericUpDown>("nudCount").Value = 1;
                    Assert.Equal(new[] { "完了|すべてのファイルを作成しました。" }, form.Press("btnStart"));
                    byte[] random = Read("Dummy_007.bin");
                    // 1024 × 1024 = 1048576 bytes for 1 MB.
                    Assert.Equal(1024 * 1024, random.Length);
                    // A megabyte of random bytes covers nearly all 256 values, while fixed data
                    // gives one, so more than 200 distinct values tells the two modes apart.
                    Assert.True(random.Distinct().Count() > 200);
                }
            });
        }

        [Fact]
        public void StartRefusesEachBadInputWithItsOwnMessageAndWritesNothing()
        {
            // A plain file sits in this path, so no folder can be created below it.
            string notAFolder = Path.Combine(_folder, "file");
            var cases = new List<Tuple<Action<MainForm>, string>>
            {
                Tuple.Create<Action<MainForm>, string>(f => f.Get<TextBox>("txtFolder").Text = Path.Combine(notAFolder, "sub"), "フォルダを作成できませんでした。\n"),
                Tuple.Create<Action<MainForm>, string>(f => f.Get<TextBox>("txtBaseName").Text = " ", "ベースファイル名を入力してください。"),
                Tuple.Create<Action<MainForm>, string>(f => f.Get<TextBox>("txtNumberFormat").Text = "", "連番の書式（例: 0000）を入力してください。"),
                Tuple.Create<Action<MainForm>, string>(f => f.Get<TextBox>("txtSize").Text = "0", "サイズの数値は 1 以上の整数で指定してください。"),
                Tuple.Create<Action<MainForm>, string>(f => { f.Get<TextBox>("txtSize").Text = "11"; f.Get<RadioButton>("rbTB").PerformClick(); }, "ファイルサイズは 最大 10TB までです。"),
                Tuple.Create<Action<MainForm>, string>(f => f.Get<TextBox>("txtFixedHex").Text = "G1", "固定値は 00～FF の16進2桁で指定してください。"),
                Tuple.Create<Action<MainForm>, string>(f => f.Get<TextBox>("txtBaseName").Text = "a/b", "ファイル名に使用できない文字が含まれています。\\ / : * ? \" < > | は使用不可です。"),
                Tuple.Create<Action<MainForm>, string>(f => f.Get<TextBox>("txtExtension").Text = "b\\n", "拡張子に使用できない文字が含まれています。"),
                Tuple.Create<Action<MainForm>, string>(f => { f.Get<TextBox>("txtSize").Text = "10"; f.Get<RadioButton>("rbTB").PerformClick(); f.Get<NumericUpDown>("nudCount").Value = 9999; }, "ディスクの空き容量が不足しています。"),
            };

            FormDriver.Run(() =>
            {
                using (var form = FormDriver.Open())
                {
                    // Written before the loop. From then on it must be the only entry in the
                    // folder, which proves that no refused run wrote anything.
                    File.WriteAllText(notAFolder, "");
                    foreach (var bad in cases)
                    {
                        // Fill restores whatever the previous case changed, such as TB or count
                        // 9999, so each case fails only for its own reason.
                        Fill(form);
                        bad.Item1(form);
                        // Single: each bad input gives exactly one box, and the run stops there.
                        string box = form.Press("btnStart").Single();
                        // Only the prefix is compared, which leaves room for anything after the
                        // expected text; the folder message, for instance, ends in a line break.
                        Assert.StartsWith("入力エラー|" + bad.Item2, box);
                        Assert.Equal(new[] { "file" }, Files());
                    }
                }
            });
        }

        [Fact]
        public void OverwriteQuestionNamesTheExistingFilesAndNoLeavesThem()
        {
            FormDriver.Run(() =>
            {
                using (var form = FormDriver.Open())
                {
                    Fill(form);
                    // Count 3 targets Dummy_007 to Dummy_009. Only the first two exist, and the
                    // question reports that count.
                    form.Get<NumericUpDown>("nudCount").Value = 3;
                    form.Get<CheckBox>("cbNoOverwrite").Checked = true;
                    File.WriteAllText(Path.Combine(_folder, "Dummy_007.bin"), "old");
                    File.WriteAllText(Path.Combine(_folder, "Dummy_008.bin"), "old");

                    // Answering No ends the run with an information box and no writes.
                    Assert.Equal(new[] { "確認|データが 2 件あります。上書きしてよろしいですか？", "情報|データ作成を中止しました。" },
                        form.Press("btnStart", DialogResult.No));
                    // Dummy_009.bin was not created either.
                    Assert.Equal(new[] { "Dummy_007.bin", "Dummy_008.bin" }, Files());
                    // Still the 3-byte "old" text and not 3 KB, so nothing was overwritten.
                    Assert.Equal(3, Read("Dummy_008.bin").Length);

                    File.Delete(Path.Combine(_folder, "Dummy_007.bin"));
                    // With only one existing file the question drops the count; answering Yes
                    // writes all three files.
                    Assert.Equal(new[] { "確認|データがあります。上書きしてよろしいですか？", "完了|すべてのファイルを作成しました。" },
                        form.Press("btnStart", DialogResult.Yes));
                    Assert.Equal(new[] { "Dummy_007.bin", "Dummy_008.bin", "Dummy_009.bin" }, Files());
                    // Every file, including the two that already existed, is now the full 3 KB.
                    Assert.All(Files(), name => Assert.Equal(3 * 1024, Read(name).Length));
                }
            });
        }

        [Fact]
        public void CancelStopsTheRunAndLeavesTheWindowIdle()
        {
            FormDriver.Run(() =>
            {
                using (var form = FormDriver.Open())
                {
                    Fill(form);
                    form.Get<TextBox>("txtSize").Text = "100";
                    form.Get<RadioButton>("rbMB").PerformClick();
                    form.Get<NumericUpDown>("nudCount").Value = 3;

                    // No message box at all is expected: a cancelled run ends silently, and only
                    // the status label reports it.
                    Assert.Empty(FormDriver.AnswerDialogs(DialogResult.OK, () =>
                    {
                        // The test relies on Start returning while the run continues, so Cancel
                        // lands mid-run; 100 MB per file keeps the run busy for that long.
                        form.Get<Button>("btnStart").PerformClick();
                        form.Get<Button>("btnCancel").PerformClick();
                        // btnStart coming back enabled is the sign that the run has stopped.
                        FormDriver.WaitUntil(() => form.Get<Button>("btnStart").Enabled);
                    }));
                    Assert.Equal("キャンセルされました", form.Get<Label>("lblStatus").Text);
                    Assert.Equal(0, form.Get<ProgressBar>("progressBar").Value);
                    AssertIdle(form);
                    // Only the third name is checked, since how far the first two files got
                    // depends on timing.
                    Assert.DoesNotContain("Dummy_009.bin", Files());
                }
            });
        }

        [Fact]
        public void DeleteRemovesTheNamedFilesAndSaysHowMany()
        {
            FormDriver.Run(() =>
            {
                using (var form = FormDriver.Open())
                {
                    Fill(form);
                    // Dummy_009.bin lies outside start 7, count 2, so it must survive the delete.
                    foreach (string name in new[] { "Dummy_007.bin", "Dummy_008.bin", "Dummy_009.bin" })
                        File.WriteAllText(Path.Combine(_folder, name), "");

                    // The count is of the files actually removed.
                    Assert.Equal(new[] { "完了|削除完了: 2 件" }, form.Press("btnDeleteFiles"));
                    Assert.Equal(new[] { "Dummy_009.bin" }, Files());

                    form.Get<TextBox>("txtFolder").Text = Path.Combine(_folder, "missing");
                    // A missing folder is reported as an error, not treated as nothing to delete.
                    Assert.Equal(new[] { "エラー|出力先フォルダが存在しません。" }, form.Press("btnDeleteFiles"));
                }
            });
        }

        [Fact]
        public void BrowsePutsTheChosenFolderInTheFieldAndSavesIt()
        {
            FormDriver.Run(() =>
            {
                using (var form = FormDriver.Open())
                using (var timer = new Timer { Interval = 50 })
                {
                    // The browse click below blocks in the dialog's modal loop. This timer runs
                    // inside that loop on the same thread and completes the dialog.
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "DialogForm").ToList())
                        {
                            // The dialog window keeps its FolderBrowserDialog in a private field
                            // named owner. Setting SelectedPath there has the same effect as
                            // picking a folder, and clicking its OK button returns that folder.
                            var browser = (FolderBrowserDialog)dialog.GetType().GetField("owner", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
                            browser.SelectedPath = _folder;
                            dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                        }
                    };
                    timer.Start();
                    form.Get<Button>("btnBrowse").PerformClick();

                    Assert.Equal(_folder, form.Get<TextBox>("txtFolder").Text);
                    // The chosen folder is written to the INI straight away, while the form is
                    // still open.
                    Assert.Contains("Folder=" + _folder, File.ReadAllLines(FormDriver.BesideExe(".ini")));
                }
            });
        }

        [Fact]
        public void FixedHexIsEnabledByFixedAndNormalisedWhenLeft()
        {
            FormDriver.Run(() =>
            {
                using (var form = FormDriver.Open())
                {
                    var hex = form.Get<TextBox>("txtFixedHex");
                    form.Get<RadioButton>("rbFixed").PerformClick();
                    Assert.True(hex.Enabled);

                    // Text is normalised when focus leaves the box: "f" is padded to "0F", while
                    // empty and non-hex text fall back to "00".
                    foreach (var typed in new[] { Tuple.Create("f", "0F"), Tuple.Create("", "00"), Tuple.Create("zz", "00") })
                    {
                        // Focus comes first so that moving it to txtSize makes the box lose it;
                        // DoEvents lets the resulting events run before the check.
                        hex.Focus();
                        hex.Text = typed.Item1;
                        form.Get<TextBox>("txtSize").Focus();
                        Application.DoEvents();
                        Assert.Equal(typed.Item2, hex.Text);
                    }

                    // Selecting random data disables the box again.
                    form.Get<RadioButton>("rbRandom").PerformClick();
                    Assert.False(hex.Enabled);
                }
            });
        }
    }
}
