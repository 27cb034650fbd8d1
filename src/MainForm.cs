/*
 * Edits the game's settings.txt and mods.dat in the user's application data folder through a
 * hand-built settings form. MainForm_Load reads a small key=value config of its own, the settings
 * file, a definitions file beside the program and the mods folder. It then creates one label and
 * one input control per setting on one of seven page tables, and ShowPage decides which page panel
 * is visible. The lists controls and labels follow the enumeration order of settings_dictionary,
 * and the save handler and NewSettingRequested walk that same order with a counter to find each
 * setting's control, so those dictionaries must not change between a load and a save. Saving
 * writes settings.txt, deletes cache files and rewrites mods.dat, while the launch button finds
 * the game executable, starts it and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Text;

namespace TorchKit
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Parallel to labels: entry i is the input control for the i-th setting in
        /// settings_dictionary's enumeration order, built in MainForm_Load; the save handler and
        /// NewSettingRequested reach controls only by that position.
        /// </summary>
        private List<Control> controls;
        /// <summary>
        /// Entry i is the name label for the same setting as controls[i]; for KEY and KEY* settings
        /// it is a LinkLabel, which NewSettingRequested casts so it can recolour it.
        /// </summary>
        private List<Control> labels;

        public MainForm()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Holds DefaultPage and TorchlightPath, seeded in MainForm_Load before the file is read,
        /// plus any other key found in TorchKit-config.txt; WriteTorchKitConfig writes every entry
        /// back.
        /// </summary>
        Dictionary<string, string> torchkit_config;
        /// <summary>
        /// The last category ShowPage accepted, in the menu's spelling such as "Key Bindings"; the
        /// homepage link stores it as DefaultPage.
        /// </summary>
        string current_page;

        private void MenuLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link's text is the category name and ShowPage's case labels use those same
            // texts, so renaming a menu link means renaming its case too.
            ShowPage(((LinkLabel)sender).Text);
        }

        private void MenuLabel_MouseEnter(object sender, EventArgs e)
        {
            // Only the title changes here; the body text of each menu tooltip was set once in
            // InitializeComponent.
            toolTip1.ToolTipTitle = ((LinkLabel)sender).Text;
        }

        private void ShowPage(string category)
        {
            // Every page is hidden and every menu link shown first, so only the matching branch
            // below decides which page is visible and which link is replaced.
            General_panel.Visible = false;
            General_linkLabel.Visible = true;
            Visuals_panel.Visible = false; Visuals_linkLabel.Visible = true;
            KeyBindings_panel.Visible = false; KeyBindings_linkLabel.Visible = true;
            Logging_panel.Visible = false; Logging_linkLabel.Visible = true;
            Audio_panel.Visible = false; Audio_linkLabel.Visible = true;
            Performance_panel.Visible = false; Performance_linkLabel.Visible = true;
            Mods_panel.Visible = false; Mods_linkLabel.Visible = true;
            General_panel.Update();
            Visuals_panel.Update();
            KeyBindings_panel.Update();
            Logging_panel.Update();
            Audio_panel.Update();
            Performance_linkLabel.Update();
            Mods_linkLabel.Update();

            switch (category)
            {
                case "General":
                    // The current page's link is hidden and ClickedLink_label, a plain Label,
                    // takes its place and text, so the selected category shows as text that cannot
                    // be clicked.
                    ClickedLink_label.Text = General_linkLabel.Text;
                    ClickedLink_label.Location = General_linkLabel.Location;
                    General_linkLabel.Visible = false;
                    CategoryTitle_label.Text = "General";
                    General_panel.Visible = true;
                    break;
                case "Visuals":
                    ClickedLink_label.Text = Visuals_linkLabel.Text;
                    ClickedLink_label.Location = Visuals_linkLabel.Location;
                    Visuals_linkLabel.Visible = false;
                    CategoryTitle_label.Text = "Visuals";
                    Visuals_panel.Visible = true;
                    break;
                case "Key Bindings":
                    ClickedLink_label.Text = KeyBindings_linkLabel.Text;
                    ClickedLink_label.Location = KeyBindings_linkLabel.Location;
                    KeyBindings_linkLabel.Visible = false;
                    CategoryTitle_label.Text = "Key Bindings";
                    KeyBindings_panel.Visible = true;
                    break;
                case "Logging":
                    ClickedLink_label.Text = Logging_linkLabel.Text;
                    ClickedLink_label.Location = Logging_linkLabel.Location;
                    Logging_linkLabel.Visible = false;
                    CategoryTitle_label.Text = "Logging";
                    Logging_panel.Visible = true;
                    break;
                case "Audio":
                    ClickedLink_label.Text = Audio_linkLabel.Text;
                    ClickedLink_label.Location = Audio_linkLabel.Location;
                    Audio_linkLabel.Visible = false;
                    CategoryTitle_label.Text = "Audio";
                    Audio_panel.Visible = true;
                    break;
                case "Performance":
                    ClickedLink_label.Text = Performance_linkLabel.Text;
                    ClickedLink_label.Location = Performance_linkLabel.Location;
                    Performance_linkLabel.Visible = false;
                    CategoryTitle_label.Text = "Performance";
                    Performance_panel.Visible = true;
                    break;
                case "Mods":
                    ClickedLink_label.Text = Mods_linkLabel.Text;
                    ClickedLink_label.Location = Mods_linkLabel.Location;
                    Mods_linkLabel.Visible = false;
                    CategoryTitle_label.Text = "Mods";
                    Mods_panel.Visible = true;
                    break;
                default:
                    // Any other text, such as an unknown DefaultPage value from the config file,
                    // falls back to General; the return skips the code below, which the recursive
                    // call has already run for "General".
                    ShowPage("General");
                    return;
            }

            current_page = category;
            SetHomepage_linkLabel.Text = "Set homepage to \"" + category + "\"";
            // The homepage link is disabled while the shown page already is the homepage; clicking
            // that link disables it as well after saving.
            if (torchkit_config["DefaultPage"] == category)
            {
                SetHomepage_linkLabel.Enabled = false;
            }
            else
            {
                SetHomepage_linkLabel.Enabled = true;
            }
        }

        private void Runic_panel_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the web address with the shell's default handler; if starting it throws, a
                // message box is shown instead.
                Process.Start("http://www.runicgames.com");
            }
            catch (Exception)
            {
                MessageBox.Show("Could not open http://www.runicgames.com");
            }
        }

        private void SettingLabel_MouseEnter(object sender, EventArgs e)
        {
            // The title is the setting name; the tooltip body is the description from
            // TorchKit-settings.txt that MainForm_Load attached to this label.
            toolTip1.ToolTipTitle = ((Label)sender).Text;
        }

        private void Key_LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // RebindKeyForm receives the clicked label; on OK, GetIntValue gives the new key code,
            // which is also the item index in every key ComboBox.
            RebindKeyForm rb = new RebindKeyForm(sender);
            DialogResult res = rb.ShowDialog(this);
            if (res == DialogResult.OK)
            {
                var new_key_code = rb.GetIntValue();
                ((LinkLabel)sender).LinkColor = Color.Gold;
                // The link was just turned gold to mark a changed binding. Its text lacks the
                // KEYMAP_ prefix that MainForm_Load stripped, except names starting with FKEYMAP_,
                // which never had it stripped and are passed on unchanged.
                string setting_name = ((LinkLabel)sender).Text;
                if (!setting_name.StartsWith("FKEYMAP_"))
                {
                    setting_name = "KEYMAP_" + ((LinkLabel)sender).Text;
                }
                NewSettingRequested(setting_name, new_key_code);
            }
        }

        private void Key_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raw value text from settings.txt per setting name, everything after the first colon; mod
        /// folders are added with "1" or "0". Its enumeration order decides the row order and the
        /// controls and labels indices.
        /// </summary>
        Dictionary<string, string> settings_dictionary = new Dictionary<string, string>();
        /// <summary>
        /// Type per setting name (KEY, KEY*, BOOL, SLD5, BYTE, anything else treated as text);
        /// MainForm_Load gives every settings_dictionary key an entry here and in the two
        /// dictionaries below.
        /// </summary>
        Dictionary<string, string> types_dictionary = new Dictionary<string, string>();
        /// <summary>
        /// Page key per setting, matched against the tables dictionary in MainForm_Load; MODS also
        /// marks an entry as a mod for the two save loops.
        /// </summary>
        Dictionary<string, string> category_dictionary = new Dictionary<string, string>();
        /// <summary>
        /// Tooltip body per setting; for a mod it holds the full folder path.
        /// </summary>
        Dictionary<string, string> description_dictionary = new Dictionary<string, string>();

        /// <summary>
        /// Reads TorchKit-config.txt, settings.txt, the setting definitions in TorchKit-settings.txt
        /// (beside the program) and the mods folder, then builds one label and one control per
        /// setting on its page. Restore defaults runs it again, so everything is cleared first.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The game's folder under the roaming application data directory; the save, restore
            // and mods-folder handlers build the same path again themselves.
            string torchlight_folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\runic games\\torchlight\\";
            // Maps the category names used in TorchKit-settings.txt to the page tables; a category
            // not listed here lands on General_table.
            Dictionary<string, TableLayoutPanel> tables = new Dictionary<string, TableLayoutPanel>();
            tables.Add("GENERAL", General_table);
            tables.Add("AUDIO", Audio_table);
            tables.Add("VISUALS", Visuals_table);
            tables.Add("PERFORMANCE", Performance_table);
            tables.Add("KEYBINDINGS", KeyBindings_table);
            tables.Add("LOGGING", Logging_table);
            tables.Add("MODS", Mods_table);

            settings_dictionary.Clear();
            types_dictionary.Clear();
            category_dictionary.Clear();
            description_dictionary.Clear();
            controls = new List<Control>();
            labels = new List<Control>();
            foreach (TableLayoutPanel table in tables.Values)
            {
                table.Controls.Clear();
                table.RowStyles.Clear();
            }

            // key="value" lines; every surrounding quote is dropped, since a path saved by the
            // launch button is quoted twice.
            torchkit_config = new Dictionary<string, string>();
            // Defaults for a missing file or missing keys; ShowPage and the launch handler index
            // both keys without checking that they exist.
            torchkit_config["DefaultPage"] = "General";
            torchkit_config["TorchlightPath"] = "";
            if (File.Exists("TorchKit-config.txt"))
            {
                foreach (string line in File.ReadAllLines("TorchKit-config.txt"))
                {
                    // Splits at the first '=' so a value may itself contain '='; a line with no
                    // '=' or starting with one is ignored, and a repeated key keeps its last
                    // value.
                    int split = line.IndexOf('=');
                    if (split > 0)
                    {
                        torchkit_config[line.Substring(0, split)] = line.Substring(split + 1).Trim('"');
                    }
                }
            }

            try //read settings.txt, keeping its first state as settings.bak
            {
                // The backup is made only when none exists and no handler writes it later, so it
                // keeps settings.txt as it was on the first run, which Restore Defaults copies
                // back.
                if (!File.Exists(torchlight_folder + "settings.bak"))
                {
                    File.Copy(torchlight_folder + "settings.txt", torchlight_folder + "settings.bak");
                }
                // Both files are read and written as UTF-16 (Encoding.Unicode). Any failure here,
                // a missing settings.txt included, keeps whatever was read before it and only
                // shows a message.
                foreach (string line in File.ReadAllLines(torchlight_folder + "settings.txt", Encoding.Unicode))
                {
                    // The key is the trimmed text before the first colon and the value is kept
                    // untrimmed, e.g. "NAME : 1" gives key "NAME" and value " 1". Lines with no
                    // colon or a leading one are dropped, and a repeated key keeps its last value.
                    int split = line.IndexOf(':');
                    if (split > 0)
                    {
                        settings_dictionary[line.Substring(0, split).Trim()] = line.Substring(split + 1);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("An error occured when trying to read settings.txt", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // One "NAME|TYPE|CATEGORY|description" line per known setting.
            foreach (string line in File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "TorchKit-settings.txt"))
            {
                // At most four fields, so a description may itself contain '|'. Definitions for
                // names absent from settings.txt are ignored, so only settings the game file
                // already has get rows.
                string[] fields = line.Split(new char[] { '|' }, 4);
                if (fields.Length == 4 && settings_dictionary.ContainsKey(fields[0]))
                {
                    types_dictionary[fields[0]] = fields[1];
                    category_dictionary[fields[0]] = fields[2];
                    description_dictionary[fields[0]] = fields[3];
                }
            }

            // Mods come after every setting: the save loop for settings.txt skips them without
            // moving its index on. A mod is on when mods.dat gives its folder a priority.
            List<string> enabled_mods = new List<string>();
            if (File.Exists(torchlight_folder + "mods\\mods.dat"))
            {
                string mod_folder = "";
                foreach (string line in File.ReadAllLines(torchlight_folder + "mods\\mods.dat", Encoding.Unicode))
                {
                    // 18 is the length of both prefixes. The directory is reduced to its
                    // upper-cased last folder name, e.g. ".../MODS/MYMOD/" gives "MYMOD", and a
                    // PRIORITY other than -1 enables the folder named by the last DIRECTORY line
                    // seen before it.
                    if (line.StartsWith("<STRING>DIRECTORY:"))
                    {
                        mod_folder = Path.GetFileName(line.Substring(18).TrimEnd('/', '\\')).ToUpper();
                    }
                    else if (line.StartsWith("<INTEGER>PRIORITY:") && line.Substring(18).Trim() != "-1")
                    {
                        enabled_mods.Add(mod_folder);
                    }
                }
            }
            if (Directory.Exists(torchlight_folder + "mods"))
            {
                // Folders are sorted by name, which sets both the row order on the Mods page and
                // the priorities the save handler hands out.
                string[] mod_folders = Directory.GetDirectories(torchlight_folder + "mods");
                Array.Sort(mod_folders);
                foreach (string mod_folder in mod_folders)
                {
                    string mod_name = Path.GetFileName(mod_folder);
                    // Compared in upper case, since names read from mods.dat were upper-cased.
                    settings_dictionary[mod_name] = enabled_mods.Contains(mod_name.ToUpper()) ? "1" : "0";
                    types_dictionary[mod_name] = "BOOL";
                    category_dictionary[mod_name] = "MODS";
                    description_dictionary[mod_name] = mod_folder;
                }
            }

            // A KEY setting's ComboBox item i is the key whose Keys value is i, as RebindKeyForm
            // returns it; 0 is unbound.
            object[] key_names = new object[256];
            key_names[0] = "(unbound)";
            for (int key_code = 1; key_code < 256; key_code++)
            {
                key_names[key_code] = ((Keys)key_code).ToString();
            }

            // controls and labels follow the order of settings_dictionary, as Save and
            // NewSettingRequested expect.
            foreach (KeyValuePair<string, string> kvp in settings_dictionary)
            {
                // A setting that TorchKit-settings.txt does not describe still gets a row: a text
                // box on the General page with an empty tooltip.
                if (!types_dictionary.ContainsKey(kvp.Key))
                {
                    types_dictionary[kvp.Key] = "TEXT";
                    category_dictionary[kvp.Key] = "GENERAL";
                    description_dictionary[kvp.Key] = "";
                }
                string type = types_dictionary[kvp.Key];
                Label label;
                Control control;
                // KEY* behaves like KEY here and in the save handler, which strips the star, but
                // NewSettingRequested's clash check looks only at plain KEY entries.
                if (type == "KEY" || type == "KEY*")
                {
                    LinkLabel link_label = new LinkLabel();
                    link_label.LinkColor = Color.FromArgb(252, 95, 9);
                    link_label.ActiveLinkColor = Color.Goldenrod;
                    // Key_LinkLabel_LinkClicked puts the KEYMAP_ prefix back.
                    link_label.Text = kvp.Key.StartsWith("KEYMAP_") ? kvp.Key.Substring(7) : kvp.Key;
                    link_label.LinkClicked += new LinkLabelLinkClickedEventHandler(Key_LinkLabel_LinkClicked);
                    label = link_label;
                    ComboBox combo_box = new ComboBox();
                    combo_box.DropDownStyle = ComboBoxStyle.DropDownList;
                    combo_box.Items.AddRange(key_names);
                    // The stored value must trim to an integer from 0 to 255, or parsing or
                    // setting the index throws and the load stops.
                    combo_box.SelectedIndex = int.Parse(kvp.Value.Trim());
                    combo_box.SelectedIndexChanged += new EventHandler(Key_ComboBox_SelectedIndexChanged);
                    control = combo_box;
                }
                else
                {
                    label = new Label();
                    label.ForeColor = Color.FromArgb(211, 184, 137);
                    label.Text = kvp.Key;
                    if (type == "BOOL")
                    {
                        CheckBox check_box = new CheckBox();
                        // Only the exact text "1" after trimming counts as checked; anything else
                        // loads unchecked and is saved back as 0.
                        check_box.Checked = kvp.Value.Trim() == "1";
                        control = check_box;
                    }
                    else if (type == "SLD5" || type == "BYTE")
                    {
                        TrackBar track_bar = new TrackBar();
                        // SLD5 is a 0–5 slider with a tick per step; BYTE is 0–255 with a tick
                        // every 16. Minimum stays at its default of 0, so a stored value outside
                        // the range, or one that is not an integer, throws when assigned.
                        track_bar.Maximum = type == "BYTE" ? 255 : 5;
                        track_bar.TickFrequency = type == "BYTE" ? 16 : 1;
                        track_bar.Value = int.Parse(kvp.Value.Trim());
                        control = track_bar;
                    }
                    else
                    {
                        control = new TextBox();
                        // Text settings keep the raw value, leading spaces included, so saving
                        // writes them back as they were read.
                        control.Text = kvp.Value;
                    }
                }
                label.AutoSize = true;
                toolTip1.SetToolTip(label, description_dictionary[kvp.Key]);
                label.MouseEnter += new EventHandler(SettingLabel_MouseEnter);
                // Label then control are added, so in a two-column table each setting fills one
                // row.
                TableLayoutPanel page_table = tables.ContainsKey(category_dictionary[kvp.Key]) ? tables[category_dictionary[kvp.Key]] : General_table;
                page_table.Controls.Add(label);
                page_table.Controls.Add(control);
                labels.Add(label);
                controls.Add(control);
            }

            // Shows the homepage saved in TorchKit-config.txt, or General when the saved value is
            // not a known page.
            ShowPage(torchkit_config["DefaultPage"]);
        }

        /// <summary>
        /// Gives the named KEY setting the new code, then unbinds one other KEY setting that held
        /// the same code. Both loops count positions in settings_dictionary to index controls and
        /// labels.
        /// </summary>
        private void NewSettingRequested(string setting_name, int new_key_code)
        {
            int index = 0;
            foreach (KeyValuePair<string, string> setting_pair in settings_dictionary)
            {
                // If the name is never found, index ends at the number of settings, so no control
                // changes and every KEY entry is compared below.
                if (setting_pair.Key == setting_name)
                {
                    ((ComboBox)controls[index]).SelectedIndex = new_key_code;
                    ((ComboBox)controls[index]).Update();
                    break;
                }
                index++;
            }

            int setting_index = index;
            index = 0;
            foreach (KeyValuePair<string, string> setting_pair in settings_dictionary)
            {
                if (types_dictionary[setting_pair.Key] == "KEY")
                {
                    if (index != setting_index)
                    {
                        // Example: rebinding KEYMAP_A to 65 while KEYMAP_B holds 65 sets B's box
                        // to 0 (unbound), colours its link red and warns; the break stops at the
                        // first clash found, so a further entry with 65 keeps it.
                        if (((ComboBox)controls[index]).SelectedIndex == new_key_code)
                        {
                            ((ComboBox)controls[index]).SelectedIndex = 0;
                            ((LinkLabel)labels[index]).LinkColor = Color.Red;
                            MessageBox.Show("Warning:\nThe setting '" + ((LinkLabel)labels[index]).Text + "' is no longer bound!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                    }
                }
                index++;
            }
        }

        private void LaunchTorchlight_button_MouseDown(object sender, MouseEventArgs e)
        {
            // The three image handlers per button only swap the picture for the pressed, hover and
            // normal states; the action itself runs on MouseUp.
            LaunchTorchlight_button.Image = Properties.Resources.button_launch_down;
        }

        private void LaunchTorchlight_button_MouseEnter(object sender, EventArgs e)
        {
            LaunchTorchlight_button.Image = Properties.Resources.button_launch_hover;
        }

        private void LaunchTorchlight_button_MouseLeave(object sender, EventArgs e)
        {
            LaunchTorchlight_button.Image = Properties.Resources.button_launch;
        }

        private void LaunchTorchlight_button_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // The action runs only when the left button is released over the button, so pressing
            // and dragging off cancels it; the hover image is set because the pointer is still
            // over it.
            if (MouseIsOverControl(LaunchTorchlight_button))
            {
                LaunchTorchlight_button.Image = Properties.Resources.button_launch_hover;

                bool found_install = false;
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.FileName = "";
                psi.Arguments = "";
                try
                {
                    // The registry install folder is the fallback; if the key is missing, the
                    // exception is swallowed and FileName stays empty. Lower-casing makes the
                    // EndsWith and Contains checks below case-insensitive.
                    RegistryKey regkey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Runic Games\\Torchlight", false);
                    psi.FileName = ((string)regkey.GetValue("InstDir", "")).ToLower();
                }
                catch (Exception)
                {
                }

                // A saved path wins when it is an existing file or a folder holding
                // torchlight.exe; a saved file gets arguments chosen by its ending, and any other
                // file name is launched with none.
                if ((torchkit_config["TorchlightPath"] != "") && (File.Exists(torchkit_config["TorchlightPath"]) || File.Exists(torchkit_config["TorchlightPath"] + "\\torchlight.exe")))
                {
                    psi.FileName = torchkit_config["TorchlightPath"].ToLower();
                    if (File.Exists(psi.FileName))
                    {
                        if (psi.FileName.EndsWith("torchlight-wt.exe"))
                        {
                            psi.Arguments = "/launchgc /src desktop";
                        }
                        else if (psi.FileName.EndsWith("steam.exe"))
                        {
                            psi.Arguments = "-applaunch 41500";
                        }
                        found_install = true;
                    }
                    else if (File.Exists(psi.FileName + "\\torchlight.exe"))
                    {
                        psi.FileName += "\\torchlight.exe";
                        found_install = true;
                    }
                }
                else if (psi.FileName.Contains("steamapps"))
                {
                    // The executable is looked up in the folder before the steamapps segment, e.g.
                    // "c:\games\x\steamapps\common\y" gives "c:\games\x\steam.exe".
                    if (File.Exists(psi.FileName.Substring(0, psi.FileName.IndexOf("steamapps")) + "steam.exe"))
                    {
                        psi.FileName = psi.FileName.Substring(0, psi.FileName.IndexOf("steamapps")) + "steam.exe";
                        psi.Arguments = "-applaunch 41500";
                        found_install = true;
                    }
                }
                else if (psi.FileName != "")
                {
                    //check if it's the webstore version with it's separate launcher
                    if (File.Exists(psi.FileName + "\\torchlight-wt.exe"))
                    {
                        // When a folder holds both executables, the -wt launcher is preferred over
                        // torchlight.exe.
                        psi.FileName += "\\torchlight-wt.exe";
                        psi.Arguments = "/launchgc /src desktop";
                        found_install = true;
                    }
                    else if (File.Exists(psi.FileName + "\\torchlight.exe"))
                    {
                        psi.FileName += "\\torchlight.exe";
                        found_install = true;
                    }
                }

                //if torchlight or steam isn't installed, browse for it
                if (!found_install)
                {
                    // Browsing starts in Program Files; a chosen file is accepted only if its name
                    // ends with torchlight.exe or torchlight-wt.exe in any case, otherwise nothing
                    // is launched.
                    openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        if (openFileDialog1.FileName.ToLower().EndsWith("torchlight.exe")
                            || (openFileDialog1.FileName.ToLower().EndsWith("torchlight-wt.exe")))
                        {
                            psi.FileName = openFileDialog1.FileName;
                            if (psi.FileName.ToLower().EndsWith("torchlight-wt.exe"))
                            {
                                psi.Arguments = "/launchgc /src desktop";
                            }
                            found_install = true;
                        }
                    }
                }

                if (found_install)
                {
                    DialogResult result = MessageBox.Show("This will close TorchKit and launch Torchlight.\nBe sure to save your changes before closing!\n\nAre you sure you want to launch Torchlight?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // After starting, the path used is remembered for the next launch and the
                        // form closes at once, discarding edits that were not saved.
                        Process.Start(psi);
                        torchkit_config["TorchlightPath"] = "\"" + psi.FileName + "\"";
                        WriteTorchKitConfig();
                        Close();
                    }
                }
            }
        }

        private void RestoreDefaults_button_MouseDown(object sender, MouseEventArgs e)
        {
            RestoreDefaults_button.Image = Properties.Resources.button_restore_down;
        }

        private void RestoreDefaults_button_MouseEnter(object sender, EventArgs e)
        {
            RestoreDefaults_button.Image = Properties.Resources.button_restore_hover;
        }

        private void RestoreDefaults_button_MouseLeave(object sender, EventArgs e)
        {
            RestoreDefaults_button.Image = Properties.Resources.button_restore;
        }

        private void RestoreDefaults_button_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            if (MouseIsOverControl(RestoreDefaults_button))
            {
                RestoreDefaults_button.Image = Properties.Resources.button_restore_hover;

                DialogResult result = MessageBox.Show("Are you sure you want to restore the original settings?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // settings.bak is the copy made by the first MainForm_Load; overwriting
                    // settings.txt with it and running MainForm_Load again rebuilds every row from
                    // the restored values, while mods.dat is left as it is.
                    File.Copy(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\runic games\\torchlight\\settings.bak", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\runic games\\torchlight\\settings.txt", true);
                    MessageBox.Show("Original settings have been restored.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    MainForm_Load(sender, null);
                }
            }
        }

        private void SaveSettings_button_MouseDown(object sender, MouseEventArgs e)
        {
            SaveSettings_button.Image = Properties.Resources.button_save_down;
        }

        private void SaveSettings_button_MouseEnter(object sender, EventArgs e)
        {
            SaveSettings_button.Image = Properties.Resources.button_save_hover;
        }

        private void SaveSettings_button_MouseLeave(object sender, EventArgs e)
        {
            SaveSettings_button.Image = Properties.Resources.button_save;
        }

        private void SaveSettings_button_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            if (MouseIsOverControl(SaveSettings_button))
            {
                SaveSettings_button.Image = Properties.Resources.button_save_hover;

                int index;
                string settings_to_save;
                string type;

                try //write out settings.txt
                {
                    // The whole file is built in memory and written in one go, so an exception
                    // while reading a control leaves settings.txt as it was, and the return then
                    // skips cache deletion and mods.dat.
                    index = 0;
                    settings_to_save = "";
                    foreach (KeyValuePair<string, string> setting_pair in settings_dictionary)
                    {
                        if (category_dictionary.ContainsKey(setting_pair.Key) && category_dictionary[setting_pair.Key] == "MODS")
                        {
                            continue;
                        }

                        type = "";
                        if (types_dictionary.ContainsKey(setting_pair.Key))
                        {
                            // Removing '*' makes KEY* save like KEY. A setting without a type
                            // entry falls to the default branch and writes the control's Text.
                            type = types_dictionary[setting_pair.Key].Replace("*", "");
                        }
                        // Each line becomes "NAME :value", e.g. a checked BOOL named A writes "A
                        // :1".
                        settings_to_save += setting_pair.Key + " :";
                        switch (type)
                        {
                            case "KEY":
                                settings_to_save += ((ComboBox)controls[index]).SelectedIndex + "\r\n";
                                break;
                            case "BOOL":
                                settings_to_save += ((CheckBox)controls[index]).Checked ? "1\r\n" : "0\r\n";
                                break;
                            case "SLD5":
                            case "BYTE":
                                settings_to_save += ((TrackBar)controls[index]).Value + "\r\n";
                                break;
                            default:
                                settings_to_save += controls[index].Text + "\r\n";
                                break;
                        }
                        index++;
                    }
                    using (TextWriter textwriter = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\runic games\\torchlight\\settings.txt", false, System.Text.Encoding.Unicode))
                    {
                        textwriter.Write(settings_to_save);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("An error occured when trying to write settings.txt", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                //delete cache files
                try
                {
                    // Every listed cache file that exists is deleted, mods.dat included since it
                    // is rewritten below; the first failure ends the loop silently, leaving the
                    // files after it in place.
                    List<string> cache_filenames = new List<string>();
                    cache_filenames.Add(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\runic games\\torchlight\\massfile.dat");
                    cache_filenames.Add(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\runic games\\torchlight\\masterresourceunits.dat");
                    cache_filenames.Add(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\runic games\\torchlight\\mods\\mods.dat");
                    DirectoryInfo di = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\runic games\\torchlight");
                    // Only the game folder itself is searched for .adm and .cmp files, not its
                    // subfolders.
                    FileInfo[] ADMfiles = di.GetFiles("*.adm");
                    FileInfo[] CMPfiles = di.GetFiles("*.cmp");
                    foreach (FileInfo fi in ADMfiles)
                    {
                        cache_filenames.Add(fi.FullName);
                    }
                    foreach (FileInfo fi in CMPfiles)
                    {
                        cache_filenames.Add(fi.FullName);
                    }
                    foreach (string cache_filename in cache_filenames)
                    {
                        if (File.Exists(cache_filename))
                        {
                            System.Console.WriteLine("deleting " + cache_filename);
                            File.Delete(cache_filename);
                        }
                    }
                }
                catch (Exception)
                {

                }

                //write out mods.dat
                try
                {
                    settings_to_save = "";
                    settings_to_save += "[MODS]\r\n<BOOL>CHECKFORNEW:true\r\n";
                    // index starts at -1 and is incremented before the MODS check, so it equals
                    // each entry's position in settings_dictionary and controls[index] is that
                    // mod's CheckBox.
                    index = -1;
                    int priority = 0;
                    foreach (KeyValuePair<string, string> setting_pair in settings_dictionary)
                    {
                        index++;
                        if (!category_dictionary.ContainsKey(setting_pair.Key) || category_dictionary[setting_pair.Key] != "MODS")
                        {
                            continue;
                        }
                        settings_to_save += "[MOD]\r\n";
                        // The directory is written as the full path, upper-cased with forward
                        // slashes and a trailing slash, which MainForm_Load reduces back to the
                        // folder name.
                        string mod_folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\runic games\\torchlight\\mods\\" + setting_pair.Key + "\\";
                        mod_folder = mod_folder.ToUpper();
                        mod_folder = mod_folder.Replace("\\", "/");
                        settings_to_save += "<STRING>DIRECTORY:" + mod_folder + "\r\n";
                        // Checked mods get priorities 0, 1, 2 and so on in folder-name order,
                        // unchecked ones -1; e.g. A on, B off, C on writes 0, -1, 1.
                        settings_to_save += "<INTEGER>PRIORITY:" + (((CheckBox)controls[index]).Checked == true ? (priority++).ToString() : "-1") + "\r\n";
                        settings_to_save += "[/MOD]\r\n";
                    }
                    settings_to_save += "[/MODS]\r\n";
                    // Writing needs the mods folder to exist; on failure the error message shows
                    // and the success message is skipped, though settings.txt has already been
                    // written.
                    using (TextWriter textwriter2 = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\runic games\\torchlight\\mods\\mods.dat", false, System.Text.Encoding.Unicode))
                    {
                        textwriter2.Write(settings_to_save);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("An error occured when trying to write mods.dat", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                MessageBox.Show("Torchlight settings saved.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }            
        }

        /// <summary>
        /// Converts the control's Location with the form's PointToScreen, which only fits when the
        /// control sits directly on the form. The edges count as inside.
        /// </summary>
        private bool MouseIsOverControl(PictureBox control)
        {
            Point screen_location = PointToScreen(control.Location);
            // E.g. a 220-wide button at screen x 100 counts x from 100 to 320 as inside, one pixel
            // more than its width.
            bool outside = Cursor.Position.X < screen_location.X
                    || Cursor.Position.X > screen_location.X + control.Width
                    || Cursor.Position.Y < screen_location.Y
                    || Cursor.Position.Y > screen_location.Y + control.Height;
            if (!outside) //if the mouse is inside the control at mouse up
            {
                return true;
            }
            return false;
        }

        private void OpenModsFolder_linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string sPathToOpen = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\runic games\\torchlight\\mods\\";
            string sWindowsFolder = Environment.GetEnvironmentVariable("WINDIR");

            Process p = new Process();
            // Runs explorer.exe from the folder named by WINDIR with the mods folder as its
            // argument, opening a window on it.
            p.StartInfo.FileName = sWindowsFolder + "\\explorer.exe";
            p.StartInfo.Arguments = sPathToOpen;
            p.Start();
        }

        private void SetHomepage_linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // current_page uses ShowPage's spelling, so the saved value maps straight back to a
            // page on the next load.
            torchkit_config["DefaultPage"] = current_page;
            WriteTorchKitConfig();
            MessageBox.Show("Homepage set to \"" + current_page + "\"", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Stays disabled until ShowPage shows another page, which enables it again.
            SetHomepage_linkLabel.Enabled = false;
        }

        private void WriteTorchKitConfig()
        {
            // Writes TorchKit-config.txt in the working directory, the same relative path
            // MainForm_Load reads, replacing the file; each entry becomes key="value" on its own
            // line.
            TextWriter tw = new StreamWriter("TorchKit-config.txt", false);
            foreach (KeyValuePair<string, string> kvp in torchkit_config)
            {
                tw.WriteLine(kvp.Key + "=\"" + kvp.Value + "\"");
            }
            tw.Close();
        }

        private void SetHomepage_linkLabel_MouseEnter(object sender, EventArgs e)
        {
            // The title follows current_page; the body text is fixed in InitializeComponent.
            toolTip1.ToolTipTitle = "Set homepage to \"" + current_page + "\"";
        }

        private void OpenModsFolder_linkLabel_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.ToolTipTitle = "Open mods folder";
        }

        /// <summary>
        /// Disposes the designer's component container, which owns toolTip1, then lets the base
        /// class dispose the form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All seven page panels share one location and size and start hidden, so only the one
        /// ShowPage makes visible is seen; each page table has two columns and two 50% rows that
        /// MainForm_Load clears. Mods_table starts lower than the others to leave room for the
        /// open-folder link, and the form's Load event is wired to MainForm_Load here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.KeyBindings_panel = new System.Windows.Forms.Panel();
            this.KeyBindings_table = new System.Windows.Forms.TableLayoutPanel();
            this.Logging_panel = new System.Windows.Forms.Panel();
            this.Logging_table = new System.Windows.Forms.TableLayoutPanel();
            this.CategoryTitle_label = new System.Windows.Forms.Label();
            this.Visuals_panel = new System.Windows.Forms.Panel();
            this.Visuals_table = new System.Windows.Forms.TableLayoutPanel();
            this.Audio_panel = new System.Windows.Forms.Panel();
            this.Audio_table = new System.Windows.Forms.TableLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Visuals_linkLabel = new System.Windows.Forms.LinkLabel();
            this.General_linkLabel = new System.Windows.Forms.LinkLabel();
            this.KeyBindings_linkLabel = new System.Windows.Forms.LinkLabel();
            this.Audio_linkLabel = new System.Windows.Forms.LinkLabel();
            this.Logging_linkLabel = new System.Windows.Forms.LinkLabel();
            this.Performance_linkLabel = new System.Windows.Forms.LinkLabel();
            this.Mods_linkLabel = new System.Windows.Forms.LinkLabel();
            this.OpenModsFolder_linkLabel = new System.Windows.Forms.LinkLabel();
            this.SetHomepage_linkLabel = new System.Windows.Forms.LinkLabel();
            this.Performance_panel = new System.Windows.Forms.Panel();
            this.Performance_table = new System.Windows.Forms.TableLayoutPanel();
            this.Runic_panel = new System.Windows.Forms.Panel();
            this.Menu_panel = new System.Windows.Forms.Panel();
            this.ClickedLink_label = new System.Windows.Forms.Label();
            this.RestoreDefaults_button = new System.Windows.Forms.PictureBox();
            this.SaveSettings_button = new System.Windows.Forms.PictureBox();
            this.General_table = new System.Windows.Forms.TableLayoutPanel();
            this.General_panel = new System.Windows.Forms.Panel();
            this.Mods_panel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.Mods_table = new System.Windows.Forms.TableLayoutPanel();
            this.LaunchTorchlight_button = new System.Windows.Forms.PictureBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.KeyBindings_panel.SuspendLayout();
            this.Logging_panel.SuspendLayout();
            this.Visuals_panel.SuspendLayout();
            this.Audio_panel.SuspendLayout();
            this.Performance_panel.SuspendLayout();
            this.Menu_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RestoreDefaults_button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveSettings_button)).BeginInit();
            this.General_panel.SuspendLayout();
            this.Mods_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LaunchTorchlight_button)).BeginInit();
            this.SuspendLayout();
            // 
            // KeyBindings_panel
            // 
            this.KeyBindings_panel.AutoScroll = true;
            this.KeyBindings_panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(39)))), ((int)(((byte)(28)))));
            this.KeyBindings_panel.Controls.Add(this.KeyBindings_table);
            this.KeyBindings_panel.Location = new System.Drawing.Point(284, 100);
            this.KeyBindings_panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.KeyBindings_panel.Name = "KeyBindings_panel";
            this.KeyBindings_panel.Size = new System.Drawing.Size(288, 419);
            this.KeyBindings_panel.TabIndex = 3;
            this.KeyBindings_panel.Visible = false;
            // 
            // KeyBindings_table
            // 
            this.KeyBindings_table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.KeyBindings_table.AutoSize = true;
            this.KeyBindings_table.ColumnCount = 2;
            this.KeyBindings_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.KeyBindings_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.KeyBindings_table.Location = new System.Drawing.Point(3, 4);
            this.KeyBindings_table.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.KeyBindings_table.Name = "KeyBindings_table";
            this.KeyBindings_table.RowCount = 2;
            this.KeyBindings_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.KeyBindings_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.KeyBindings_table.Size = new System.Drawing.Size(282, 61);
            this.KeyBindings_table.TabIndex = 3;
            // 
            // Logging_panel
            // 
            this.Logging_panel.AutoScroll = true;
            this.Logging_panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(39)))), ((int)(((byte)(28)))));
            this.Logging_panel.Controls.Add(this.Logging_table);
            this.Logging_panel.Location = new System.Drawing.Point(284, 100);
            this.Logging_panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Logging_panel.Name = "Logging_panel";
            this.Logging_panel.Size = new System.Drawing.Size(288, 419);
            this.Logging_panel.TabIndex = 4;
            this.Logging_panel.Visible = false;
            // 
            // Logging_table
            // 
            this.Logging_table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Logging_table.AutoSize = true;
            this.Logging_table.ColumnCount = 2;
            this.Logging_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Logging_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Logging_table.Location = new System.Drawing.Point(3, 4);
            this.Logging_table.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Logging_table.Name = "Logging_table";
            this.Logging_table.RowCount = 2;
            this.Logging_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Logging_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Logging_table.Size = new System.Drawing.Size(282, 61);
            this.Logging_table.TabIndex = 3;
            // 
            // CategoryTitle_label
            // 
            this.CategoryTitle_label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.CategoryTitle_label.Font = new System.Drawing.Font("Berlin Sans FB Demi", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CategoryTitle_label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(95)))), ((int)(((byte)(9)))));
            this.CategoryTitle_label.Location = new System.Drawing.Point(352, 54);
            this.CategoryTitle_label.Name = "CategoryTitle_label";
            this.CategoryTitle_label.Size = new System.Drawing.Size(154, 23);
            this.CategoryTitle_label.TabIndex = 15;
            this.CategoryTitle_label.Text = "<category_label>";
            this.CategoryTitle_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Visuals_panel
            // 
            this.Visuals_panel.AutoScroll = true;
            this.Visuals_panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(39)))), ((int)(((byte)(28)))));
            this.Visuals_panel.Controls.Add(this.Visuals_table);
            this.Visuals_panel.Location = new System.Drawing.Point(284, 100);
            this.Visuals_panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Visuals_panel.Name = "Visuals_panel";
            this.Visuals_panel.Size = new System.Drawing.Size(288, 419);
            this.Visuals_panel.TabIndex = 16;
            this.Visuals_panel.Visible = false;
            // 
            // Visuals_table
            // 
            this.Visuals_table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Visuals_table.AutoSize = true;
            this.Visuals_table.ColumnCount = 2;
            this.Visuals_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Visuals_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Visuals_table.Location = new System.Drawing.Point(3, 4);
            this.Visuals_table.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Visuals_table.Name = "Visuals_table";
            this.Visuals_table.RowCount = 2;
            this.Visuals_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Visuals_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Visuals_table.Size = new System.Drawing.Size(282, 61);
            this.Visuals_table.TabIndex = 0;
            // 
            // Audio_panel
            // 
            this.Audio_panel.AutoScroll = true;
            this.Audio_panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(39)))), ((int)(((byte)(28)))));
            this.Audio_panel.Controls.Add(this.Audio_table);
            this.Audio_panel.Location = new System.Drawing.Point(284, 100);
            this.Audio_panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Audio_panel.Name = "Audio_panel";
            this.Audio_panel.Size = new System.Drawing.Size(288, 419);
            this.Audio_panel.TabIndex = 5;
            this.Audio_panel.Visible = false;
            // 
            // Audio_table
            // 
            this.Audio_table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Audio_table.AutoSize = true;
            this.Audio_table.ColumnCount = 2;
            this.Audio_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Audio_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Audio_table.Location = new System.Drawing.Point(3, 4);
            this.Audio_table.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Audio_table.Name = "Audio_table";
            this.Audio_table.RowCount = 2;
            this.Audio_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Audio_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Audio_table.Size = new System.Drawing.Size(282, 61);
            this.Audio_table.TabIndex = 3;
            // 
            // toolTip1
            // 
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Title";
            // 
            // Visuals_linkLabel
            // 
            this.Visuals_linkLabel.ActiveLinkColor = System.Drawing.Color.Goldenrod;
            this.Visuals_linkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Visuals_linkLabel.BackColor = System.Drawing.Color.Transparent;
            this.Visuals_linkLabel.Font = new System.Drawing.Font("Berlin Sans FB Demi", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Visuals_linkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(49)))), ((int)(((byte)(0)))));
            this.Visuals_linkLabel.Location = new System.Drawing.Point(35, 96);
            this.Visuals_linkLabel.Name = "Visuals_linkLabel";
            this.Visuals_linkLabel.Size = new System.Drawing.Size(155, 23);
            this.Visuals_linkLabel.TabIndex = 2;
            this.Visuals_linkLabel.TabStop = true;
            this.Visuals_linkLabel.Text = "Visuals";
            this.Visuals_linkLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.Visuals_linkLabel, "These visual settings have little to no impact on game performance");
            this.Visuals_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MenuLabel_LinkClicked);
            this.Visuals_linkLabel.MouseEnter += new System.EventHandler(this.MenuLabel_MouseEnter);
            // 
            // General_linkLabel
            // 
            this.General_linkLabel.ActiveLinkColor = System.Drawing.Color.Goldenrod;
            this.General_linkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.General_linkLabel.Font = new System.Drawing.Font("Berlin Sans FB Demi", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.General_linkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(49)))), ((int)(((byte)(0)))));
            this.General_linkLabel.Location = new System.Drawing.Point(35, 34);
            this.General_linkLabel.Name = "General_linkLabel";
            this.General_linkLabel.Size = new System.Drawing.Size(155, 23);
            this.General_linkLabel.TabIndex = 0;
            this.General_linkLabel.TabStop = true;
            this.General_linkLabel.Text = "General";
            this.General_linkLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.General_linkLabel, "General game settings");
            this.General_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MenuLabel_LinkClicked);
            this.General_linkLabel.MouseEnter += new System.EventHandler(this.MenuLabel_MouseEnter);
            // 
            // KeyBindings_linkLabel
            // 
            this.KeyBindings_linkLabel.ActiveLinkColor = System.Drawing.Color.Goldenrod;
            this.KeyBindings_linkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.KeyBindings_linkLabel.BackColor = System.Drawing.Color.Transparent;
            this.KeyBindings_linkLabel.Font = new System.Drawing.Font("Berlin Sans FB Demi", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyBindings_linkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(49)))), ((int)(((byte)(0)))));
            this.KeyBindings_linkLabel.Location = new System.Drawing.Point(35, 158);
            this.KeyBindings_linkLabel.Name = "KeyBindings_linkLabel";
            this.KeyBindings_linkLabel.Size = new System.Drawing.Size(155, 23);
            this.KeyBindings_linkLabel.TabIndex = 4;
            this.KeyBindings_linkLabel.TabStop = true;
            this.KeyBindings_linkLabel.Text = "Key Bindings";
            this.KeyBindings_linkLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.KeyBindings_linkLabel, "Re-bind keys");
            this.KeyBindings_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MenuLabel_LinkClicked);
            this.KeyBindings_linkLabel.MouseEnter += new System.EventHandler(this.MenuLabel_MouseEnter);
            // 
            // Audio_linkLabel
            // 
            this.Audio_linkLabel.ActiveLinkColor = System.Drawing.Color.Goldenrod;
            this.Audio_linkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Audio_linkLabel.BackColor = System.Drawing.Color.Transparent;
            this.Audio_linkLabel.Font = new System.Drawing.Font("Berlin Sans FB Demi", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Audio_linkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(49)))), ((int)(((byte)(0)))));
            this.Audio_linkLabel.Location = new System.Drawing.Point(35, 65);
            this.Audio_linkLabel.Name = "Audio_linkLabel";
            this.Audio_linkLabel.Size = new System.Drawing.Size(155, 23);
            this.Audio_linkLabel.TabIndex = 1;
            this.Audio_linkLabel.TabStop = true;
            this.Audio_linkLabel.Text = "Audio";
            this.Audio_linkLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.Audio_linkLabel, "Sound and music settings");
            this.Audio_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MenuLabel_LinkClicked);
            this.Audio_linkLabel.MouseEnter += new System.EventHandler(this.MenuLabel_MouseEnter);
            // 
            // Logging_linkLabel
            // 
            this.Logging_linkLabel.ActiveLinkColor = System.Drawing.Color.Goldenrod;
            this.Logging_linkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Logging_linkLabel.BackColor = System.Drawing.Color.Transparent;
            this.Logging_linkLabel.Font = new System.Drawing.Font("Berlin Sans FB Demi", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Logging_linkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(49)))), ((int)(((byte)(0)))));
            this.Logging_linkLabel.Location = new System.Drawing.Point(35, 189);
            this.Logging_linkLabel.Name = "Logging_linkLabel";
            this.Logging_linkLabel.Size = new System.Drawing.Size(155, 23);
            this.Logging_linkLabel.TabIndex = 5;
            this.Logging_linkLabel.TabStop = true;
            this.Logging_linkLabel.Text = "Logging";
            this.Logging_linkLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.Logging_linkLabel, "Logging settings");
            this.Logging_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MenuLabel_LinkClicked);
            this.Logging_linkLabel.MouseEnter += new System.EventHandler(this.MenuLabel_MouseEnter);
            // 
            // Performance_linkLabel
            // 
            this.Performance_linkLabel.ActiveLinkColor = System.Drawing.Color.Goldenrod;
            this.Performance_linkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Performance_linkLabel.BackColor = System.Drawing.Color.Transparent;
            this.Performance_linkLabel.Font = new System.Drawing.Font("Berlin Sans FB Demi", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Performance_linkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(49)))), ((int)(((byte)(0)))));
            this.Performance_linkLabel.Location = new System.Drawing.Point(35, 127);
            this.Performance_linkLabel.Name = "Performance_linkLabel";
            this.Performance_linkLabel.Size = new System.Drawing.Size(155, 23);
            this.Performance_linkLabel.TabIndex = 3;
            this.Performance_linkLabel.TabStop = true;
            this.Performance_linkLabel.Text = "Performance";
            this.Performance_linkLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.Performance_linkLabel, "These visual settings can greatly alter game performance");
            this.Performance_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MenuLabel_LinkClicked);
            this.Performance_linkLabel.MouseEnter += new System.EventHandler(this.MenuLabel_MouseEnter);
            // 
            // Mods_linkLabel
            // 
            this.Mods_linkLabel.ActiveLinkColor = System.Drawing.Color.Goldenrod;
            this.Mods_linkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Mods_linkLabel.BackColor = System.Drawing.Color.Transparent;
            this.Mods_linkLabel.Font = new System.Drawing.Font("Berlin Sans FB Demi", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Mods_linkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(49)))), ((int)(((byte)(0)))));
            this.Mods_linkLabel.Location = new System.Drawing.Point(35, 220);
            this.Mods_linkLabel.Name = "Mods_linkLabel";
            this.Mods_linkLabel.Size = new System.Drawing.Size(155, 23);
            this.Mods_linkLabel.TabIndex = 20;
            this.Mods_linkLabel.TabStop = true;
            this.Mods_linkLabel.Text = "Mods";
            this.Mods_linkLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.Mods_linkLabel, "Enable/disable mods");
            this.Mods_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MenuLabel_LinkClicked);
            this.Mods_linkLabel.MouseEnter += new System.EventHandler(this.MenuLabel_MouseEnter);
            // 
            // OpenModsFolder_linkLabel
            // 
            this.OpenModsFolder_linkLabel.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(184)))), ((int)(((byte)(137)))));
            this.OpenModsFolder_linkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.OpenModsFolder_linkLabel.BackColor = System.Drawing.Color.Transparent;
            this.OpenModsFolder_linkLabel.Font = new System.Drawing.Font("Berlin Sans FB Demi", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OpenModsFolder_linkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(95)))), ((int)(((byte)(9)))));
            this.OpenModsFolder_linkLabel.Location = new System.Drawing.Point(44, 1);
            this.OpenModsFolder_linkLabel.Name = "OpenModsFolder_linkLabel";
            this.OpenModsFolder_linkLabel.Size = new System.Drawing.Size(200, 23);
            this.OpenModsFolder_linkLabel.TabIndex = 26;
            this.OpenModsFolder_linkLabel.TabStop = true;
            this.OpenModsFolder_linkLabel.Text = "Open mods folder";
            this.OpenModsFolder_linkLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.OpenModsFolder_linkLabel, "Navigate to %appdata%/runic games/torchlight/mods");
            this.OpenModsFolder_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenModsFolder_linkLabel_LinkClicked);
            this.OpenModsFolder_linkLabel.MouseEnter += new System.EventHandler(this.OpenModsFolder_linkLabel_MouseEnter);
            // 
            // SetHomepage_linkLabel
            // 
            this.SetHomepage_linkLabel.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(184)))), ((int)(((byte)(137)))));
            this.SetHomepage_linkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.SetHomepage_linkLabel.BackColor = System.Drawing.Color.Transparent;
            this.SetHomepage_linkLabel.Font = new System.Drawing.Font("Berlin Sans FB Demi", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetHomepage_linkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(95)))), ((int)(((byte)(9)))));
            this.SetHomepage_linkLabel.Location = new System.Drawing.Point(315, 532);
            this.SetHomepage_linkLabel.Name = "SetHomepage_linkLabel";
            this.SetHomepage_linkLabel.Size = new System.Drawing.Size(230, 23);
            this.SetHomepage_linkLabel.TabIndex = 27;
            this.SetHomepage_linkLabel.TabStop = true;
            this.SetHomepage_linkLabel.Text = "Set as homepage";
            this.SetHomepage_linkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.SetHomepage_linkLabel, "This will be the first page you see when you start TorchKit");
            this.SetHomepage_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SetHomepage_linkLabel_LinkClicked);
            this.SetHomepage_linkLabel.MouseEnter += new System.EventHandler(this.SetHomepage_linkLabel_MouseEnter);
            // 
            // Performance_panel
            // 
            this.Performance_panel.AutoScroll = true;
            this.Performance_panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(39)))), ((int)(((byte)(28)))));
            this.Performance_panel.Controls.Add(this.Performance_table);
            this.Performance_panel.Location = new System.Drawing.Point(284, 100);
            this.Performance_panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Performance_panel.Name = "Performance_panel";
            this.Performance_panel.Size = new System.Drawing.Size(288, 419);
            this.Performance_panel.TabIndex = 18;
            this.Performance_panel.Visible = false;
            // 
            // Performance_table
            // 
            this.Performance_table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Performance_table.AutoSize = true;
            this.Performance_table.ColumnCount = 2;
            this.Performance_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Performance_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Performance_table.Location = new System.Drawing.Point(3, 4);
            this.Performance_table.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Performance_table.Name = "Performance_table";
            this.Performance_table.RowCount = 2;
            this.Performance_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Performance_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Performance_table.Size = new System.Drawing.Size(282, 61);
            this.Performance_table.TabIndex = 3;
            // 
            // Runic_panel
            // 
            this.Runic_panel.BackColor = System.Drawing.Color.Transparent;
            this.Runic_panel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Runic_panel.Location = new System.Drawing.Point(106, 47);
            this.Runic_panel.Name = "Runic_panel";
            this.Runic_panel.Size = new System.Drawing.Size(43, 42);
            this.Runic_panel.TabIndex = 23;
            this.Runic_panel.Click += new System.EventHandler(this.Runic_panel_Click);
            // 
            // Menu_panel
            // 
            this.Menu_panel.BackColor = System.Drawing.Color.Transparent;
            this.Menu_panel.Controls.Add(this.Mods_linkLabel);
            this.Menu_panel.Controls.Add(this.Performance_linkLabel);
            this.Menu_panel.Controls.Add(this.General_linkLabel);
            this.Menu_panel.Controls.Add(this.Visuals_linkLabel);
            this.Menu_panel.Controls.Add(this.ClickedLink_label);
            this.Menu_panel.Controls.Add(this.KeyBindings_linkLabel);
            this.Menu_panel.Controls.Add(this.Audio_linkLabel);
            this.Menu_panel.Controls.Add(this.Logging_linkLabel);
            this.Menu_panel.Location = new System.Drawing.Point(15, 93);
            this.Menu_panel.Name = "Menu_panel";
            this.Menu_panel.Size = new System.Drawing.Size(224, 308);
            this.Menu_panel.TabIndex = 17;
            // 
            // ClickedLink_label
            // 
            this.ClickedLink_label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ClickedLink_label.BackColor = System.Drawing.Color.Transparent;
            this.ClickedLink_label.Font = new System.Drawing.Font("Berlin Sans FB Demi", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClickedLink_label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(49)))), ((int)(((byte)(0)))));
            this.ClickedLink_label.Location = new System.Drawing.Point(35, 247);
            this.ClickedLink_label.Name = "ClickedLink_label";
            this.ClickedLink_label.Size = new System.Drawing.Size(155, 23);
            this.ClickedLink_label.TabIndex = 18;
            this.ClickedLink_label.Text = "<clicked link>";
            this.ClickedLink_label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // RestoreDefaults_button
            // 
            this.RestoreDefaults_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RestoreDefaults_button.BackColor = System.Drawing.Color.Transparent;
            this.RestoreDefaults_button.Image = global::TorchKit.Properties.Resources.button_restore;
            this.RestoreDefaults_button.Location = new System.Drawing.Point(21, 492);
            this.RestoreDefaults_button.Name = "RestoreDefaults_button";
            this.RestoreDefaults_button.Size = new System.Drawing.Size(220, 39);
            this.RestoreDefaults_button.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.RestoreDefaults_button.TabIndex = 21;
            this.RestoreDefaults_button.TabStop = false;
            this.RestoreDefaults_button.MouseLeave += new System.EventHandler(this.RestoreDefaults_button_MouseLeave);
            this.RestoreDefaults_button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RestoreDefaults_button_MouseDown);
            this.RestoreDefaults_button.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RestoreDefaults_button_MouseUp);
            this.RestoreDefaults_button.MouseEnter += new System.EventHandler(this.RestoreDefaults_button_MouseEnter);
            // 
            // SaveSettings_button
            // 
            this.SaveSettings_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SaveSettings_button.BackColor = System.Drawing.Color.Transparent;
            this.SaveSettings_button.Image = global::TorchKit.Properties.Resources.button_save;
            this.SaveSettings_button.Location = new System.Drawing.Point(21, 537);
            this.SaveSettings_button.Name = "SaveSettings_button";
            this.SaveSettings_button.Size = new System.Drawing.Size(220, 39);
            this.SaveSettings_button.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SaveSettings_button.TabIndex = 20;
            this.SaveSettings_button.TabStop = false;
            this.SaveSettings_button.MouseLeave += new System.EventHandler(this.SaveSettings_button_MouseLeave);
            this.SaveSettings_button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SaveSettings_button_MouseDown);
            this.SaveSettings_button.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SaveSettings_button_MouseUp);
            this.SaveSettings_button.MouseEnter += new System.EventHandler(this.SaveSettings_button_MouseEnter);
            // 
            // General_table
            // 
            this.General_table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.General_table.AutoSize = true;
            this.General_table.ColumnCount = 2;
            this.General_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.General_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.General_table.Location = new System.Drawing.Point(3, 4);
            this.General_table.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.General_table.Name = "General_table";
            this.General_table.RowCount = 2;
            this.General_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.General_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.General_table.Size = new System.Drawing.Size(282, 61);
            this.General_table.TabIndex = 24;
            // 
            // General_panel
            // 
            this.General_panel.AutoScroll = true;
            this.General_panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(39)))), ((int)(((byte)(28)))));
            this.General_panel.Controls.Add(this.General_table);
            this.General_panel.Location = new System.Drawing.Point(284, 100);
            this.General_panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.General_panel.Name = "General_panel";
            this.General_panel.Size = new System.Drawing.Size(288, 419);
            this.General_panel.TabIndex = 25;
            this.General_panel.Visible = false;
            // 
            // Mods_panel
            // 
            this.Mods_panel.AutoScroll = true;
            this.Mods_panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(39)))), ((int)(((byte)(28)))));
            this.Mods_panel.Controls.Add(this.label2);
            this.Mods_panel.Controls.Add(this.OpenModsFolder_linkLabel);
            this.Mods_panel.Controls.Add(this.Mods_table);
            this.Mods_panel.Location = new System.Drawing.Point(284, 100);
            this.Mods_panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Mods_panel.Name = "Mods_panel";
            this.Mods_panel.Size = new System.Drawing.Size(288, 419);
            this.Mods_panel.TabIndex = 26;
            this.Mods_panel.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label2.Location = new System.Drawing.Point(-33, -91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 28;
            this.label2.Text = "label2";
            // 
            // Mods_table
            // 
            this.Mods_table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Mods_table.AutoSize = true;
            this.Mods_table.ColumnCount = 2;
            this.Mods_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Mods_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Mods_table.Location = new System.Drawing.Point(3, 27);
            this.Mods_table.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Mods_table.Name = "Mods_table";
            this.Mods_table.RowCount = 2;
            this.Mods_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Mods_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Mods_table.Size = new System.Drawing.Size(282, 61);
            this.Mods_table.TabIndex = 24;
            // 
            // LaunchTorchlight_button
            // 
            this.LaunchTorchlight_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LaunchTorchlight_button.BackColor = System.Drawing.Color.Transparent;
            this.LaunchTorchlight_button.Image = global::TorchKit.Properties.Resources.button_launch;
            this.LaunchTorchlight_button.Location = new System.Drawing.Point(21, 422);
            this.LaunchTorchlight_button.Name = "LaunchTorchlight_button";
            this.LaunchTorchlight_button.Size = new System.Drawing.Size(220, 39);
            this.LaunchTorchlight_button.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.LaunchTorchlight_button.TabIndex = 27;
            this.LaunchTorchlight_button.TabStop = false;
            this.LaunchTorchlight_button.MouseLeave += new System.EventHandler(this.LaunchTorchlight_button_MouseLeave);
            this.LaunchTorchlight_button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LaunchTorchlight_button_MouseDown);
            this.LaunchTorchlight_button.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LaunchTorchlight_button_MouseUp);
            this.LaunchTorchlight_button.MouseEnter += new System.EventHandler(this.LaunchTorchlight_button_MouseEnter);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "exe";
            this.openFileDialog1.FileName = "Torchlight.exe";
            this.openFileDialog1.Filter = "Torchlight executable|torchlight.exe|All files (*.*)|*.*";
            this.openFileDialog1.Title = "Browse for Torchlight.exe";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(39)))), ((int)(((byte)(28)))));
            this.BackgroundImage = global::TorchKit.Properties.Resources.background;
            this.ClientSize = new System.Drawing.Size(600, 588);
            this.Controls.Add(this.SetHomepage_linkLabel);
            this.Controls.Add(this.LaunchTorchlight_button);
            this.Controls.Add(this.CategoryTitle_label);
            this.Controls.Add(this.Runic_panel);
            this.Controls.Add(this.RestoreDefaults_button);
            this.Controls.Add(this.SaveSettings_button);
            this.Controls.Add(this.Menu_panel);
            this.Controls.Add(this.Mods_panel);
            this.Controls.Add(this.General_panel);
            this.Controls.Add(this.KeyBindings_panel);
            this.Controls.Add(this.Logging_panel);
            this.Controls.Add(this.Visuals_panel);
            this.Controls.Add(this.Audio_panel);
            this.Controls.Add(this.Performance_panel);
            this.Font = new System.Drawing.Font("Berlin Sans FB", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "TorchKit";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyBindings_panel.ResumeLayout(false);
            this.KeyBindings_panel.PerformLayout();
            this.Logging_panel.ResumeLayout(false);
            this.Logging_panel.PerformLayout();
            this.Visuals_panel.ResumeLayout(false);
            this.Visuals_panel.PerformLayout();
            this.Audio_panel.ResumeLayout(false);
            this.Audio_panel.PerformLayout();
            this.Performance_panel.ResumeLayout(false);
            this.Performance_panel.PerformLayout();
            this.Menu_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RestoreDefaults_button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveSettings_button)).EndInit();
            this.General_panel.ResumeLayout(false);
            this.General_panel.PerformLayout();
            this.Mods_panel.ResumeLayout(false);
            this.Mods_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LaunchTorchlight_button)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Container that toolTip1 is created with, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel KeyBindings_panel;
        private System.Windows.Forms.TableLayoutPanel KeyBindings_table;
        private System.Windows.Forms.Panel Logging_panel;
        private System.Windows.Forms.TableLayoutPanel Logging_table;
        private System.Windows.Forms.Label CategoryTitle_label;
        private System.Windows.Forms.Panel Visuals_panel;
        private System.Windows.Forms.TableLayoutPanel Visuals_table;
        private System.Windows.Forms.Panel Audio_panel;
        private System.Windows.Forms.TableLayoutPanel Audio_table;
        /// <summary>
        /// One tooltip serves every menu link and setting label; its title is reassigned on each
        /// MouseEnter, while body texts are set per control.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel Performance_panel;
        private System.Windows.Forms.TableLayoutPanel Performance_table;
        private System.Windows.Forms.PictureBox SaveSettings_button;
        private System.Windows.Forms.PictureBox RestoreDefaults_button;
        private System.Windows.Forms.Panel Runic_panel;
        private System.Windows.Forms.Panel Menu_panel;
        private System.Windows.Forms.LinkLabel Performance_linkLabel;
        /// <summary>
        /// Drawn in place of the selected menu link by ShowPage.
        /// </summary>
        private System.Windows.Forms.Label ClickedLink_label;
        private System.Windows.Forms.LinkLabel Logging_linkLabel;
        private System.Windows.Forms.LinkLabel Audio_linkLabel;
        private System.Windows.Forms.LinkLabel KeyBindings_linkLabel;
        private System.Windows.Forms.LinkLabel General_linkLabel;
        private System.Windows.Forms.LinkLabel Visuals_linkLabel;
        private System.Windows.Forms.TableLayoutPanel General_table;
        private System.Windows.Forms.Panel General_panel;
        private System.Windows.Forms.Panel Mods_panel;
        private System.Windows.Forms.TableLayoutPanel Mods_table;
        private System.Windows.Forms.LinkLabel Mods_linkLabel;
        private System.Windows.Forms.PictureBox LaunchTorchlight_button;
        private System.Windows.Forms.LinkLabel OpenModsFolder_linkLabel;
        private System.Windows.Forms.LinkLabel SetHomepage_linkLabel;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Used by the launch handler when no install is found; its filter offers torchlight.exe or
        /// all files.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
