using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataReportBrowse;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BELMETRO.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: menu clicks, and answers to the modal windows
    /// they open. Needs a display (xvfb-run).
    /// </summary>
    internal static class Ui
    {
        public static MainForm ShowMainForm()
        {
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Click(object owner, string menuItem)
        {
            Get<ToolStripMenuItem>(owner, menuItem).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs answer on the first open form that matches while a modal loop runs, then closes
        /// that form unless answer did. With repeat it goes on with every such form until the
        /// returned timer is disposed.
        /// </summary>
        public static Timer OnModal(Func<Form, bool> match, Action<Form> answer, bool repeat = false)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null) return;
                timer.Stop();
                answer(form);
                if (!form.IsDisposed && form.Visible) form.Close();
                if (repeat) timer.Start(); else timer.Dispose();
            };
            timer.Start();
            return timer;
        }

        /// <summary>Pumps messages until done says so, for work that another thread hands back.</summary>
        public static void PumpUntil(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>The first page that an open print preview window shows, rendered again.</summary>
        public static System.Drawing.Bitmap PreviewPage(Form preview)
        {
            System.Drawing.Printing.PrintDocument document = ((PrintPreviewDialog)preview).Document;
            System.Drawing.Printing.PreviewPrintController controller = new System.Drawing.Printing.PreviewPrintController();
            document.PrintController = controller;
            document.Print();
            return new System.Drawing.Bitmap(controller.GetPreviewPageInfo()[0].Image);
        }

        /// <summary>Types path into the file dialog that opens next and presses its open button.</summary>
        public static void AnswerFileDialog(string path)
        {
            OnModal(f => Controls(f).OfType<ComboBox>().Any(c => c.DropDownStyle == ComboBoxStyle.DropDown), f =>
            {
                Controls(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)f.AcceptButton).PerformClick();
            });
        }

        /// <summary>文件 → 打开数据库文件, answering the dialog with path.</summary>
        public static void Open(MainForm form, string path)
        {
            AnswerFileDialog(path);
            Click(form, "MenuItem_OpenFile");
        }

        /// <summary>Calls one of the form's own event handlers, as its control would.</summary>
        public static void Raise(object owner, string handler, params object[] args)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
            Application.DoEvents();
        }

        /// <summary>A fake xdg-open on PATH that records the file it is handed; returns that record's path.</summary>
        public static string FakeOpener(string folder)
        {
            string record = Path.Combine(folder, "opened.txt");
            File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\nprintf '%s' \"$1\" > '" + record + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(folder, "xdg-open")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));
            return record;
        }

        public static string WaitForFile(string path)
        {
            for (int i = 0; i < 50 && !File.Exists(path); i++) System.Threading.Thread.Sleep(100);
            return File.ReadAllText(path);
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Controls(child))
                    yield return grandChild;
            }
        }

        /// <summary>A folder of its own for each test, removed with it.</summary>
        public static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "drb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
