/*
 * A WinForms dialog that shows a message label, a row or column of buttons with caller-given
 * captions and an optional "Do not ask again" checkbox, and reports which button closed it. Each
 * constructor stores the message and caption, adds buttons through AddButton (Ok and Cancel unless
 * a non-empty button text is given) and then builds the label and checkbox in InitializeComponent.
 * The public layout fields are read only when the form loads, so they and any extra AddButton
 * calls must come before Show. On Load the text goes into the label and PositionControls lays out
 * every control. Show blocks in ShowDialog and returns the result object that ClickButton filled
 * in.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.ComponentModel;

namespace AldaTor
{
    public class MessageBoxOptional : Form
    {
        public enum ButtonPositionX
        {
            Left,
            Middle,
            Right
        }

        public enum ButtonPositionY
        {
            Top,
            Middle,
            Bottom
        }

        public enum ButtonOrientation
        {
            Horizontal,
            Vertical
        }

        public enum LabelPositionX
        {
            Left,
            Middle,
            Right
        }

        public enum AllowDoNotAskAgain
        {
            Yes,
            No
        }

        public enum ButtonSize
        {
            Fitting,
            AllTheSame
        }

        /// <summary>
        /// Number of buttons added so far, which is also the slot of the last one because slots
        /// start at 1.
        /// </summary>
        private int ButtonCount = 0;
        private string ReturnButton = string.Empty;
        private string MessageTextInner = string.Empty;
        private string MessageCaptionInner = string.Empty;

        /// <summary>
        /// Gap in pixels between controls and between controls and the form edge, used by every
        /// placement step in PositionControls.
        /// </summary>
        public int ControlMargin = 8;
        public ButtonOrientation butOrientation = ButtonOrientation.Horizontal;
        public ButtonPositionX butPositionX = ButtonPositionX.Middle;
        public ButtonPositionY butPositionY = ButtonPositionY.Bottom;
        public ButtonSize butSize = ButtonSize.AllTheSame;
        public LabelPositionX labPositionX = LabelPositionX.Left;
        public AllowDoNotAskAgain CheckBoxDoNotAskAgain = AllowDoNotAskAgain.No;

        /// <summary>
        /// Slot 0 is never filled, so the 11 entries hold at most 10 buttons, and an eleventh
        /// AddButton call throws IndexOutOfRangeException.
        /// </summary>
        private Button[] _Button = new Button[11];

        // Required designer variable.
        private IContainer components = null;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.CheckBox checkBoxDoNotAskAgain;
        /// <summary>
        /// Returned by Show; if the form closes without a button click, it keeps its defaults of
        /// tag 0, empty text and DoNotAskAgain.False.
        /// </summary>
        MessageBoxOptionalDialogResult MessageBoxOptionalDialogResult = new MessageBoxOptionalDialogResult();
        

        #region Constructors

        public MessageBoxOptional(string MessageText)
        {
            this.MessageTextInner = MessageText;
            this.MessageCaptionInner = string.Empty;
            AddButton("Ok");
            AddButton("Cancel");
            InitializeComponent();
        }

        public MessageBoxOptional(string MessageText, string CaptionText)
        {
            this.MessageTextInner = MessageText;
            this.MessageCaptionInner = CaptionText;
            AddButton("Ok");
            AddButton("Cancel");
            InitializeComponent();
        }

	    public MessageBoxOptional(string MessageText, string CaptionText, AllowDoNotAskAgain DoNotAskAgain)
        {
            this.MessageTextInner = MessageText;
            this.MessageCaptionInner = CaptionText;
            this.CheckBoxDoNotAskAgain = DoNotAskAgain;
            AddButton("Ok");
            AddButton("Cancel");
            InitializeComponent();
        }

	    /// <summary>
	    /// A non-empty ButtonText gives a single button with that caption, an empty one falls back
	    /// to Ok and Cancel, and a null one throws NullReferenceException on Length.
	    /// </summary>
	    public MessageBoxOptional(string MessageText, string CaptionText, string ButtonText)
        {
            this.MessageTextInner = MessageText;
            this.MessageCaptionInner = CaptionText;
            if (ButtonText.Length > 0)
            {
                AddButton(ButtonText);
            }
            else
            {
                AddButton("Ok");
                AddButton("Cancel");
            }
            InitializeComponent();
        }

	    public MessageBoxOptional(string MessageText, string CaptionText, string ButtonText, AllowDoNotAskAgain DoNotAskAgain)
        {
            this.MessageTextInner = MessageText;
            this.MessageCaptionInner = CaptionText;
            this.CheckBoxDoNotAskAgain = DoNotAskAgain;
            if (ButtonText.Length > 0)
            {
                AddButton(ButtonText);
            }
            else
            {
                AddButton("Ok");
                AddButton("Cancel");
            }
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// The count is raised before use, so the first button lands in slot 1 with Tag 1; that tag
        /// is what ClickButton reports, and AutoSize makes the width fit the text, which
        /// AdjustButtonSize later reads.
        /// </summary>
        public void AddButton(string ButtonText)
        {
            this.ButtonCount += 1;

            _Button[this.ButtonCount] = new Button();
            _Button[this.ButtonCount].Tag = this.ButtonCount;
            _Button[this.ButtonCount].Text = ButtonText;
            _Button[this.ButtonCount].AutoSize = true;
            this.Controls.Add(_Button[this.ButtonCount]);
            _Button[this.ButtonCount].Click += new System.EventHandler(this.ClickButton);
        }

        public void ClickButton(object sender, EventArgs e)
        {
            MessageBoxOptionalDialogResult.ReturnButtonText = ((Button)sender).Text;
            // The Tag holds the button's slot number, so the first button added reports 1.
            MessageBoxOptionalDialogResult.ReturnButtonTag = Convert.ToInt16(((Button)sender).Tag.ToString());
            // The checkbox is read even when it is hidden; it starts unchecked, so a hidden box
            // always gives False.
            MessageBoxOptionalDialogResult.doNotAskAgain = checkBoxDoNotAskAgain.Checked == true ? MessageBoxOptionalDialogResult.DoNotAskAgain.True : MessageBoxOptionalDialogResult.DoNotAskAgain.False;
            // Closing ends the ShowDialog call inside Show, which then returns the filled result.
            this.Close();
        }

        /// <summary>
        /// Finds the widest button in one pass and sets every button to that width in a second
        /// pass, so widths of 75 and 90 both become 90.
        /// </summary>
        private void AdjustButtonSize()
        {
            int w = 0;
            for (int i = 1; i <= ButtonCount; i++)
            {
                if (_Button[i] != null)
                {
                    w = _Button[i].Width > w ? _Button[i].Width : w;
                }
            }

            for (int i = 1; i <= ButtonCount; i++)
            {
                if (_Button[i] != null)
                {
                    _Button[i].Width = w;
                }
            }
        }

        private void PositionControls()
        {
            int padx;
            int pady;
            int cw;
            int d;

            if (butSize == ButtonSize.AllTheSame)
            {
                AdjustButtonSize();
            }


            // Chains the buttons in slot order, each starting ControlMargin past the previous
            // one's far edge; with a margin of 8 and widths of 90, button 1 gets Left 8 and button
            // 2 gets Left 8 + 8 + 90 = 106. The k - 1 lookup works because AddButton fills the
            // slots without gaps.
            for (int k = 1; k < _Button.Length; k++)
            {
                if (_Button[k] != null)
                {
                    if (butOrientation == ButtonOrientation.Horizontal)
                    {
                        padx = k == 1 ? 0 : _Button[k - 1].Left + _Button[k - 1].Size.Width;
                        _Button[k].Left = ControlMargin + padx;
                    }
                    else
                    {
                        pady = k == 1 ? 0 : _Button[k - 1].Top + _Button[k - 1].Size.Height;
                        _Button[k].Top = ControlMargin + pady;
                    }
                }
            }

            for (int j = 1; j <= ButtonCount; j++)
            {
                if (_Button[j] != null)
                {
                    // In a row, butPositionY chooses between buttons above the label (Top) and
                    // label above the buttons (Bottom); Middle moves neither.
                    if (butOrientation == ButtonOrientation.Horizontal)  // If orientation is Horizontal
                    {
                        switch (butPositionY)
                        {
                            case ButtonPositionY.Top:
                                _Button[j].Top = ControlMargin;
                                // Addjust Label position Y
                                this.lblMessage.Top = _Button[j].Bottom + ControlMargin;
                                break;

                            case ButtonPositionY.Middle:
                                break;

                            case ButtonPositionY.Bottom:
                                // Addjust Label position Y
                                lblMessage.Top = ControlMargin;
                                _Button[j].Top = lblMessage.Top + lblMessage.Height + ControlMargin;
                                break;
                        }
                    }
                    else    // If orientation is Vertical
                    {
                        // In a column, the button switch runs before the label switch on each
                        // pass, so for the first button the Right case reads the label's designer
                        // Left rather than the value set just below.
                        switch (butPositionX)
                        {
                            case ButtonPositionX.Left:
                                _Button[j].Left = ControlMargin;
                                break;

                            case ButtonPositionX.Middle:
                                break;

                            case ButtonPositionX.Right:
                                _Button[j].Left = lblMessage.Left + lblMessage.Width + ControlMargin;
                                break;
                        }

                        switch (labPositionX)
                        {
                            case LabelPositionX.Left:
                                lblMessage.Left = ControlMargin;
                                break;

                            case LabelPositionX.Middle:
                                break;

                            case LabelPositionX.Right:
                                lblMessage.Left = ControlMargin + _Button[j].Size.Width + ControlMargin;
                                break;
                        }
                    }
                }
            }

            // W and H become the furthest right and bottom edges over all controls, including the
            // checkbox even while it is hidden.
            int W = 0;
            int H = 0;

            for (int i = 0; i < this.Controls.Count; i++)
            {
                W = ((this.Controls[i].Left + this.Controls[i].Width) <= W) ? W : (this.Controls[i].Left + this.Controls[i].Width);
                H = ((this.Controls[i].Top + this.Controls[i].Height) <= H) ? H : (this.Controls[i].Top + this.Controls[i].Height);
            }

            this.Width = W + ControlMargin;
            this.Height = H + ControlMargin;

            // Shifts the whole row sideways by cw. For Middle with a form Width of 300, a last
            // button Right of 204 and a margin of 8, cw = (300 - 204 - 8) / 2 = 44, and Right
            // would give 88. Left leaves cw at 0, so nothing moves.
            if (butOrientation == ButtonOrientation.Horizontal)
            {
                cw = 0;

                switch (butPositionX)
                {
                    case ButtonPositionX.Middle:
                        cw = Convert.ToInt16((this.Width - _Button[ButtonCount].Right - ControlMargin) / 2);
                        break;

                    case ButtonPositionX.Right:
                        cw = this.Width - _Button[ButtonCount].Right - ControlMargin;
                        break;
                }

                if (cw > 0)
                {
                    for (d = 1; d <= ButtonCount; d++)
                    {
                        if (_Button[d] != null)
                        {
                            _Button[d].Left += cw;
                        }

                    }
                }
            }
            else        // If orientation is Vertical
            {
                // Same shift for a column, using Height and the last button's Bottom; Top leaves
                // ch at 0.
                int ch = 0;
                switch (butPositionY)
                {
                    case ButtonPositionY.Middle:
                        ch = Convert.ToInt16((this.Height - _Button[ButtonCount].Bottom - ControlMargin) / 2);
                        break;

                    case ButtonPositionY.Bottom:
                        ch = this.Height - _Button[ButtonCount].Bottom - ControlMargin;
                        break;
                }

                if (ch > 0)
                {
                    for (int m = 1; m <= ButtonCount; m++)
                    {
                        if (_Button[m] != null)
                        {
                            _Button[m].Top += ch;
                        }
                    }
                }
            }

            // The checkbox is placed after the form size was computed from the control edges, so
            // its new position is not part of W and H.
            if (CheckBoxDoNotAskAgain == AllowDoNotAskAgain.Yes)
            {
                this.checkBoxDoNotAskAgain.Visible = true;
                this.checkBoxDoNotAskAgain.Text = "Do not ask again";

                if (butOrientation == ButtonOrientation.Horizontal)
                {
                    switch (butPositionX)
                    {
                        // For Left and Middle the checkbox sits under the first button.
                        case ButtonPositionX.Left:
                            this.checkBoxDoNotAskAgain.Left = _Button[1].Left;
                            this.checkBoxDoNotAskAgain.Top = _Button[1].Bottom + ControlMargin;
                            break;

                        case ButtonPositionX.Middle:
                            this.checkBoxDoNotAskAgain.Left = _Button[1].Left;
                            this.checkBoxDoNotAskAgain.Top = _Button[1].Bottom + ControlMargin;
                            break;

                        case ButtonPositionX.Right:
                            // Aligns the checkbox with the form's right edge; RightToLeft puts the
                            // box on the right side of its text.
                            this.checkBoxDoNotAskAgain.Left = this.Width - this.checkBoxDoNotAskAgain.Width - ControlMargin;
                            this.checkBoxDoNotAskAgain.Top = _Button[1].Bottom + ControlMargin;
                            checkBoxDoNotAskAgain.RightToLeft = RightToLeft.Yes;
                            break;
                    }

                    // With buttons on top the label sits below them, so the checkbox moves down
                    // past the label as well.
                    if (butPositionY == ButtonPositionY.Top)
                    {
                        this.checkBoxDoNotAskAgain.Top += lblMessage.Height + ControlMargin;
                    }
                }
                else
                {
                    this.checkBoxDoNotAskAgain.Left = ControlMargin;
                    // In a column the checkbox goes below whichever ends lower, the label or the
                    // last button.
                    this.checkBoxDoNotAskAgain.Top = Math.Max(lblMessage.Bottom, _Button[ButtonCount].Bottom) + ControlMargin;
                }
            }

        }


        /// <summary>
        /// The text is set here rather than in the constructor; the label is AutoSize, so its Width
        /// and Height already match the message when PositionControls reads them.
        /// </summary>
        private void MessageBoxSimpleMdi_Load(object sender, EventArgs e)
        {
            this.lblMessage.Text = this.MessageTextInner;
            this.Text = MessageCaptionInner;
            PositionControls();
        }

        #region Show()

        /// <summary>
        /// Each call returns the same result object, so a second Show sees the values from the
        /// earlier click.
        /// </summary>
        public MessageBoxOptionalDialogResult Show()
        {
            this.ShowDialog();
            return MessageBoxOptionalDialogResult;
        }

        #endregion

        #region Dispose(bool disposing)

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.checkBoxDoNotAskAgain = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();

            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(12, 9);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(71, 13);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Message here";

            // 
            // checkBoxDoNotAskAgain
            // 
            this.checkBoxDoNotAskAgain.AutoSize = true;
            this.checkBoxDoNotAskAgain.Location = new System.Drawing.Point(3, 5);
            this.checkBoxDoNotAskAgain.Name = "checkBoxDoNotAskAgain";
            this.checkBoxDoNotAskAgain.Size = new System.Drawing.Size(29, 17);
            this.checkBoxDoNotAskAgain.TabIndex = 1;
            this.checkBoxDoNotAskAgain.Text = "    ";
            this.checkBoxDoNotAskAgain.UseVisualStyleBackColor = true;
            this.checkBoxDoNotAskAgain.Visible = false;

            // 
            // MessageBoxOptional
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(343, 122);
            this.ControlBox = false;
            this.Controls.Add(this.checkBoxDoNotAskAgain);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxSimpleMdi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MessageBoxSimpleMdi_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
