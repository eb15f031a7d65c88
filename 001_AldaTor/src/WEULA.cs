using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AldaTor
{
    public class WEULA : Form
    {
        private Button btnAccept;
        private Button btnReject;
        private WebBrowser w;

        public WEULA(bool Ask)
        {
            InitializeComponent();

            if (Ask)
            {
                btnAccept.Text = @"Accept";
                btnReject.Text = @"Reject";
            }
            else
            {
                btnAccept.Text = @"OK";
                btnReject.Visible = false;
            }

            try
            {
                string strText = System.Environment.CurrentDirectory.ToString() + @"\TheTemporary\WEULA.htm";
                if (System.IO.File.Exists(strText))
                {
                    w.Navigate(new System.Uri(strText));
                }
                else
                {
                    wEULAErrorMessage();
                }
            }
            catch
            {
                wEULAErrorMessage();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;

        private void InitializeComponent()
        {
            this.btnAccept = new Button();
            this.btnReject = new Button();
            this.w = new WebBrowser();
            this.SuspendLayout();
            //
            // btnAccept
            //
            this.btnAccept.DialogResult = DialogResult.Yes;
            var _with1 = this.btnAccept;
            _with1.Image = (Image)Properties.Resources.ok;
            _with1.ImageAlign = ContentAlignment.MiddleLeft;
            _with1.Location = new Point(12, 446);
            _with1.Name = "btnAccept";
            _with1.Size = new Size(106, 23);
            _with1.TabIndex = 0;
            _with1.Text = "&Accept";
            _with1.UseVisualStyleBackColor = true;
            //
            // btnReject
            //
            this.btnReject.DialogResult = DialogResult.No;
            var _with2 = this.btnReject;
            _with2.Image = (Image)Properties.Resources.cross;
            _with2.ImageAlign = ContentAlignment.MiddleLeft;
            _with2.Location = new Point(134, 446);
            _with2.Name = "btnReject";
            _with2.Size = new Size(106, 23);
            _with2.TabIndex = 1;
            _with2.Text = "&Reject";
            _with2.UseVisualStyleBackColor = true;
            //
            // w
            //
            var _with3 = this.w;
            _with3.Location = new Point(0, 0);
            _with3.MinimumSize = new Size(20, 20);
            _with3.Name = "w";
            _with3.Size = new Size(596, 440);
            _with3.TabIndex = 2;
            _with3.Url = new Uri("http://google.com", UriKind.Absolute);
            _with3.DocumentCompleted += this.w_DocumentCompleted;
            //
            // EULA
            //
            this.AutoScaleDimensions = new SizeF(6.0F, 13.0F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(596, 481);
            this.Controls.Add(this.w);
            this.Controls.Add(this.btnReject);
            this.Controls.Add(this.btnAccept);
            this.Name = "EULA";
            this.Text = @"EULA";
            this.Load += this.EULA_Load;
            this.ResumeLayout(false);
        }

        private void EULA_Load(object sender, EventArgs e)
        {

        }

        private void w_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }
        private void wEULAErrorMessage()
        {
            TopMostMessageBox.Show("Ooops! This step is not available just now", "WEULA Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            System.Diagnostics.Process.Start("http://www.google.com");
        }
    }
}
