/*
 * Collects file-generation settings on the form, checks them, then writes a numbered run of files
 * named base_number.ext filled with random or repeated bytes, and can later delete that same run
 * of names. Start runs ValidateInputs (which also creates and normalises the folder), asks for
 * confirmation when targets exist, creates _cts and hands off to RunGenerationAsync, which writes
 * each file through CreateFileAsync. The async work resumes on the UI thread, so it touches
 * controls directly. Settings pass through the IniFile field, which MainForm_Load creates before
 * LoadSettings; SaveSettings runs on browse, on leaving the folder box and on closing.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DummyFileMaker
{
    public partial class MainForm : Form
    {
        // 最大生成容量（TB）
        private const long MAX_TB_BYTES = 10L * 1024L * 1024L * 1024L * 1024L; // 10 TiB

        /// <summary>
        /// Exists only while a run is active: btnStart_Click creates it, btnCancel_Click cancels
        /// it, and RunGenerationAsync disposes it and sets it to null in its finally block.
        /// </summary>
        private CancellationTokenSource _cts;

        /// <summary>
        /// Created in MainForm_Load; LoadSettings and SaveSettings read and write every persisted
        /// value through it.
        /// </summary>
        private IniFile IniFile;

        // ファイル単位の進捗スケール
        private const int PROGRESS_SCALE = 100000;

        // =========================
        // バージョン情報（システムメニュー）
        // =========================
        private const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// Command ID given to the appended system-menu item; WndProc compares WM_SYSCOMMAND's
        /// WParam against this exact value.
        /// </summary>
        private const int IDM_ABOUT = 0xF180; // システムメニュー追加項目

        /// <summary>
        /// Flags passed to AppendMenu: MF_STRING adds a text item, MF_SEPARATOR adds a divider
        /// line.
        /// </summary>
        private const uint MF_STRING = 0x00000000;
        private const uint MF_SEPARATOR = 0x00000800;

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool AppendMenu(IntPtr hMenu, uint uFlags, uint uIDNewItem, string lpNewItem);

        /// <summary>
        /// Runs each time the window handle is created, so the menu items go onto the system menu
        /// of the live handle.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // システムメニューに「バージョン情報」を追加
            try
            {
                // With bRevert false, GetSystemMenu returns the window's own menu copy, which can
                // be modified.
                IntPtr hMenu = GetSystemMenu(this.Handle, false);
                if (hMenu != IntPtr.Zero)
                {
                    // A separator followed by the About item; AppendMenu's return values are not
                    // checked.
                    AppendMenu(hMenu, MF_SEPARATOR, 0, string.Empty);
                    AppendMenu(hMenu, MF_STRING, IDM_ABOUT, "バージョン情報(&A)...");
                }
            }
            catch
            {
                // 失敗しても本体動作に影響させない
            }
        }

        /// <summary>
        /// Handles the custom About command and passes every other message to the base window
        /// procedure.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // システムメニューのバージョン情報
            if (m.Msg == WM_SYSCOMMAND)
            {
                // Returning early stops the base class from treating the custom ID as a built-in
                // system command.
                if (m.WParam.ToInt64() == IDM_ABOUT)
                {
                    ShowAboutDialog();
                    return; // 既定処理へ渡さない
                }
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Intercepts F1 before any focused control sees it; only plain F1 matches, because keyData
        /// also carries modifier bits.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // ヘルプ起動（F1）
            if (keyData == Keys.F1)
            {
                // Returning true marks the key as handled so the base processing does not run.
                ShowHelpChm();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ShowAboutDialog()
        {
            using (var dlg = new AboutForm())
            {
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Looks for a help file named after the executable, for example Tool.exe becomes Tool.chm
        /// in the same folder, and shows a warning containing the path if it is missing.
        /// </summary>
        private void ShowHelpChm()
        {
            // Falls back to Application.ExecutablePath when there is no entry assembly.
            string exePath = System.Reflection.Assembly.GetEntryAssembly()?.Location
                             ?? System.Windows.Forms.Application.ExecutablePath;

            string chmPath = Path.ChangeExtension(exePath, ".chm"); // 同名CHMをEXE横に置く前提

            if (File.Exists(chmPath))
            {
                System.Windows.Forms.Help.ShowHelp(this, chmPath);
                return;
            }

            MessageBox.Show(
                this,
                "ヘルプファイルが見つかりません。\r\n" + chmPath,
                "ヘルプ",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Seeds the dialog with the current folder text and, on OK, writes the choice back and
        /// saves all settings at once.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                dlg.Description = "保存先フォルダを選択";
                dlg.SelectedPath = txtFolder.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtFolder.Text = dlg.SelectedPath;
                    SaveSettings(); // フォルダ保存
                }
            }
        }

        /// <summary>
        /// Order matters: validation creates and normalises the folder before CountExistingTargets
        /// reads it, and the token source exists before the UI switches to the running state.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            string err;
            if (!ValidateInputs(out err))
            {
                MessageBox.Show(this, err, "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 上書き追加確認
            int existing = CountExistingTargets();
            // The confirmation appears only when the checkbox is ticked; otherwise existing files
            // are overwritten without asking.
            if (existing > 0 && cbNoOverwrite.Checked)
            {
                string msg = (existing == 1)
                    ? "データがあります。上書きしてよろしいですか？"
                    : $"データが {existing:N0} 件あります。上書きしてよろしいですか？";

                if (MessageBox.Show(this, msg, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    MessageBox.Show("データ作成を中止しました。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            _cts = new CancellationTokenSource();
            UpdateUiRunning();

            // 進捗リセット
            progressBar.Value = 0;
            lblStatus.Text = "準備中...";

            // Not awaited; RunGenerationAsync catches its own exceptions and restores the idle UI
            // itself.
            RunGenerationAsync(_cts.Token);
        }

        /// <summary>
        /// Builds the same names that generation will write, for example base File, format 0000 and
        /// start 1 give File_0001.dat, and counts how many already exist.
        /// </summary>
        private int CountExistingTargets()
        {
            string folder = txtFolder.Text.Trim();
            string baseName = txtBaseName.Text.Trim();
            // A leading dot is removed so that ".dat" and "dat" give the same name.
            string ext = txtExtension.Text.Trim().TrimStart('.');
            string numberFormat = txtNumberFormat.Text.Trim();
            long start = (long)nudStart.Value;
            long count = (long)nudCount.Value;

            // Any blank part of the name makes the count 0, so no confirmation is asked.
            if (string.IsNullOrEmpty(folder) || string.IsNullOrEmpty(baseName) || string.IsNullOrEmpty(ext) || count <= 0)
                return 0;

            int found = 0;
            for (long i = 0; i < count; i++)
            {
                long no = start + i;
                // Formats with the current culture, while RunGenerationAsync uses the invariant
                // culture.
                string num = no.ToString(numberFormat);
                string fileName = $"{baseName}_{num}.{ext}";
                string full = Path.Combine(folder, fileName);
                if (File.Exists(full)) found++;
            }
            return found;
        }

        /// <summary>
        /// Disables the button at once so repeated clicks do nothing; generation stops at its next
        /// cancellation check.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            btnCancel.Enabled = false;
            _cts?.Cancel();
        }

        /// <summary>
        /// Resolves the folder text to an absolute path, creates it if needed and writes the
        /// resolved path back to the text box. An empty box makes GetFullPath throw
        /// ArgumentException, which becomes the error message.
        /// </summary>
        private bool EnsureFolderExistsOrFail(out string error)
        {
            error = string.Empty;
            string raw = txtFolder.Text.Trim();

            try
            {
                string full = Path.GetFullPath(raw);
                Directory.CreateDirectory(full);
                txtFolder.Text = full;
                return true;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is NotSupportedException || ex is PathTooLongException || ex is UnauthorizedAccessException || ex is IOException)
            {
                error = "フォルダを作成できませんでした。\n" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns at the first failed check with its message in error. The folder step runs first
        /// and has side effects: the directory may be created even when a later check fails.
        /// </summary>
        private bool ValidateInputs(out string error)
        {
            error = string.Empty;

            if (!EnsureFolderExistsOrFail(out error))
                return false;

            if (string.IsNullOrWhiteSpace(txtBaseName.Text))
            {
                error = "ベースファイル名を入力してください。";
                return false;
            }

            if (string.IsNullOrWhiteSpace(txtNumberFormat.Text))
            {
                error = "連番の書式（例: 0000）を入力してください。";
                return false;
            }

            long size;
            // txtSize accepts at most three characters, so typed input is limited to 1..999.
            if (!long.TryParse(txtSize.Text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out size) || size < 1)
            {
                error = "サイズの数値は 1 以上の整数で指定してください。";
                return false;
            }

            long mult = GetUnitMultiplier();
            long bytes;
            try
            {
                // Example: 10 with TB gives 10 × 2^40 bytes, exactly MAX_TB_BYTES, which is
                // accepted; 11 TB is rejected.
                bytes = checked(size * mult);

                // 1ファイル当たり最大 10TB（最小1B）
                if (bytes < 1 || bytes > MAX_TB_BYTES)
                {
                    error = "ファイルサイズは 最大 10TB までです。";
                    return false;
                }
            }
            catch (OverflowException)
            {
                error = "指定サイズが大きすぎます。最大 10TB までです。";
                return false;
            }

            // A hex value is required only in fixed mode; in random mode the hex box is ignored.
            if (rbFixed.Checked && !TryParseHexByte(txtFixedHex.Text.Trim(), out _))
            {
                error = "固定値は 00～FF の16進2桁で指定してください。";
                return false;
            }

            // Checks the untrimmed text; an empty string fails here as well.
            if (!IsValidFileNamePart(txtBaseName.Text))
            {
                error = "ファイル名に使用できない文字が含まれています。\\ / : * ? \" < > | は使用不可です。";
                return false;
            }

            if (!IsValidFileNamePart(txtExtension.Text))
            {
                error = "拡張子に使用できない文字が含まれています。";
                return false;
            }

            // 総容量・ドライブ残量チェック
            long count = (long)nudCount.Value;
            long fileBytes = GetBytes();
            try
            {
                // With at most 9999 files of at most 10 TiB, the total is about 1.1e17 bytes and
                // fits in a long; checked still turns any overflow into the message below.
                long total = checked(fileBytes * count);
                var drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(txtFolder.Text)));
                if (drive.AvailableFreeSpace < total)
                {
                    error = "ディスクの空き容量が不足しています。";
                    return false;
                }
            }
            catch (OverflowException)
            {
                error = "総容量が大きすぎます。件数やサイズを見直してください。";
                return false;
            }
            catch (ArgumentException)
            {
                // ネットワーク共有などドライブ情報を取得できない場所では容量チェックを省く
            }

            // The free-space test is repeated here after the total-size test; an ArgumentException
            // from DriveInfo skips both tests.
            try
            {
                long total = checked(fileBytes * count);
                var root = Path.GetPathRoot(Path.GetFullPath(txtFolder.Text));
                var drive = new DriveInfo(root);

                // A total larger than the whole volume gets its own message instead of the
                // free-space one.
                if (total > drive.TotalSize)
                {
                    error = "指定サイズと件数の合計がディスクの最大容量を超えています。";
                    return false;
                }

                if (drive.AvailableFreeSpace < total)
                {
                    error = "ディスクの空き容量が不足しています。";
                    return false;
                }
            }
            catch (OverflowException)
            {
                error = "総容量が大きすぎます。件数やサイズを見直してください。";
                return false;
            }
            catch (ArgumentException)
            {
                // ネットワーク共有などドライブ情報を取得できない場所では容量チェックを省く
            }

            return true;
        }

        /// <summary>
        /// Writes the files one after another. Each outcome (completion, cancellation or error)
        /// resets the bar and returns the UI to idle, and finally releases _cts. A file that was
        /// interrupted stays on disk with whatever had been written to it.
        /// </summary>
        private async Task RunGenerationAsync(CancellationToken ct)
        {
            try
            {
                // Reads every input once up front; the input panels are disabled during the run,
                // so these values do not change mid-run.
                string folder = txtFolder.Text.Trim();
                string baseName = txtBaseName.Text.Trim();
                string numberFormat = txtNumberFormat.Text.Trim();
                string ext = txtExtension.Text.Trim().TrimStart('.');
                long start = (long)nudStart.Value;
                long count = (long)nudCount.Value;
                long fileBytes = GetBytes();

                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

                // 全体進捗（作成済み件数）
                progressBar.Minimum = 0;
                // Sets up a count-based scale, but CreateFileAsync resets the bar to
                // PROGRESS_SCALE for every file, so during writing the bar shows the current
                // file's bytes.
                progressBar.Maximum = (int)Math.Min(int.MaxValue, count);
                progressBar.Value = 0;

                for (long i = 0; i < count; i++)
                {
                    // Checked before each file; CreateFileAsync also checks between 1 MiB chunks.
                    ct.ThrowIfCancellationRequested();

                    long no = start + i;
                    // Example: format 0000 with start 999 and count 3 gives 0999, 1000 and 1001;
                    // numbers longer than the format are not cut short.
                    string num = no.ToString(numberFormat, CultureInfo.InvariantCulture);
                    // Leaves out the dot when the extension is blank, unlike the counting and
                    // delete routines, which always add it.
                    string fileName = string.IsNullOrWhiteSpace(ext)
                        ? $"{baseName}_{num}"
                        : $"{baseName}_{num}.{ext}";
                    string full = Path.Combine(folder, fileName);

                    lblStatus.Text = $"作成中: {fileName} ({i + 1}/{count})";

                    await CreateFileAsync(full, fileBytes, ct);

                    // ファイル完了ごとに全体進捗を 1 進める
                    progressBar.Value = (int)Math.Min(int.MaxValue, i + 1);
                }


                lblStatus.Text = "完了";
                // The dialog is modal, so the bar is reset only after the user closes it.
                MessageBox.Show(this, "すべてのファイルを作成しました。", "完了",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                // 完了後は進捗を 0 に戻す
                progressBar.Value = 0;
                lblStatus.Text = "待機中";

                UpdateUiIdle();
            }
            catch (OperationCanceledException)
            {
                // Cancellation arrives as OperationCanceledException from
                // ThrowIfCancellationRequested or from the token passed to WriteAsync or
                // FlushAsync.
                lblStatus.Text = "キャンセルされました";

                // キャンセル時も進捗を 0 に戻す
                progressBar.Value = 0;

                UpdateUiIdle();
            }
            catch (Exception ex)
            {
                // Any other failure, such as an I/O error or a format string the runtime rejects,
                // ends the whole run with its message.
                lblStatus.Text = "エラー";
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // エラー時も進捗を 0 に戻す
                progressBar.Value = 0;

                UpdateUiIdle();
            }
            finally
            {
                // Null-conditional because btnCancel_Click also reads this field; after this
                // point, cancel has nothing to act on.
                _cts?.Dispose();
                _cts = null;
            }
        }

        /// <summary>
        /// long.Parse throws on bad text, so this may be called only after ValidateInputs has
        /// accepted the size.
        /// </summary>
        private long GetBytes()
        {
            long size = long.Parse(txtSize.Text.Trim(), CultureInfo.InvariantCulture);
            long mult = GetUnitMultiplier();
            return checked(size * mult);
        }

        /// <summary>
        /// Binary multiples: KB is 1024 and TB is 2^40. If no unit is selected, the value is
        /// treated as bytes.
        /// </summary>
        private long GetUnitMultiplier()
        {
            if (rbB.Checked) return 1L;
            if (rbKB.Checked) return 1024L;
            if (rbMB.Checked) return 1024L * 1024L;
            if (rbGB.Checked) return 1024L * 1024L * 1024L;
            if (rbTB.Checked) return 1024L * 1024L * 1024L * 1024L;
            return 1L; // default B
        }

        /// <summary>
        /// Clamps to 0..100 and finds the first ProgressBar placed directly on the form. When
        /// called off the UI thread, it posts the update with BeginInvoke.
        /// </summary>
        private void ReportProgressSafe(int percent)
        {
            // Designer のメンバ名に依存しないように ProgressBar を走査で取得
            var pb = this.Controls.OfType<ProgressBar>().FirstOrDefault();
            if (pb == null) return;

            if (percent < 0) percent = 0;
            if (percent > 100) percent = 100;

            if (pb.InvokeRequired)
            {
                pb.BeginInvoke(new System.Action(() => { pb.Value = percent; }));
            }
            else
            {
                pb.Value = percent;
            }
        }
        // ファイル単位の進捗用に ProgressBar を初期化する
        private void InitProgressBarForHugeFile(long bytes)
        {
            // A fixed 0..100000 scale keeps the bar moving smoothly no matter how large the file
            // is.
            progressBar.Minimum = 0;
            progressBar.Maximum = PROGRESS_SCALE;
            progressBar.Value = 0;
            progressBar.Style = ProgressBarStyle.Blocks;
        }

        // =========================
        // スレッドを問わず progressBar を安全に更新するヘルパー
        // =========================
        private void SetProgressUnitsSafe(int units)
        {
            // Sets the bar to a value from any thread, clamped to its current Minimum..Maximum,
            // and does nothing if the bar is disposed or its handle cannot be created.
            var pb = this.progressBar;
            if (pb == null || pb.IsDisposed) return;

            // ハンドル未作成なら先に作成する
            if (!pb.IsHandleCreated)
            {
                // Reading Handle forces the handle to be created; BeginInvoke needs one, and if
                // creation fails the update is skipped.
                try { var _ = pb.Handle; } catch { return; }
            }

            if (units < pb.Minimum) units = pb.Minimum;
            if (units > pb.Maximum) units = pb.Maximum;

            if (pb.InvokeRequired)
            {
                try
                {
                    pb.BeginInvoke(new System.Action(() =>
                    {
                        // The posted delegate runs later, so it checks again for disposal and
                        // clamps again, since the range may have been reset for the next file in
                        // the meantime.
                        if (pb.IsDisposed) return;
                        if (!pb.IsHandleCreated) return;

                        int u = units;
                        if (u < pb.Minimum) u = pb.Minimum;
                        if (u > pb.Maximum) u = pb.Maximum;

                        pb.Value = u;
                    }));
                }
                catch (ObjectDisposedException)
                {
                    // 終了直前に Dispose されても無視
                }
            }
            else
            {
                pb.Value = units;
            }
        }

        // 進捗は 0.001% 単位（100000）で更新。速度性能は落とさない。
        private async Task CreateFileAsync(string path, long bytes, CancellationToken ct)
        {
            // ProgressBar のスケールを PROGRESS_SCALE へ初期化
            InitProgressBarForHugeFile(bytes);

            // Chunk size for the writes, the FileStream buffer and the BufferedStream buffer
            // alike.
            const int bufferSize = 1024 * 1024; // 1MB
            byte[] buffer = new byte[bufferSize];

            byte fixedByte = 0;
            bool useRandom = rbRandom.Checked;

            if (!useRandom)
            {
                // The fill byte is written into the buffer once; since validation has already
                // accepted the hex text, the parse result is not needed.
                TryParseHexByte(txtFixedHex.Text.Trim(), out fixedByte);

                for (int i = 0; i < buffer.Length; i++) buffer[i] = fixedByte;
            }

            long written = 0;

            // -1 means nothing has been reported yet; the tick counter starts now, so the first
            // update comes at least 50 ms after the file is opened.
            int lastReportedUnits = -1;
            int lastReportTick = Environment.TickCount;

            // FileMode.Create truncates an existing file of the same name, and FileShare.None
            // blocks other opens while it is written.
            using (var fs = new FileStream(
                path,
                FileMode.Create,
                FileAccess.Write,
                FileShare.None,
                bufferSize,
                FileOptions.SequentialScan))
            using (var bs = new BufferedStream(fs, bufferSize))
            {
                // In fixed mode this is null, and using skips disposal of a null resource.
                using (var rng = useRandom ? new RNGCryptoServiceProvider() : null)
                {
                    long remaining = bytes;

                    while (remaining > 0)
                    {
                        ct.ThrowIfCancellationRequested();

                        // The last chunk may be partial, for example a 2.5 MiB file is written as
                        // 1 MiB, 1 MiB and 0.5 MiB.
                        int toWrite = (int)Math.Min(buffer.Length, remaining);

                        if (useRandom)
                        {
                            // 速度性能は落とさない：毎回ランダム生成して書き込み
                            rng.GetBytes(buffer);
                            // The whole buffer is refilled with fresh random bytes, but only
                            // toWrite bytes of it are written.
                            await bs.WriteAsync(buffer, 0, toWrite, ct);
                        }
                        else
                        {
                            await bs.WriteAsync(buffer, 0, toWrite, ct);
                        }

                        written += toWrite;
                        remaining -= toWrite;

                        // 進捗：大きなファイルでも「ずっと空」に見えないように
                        //   0.001%（1/100000）単位で更新する
                        int units;
                        // Validation keeps bytes at least 1; this branch only protects the
                        // division.
                        if (bytes <= 0)
                        {
                            units = PROGRESS_SCALE;
                        }
                        else
                        {
                            // Example: after 1 MiB of a 10 MiB file, 1048576 × 100000 / 10485760 =
                            // 10000 units, or 10%. Even at 10 TiB, written × 100000 is about
                            // 1.1e18 and fits in a long.
                            long p = (written * PROGRESS_SCALE) / bytes; // 0..PROGRESS_SCALE
                            if (p < 0) p = 0;
                            if (p > PROGRESS_SCALE) p = PROGRESS_SCALE;
                            units = (int)p;
                        }

                        // 速さ優先：50ms に 1 回、かつ進捗が変わった時だけ UI を叩く
                        int nowTick = Environment.TickCount;
                        // unchecked subtraction keeps the 50 ms interval correct when
                        // Environment.TickCount wraps from int.MaxValue to int.MinValue after
                        // about 24.9 days.
                        if (units != lastReportedUnits && unchecked(nowTick - lastReportTick) >= 50)
                        {
                            lastReportedUnits = units;
                            lastReportTick = nowTick;
                            SetProgressUnitsSafe(units);
                        }
                    }

                    // Pushes the BufferedStream's remaining bytes into the FileStream before the
                    // streams are disposed.
                    await bs.FlushAsync(ct);
                }
            }

            // 最後に確実に 100.0% 表示を出す（writtenが少し足りない等でも見た目を100%に）
            SetProgressUnitsSafe(PROGRESS_SCALE);
        }



        // =========================
        // HEXテキスト検証（1桁ならゼロパディング、それ以外の不正は false）
        // =========================
        private static bool TryParseHexByte(string text, out byte value)
        {
            value = 0;

            // Examples: "F" is padded to "0F" and gives 15, "7f" gives 127, and "1FF" or blank
            // text fails.
            if (string.IsNullOrWhiteSpace(text))
                return false;

            text = text.Trim();

            // 入力が1桁ならゼロパディング（F => 0F）
            if (text.Length == 1)
                text = "0" + text;

            // 2桁以外は不正
            if (text.Length != 2)
                return false;

            return byte.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Rejects empty text, any character the OS forbids in file names, and both slash
        /// characters.
        /// </summary>
        private static bool IsValidFileNamePart(string s)
        {
            if (string.IsNullOrEmpty(s)) return false;
            var invalid = Path.GetInvalidFileNameChars();
            foreach (char c in invalid)
            {
                if (s.IndexOf(c) >= 0) return false;
            }
            // パス区切りは禁止
            if (s.Contains("\\") || s.Contains("/")) return false;
            return true;
        }

        /// <summary>
        /// Disabling the group boxes and panels also disables their child controls; the delete
        /// button is in neither list, so its state is never changed here.
        /// </summary>
        private void UpdateUiIdle()
        {
            btnStart.Enabled = true;
            btnCancel.Enabled = false;
            groupSize.Enabled = true;
            groupData.Enabled = true;
            panelNaming.Enabled = true;
            panelFolder.Enabled = true;
        }

        private void UpdateUiRunning()
        {
            btnStart.Enabled = false;
            btnCancel.Enabled = true;
            groupSize.Enabled = false;
            groupData.Enabled = false;
            panelNaming.Enabled = false;
            panelFolder.Enabled = false;
        }

        /// <summary>
        /// Only rbFixed is subscribed; selecting Random unchecks it, so this also fires then and
        /// disables the hex box.
        /// </summary>
        private void rbFixed_CheckedChanged(object sender, EventArgs e)
        {
            txtFixedHex.Enabled = rbFixed.Checked;
        }


        // =========================
        // 起動時復帰（同一フォルダ）
        // =========================
        private void LoadSettings()
        {
            // フォルダ
            txtFolder.Text = IniFile.ReadString("General", "Folder", txtFolder.Text);

            // 文字系
            txtBaseName.Text = IniFile.ReadString("General", "BaseName", txtBaseName.Text);
            // Each read defaults to the control's current value, so a missing key keeps the value
            // set in MainForm_Load.
            txtNumberFormat.Text = IniFile.ReadString("General", "NumberFormat", txtNumberFormat.Text);
            txtExtension.Text = IniFile.ReadString("General", "Extension", txtExtension.Text);

            // 固定値HEX
            txtFixedHex.Text = IniFile.ReadString("General", "FixedHex", txtFixedHex.Text);

            // 上書き禁止
            cbNoOverwrite.Checked = IniFile.ReadBool("General", "CanOverwrite", cbNoOverwrite.Checked);

            // サイズ数値
            txtSize.Text = IniFile.ReadString("General", "SizeText", string.IsNullOrWhiteSpace(txtSize.Text) ? "1" : txtSize.Text);

            // 個数
            nudCount.Value = Math.Max(nudCount.Minimum, Math.Min(nudCount.Maximum, IniFile.ReadLong("General", "Count", (long)nudCount.Value)));

            // 開始番号（1以上）
            nudStart.Value = Math.Max(nudStart.Minimum, Math.Min(nudStart.Maximum, IniFile.ReadLong("General", "Start", (long)nudStart.Value)));

            // サイズ単位
            string unit = IniFile.ReadString("General", "Unit", (rbKB.Checked ? "KB" : "B"));
            // Assigns all five buttons so that only the stored unit stays checked; an unknown
            // value clears them all, and the line below then falls back to KB.
            rbB.Checked = unit.Equals("B", StringComparison.OrdinalIgnoreCase);
            rbKB.Checked = unit.Equals("KB", StringComparison.OrdinalIgnoreCase);
            rbMB.Checked = unit.Equals("MB", StringComparison.OrdinalIgnoreCase);
            rbGB.Checked = unit.Equals("GB", StringComparison.OrdinalIgnoreCase);
            rbTB.Checked = unit.Equals("TB", StringComparison.OrdinalIgnoreCase);
            // Example: a stored Unit of PB matches no button, so KB is selected.
            if (!rbB.Checked && !rbKB.Checked && !rbMB.Checked && !rbGB.Checked && !rbTB.Checked) rbKB.Checked = true;

            // 生成パターン
            string dataMode = IniFile.ReadString("General", "DataMode", (rbRandom.Checked ? "Random" : "Fixed"));
            // Same pattern as the unit buttons: exactly one mode ends up checked, and Random is
            // the fallback.
            rbRandom.Checked = dataMode.Equals("Random", StringComparison.OrdinalIgnoreCase);
            rbFixed.Checked = dataMode.Equals("Fixed", StringComparison.OrdinalIgnoreCase);
            if (!rbRandom.Checked && !rbFixed.Checked) rbRandom.Checked = true;

            // UI状態反映
            txtFixedHex.Enabled = rbFixed.Checked;
        }

        /// <summary>
        /// Writes every setting, not only the one that just changed; each caller saves the full
        /// set.
        /// </summary>
        private void SaveSettings()
        {
            IniFile.WriteString("General", "Folder", txtFolder.Text.Trim());

            IniFile.WriteString("General", "BaseName", txtBaseName.Text.Trim());
            IniFile.WriteString("General", "NumberFormat", txtNumberFormat.Text.Trim());
            // Saved without a leading dot, matching how the name-building code trims it.
            IniFile.WriteString("General", "Extension", txtExtension.Text.Trim().TrimStart('.'));

            IniFile.WriteString("General", "FixedHex", txtFixedHex.Text.Trim());

            IniFile.WriteString("General", "SizeText", string.IsNullOrWhiteSpace(txtSize.Text) ? "1" : txtSize.Text.Trim());

            IniFile.WriteBool("General", "CanOverwrite", cbNoOverwrite.Checked);

            IniFile.WriteLong("General", "Count", (long)nudCount.Value);

            IniFile.WriteLong("General", "Start", (long)nudStart.Value);

            // Falls through to TB when B, KB, MB and GB are all unchecked.
            string unit = rbB.Checked ? "B" : rbKB.Checked ? "KB" : rbMB.Checked ? "MB" : rbGB.Checked ? "GB" : "TB";
            IniFile.WriteString("General", "Unit", unit);

            // Any state other than Fixed is saved as Random.
            string mode = rbFixed.Checked ? "Fixed" : "Random";
            IniFile.WriteString("General", "DataMode", mode);
        }

        // =========================
        // UIイベント
        // =========================
        private void txtFixedHex_Leave(object sender, EventArgs e)
        {
            // HEX入力検証:
            // 空や不正値は 00 にする
            var t = txtFixedHex.Text.Trim();
            // Normalises the text when focus leaves the box: blank becomes 00, and valid hex
            // becomes two uppercase digits, for example "a" becomes "0A".
            if (string.IsNullOrEmpty(t))
            {
                txtFixedHex.Text = "00";
                return;
            }

            try
            {
                // Convert.ToInt32 with base 16 reads eight-digit values as two's complement, so
                // text loaded from settings such as FFFFFFFF gives -1 and is clamped to 00; FFF
                // gives 4095 and is clamped to FF. Non-hex text throws and becomes 00.
                int v = Convert.ToInt32(t, 16);
                if (v < 0) v = 0;
                if (v > 255) v = 255;
                txtFixedHex.Text = v.ToString("X2");
            }
            catch
            {
                txtFixedHex.Text = "00";
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Save failures are ignored so they cannot stop the form from closing.
            try { SaveSettings(); } catch { }
        }

        /// <summary>
        /// Sets the defaults, creates IniFile, then loads stored values over those defaults;
        /// IniFile must exist before LoadSettings runs.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // デフォルト
            rbKB.Checked = true;
            // The designer checks no radio button, so KB and Random are chosen here before the
            // settings load.
            rbRandom.Checked = true;
            txtFixedHex.Text = "00";

            // 既定値
            txtNumberFormat.Text = "0000"; // default: 0000
            nudCount.Value = 1;            // default: 1
            nudStart.Value = 1;            // 開始番号 default=1
            txtExtension.Text = "dat";
            txtBaseName.Text = "File";
            txtFolder.Text = System.Windows.Forms.Application.StartupPath; // default base_dir = StartupPath
            cbNoOverwrite.Checked = false;

            IniFile = new IniFile();

            UpdateUiIdle();
            // LoadSettings finishes by setting the hex box's enabled state from the loaded data
            // mode.
            LoadSettings();
        }


        /// <summary>
        /// Deletes only the names from start to start + count - 1 under the current naming inputs;
        /// files with other numbers are left alone.
        /// </summary>
        private void btnDeleteFiles_Click(object sender, EventArgs e)
        {
            try
            {
                string folder = txtFolder.Text.Trim();
                if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                {
                    MessageBox.Show("出力先フォルダが存在しません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string baseName = txtBaseName.Text.Trim();
                string ext = txtExtension.Text.Trim().TrimStart('.');
                long start = (long)nudStart.Value;
                long count = (long)nudCount.Value;
                string numberFormat = txtNumberFormat.Text.Trim();

                int deleted = 0;
                for (long i = 0; i < count; i++)
                {
                    // Uses the same current-culture formatting and name pattern as
                    // CountExistingTargets.
                    string num = (start + i).ToString(numberFormat);
                    string fileName = $"{baseName}_{num}.{ext}";
                    string full = Path.Combine(folder, fileName);

                    if (File.Exists(full))
                    {
                        // Failures are reported one file at a time and the loop goes on, so the
                        // final count covers only the files actually deleted.
                        try { File.Delete(full); deleted++; }
                        catch (Exception ex) { MessageBox.Show("削除失敗: " + full + "\r\n" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    }
                }

                MessageBox.Show($"削除完了: {deleted} 件", "完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("エラー: " + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // フォルダ欄から離れたら保存
        private void txtFolder_Leave(object sender, EventArgs e)
        {
            SaveSettings();
        }
    }
}
