using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TaldeVio.Tests
{
    /// <summary>
    /// A fresh database per test: ApplicationData (XDG_CONFIG_HOME under Mono) points at a new
    /// temporary folder, so the program creates its database there from POOrgData.sql.
    /// </summary>
    public abstract class DatabaseTest : IDisposable
    {
        protected readonly string AppData;

        protected DatabaseTest()
        {
            AppData = Path.Combine(Path.GetTempPath(), "taldevio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(AppData);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppData);
            MyFunctions.set_english_culture();
            MyFunctions.DateFormatMethod();
        }

        /// <summary>Runs SQL straight on the database file, to set up or read back data.</summary>
        protected object Sql(string sql, params object[] values)
        {
            string file = Path.Combine(AppData, "PO Management", "POOrgData.mdb");
            using (SqliteConnection c = new SqliteConnection("Data Source=" + file))
            {
                c.Open();
                using (SqliteCommand cmd = new SqliteCommand(sql, c))
                {
                    foreach (object v in values)
                        cmd.Parameters.Add(new SqliteParameter { Value = v });
                    return cmd.ExecuteScalar();
                }
            }
        }

        public void Dispose()
        {
            // The pages and windows a test leaves open go with it.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            Directory.Delete(AppData, true);
        }
    }

    /// <summary>Answers the modal dialogs that the code under test opens.</summary>
    public static class Dialogs
    {
        /// <summary>
        /// Runs the action while a timer offers every open dialog to answer; answer returns true
        /// once it has dealt with the dialog.
        /// </summary>
        public static void Run(Action action, Func<Form, bool> answer)
        {
            Timer timer = new Timer();
            timer.Interval = 200;
            Exception failed = null;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Visible && f.Modal)
                    {
                        // A failing answer closes its dialog, so that the action ends, and fails
                        // the test afterwards.
                        try { answer(f); }
                        catch (Exception ex) { failed = failed ?? ex; f.Close(); }
                    }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (failed != null)
                throw new Exception("A dialog's answer failed", failed);
        }

        /// <summary>A field of a form or page (its controls are private fields).</summary>
        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(o);
            }
        }

        /// <summary>Clicks a control through its wiring (picture boxes have no PerformClick).</summary>
        public static void OnClick(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Hosts the page in a window as the main window's right panel does and shows it, so that
        /// Load runs; a message that Load shows is answered with OK.
        /// </summary>
        public static T Host<T>(T page) where T : Form
        {
            Form host = new Form();
            host.Size = new System.Drawing.Size(1200, 700);
            page.TopLevel = false;
            host.Controls.Add(page);
            page.WindowState = FormWindowState.Maximized;
            host.Show();
            Run(() => { page.Show(); Application.DoEvents(); }, f => Click(f, "OK"));
            return page;
        }

        /// <summary>
        /// Runs a print: its option and page-setup dialogs get OK, and the preview is closed once
        /// it has laid out its pages. Returns the number of pages laid out.
        /// </summary>
        public static int Preview(Action print, Func<int> pageNum)
        {
            int pages = 0;
            Run(print, f =>
            {
                if (f is PrintPreviewDialog)
                {
                    if (pageNum() == 0)
                        return false;
                    pages = pageNum();
                    f.DialogResult = DialogResult.Cancel;
                    return true;
                }
                return Click(f, "OK");
            });
            return pages;
        }

        public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T t = c as T;
                if (t != null && match(t))
                    return t;
                T inner = Find(c, match);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        /// <summary>Clicks the dialog's button whose text (without '&') is one of the names.</summary>
        public static bool Click(Form f, params string[] names)
        {
            Button b = Find<Button>(f, x => names.Contains(x.Text.Replace("&", "")));
            if (b == null)
                return false;
            b.PerformClick();
            return true;
        }

        /// <summary>Types a file name into an open or save dialog and accepts it.</summary>
        public static bool SaveAs(Form f, string path)
        {
            ComboBox name = Find<ComboBox>(f, x => x.DropDownStyle == ComboBoxStyle.DropDown);
            if (name == null)
                return false;
            name.Text = path;
            return Click(f, "Save", "Open");
        }
    }
}
