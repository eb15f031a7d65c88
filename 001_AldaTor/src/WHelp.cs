/*
 * Form with only a title, plus a component container that Dispose releases when disposing is true.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AldaTor
{
    public class WHelp : Form
    {

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "Movement Factor";
        }

        public WHelp()
        {
            InitializeComponent();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
