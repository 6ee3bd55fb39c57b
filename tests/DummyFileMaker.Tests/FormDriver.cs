/*
 * Runs every test body on one background STA thread that owns a WindowsFormsSynchronizationContext
 * and is fed through a blocking queue. Run posts the body, waits for it, and rethrows any
 * exception on the test thread. It deletes the INI beside the entry assembly before and after each
 * body, and the assembly attribute turns off parallel tests, since they share this thread and that
 * file. Inside a body, Open shows a MainForm and Get finds controls by name. Press and
 * AnswerDialogs click buttons while a timer on the same thread answers and records message boxes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DummyFileMaker.Tests
{
    // テストから MainForm を利用者のように操作する（UI スレッド、コントロール、モーダルのメッセージボックス）
    internal static class FormDriver
    {
        // プログラムが EXE 横に置くファイルのパス（テストでは testhost の横）
        public static string BesideExe(string extension)
        {
            // Falls back to Application.ExecutablePath when there is no entry assembly.
            return Path.ChangeExtension(Assembly.GetEntryAssembly()?.Location ?? Application.ExecutablePath, extension);
        }

        // WinForms の同期コンテキストは最初の UI スレッドに結び付くので、全テストで 1 本の STA スレッドを使う
        private static readonly BlockingCollection<Action> UiWork = new BlockingCollection<Action>();

        /// <summary>
        /// Runs once, on first use. It starts the single UI thread, which takes work from UiWork in
        /// order for as long as the process lives; the thread is marked background so it never
        /// keeps the test process running.
        /// </summary>
        static FormDriver()
        {
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action work in UiWork.GetConsumingEnumerable()) work();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        // INI の無い状態から、body を UI スレッドで実行する
        public static void Run(Action body)
        {
            // Deleted before and after, so settings saved by one test cannot leak into the next.
            File.Delete(BesideExe(".ini"));
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                UiWork.Add(() =>
                {
                    // Catching here keeps a failing body from ending the UI thread, which would
                    // stop the queue for every later test.
                    try { body(); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            File.Delete(BesideExe(".ini"));
            // Rethrown on the calling thread with its original stack trace, so xUnit reports the
            // real failure.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static MainForm Open()
        {
            var form = new MainForm();
            form.Show();
            // Lets Load and the other startup messages run before the test reads any control.
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(this Form form, string name) where T : Control
        {
            // Searches nested containers too; Single throws on a missing or duplicated name.
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void WaitUntil(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            // Pumps messages every 10 ms so background work can post back to this thread. After
            // one minute it gives up with a TimeoutException.
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromMinutes(1)) throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // form のボタンを押し、UI が待機中に戻るまで待つ。開いたメッセージボックスには answer で答え、「タイトル|本文」を返す
        public static List<string> Press(this Form form, string button, DialogResult answer = DialogResult.OK)
        {
            return AnswerDialogs(answer, () =>
            {
                form.Get<Button>(button).PerformClick();
                // btnStart enabled means idle. For buttons that do not disable it, this returns as
                // soon as the click has finished.
                WaitUntil(() => form.Get<Button>("btnStart").Enabled);
            });
        }

        public static List<string> AnswerDialogs(DialogResult answer, Action action)
        {
            var seen = new List<string>();
            var answered = new HashSet<Form>();
            // A Windows Forms timer ticks on this thread, even inside the modal loop of a message
            // box, and that is how open boxes get answered.
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    {
                        // A box stays visible until it closes, so the set keeps it from being
                        // recorded twice on later ticks.
                        if (!answered.Add(box)) continue;
                        object text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        seen.Add(box.Text + "|" + text);
                        // Setting DialogResult on a modal form closes it and makes its Show call
                        // return answer.
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            return seen;
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dfm-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
