/*
 * Tests cover start-up loading, page switching, saving, restoring defaults, key rebinding and
 * launching. SetUp builds a fresh folder and points XDG_CONFIG_HOME and the current directory at
 * it; TearDown undoes this and deletes the folder. Private members are reached by name through
 * Field and Invoke, so renaming a MainForm field or handler breaks these tests at run time, not at
 * compile time. Answer must be queued before the call that opens a modal dialog, because that call
 * blocks the test until a timer tick closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace TorchKit.Tests
{
    /// <summary>
    /// Drives MainForm as a user would: each test gets a throwaway XDG_CONFIG_HOME (Mono's
    /// ApplicationData) holding a copy of stubs/appdata, which is also the current folder for
    /// TorchKit-config.txt. Handlers are called by reflection; message boxes and the rebind
    /// dialog are answered from a timer.
    /// </summary>
    [TestFixture, Apartment(ApartmentState.STA)]
    public class MainFormTests
    {
        /// <summary>
        /// Climbs four folders up from the test binaries' directory, so it depends on how the build
        /// places them relative to the stubs folder.
        /// </summary>
        static readonly string stubs = Path.GetFullPath(Path.Combine(TestContext.CurrentContext.TestDirectory, "..", "..", "..", "..", "stubs"));
        /// <summary>
        /// Per-test root; holds the copied appdata, the games folder and TorchKit-config.txt.
        /// </summary>
        string folder;
        string torchlight;
        /// <summary>
        /// Saved in SetUp so that TearDown can put the process back where it was.
        /// </summary>
        string start_folder;
        MainForm form;
        /// <summary>
        /// Message box texts, added in the order Answer closes the boxes, so messages[0] is the
        /// first box shown.
        /// </summary>
        List<string> messages = new List<string>();
        /// <summary>
        /// Kept so that TearDown can dispose any timer whose queue never emptied.
        /// </summary>
        List<System.Windows.Forms.Timer> timers = new List<System.Windows.Forms.Timer>();

        [SetUp]
        public void SetUp()
        {
            // The "N" format gives 32 hex digits without hyphens, so each test gets a folder no
            // other run shares.
            folder = Path.Combine(Path.GetTempPath(), "torchkit-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(Path.Combine(stubs, "appdata"), "*", SearchOption.AllDirectories))
            {
                // Substring keeps the leading separator of the relative part, so plain
                // concatenation works. For example, stubs/appdata/runic
                // games/torchlight/settings.txt becomes folder + "/runic
                // games/torchlight/settings.txt".
                string copy = folder + file.Substring(Path.Combine(stubs, "appdata").Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            torchlight = Path.Combine(folder, "runic games", "torchlight");
            // The variable is set for the whole process and is not reset in TearDown; the next
            // SetUp overwrites it.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            start_folder = Environment.CurrentDirectory;
            // Relative paths such as "TorchKit-config.txt" in the tests resolve against this
            // folder.
            Environment.CurrentDirectory = folder;
            // The same fixture instance is reused across tests, so texts from an earlier test must
            // be dropped.
            messages.Clear();
        }

        [TearDown]
        public void TearDown()
        {
            // Disposing stops ticking, for example when a test failed before its dialog appeared
            // and answers were left in a queue.
            timers.ForEach(timer => timer.Dispose());
            timers.Clear();
            // A copy is needed because disposing a form removes it from Application.OpenForms
            // while the loop walks it.
            foreach (Form open in new List<Form>(OpenForms()))
            {
                open.Dispose();
            }
            Environment.CurrentDirectory = start_folder;
            // The recursive delete also removes the backups, caches, config and games written
            // during the test.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Wraps the non-generic FormCollection as IEnumerable&lt;Form&gt; so that it can be copied
        /// into a List&lt;Form&gt;.
        /// </summary>
        static IEnumerable<Form> OpenForms()
        {
            foreach (Form open in Application.OpenForms)
            {
                yield return open;
            }
        }

        /// <summary>
        /// Answers the next dialogs in turn: a DialogResult closes a message box with it (its text
        /// goes to messages), a Keys value is pressed in the rebind dialog, a path is opened in the
        /// file dialog.
        /// </summary>
        void Answer(params object[] answers)
        {
            // Answers are consumed strictly in the order given, across all dialogs opened after
            // this call.
            Queue<object> queue = new Queue<object>(answers);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timers.Add(timer);
            // This is a Windows Forms timer, so ticks run on the UI thread through the message
            // loop that the modal dialog keeps pumping while the test's call is blocked.
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // A snapshot is used because closing a dialog changes OpenForms during the loop.
                foreach (Form dialog in new List<Form>(OpenForms()))
                {
                    // A dialog that is not yet visible is left for a later tick. Several visible
                    // dialogs can each take an answer in the same tick.
                    if (dialog is MainForm || !dialog.Visible || queue.Count == 0)
                    {
                        continue;
                    }
                    object answer = queue.Dequeue();
                    if (dialog is RebindKeyForm)
                    {
                        // The answer must be a Keys value here, or the cast throws. The handler
                        // sets DialogResult, which closes the rebind dialog; Keys.Escape yields
                        // Cancel.
                        Invoke(dialog, "RebindKeyForm_KeyDown", dialog, new KeyEventArgs((Keys)answer));
                    }
                    else if (answer is string)
                    {
                        // This relies on the open-file dialog being a Form in OpenForms with a
                        // focused text box and an AcceptButton that is a Button.
                        dialog.ActiveControl.Text = (string)answer;
                        ((Button)dialog.AcceptButton).PerformClick();
                    }
                    else
                    {
                        // This reads the message box's private msgbox_text. A form without that
                        // field makes GetField return null, and the tick throws
                        // NullReferenceException.
                        messages.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
                        dialog.DialogResult = (DialogResult)answer;
                        dialog.Close();
                    }
                }
                // The timer stops only when every answer has been used. If fewer dialogs appear,
                // it keeps ticking until TearDown disposes it.
                if (queue.Count == 0)
                {
                    timer.Stop();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Only non-public instance methods are found. A public or overloaded name makes GetMethod
        /// return null or throw. Exceptions from the handler arrive wrapped in
        /// TargetInvocationException.
        /// </summary>
        static object Invoke(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        static T Field<T>(object target, string name)
        {
            // Only non-public instance fields are found. A missing name gives null from GetField
            // and a NullReferenceException here.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        MainForm Start()
        {
            form = new MainForm();
            // Show raises Load, so any dialog that Load opens needs an Answer queued before Start,
            // as the test for a missing settings.txt does. DoEvents then handles pending messages
            // before the asserts run.
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>The label and control that MainForm_Load made for a setting.</summary>
        Control Setting(string name, bool label = false)
        {
            // This assumes the n-th key of settings_dictionary matches the n-th entry of labels
            // and controls. An unknown name gives index -1, and the list indexer throws
            // ArgumentOutOfRangeException.
            int index = new List<string>(Field<Dictionary<string, string>>(form, "settings_dictionary").Keys).IndexOf(name);
            return Field<List<Control>>(form, label ? "labels" : "controls")[index];
        }

        void Click(string button)
        {
            PictureBox picture_box = Field<PictureBox>(form, button);
            // The cursor is placed 10 pixels inside the picture box, the same offset the event
            // args carry, so the cursor position and the event agree when the handler runs.
            Cursor.Position = form.PointToScreen(new Point(picture_box.Left + 10, picture_box.Top + 10));
            Invoke(form, button + "_MouseUp", picture_box, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
        }

        string SettingsFile(string name = "settings.txt")
        {
            // Encoding.Unicode is UTF-16 little-endian, matching the FF FE byte order mark checked
            // in the save test; ReadAllText drops that mark.
            return File.ReadAllText(Path.Combine(torchlight, name), Encoding.Unicode);
        }

        [Test]
        public void Start_FillsEachPageFromSettingsAndKeepsTheOriginal()
        {
            Start();

            // Right after start, settings.bak must be a byte-for-byte copy of settings.txt.
            Assert.AreEqual(File.ReadAllBytes(Path.Combine(torchlight, "settings.txt")), File.ReadAllBytes(Path.Combine(torchlight, "settings.bak")));
            Assert.IsTrue(Field<Panel>(form, "General_panel").Visible);
            Assert.AreEqual("General", Field<Label>(form, "CategoryTitle_label").Text);
            Assert.AreEqual("1024", ((TextBox)Setting("WIDTH")).Text);
            Assert.IsFalse(((CheckBox)Setting("FULLSCREEN")).Checked);
            // A key found in settings.txt but absent from the definitions still gets a control,
            // placed on the General page.
            Assert.AreEqual(Field<TableLayoutPanel>(form, "General_table"), Setting("VERSION").Parent, "a setting the definitions lack");
            // Both value and maximum come from the stub files; MASTERVOLUME and MUSICVOLUME use
            // different ranges.
            Assert.AreEqual(new[] { 200, 255 }, new[] { ((TrackBar)Setting("MASTERVOLUME")).Value, ((TrackBar)Setting("MASTERVOLUME")).Maximum });
            Assert.AreEqual(new[] { 3, 5 }, new[] { ((TrackBar)Setting("MUSICVOLUME")).Value, ((TrackBar)Setting("MUSICVOLUME")).Maximum });
            Assert.AreEqual(Field<TableLayoutPanel>(form, "Visuals_table"), Setting("GAMMA").Parent);
            Assert.AreEqual(Field<TableLayoutPanel>(form, "Performance_table"), Setting("MAXFPS").Parent);
            Assert.AreEqual("torchlight.log", Setting("LOGFILE").Text);
            Assert.AreEqual(Field<TableLayoutPanel>(form, "Logging_table"), Setting("LOGFILE").Parent);
            // The combo index equals the stored key number.
            Assert.AreEqual(73, ((ComboBox)Setting("KEYMAP_INVENTORY")).SelectedIndex);
            // The label drops the KEYMAP_ prefix, but an FKEYMAP_ name is shown whole.
            Assert.AreEqual("INVENTORY", Setting("KEYMAP_INVENTORY", true).Text);
            Assert.AreEqual("FKEYMAP_QUICKSLOT1", Setting("FKEYMAP_QUICKSLOT1", true).Text);
            Assert.AreEqual(Field<TableLayoutPanel>(form, "KeyBindings_table"), Setting("KEYMAP_MAP").Parent);
            Assert.IsFalse(((CheckBox)Setting("alpha_mod")).Checked);
            Assert.IsTrue(((CheckBox)Setting("beta_mod")).Checked);
            Assert.AreEqual(Field<TableLayoutPanel>(form, "Mods_table"), Setting("beta_mod").Parent);
        }

        [Test]
        public void Start_WithoutSettingsTxt_SaysSoAndStillOpens()
        {
            // Without settings.txt, start-up shows one message box naming the file, answered OK,
            // and still loads the mods page.
            File.Delete(Path.Combine(torchlight, "settings.txt"));
            Answer(DialogResult.OK);
            Start();

            StringAssert.Contains("settings.txt", messages[0]);
            Assert.IsTrue(form.Visible);
            Assert.IsTrue(Field<Panel>(form, "General_panel").Visible);
            Assert.IsTrue(((CheckBox)Setting("beta_mod")).Checked);
        }

        [Test]
        public void Pages_EachMenuLinkShowsItsPage_AndAnUnknownDefaultPageFallsBackToGeneral()
        {
            // A DefaultPage naming no existing panel must leave General shown.
            File.WriteAllText("TorchKit-config.txt", "DefaultPage=\"Nowhere\"\r\n");
            Start();
            Assert.IsTrue(Field<Panel>(form, "General_panel").Visible);

            // General comes last, so the loop also checks switching back to it from another page.
            foreach (string page in new[] { "Audio", "Visuals", "Performance", "KeyBindings", "Logging", "Mods", "General" })
            {
                LinkLabel link = Field<LinkLabel>(form, page + "_linkLabel");
                // All menu links share one handler, which picks the page from the sender.
                Invoke(form, "MenuLabel_LinkClicked", link, new LinkLabelLinkClickedEventArgs(link.Links[0]));
                Assert.IsTrue(Field<Panel>(form, page + "_panel").Visible, page);
                Assert.AreEqual(link.Text, Field<Label>(form, "CategoryTitle_label").Text);
            }
        }

        [Test]
        public void Save_WritesSettingsAndModsAndClearsTheCaches()
        {
            Start();
            ((TextBox)Setting("WIDTH")).Text = "1280";
            ((CheckBox)Setting("FULLSCREEN")).Checked = true;
            ((TrackBar)Setting("MUSICVOLUME")).Value = 5;
            ((CheckBox)Setting("alpha_mod")).Checked = true;
            ((CheckBox)Setting("beta_mod")).Checked = false;
            // The cache files are created here so that the test can check Save deletes them.
            string[] caches = { "massfile.dat", "masterresourceunits.dat", "level.adm", "level.cmp" };
            foreach (string cache in caches)
            {
                File.WriteAllText(Path.Combine(torchlight, cache), "cache");
            }
            // Queued before Click, because saving blocks on a modal confirmation box.
            Answer(DialogResult.OK);
            Click("SaveSettings_button");

            Assert.AreEqual("Torchlight settings saved.", messages[0]);
            // The first two bytes are the UTF-16 little-endian byte order mark.
            Assert.AreEqual(new byte[] { 0xFF, 0xFE }, new ArraySegment<byte>(File.ReadAllBytes(Path.Combine(torchlight, "settings.txt")), 0, 2));
            string settings = SettingsFile();
            // Unchanged values such as VERSION, MASTERVOLUME and KEYMAP_INVENTORY are written back
            // too, each as "NAME :value" followed by CRLF.
            foreach (string line in new[] { "WIDTH :1280\r\n", "FULLSCREEN :1\r\n", "MUSICVOLUME :5\r\n", "VERSION :3\r\n", "KEYMAP_INVENTORY :73\r\n", "MASTERVOLUME :200\r\n" })
            {
                StringAssert.Contains(line, settings);
            }
            // Mod checkboxes must not leak into settings.txt.
            StringAssert.DoesNotContain("_mod", settings);
            foreach (string cache in caches)
            {
                Assert.IsFalse(File.Exists(Path.Combine(torchlight, cache)), cache);
            }
            string mods = SettingsFile("mods\\mods.dat");
            // A checked mod is written with PRIORITY:0 and an unchecked one with PRIORITY:-1, each
            // name in capitals between slashes.
            StringAssert.Contains("/ALPHA_MOD/\r\n<INTEGER>PRIORITY:0\r\n", mods);
            StringAssert.Contains("/BETA_MOD/\r\n<INTEGER>PRIORITY:-1\r\n", mods);

            // Starting again proves the saved values are read back from the files.
            form.Dispose();
            Start();
            Assert.AreEqual("1280", ((TextBox)Setting("WIDTH")).Text);
            Assert.IsTrue(((CheckBox)Setting("alpha_mod")).Checked);
            Assert.IsFalse(((CheckBox)Setting("beta_mod")).Checked);
        }

        [Test]
        public void SetHomepage_IsStoredAndOpensAtTheNextStart()
        {
            Start();
            LinkLabel audio = Field<LinkLabel>(form, "Audio_linkLabel");
            Invoke(form, "MenuLabel_LinkClicked", audio, new LinkLabelLinkClickedEventArgs(audio.Links[0]));
            Answer(DialogResult.OK);
            // The handler is called with null sender and args, and shows one message box.
            Invoke(form, "SetHomepage_linkLabel_LinkClicked", null, null);

            StringAssert.Contains("DefaultPage=\"Audio\"", File.ReadAllText("TorchKit-config.txt"));
            // The link is disabled once the current page is already the stored homepage.
            Assert.IsFalse(Field<LinkLabel>(form, "SetHomepage_linkLabel").Enabled);
            form.Dispose();
            Start();
            Assert.IsTrue(Field<Panel>(form, "Audio_panel").Visible);
            Assert.IsFalse(Field<Panel>(form, "General_panel").Visible);
        }

        [Test]
        public void RestoreDefaults_AfterYes_CopiesTheBackupBackAndReloads()
        {
            Start();
            // The control count is kept to check that reloading replaces the rows rather than
            // adding to them.
            int rows = Field<TableLayoutPanel>(form, "General_table").Controls.Count;
            ((TextBox)Setting("WIDTH")).Text = "1280";
            // The three answers cover the save notice, the restore confirmation (Yes) and the
            // restore notice, used in that order across both clicks.
            Answer(DialogResult.OK, DialogResult.Yes, DialogResult.OK);
            Click("SaveSettings_button");
            StringAssert.Contains("WIDTH :1280", SettingsFile());
            Click("RestoreDefaults_button");

            Assert.AreEqual(File.ReadAllBytes(Path.Combine(torchlight, "settings.bak")), File.ReadAllBytes(Path.Combine(torchlight, "settings.txt")));
            Assert.AreEqual("1024", ((TextBox)Setting("WIDTH")).Text);
            Assert.AreEqual(rows, Field<TableLayoutPanel>(form, "General_table").Controls.Count);
        }

        [Test]
        public void RebindKey_TakesTheKeyAndUnbindsTheOtherKeySetting()
        {
            Start();
            LinkLabel inventory = (LinkLabel)Setting("KEYMAP_INVENTORY", true);
            // Keys.M goes to the rebind dialog; OK closes the message box about MAP losing its
            // key.
            Answer(Keys.M, DialogResult.OK);
            Invoke(form, "Key_LinkLabel_LinkClicked", inventory, new LinkLabelLinkClickedEventArgs(inventory.Links[0], MouseButtons.Left));

            Assert.AreEqual((int)Keys.M, ((ComboBox)Setting("KEYMAP_INVENTORY")).SelectedIndex);
            // The rebound label turns Gold. The setting that held the key is set to 0 and its
            // label turns Red.
            Assert.AreEqual(Color.Gold, inventory.LinkColor);
            Assert.AreEqual(0, ((ComboBox)Setting("KEYMAP_MAP")).SelectedIndex);
            Assert.AreEqual(Color.Red, ((LinkLabel)Setting("KEYMAP_MAP", true)).LinkColor);
            StringAssert.Contains("'MAP'", messages[0]);
            // A KEY* setting sharing the same key is not unbound.
            Assert.AreEqual((int)Keys.M, ((ComboBox)Setting("KEYMAP_MAPOVERLAY")).SelectedIndex, "a KEY* keeps a shared key");

            Answer(DialogResult.OK);
            Click("SaveSettings_button");
            // 77 is (int)Keys.M; an unbound key is written as 0.
            StringAssert.Contains("KEYMAP_INVENTORY :77\r\n", SettingsFile());
            StringAssert.Contains("KEYMAP_MAP :0\r\n", SettingsFile());
        }

        [Test]
        public void RebindKey_EscapeCancels_AndAnFKeymapNameStaysWhole()
        {
            Start();
            LinkLabel inventory = (LinkLabel)Setting("KEYMAP_INVENTORY", true);
            // Only one answer is queued: after Escape, no message box is expected, and the binding
            // and colour stay as they were.
            Answer(Keys.Escape);
            Invoke(form, "Key_LinkLabel_LinkClicked", inventory, new LinkLabelLinkClickedEventArgs(inventory.Links[0], MouseButtons.Left));
            Assert.AreEqual(73, ((ComboBox)Setting("KEYMAP_INVENTORY")).SelectedIndex);
            Assert.AreNotEqual(Color.Gold, inventory.LinkColor);

            LinkLabel quickslot = (LinkLabel)Setting("FKEYMAP_QUICKSLOT1", true);
            // The full FKEYMAP_ name must be used for this setting so that F1 lands on it.
            Answer(Keys.F1);
            Invoke(form, "Key_LinkLabel_LinkClicked", quickslot, new LinkLabelLinkClickedEventArgs(quickslot.Links[0], MouseButtons.Left));
            Assert.AreEqual((int)Keys.F1, ((ComboBox)Setting("FKEYMAP_QUICKSLOT1")).SelectedIndex);
        }

        /// <summary>A copy of the game's stand-in under the given name; LaunchLog waits for its record.</summary>
        string Game(string name)
        {
            string game = Path.Combine(folder, "games", name);
            Directory.CreateDirectory(Path.GetDirectoryName(game));
            // The copy is named after the given file name, so each test picks the launcher type by
            // name.
            File.Copy(Path.Combine(stubs, "torchlight.exe"), game);
            // The copy is marked executable so it can start as a process; this needs a chmod
            // command on PATH.
            System.Diagnostics.Process.Start("chmod", "+x \"" + game + "\"").WaitForExit();
            return game;
        }

        string LaunchLog()
        {
            string log = Path.Combine(folder, "games", "stub-launches.log");
            // Polls up to 100 times at 100 ms, about 10 seconds. If the log never appears,
            // ReadAllText throws FileNotFoundException.
            for (int tries = 0; tries < 100 && !File.Exists(log); tries++)
            {
                Thread.Sleep(100);
            }
            return File.ReadAllText(log);
        }

        [Test]
        public void Launch_StartsTheConfiguredGameStoresItsPathAndCloses()
        {
            string game = Game("torchlight-wt.exe");
            File.WriteAllText("TorchKit-config.txt", "DefaultPage=\"General\"\r\nTorchlightPath=\"" + game + "\"\r\n");
            Start();
            // Yes answers the confirmation shown before launching.
            Answer(DialogResult.Yes);
            Click("LaunchTorchlight_button");

            StringAssert.Contains(game + " /launchgc /src desktop", LaunchLog());
            // The path is stored wrapped in doubled quotes, yet the next start reads it back
            // without them.
            StringAssert.Contains("TorchlightPath=\"\"" + game + "\"\"", File.ReadAllText("TorchKit-config.txt"));
            // Launching either disposes or hides the form.
            Assert.IsTrue(form.IsDisposed || !form.Visible);

            Start();
            Assert.AreEqual(game, Field<Dictionary<string, string>>(form, "torchkit_config")["TorchlightPath"]);
        }

        [Test]
        public void Launch_AStoredSteamClientStartsTheGameAgain()
        {
            string steam = Game("steam.exe");
            // The stored value already has the doubled quotes that a launch writes.
            File.WriteAllText("TorchKit-config.txt", "DefaultPage=\"General\"\r\nTorchlightPath=\"\"" + steam + "\"\"\r\n");
            Start();
            Answer(DialogResult.Yes);
            Click("LaunchTorchlight_button");

            StringAssert.Contains(steam + " -applaunch 41500", LaunchLog());
        }

        [Test]
        public void Launch_BrowsedWebStoreLauncherInCapitals_GetsItsArguments()
        {
            string game = Game("Torchlight-WT.exe");
            Start();
            // With no TorchlightPath configured, Click opens the file dialog; the path answers it,
            // then Yes confirms. A name in capitals still gets the same arguments as the
            // lower-case launcher.
            Answer(game, DialogResult.Yes);
            Click("LaunchTorchlight_button");

            StringAssert.Contains(game + " /launchgc /src desktop", LaunchLog());
        }
    }
}
