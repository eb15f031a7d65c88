/*
 * Wraps a short-format DateTimePicker docked at the top. When remembering is on, Initialise loads
 * the day from a per-user option and Release writes it back. SetOption or InitialiseWithoutDate
 * must run before Initialise, because Initialise reads the flag. The other methods pass straight
 * through.
 */
using System;
using System.Windows.Forms;

namespace AldaTor
{
    /// <summary>
    /// A date picker for choosing one day, which can remember the chosen day per user.
    /// </summary>
    public class DatePicker : UserControl
    {
        private DateTimePicker calendar = new DateTimePicker();
        private bool rememberDate;
        /// <summary>
        /// Initialise replaces this with the option keyed to this picker; until then, Release
        /// writes to this default instance.
        /// </summary>
        private WUserOption dateOption = new WUserOption();

        public DatePicker()
        {
            calendar.Format = DateTimePickerFormat.Short;
            calendar.Dock = DockStyle.Top;
            Controls.Add(calendar);
        }

        /// <summary>Whether the chosen day is remembered.</summary>
        public void SetOption(bool remember)
        {
            rememberDate = remember;
        }

        public void InitialiseWithoutDate(bool remember)
        {
            SetOption(remember);
        }

        /// <summary>Shows the remembered day, when there is one.</summary>
        public void Initialise(string ParentName)
        {
            // Nothing loads unless remembering is on and the organisation name has non-blank text;
            // the null test comes first, so Trim never runs on null.
            if (rememberDate && WDatabaseOptions.OrganisationName != null && WDatabaseOptions.OrganisationName.Trim() != string.Empty)
            {
                dateOption = new WUserOption(ParentName + this.Name + "Date", string.Empty);
                DateTime remembered;
                // Text that does not parse as a date leaves the picker's current value unchanged.
                if (DateTime.TryParse(dateOption.ValString, out remembered))
                    calendar.Value = remembered;
            }
        }

        public void InitialiseDate(string ParentName)
        {
            Initialise(ParentName);
        }

        /// <summary>Remembers the chosen day.</summary>
        public void Release()
        {
            if (rememberDate)
                dateOption.ValString = GetDate().ToString("s");
        }

        public void SaveDate()
        {
            Release();
        }

        public DateTime GetDate()
        {
            return calendar.Value.Date;
        }

        public DateTime GetSelectedDate()
        {
            return GetDate();
        }
    }
}
