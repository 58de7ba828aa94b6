/*
 * Runs the program's Main from start to finish in a separate AppDomain, and checks the database
 * backup helper. DemoStartOpensTheThreeDesks creates a domain with the program's config file and
 * makes a Start object inside it. It then calls Run on an STA thread. Run points that domain's
 * static settings at the fixture's local server and hands control to Main, while a WinForms timer
 * on the same thread clicks through the first-run forms, records the MDI desks, clicks a ribbon
 * button and closes the main window. The folder's state files and the database are restored or
 * deleted afterwards, whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataProcess;
using FuncUtility;
using Xunit;

namespace IxriVex.Tests
{
    /// <summary>
    /// The program's start (IxriVex.exe's Main against a fresh database and the stand-in, then a ribbon button) and BackUpDB.
    /// </summary>
    public class StartTests : IClassFixture<VendorFixture>
    {
        /// <summary>
        /// Shared by the class; its Server supplies the port and the route codes that Run points
        /// the program's URLs at.
        /// </summary>
        private readonly VendorFixture standIn;

        public StartTests(VendorFixture fixture)
        {
            standIn = fixture;
        }

        /// <summary>
        /// Runs IxriVex.exe's Main in the domain it is created in, as a new user would: demo mode, accept the
        /// agreement, then quit once the main window shows its desks. Returns the open desks and the messages seen.
        /// </summary>
        public class Start : MarshalByRefObject
        {
            /// <summary>
            /// Runs in the domain it was created in, so the statics set here are that domain's
            /// copies, which Main then reads. It blocks until Main returns, and gives back the desk
            /// names as result[0] and the collected message texts as result[1].
            /// </summary>
            public string[][] Run(int port, string[] codes, string dbFile)
            {
                BaseProcess.DbFile = dbFile;
                BaseProcess.BaseDomain = "http://127.0.0.1:" + port + "/vendor/";
                NTPClient.Server = "127.0.0.1:" + port;
                // Every route code of the fixture's server gets its own base URL under that code's
                // path, so each exchange the program calls resolves to the same server.
                foreach (string code in codes)
                {
                    ExchangeHttp.BaseUrls[code] = "http://127.0.0.1:" + port + "/" + code;
                }
                List<string> desks = new List<string>(), texts = new List<string>();
                // Each flag makes its click happen once, although the form stays open for several
                // ticks.
                bool demo = false, agreed = false;
                // Counts the ticks since the main window is up and the agreement form is gone. The
                // ribbon click comes at 5 and the close at 8, three ticks or about 600 ms later at
                // the 200 ms interval.
                int settled = 0;
                // A wall-clock limit of 60 seconds, below the test's 90-second join, so ExitThread
                // ends the loop before the test gives up.
                DateTime deadline = DateTime.Now.AddSeconds(60);
                // A WinForms timer ticks on the thread that created it, inside the message loop
                // that Main starts here, so Tick can use the forms directly. It keeps ticking
                // while a modal dialog pumps messages.
                System.Windows.Forms.Timer driver = new System.Windows.Forms.Timer();
                driver.Interval = 200;
                driver.Tick += delegate
                {
                    // The texts list is passed in; the final assertion expects the exit
                    // confirmation text to end up in it.
                    FormDriver.AnswerMessageBoxes(texts);
                    // A copy of the open forms, because closing a form during the loop changes
                    // Application.OpenForms.
                    List<Form> forms = Application.OpenForms.Cast<Form>().ToList();
                    foreach (Form f in forms)
                    {
                        // clicks go through the message queue: a click that opens a modal form must not hold this tick
                        if (f is FrmModelSelect && f.Visible && !demo)
                        {
                            demo = true;
                            f.BeginInvoke((MethodInvoker)f.Find<Button>("btnDemo").PerformClick);
                        }
                        else if (f is FrmAgreeMent && f.Visible && !agreed)
                        {
                            agreed = true;
                            f.Find<ComboBox>("cboState").SelectedIndex = 1;
                            f.BeginInvoke((MethodInvoker)f.Find<Button>("btnAgree").PerformClick);
                        }
                        else if (f is FrmSystemError)
                        {
                            // Error forms are recorded and closed so they do not hold up the
                            // start. Any text recorded here makes the second assertion fail, since
                            // it expects only the exit confirmation.
                            texts.Add(f.Find<TextBox>("txtError").Text);
                            f.Close();
                        }
                    }
                    // Null until the main form exists. The condition below short-circuits, so
                    // settled only counts while the main form is there and the agreement is done.
                    FrmMain main = forms.OfType<FrmMain>().FirstOrDefault();
                    // FrmMain's load is over some ticks after the agreement has gone
                    if (main != null && agreed && !forms.OfType<FrmAgreeMent>().Any() && ++settled == 5)
                    {
                        // The desks shown after the load, by type name, in MdiChildren order.
                        desks.AddRange(main.MdiChildren.Where(c => c.Visible).Select(c => c.GetType().Name));
                        // a click on the ribbon's 账户配置 button, where the ribbon laid it out
                        RibbonLib.Ribbon ribbon = main.Controls.OfType<RibbonLib.Ribbon>().Single();
                        // The button is a private field of FrmMain, not a Control, so it is
                        // reached by reflection; its non-public Bounds gives where the ribbon
                        // placed it.
                        object button = typeof(FrmMain).GetField("rbAccountC", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                        Rectangle bounds = (Rectangle)button.GetType().GetProperty("Bounds", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button, null);
                        // Control.OnMouseClick is protected. Invoking it on the ribbon with the
                        // centre of the button's bounds makes the ribbon handle a left click at
                        // that point.
                        typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ribbon, new object[] { new MouseEventArgs(MouseButtons.Left, 1, bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2, 0) });
                    }
                    if (settled == 8)
                    {
                        // Only desks not listed yet are added, which is the one the ribbon click
                        // opened, so it comes last in result[0].
                        desks.AddRange(main.MdiChildren.Where(c => c.Visible && !desks.Contains(c.GetType().Name)).Select(c => c.GetType().Name));
                        // Close is queued rather than called, so the exit confirmation it shows
                        // runs its modal loop outside this tick, where later ticks answer it.
                        main.BeginInvoke((MethodInvoker)main.Close);
                    }
                    if (DateTime.Now > deadline)
                    {
                        // Ends the message loop so that ExecuteAssembly returns even if the close
                        // never happened.
                        Application.ExitThread();
                    }
                };
                driver.Start();
                // Runs the program's entry point on this thread in the current domain and returns
                // when Main does; meanwhile the timer drives the forms.
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(FrmMain).Assembly.Location);
                driver.Dispose();
                return new[] { desks.ToArray(), texts.ToArray() };
            }
        }

        [Fact]
        public void DemoStartOpensTheThreeDesks()
        {
            // A unique temporary database, so the program starts with an empty one.
            string dbFile = Path.Combine(Path.GetTempPath(), "start_" + Guid.NewGuid().ToString("N") + ".db");
            // the program folder's state files: the start writes agree.dat and lastselect.dat; put back what was there
            string[] files = { Utils.GetMapPath("agree.dat"), Utils.GetMapPath("lastselect.dat") };
            // Null marks a file that did not exist, so the finally block only deletes it and does
            // not write it back.
            string[] saved = files.Select(f => File.Exists(f) ? File.ReadAllText(f) : null).ToArray();
            // Without these files the program shows the model choice and the agreement, as on a
            // first run.
            Array.ForEach(files, File.Delete);
            AppDomainSetup setup = AppDomain.CurrentDomain.SetupInformation;
            // The new domain reads the program's own config file, not the test assembly's.
            setup.ConfigurationFile = Utils.GetMapPath("IxriVex.exe.config");
            AppDomain domain = AppDomain.CreateDomain("IxriVex", null, setup);
            string[][] result = null;
            Exception error = null;
            try
            {
                // The object lives in the new domain, and the proxy returned here forwards Run
                // there.
                Start start = (Start)domain.CreateInstanceAndUnwrap(typeof(Start).Assembly.FullName, typeof(Start).FullName);
                // Result and error are written by this thread and read only after Join.
                Thread ui = new Thread(delegate ()
                {
                    try
                    {
                        result = start.Run(standIn.Server.Port, standIn.Server.Routes.Keys.ToArray(), dbFile);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                });
                // WinForms forms need a single-threaded apartment.
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                Assert.True(ui.Join(TimeSpan.FromSeconds(90)), "the start did not finish");
            }
            finally
            {
                // unloading the domain ends the endless worker threads the forms started
                AppDomain.Unload(domain);
                // Deleting first removes what the start wrote; saved text is written back only for
                // files that existed before.
                for (int i = 0; i < files.Length; i++)
                {
                    File.Delete(files[i]);
                    if (saved[i] != null) File.WriteAllText(files[i], saved[i]);
                }
                File.Delete(dbFile);
            }
            // Checked only after cleanup, so a failed start still leaves the program folder as it
            // found it.
            Assert.Null(error);
            // Three desks from the load, then FrmCoinsAccounts from the ribbon click, in the order
            // they were recorded.
            Assert.Equal(new[] { "FrmTrend", "FrmCoinsContract", "FrmBoard", "FrmCoinsAccounts" }, result[0]);
            // The only message expected is the localized exit confirmation, shown on close.
            Assert.Equal(new[] { BaseProcess.LocalizeString("确认退出？") }, result[1]);
        }

        [Fact]
        public void BackupCopiesTheDatabaseToADatedFile()
        {
            // The test's own folder, so the backup subfolder created inside it is removed with it.
            string dir = Path.Combine(Path.GetTempPath(), "bak_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string db = Path.Combine(dir, "IxriVex.db");
                File.WriteAllBytes(db, new byte[] { 1, 2, 3 });
                // Given the database path and a time, Backup copies into a backup folder beside
                // the database, naming the copy with the time appended to the base name as
                // yyyyMMddHHmmss.
                string file = BackUpDB.Program.Backup(db, new DateTime(2024, 5, 6, 7, 8, 9));
                Assert.Equal(Path.Combine(dir, "backup", "IxriVex_20240506070809.db"), file);
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(file));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
