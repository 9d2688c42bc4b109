/*
 * Shows an About dialog whose texts are filled in Russian or English from a language flag passed
 * to the constructor. Any flag other than "ru" or "en" leaves the designer's English defaults in
 * place. The OK button carries DialogResult.OK, so a caller using ShowDialog gets OK back when it
 * is pressed. On every resize the form reads the screen orientation and lays out the label, logo
 * and button for a fixed 480x800 portrait or 800x480 landscape client area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace ToshibaG9SeriesTweak
{
    public class frmAbout : Form
    {
        private System.ComponentModel.IContainer components;
        private MainMenu mainMenu1;
        private Label lbAbout;
        private Button btnOK;
        private PictureBox pbLogo;
        /// <summary>
        /// Set to 90 when the screen is rotated away from Angle0 and to 0 otherwise; it is only
        /// written and read inside the resize handler.
        /// </summary>
        private int orientationChanged = 0;
        private string LangFlag;
        /// <summary>
        /// Inserted into the about text by SetLenguage, which runs in the constructor, so changing
        /// this public field afterwards does not update the label.
        /// </summary>
        public string dateCompilation = "09.11.2008";

        public frmAbout(string lf)
        {
            this.InitializeComponent();

            // The flag must be stored before SetLenguage runs; a null flag matches neither branch
            // and keeps the designer texts.
            LangFlag = lf;

            this.SetLenguage();

            this.btnOK.DialogResult = DialogResult.OK;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.lbAbout = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // lbAbout
            // 
            this.lbAbout.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lbAbout.Location = new System.Drawing.Point(13, 14);
            this.lbAbout.Name = "lbAbout";
            this.lbAbout.Size = new System.Drawing.Size(294, 188);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnOK.Location = new System.Drawing.Point(135, 253);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.Location = new System.Drawing.Point(410, 47);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(25, 25);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbAbout);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.Text = "About";
            this.Resize += new System.EventHandler(this.frmAbout_Resize);
            this.ResumeLayout(false);
        }
        #endregion

        private void SetLenguage()
        {
            // The comparison is exact, so "RU" or "en-US" fall through both branches.
            if (LangFlag == "ru")
            {
                this.Text = "О программе";
                this.lbAbout.Text = "Toshiba G9 Series Tweak\n\nВерсия: " +
                "2.0.1.26" + "\nДата: " + dateCompilation + "\n" +
                "Автор: John Sample" + "\n" +
                "Разработчик: John Sample" + "\n" +
                "Почта: author@mail.example";
                this.btnOK.Text = "&Ок";
            }
            else if (LangFlag == "en")
            {
                this.Text = "About";
                this.lbAbout.Text = "Toshiba G9 Series Tweak\n\nVersion: " +
                "2.0.1.26" + "\nDate: " + dateCompilation + "\n" +
                "Author: John Sample" + "\n" +
                "Developer: John Sample" + "\n" +
                "E-mail: author@mail.example";
                this.btnOK.Text = "&OK";
            }
        }

        private void frmAbout_Resize(object sender, EventArgs e)
        {
            // Any orientation other than Angle0, including Angle180, is handled as landscape.
            if (SystemSettings.ScreenOrientation != ScreenOrientation.Angle0)
            {
                this.orientationChanged = 90;
            }
            else
            {
                this.orientationChanged = 0;
            }
            if (this.orientationChanged == 90)
            {
                this.LandscapeOrientation();
            }
            else
            {
                this.PortraitOrientation();
            }
        }

        /// <summary>
        /// Centers the label horizontally a quarter of the way down, with the logo above its left
        /// edge and the button below it. With a 400-wide label: X = 240 - 200 = 40 and Y = 800 / 4
        /// = 200. The 25-pixel logo sits at Y = 200 - 25 - 10 = 165. The 150-wide button goes to X
        /// = 240 - 75 = 165 and Y = 200 + 180 + 30 = 410.
        /// </summary>
        private void PortraitOrientation()
        {
            this.ClientSize = new Size(480, 800);

            this.lbAbout.ClientSize = new System.Drawing.Size(400, 180);
            this.lbAbout.Location = new System.Drawing.Point((this.ClientSize.Width / 2) - (this.lbAbout.Size.Width / 2), this.ClientSize.Height / 4);

            this.pbLogo.Location = new System.Drawing.Point(this.lbAbout.Location.X, this.lbAbout.Location.Y - this.pbLogo.Size.Height - 10);

            this.btnOK.ClientSize = new Size(150, 60);
            this.btnOK.Location = new System.Drawing.Point((this.ClientSize.Width / 2) - (this.btnOK.Size.Width / 2), this.lbAbout.Location.Y + this.lbAbout.Size.Height + 30);
        }

        /// <summary>
        /// Same layout with the logo moved to the label's left side. Label X = 400 - 300 = 100 and
        /// Y = 480 / 6 = 80. The logo is at X = 100 - 25 - 10 = 65, and the button at X = 325, Y =
        /// 80 + 180 + 30 = 290.
        /// </summary>
        private void LandscapeOrientation()
        {
            this.ClientSize = new Size(800, 480);

            this.lbAbout.ClientSize = new System.Drawing.Size(600, 180);
            this.lbAbout.Location = new System.Drawing.Point((this.ClientSize.Width / 2) - (this.lbAbout.Size.Width / 2), this.ClientSize.Height / 6);

            this.pbLogo.Location = new System.Drawing.Point(this.lbAbout.Location.X - this.pbLogo.Size.Width - 10, this.lbAbout.Location.Y);

            this.btnOK.ClientSize = new Size(150, 60);
            this.btnOK.Location = new System.Drawing.Point((this.ClientSize.Width / 2) - (this.btnOK.Size.Width / 2), this.lbAbout.Location.Y + this.lbAbout.Size.Height + 30);
        }
    }
}
