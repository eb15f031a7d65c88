/*
 * Combines a label, a DateTimePicker and a "Today" button in one control. Every change goes
 * through the picker: the Value setter and the Today button both write to it. Its ValueChanged
 * handler copies the date into myValue, turns the button red and enables it unless the date is
 * today, then raises this control's own ValueChanged event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AldaTor
{
	public class  WDatePickerWithToday : System.Windows.Forms.UserControl
	{
        private ValueChangedEventHandler myValueChangedEvent;
        public event ValueChangedEventHandler ValueChanged
        {
            add { myValueChangedEvent += value; }
            remove { myValueChangedEvent -= value; }
        }

        /// <summary>
        /// Initialised to the time of construction; after that only the picker's handler and the
        /// Value setter change it.
        /// </summary>
        protected DateTime myValue = System.DateTime.Now;

        public DateTime Value
        {
            get
            {
                return myValue;
            }
            set
            {
                myValue = value;
                // DateTimePicker raises ValueChanged only when its value actually changes, so the
                // handler runs, and the button and event update, only for a new value.
                dtpWCalendar.Value = myValue;
            }
        }

        protected DateTimePickerFormat format;

        public DateTimePickerFormat Format
        {
            set
            {
                format = value;
                dtpWCalendar.Format = format;
            }
        }


		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DateTimePicker dtpWCalendar;
		private System.Windows.Forms.Button cmdToday;
		private System.Windows.Forms.Label lblWDate;

		public WDatePickerWithToday()
		{	
			InitializeComponent();
		}

		public WDatePickerWithToday(System.DateTime InitialDate)
		{	
			InitializeComponent();
			// If InitialDate differs from the picker's current value, the handler runs at once and
			// updates myValue and the Today button.
			dtpWCalendar.Value = InitialDate;
		}

        private void cmdToday_Click(object sender, System.EventArgs e)
		{
			dtpWCalendar.Value = DateTime.Now;
        }		
				
		private void dtpWCalendar_ValueChanged(object sender, System.EventArgs e)
		{
			myValue = dtpWCalendar.Value;

            // Only the date parts are compared: yesterday at 23:59 enables the red button, while
            // today at any time disables it.
            if (myValue.Date != System.DateTime.Today.Date)
            {
                cmdToday.ForeColor = System.Drawing.Color.Red;
                cmdToday.Enabled = true;
            }
            else
            {
                cmdToday.ForeColor = lblWDate.ForeColor;
                cmdToday.Enabled = false;
            }
			// The event has no subscribers until one is added; handlers take no arguments and read
			// Value to get the date.
			if (myValueChangedEvent != null)
				myValueChangedEvent();			
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		
		private void InitializeComponent()
		{
			this.dtpWCalendar = new System.Windows.Forms.DateTimePicker();
			this.cmdToday = new System.Windows.Forms.Button();
			this.lblWDate = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// dtpWCalendar
			// 
			this.dtpWCalendar.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpWCalendar.Location = new System.Drawing.Point(35, 4);
			this.dtpWCalendar.Name = "dtpWCalendar";
			this.dtpWCalendar.Size = new System.Drawing.Size(91, 20);
			this.dtpWCalendar.TabIndex = 0;
			this.dtpWCalendar.ValueChanged += new System.EventHandler(this.dtpWCalendar_ValueChanged);
			// 
			// cmdToday
			// 
			this.cmdToday.BackColor = System.Drawing.SystemColors.Control;
			this.cmdToday.Enabled = false;
			this.cmdToday.Font = new System.Drawing.Font("Tahoma", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.cmdToday.Location = new System.Drawing.Point(142, 4);
			this.cmdToday.Name = "cmdToday";
			this.cmdToday.Size = new System.Drawing.Size(75, 20);
			this.cmdToday.TabIndex = 1;
			this.cmdToday.Text = "Today";
			this.cmdToday.UseVisualStyleBackColor = false;
			this.cmdToday.Click += new System.EventHandler(this.cmdToday_Click);
			// 
			// lblWDate
			// 
			this.lblWDate.AutoSize = true;
			this.lblWDate.Location = new System.Drawing.Point(3, 7);
			this.lblWDate.Name = "lblWDate";
			this.lblWDate.Size = new System.Drawing.Size(25, 13);
			this.lblWDate.TabIndex = 2;
			this.lblWDate.Text = "Date";
			// 
			// WDatePickerWithToday
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.lblWDate);
			this.Controls.Add(this.cmdToday);
			this.Controls.Add(this.dtpWCalendar);
			this.Name = "WDatePickerWithToday";
			this.Size = new System.Drawing.Size(224, 27);
			this.ResumeLayout(false);
			this.PerformLayout();

		}	


	}
}
