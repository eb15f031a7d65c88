/*
 * Shows a license text from WEULA.htm under TheTemporary in the current directory inside an
 * embedded browser, with button captions chosen by the Ask flag. The buttons carry DialogResult
 * Yes and No, so a caller using ShowDialog reads the choice from the returned result. When the
 * file is missing or the lookup throws, an error box appears and a web page opens in the default
 * browser instead.
 */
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
            // The buttons only exist after InitializeComponent, so their captions can only be set
            // after this call.
            InitializeComponent();

            if (Ask)
            {
                btnAccept.Text = @"Accept";
                btnReject.Text = @"Reject";
            }
            else
            {
                btnAccept.Text = @"OK";
                // OK keeps DialogResult.Yes from the designer, so closing with it reads as
                // acceptance.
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
            this.btnAccept.Image = Properties.Resources.ok;
            this.btnAccept.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAccept.Location = new Point(12, 446);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new Size(106, 23);
            this.btnAccept.TabIndex = 0;
            this.btnAccept.Text = "&Accept";
            this.btnAccept.UseVisualStyleBackColor = true;
            //
            // btnReject
            //
            this.btnReject.DialogResult = DialogResult.No;
            this.btnReject.Image = Properties.Resources.cross;
            this.btnReject.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnReject.Location = new Point(134, 446);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new Size(106, 23);
            this.btnReject.TabIndex = 1;
            this.btnReject.Text = "&Reject";
            this.btnReject.UseVisualStyleBackColor = true;
            //
            // w
            //
            this.w.Location = new Point(0, 0);
            this.w.MinimumSize = new Size(20, 20);
            this.w.Name = "w";
            this.w.Size = new Size(596, 440);
            this.w.TabIndex = 2;
            this.w.Url = new Uri("http://google.com", UriKind.Absolute);
            this.w.DocumentCompleted += this.w_DocumentCompleted;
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
