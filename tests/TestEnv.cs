/*
 * Gives each test its own ini file, reaches the forms' private fields and methods by reflection,
 * and runs the whole program for end-to-end tests. UseIni points IniHelper's static path at a
 * fresh temporary folder. RunProgram starts the real entry point on another thread and waits for
 * both windows. It then hands them to the test body, closes the board, and checks that Main ended
 * without an exception.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AssistLy;
using Xunit;

namespace AssistLy.Tests
{
    /// <summary>
    /// Points IniHelper at a fresh temporary configLy.ini and reaches the forms' private parts.
    /// </summary>
    static class TestEnv
    {
        /// <summary>
        /// Covers static and instance, public and private members, so the same flags find private
        /// form fields and IniHelper's static sPath.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Returns the file's Unix path; IniHelper gets the same path in its own form.</summary>
        public static string UseIni(string content = null)
        {
            string dir = Path.Combine(Path.GetTempPath(), "AssistLy.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            typeof(IniHelper).GetField("sPath", Any).SetValue(null, dir + @"\Data\configLy.ini");
            string file = Path.Combine(dir, "Data", "configLy.ini");
            // The file is written only when content is given, so a test without content starts
            // with no file at all.
            if (content != null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, content);
            }
            return file;
        }

        public static T Get<T>(object owner, string field)
        {
            // A wrong field name makes GetField return null, and the call fails with a
            // NullReferenceException.
            return (T)owner.GetType().GetField(field, Any).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, Any).Invoke(owner, args);
        }

        /// <summary>Runs Program.Main on its own STA thread while the test drives the open windows.</summary>
        public static void RunProgram(Action<frmBossTimeBoard, frmBoss> whileRunning)
        {
            // Forms already open before the start are excluded so they are not taken for the
            // program's windows.
            var before = Application.OpenForms.Cast<Form>().ToList();
            Exception error = null;
            var main = new Thread(() =>
            {
                // Main takes no parameters, hence null arguments; an exception is kept and
                // asserted at the end, since it would not otherwise reach the test's thread.
                try { typeof(Program).Assembly.EntryPoint.Invoke(null, null); }
                catch (Exception e) { error = e; }
            });
            // The [STAThread] on Main has no effect on a new thread, so the apartment is set here,
            // before Start.
            main.SetApartmentState(ApartmentState.STA);
            main.Start();

            frmBossTimeBoard board = null;
            frmBoss panel = null;
            Assert.True(SpinWait.SpinUntil(() =>
            {
                try
                {
                    var opened = Application.OpenForms.Cast<Form>().Except(before).ToList();
                    board = opened.OfType<frmBossTimeBoard>().FirstOrDefault();
                    panel = opened.OfType<frmBoss>().FirstOrDefault();
                }
                catch (InvalidOperationException)
                {
                    return false; // the program's thread is still opening its windows
                }
                // Waits for the panel to be visible, since Program shows it only from the board's
                // Shown event.
                return board != null && panel != null && panel.Visible;
            }, 10000), "the start opened no board and settings panel");

            whileRunning(board, panel);
            // Closing on the board's own thread fires the FormClosed save and makes
            // Application.Run return.
            board.Invoke((MethodInvoker)board.Close);
            Assert.True(main.Join(10000), "closing the board did not end the program");
            Assert.Null(error);
        }
    }
}
