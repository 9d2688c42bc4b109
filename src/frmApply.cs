/*
 * Asks whether to restart the device for settings to take effect, offering Yes, No and Cancel.
 * Each button closes a ShowDialog call with its own DialogResult for the caller to tell apart. The
 * texts are chosen by the "ru" or "en" flag from the constructor; other values keep the designer
 * defaults. On each resize the form picks a fixed portrait or landscape client size. It centers
 * the message, then places the three buttons in a centered row beneath it, each one positioned
 * from the one before.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;


namespace ToshibaG9SeriesTweak
{
    public class frmApply : Form
    {
        private System.ComponentModel.IContainer components;
        private MainMenu mainMenu1;
        private Button btnYes;
        private Label lbInformation;
        /// <summary>
        /// 90 when the screen is not at Angle0, else 0; only used inside the resize handler.
        /// </summary>
        private int orientationChanged = 0;
        private Button btnNo;
        private Button btnCancel;
        private string LangFlag;

        public frmApply(string lf)
        {
            this.InitializeComponent();

            // The flag must be assigned before SetLenguage reads it, or neither language branch
            // matches.
            LangFlag = lf;
            this.SetLenguage();

            // These values let the dialog close with a result the caller can branch on, without
            // any click handlers.
            this.btnYes.DialogResult = DialogResult.Yes;

            this.btnNo.DialogResult = DialogResult.No;
            this.btnCancel.DialogResult = DialogResult.Cancel;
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
            this.btnYes = new System.Windows.Forms.Button();
            this.lbInformation = new System.Windows.Forms.Label();
            this.btnNo = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnYes
            // 
            this.btnYes.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnYes.Location = new System.Drawing.Point(52, 238);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(76, 30);
            this.btnYes.TabIndex = 3;
            this.btnYes.Text = "&Yes";
            // 
            // lbInformation
            // 
            this.lbInformation.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lbInformation.Location = new System.Drawing.Point(23, 83);
            this.lbInformation.Name = "lbInformation";
            this.lbInformation.Size = new System.Drawing.Size(294, 152);
            // 
            // btnNo
            // 
            this.btnNo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnNo.Location = new System.Drawing.Point(134, 238);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(76, 30);
            this.btnNo.TabIndex = 5;
            this.btnNo.Text = "&No";
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Location = new System.Drawing.Point(216, 238);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 30);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "&Cancel";
            // 
            // frmApply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.lbInformation);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "frmApply";
            this.Text = "Apply ...";
            this.Resize += new System.EventHandler(this.frmApply_Resize);
            this.ResumeLayout(false);
        }
        #endregion

        private void SetLenguage()
        {
            if (LangFlag == "ru")
            {
                this.Text = "Применить...";
                this.lbInformation.Text = "Вы должны перезагрузить Ваше устройство для применения некоторых настроек." +
                    "\n\nХотите ли Вы перезагрузить Ваше устройство сейчас?";
                this.btnYes.Text = "&Да";
                this.btnNo.Text = "&Нет";
                this.btnCancel.Text = "&Отмена";
            }
            else if (LangFlag == "en")
            {
                this.Text = "Apply...";
                this.lbInformation.Text = "You must restart your device in order to changes take effect." +
                    "\n\nDo you want to restart now?";
                this.btnYes.Text = "&Yes";
                this.btnNo.Text = "&No";
                this.btnCancel.Text = "&Cancel";
            }
        }

        private void frmApply_Resize(object sender, EventArgs e)
        {
            // Any rotation other than Angle0, including Angle180, selects the landscape layout.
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
        /// Portrait: the 440-wide label is centered at X = 240 - 220 = 20 and Y = 800 / 4 = 200.
        /// The buttons share Y = 200 + 150 + 30 = 380.
        /// </summary>
        private void PortraitOrientation()
        {
            this.ClientSize = new Size(480, 800);

            this.lbInformation.ClientSize = new System.Drawing.Size(440, 150);
            this.lbInformation.Location = new System.Drawing.Point((this.ClientSize.Width / 2) - (this.lbInformation.Size.Width / 2), this.ClientSize.Height / 4);

            this.btnYes.ClientSize = new Size(150, 60);
            // The row is three 150-pixel buttons with 2-pixel gaps, 454 wide, so Yes starts 227
            // left of center: 240 - (150 + 75) - 2 = 13.
            this.btnYes.Location = new System.Drawing.Point((this.ClientSize.Width / 2) - (this.btnYes.Size.Width + (this.btnYes.Size.Width / 2)) - 2, this.lbInformation.Location.Y + this.lbInformation.Size.Height + 30);

            this.btnNo.Size = new Size(150, 60);
            // No and Cancel are placed from the previous button's X, so Yes must be positioned
            // first and No before Cancel. This gives No at 13 + 150 + 2 = 165 and Cancel at 317,
            // ending at 467 inside the 480 width.
            this.btnNo.Location = new System.Drawing.Point(this.btnYes.Location.X + this.btnNo.Size.Width + 2, this.lbInformation.Location.Y + this.lbInformation.Size.Height + 30);

            this.btnCancel.Size = new Size(150, 60);
            this.btnCancel.Location = new System.Drawing.Point(this.btnNo.Location.X + this.btnNo.Size.Width + 2, this.lbInformation.Location.Y + this.lbInformation.Size.Height + 30);
        }

        /// <summary>
        /// Landscape: the label is 700 wide and centered at X = 50, Y = 480 / 5 = 96. The buttons
        /// sit at Y = 96 + 100 + 30 = 226, with Yes at 400 - 225 - 2 = 173, No at 325 and Cancel at
        /// 477.
        /// </summary>
        private void LandscapeOrientation()
        {
            this.ClientSize = new Size(800, 480);

            this.lbInformation.ClientSize = new System.Drawing.Size(700, 100);
            this.lbInformation.Location = new System.Drawing.Point((this.ClientSize.Width / 2) - (this.lbInformation.Size.Width / 2), this.ClientSize.Height / 5);

            this.btnYes.ClientSize = new Size(150, 60);
            this.btnYes.Location = new System.Drawing.Point((this.ClientSize.Width / 2) - (this.btnYes.Size.Width + (this.btnYes.Size.Width / 2)) - 2, this.lbInformation.Location.Y + this.lbInformation.Size.Height + 30);

            this.btnNo.Size = new Size(150, 60);
            this.btnNo.Location = new System.Drawing.Point(this.btnYes.Location.X + this.btnNo.Size.Width + 2, this.lbInformation.Location.Y + this.lbInformation.Size.Height + 30);

            this.btnCancel.Size = new Size(150, 60);
            this.btnCancel.Location = new System.Drawing.Point(this.btnNo.Location.X + this.btnNo.Size.Width + 2, this.lbInformation.Location.Y + this.lbInformation.Size.Height + 30);
        }
    }
}
