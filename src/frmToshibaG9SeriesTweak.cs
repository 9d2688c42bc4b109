/*
 * Runs a settings window whose one setting, the interface language, is read from a current-user
 * registry key at start and written back there on Apply. The constructor builds the controls,
 * reads LangFlag and then sets the combo box index; the change handler turns that index back into
 * LangFlag and relabels the label and both softkeys, so InitializeComponent must run before the
 * index is set. Apply shows a modal dialog and, depending on its answer, writes the key and may
 * ask coredll.dll's ExitWindowsEx to reboot.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ToshibaG9SeriesTweak
{
    /// <summary>
    /// Main settings window: the language, stored in the registry; the About softkey opens the
    /// About dialog and the Apply softkey stores the settings and, if asked, restarts the device.
    /// </summary>
    public class frmToshibaG9SeriesTweak : Form
    {
        private System.ComponentModel.IContainer components;
        private MainMenu mainMenu1;
        private MenuItem mnuApply;
        private MenuItem mnuAbout;
        private Label lbLanguage;
        private ComboBox cbLanguage;
        /// <summary>
        /// "ru" or "en"; handed to the dialogs and stored by Apply.
        /// </summary>
        private string LangFlag;
        /// <summary>
        /// Subkey under HKEY_CURRENT_USER; the tests use the same path, so both must change
        /// together.
        /// </summary>
        private const string RegistryKeyName = @"Software\ToshibaG9SeriesTweak";
        /// <summary>
        /// Flag for ExitWindowsEx that asks for a reboot.
        /// </summary>
        private const uint EWX_REBOOT = 2;

        [DllImport("coredll.dll")]
        private static extern int ExitWindowsEx(uint uFlags, uint dwReserved);

        public frmToshibaG9SeriesTweak()
        {
            this.InitializeComponent();

            LangFlag = "en";
            RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryKeyName);
            if (key != null)
            {
                // GetValue returns the default "en" when the value is absent; any stored value
                // other than "ru" ends up at index 1, English.
                LangFlag = (string)key.GetValue("LangFlag", LangFlag);
                key.Close();
            }

            // Selecting the stored language sets LangFlag and the texts through
            // cbLanguage_SelectedIndexChanged.
            this.cbLanguage.SelectedIndex = (LangFlag == "ru") ? 0 : 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnuApply = new System.Windows.Forms.MenuItem();
            this.mnuAbout = new System.Windows.Forms.MenuItem();
            this.lbLanguage = new System.Windows.Forms.Label();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnuApply);
            this.mainMenu1.MenuItems.Add(this.mnuAbout);
            // 
            // mnuApply
            // 
            this.mnuApply.Text = "Apply";
            this.mnuApply.Click += new System.EventHandler(this.mnuApply_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Text = "About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // lbLanguage
            // 
            this.lbLanguage.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lbLanguage.Location = new System.Drawing.Point(20, 30);
            this.lbLanguage.Name = "lbLanguage";
            this.lbLanguage.Size = new System.Drawing.Size(200, 40);
            this.lbLanguage.Text = "Language:";
            // 
            // cbLanguage
            // 
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbLanguage.Items.Add("Русский");
            this.cbLanguage.Items.Add("English");
            this.cbLanguage.Location = new System.Drawing.Point(220, 30);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(240, 40);
            this.cbLanguage.TabIndex = 1;
            this.cbLanguage.SelectedIndexChanged += new System.EventHandler(this.cbLanguage_SelectedIndexChanged);
            // 
            // frmToshibaG9SeriesTweak
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 800);
            this.Controls.Add(this.cbLanguage);
            this.Controls.Add(this.lbLanguage);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "frmToshibaG9SeriesTweak";
            this.Text = "Toshiba G9 Series Tweak";
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// A LangFlag other than "ru" or "en" leaves the texts as they are; the change handler only
        /// ever sets one of these two.
        /// </summary>
        private void SetLenguage()
        {
            if (LangFlag == "ru")
            {
                this.lbLanguage.Text = "Язык:";
                this.mnuApply.Text = "Применить";
                this.mnuAbout.Text = "О программе";
            }
            else if (LangFlag == "en")
            {
                this.lbLanguage.Text = "Language:";
                this.mnuApply.Text = "Apply";
                this.mnuAbout.Text = "About";
            }
        }

        private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the first item added in InitializeComponent (Русский), so this mapping,
            // the item order and the constructor's index choice must agree. An index of -1 also
            // yields "en".
            LangFlag = (this.cbLanguage.SelectedIndex == 0) ? "ru" : "en";
            this.SetLenguage();
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            // The dialog gets the current LangFlag, even if it has not been applied yet, and is
            // disposed once it closes.
            using (frmAbout about = new frmAbout(LangFlag))
            {
                about.ShowDialog();
            }
        }

        /// <summary>
        /// Yes stores the settings and restarts the device, No only stores them, Cancel does
        /// neither.
        /// </summary>
        private void mnuApply_Click(object sender, EventArgs e)
        {
            DialogResult result;
            using (frmApply apply = new frmApply(LangFlag))
            {
                result = apply.ShowDialog();
            }
            // Any other answer, such as Cancel, returns before the registry is touched.
            if (result != DialogResult.Yes && result != DialogResult.No)
            {
                return;
            }

            // CreateSubKey opens the key or creates it if it is missing, so the first Apply works
            // with no stored settings.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryKeyName);
            key.SetValue("LangFlag", LangFlag);
            key.Close();

            if (result == DialogResult.Yes)
            {
                // The value is already written above, so it persists across the restart.
                ExitWindowsEx(EWX_REBOOT, 0);
            }
        }
    }
}
