/*
 * Base form that restores its size and maximized state from WUserOption values keyed by the form's
 * Name, and writes them back after each resize and on disposal. Restoring happens in
 * OnHandleCreated, so WRememberSize and WRememberWindowState must be set before the handle exists
 * to take effect. Restoring the size also needs a non-blank WDatabaseOptions.OrganisationName.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace AldaTor
{
    public class WForm : Form
    {
        /// <summary>
        /// Lets SaveValues run once even though Dispose(bool) can be reached more than once.
        /// </summary>
        private bool AlreadyDisposed;
        private bool RememberSizeAndLocation;
        private bool RememberWindowState;
        private WUserOption myWidth = new WUserOption();
        private WUserOption myHeight = new WUserOption();
        private WUserOption WindowStateValue = new WUserOption();

        public WForm()
        {

        }
        public void Free()
        {
            //Before trying to use this object call it's IsDisposed property or wrap the code that references the object in a Try ... Catch (ObjectDisposed) block
            if (AlreadyDisposed)
            {
                throw new System.ObjectDisposedException("This object has already been disposed");
            }
        }
        /// <summary>
        /// base.Dispose() calls the virtual Dispose(true) again, reaching the override a second
        /// time; the AlreadyDisposed flag keeps the values from being saved twice.
        /// </summary>
        public new void Dispose()
        {
            Dispose(true);
            base.Dispose();
            GC.SuppressFinalize(this);
        }
        ~WForm()
        {
            Dispose(false);
        }
        protected override void Dispose(bool disposedStatus)
        {
            if (! AlreadyDisposed)
            {
                AlreadyDisposed = true;
                SaveValues();

            }

            //Let it fall through to the base class, which releases the form and its controls.
            base.Dispose(disposedStatus);
        }
        public void EnableWHelptexts(bool Enable)
        {
            // A fresh WHelpText serves only as a type sample; matching is by exact type, so
            // subclasses of WHelpText are skipped.
            List<Object> myHelptexts = this.WGetControls(new WHelpText());
            foreach (WHelpText h in myHelptexts)
            {
                h.CanBeVisible = Enable;
            }
        }
        public bool WRememberSize
        {
            get { return RememberSizeAndLocation; }
            set { RememberSizeAndLocation = value; }
        }
        public bool WRememberWindowState
        {
            get { return RememberWindowState; }
            set { RememberWindowState = value; }
        }
        protected override void OnHandleCreated(EventArgs e)
        {
            //This is executed before the form is displayed and Controls are added, so it overrides any
            //settings that might have been made by calling the forms .CenterToScreen()
            base.OnHandleCreated(e);
            this.InitialiseUserOptions();
        }
        public void InitialiseUserOptions()
        {
            if ((WDatabaseOptions.OrganisationName != null && WDatabaseOptions.OrganisationName.Trim() != string.Empty) && RememberSizeAndLocation == true)
            {
                // Keys are Name plus ".Width" and ".Height", so forms sharing a Name share stored
                // sizes.
                myWidth = new WUserOption(this.Name + ".Width", WUserOption.Type.Int);
                myHeight = new WUserOption(this.Name + ".Height", WUserOption.Type.Int);

                // A zero or negative stored width or height is ignored, leaving the designer size.
                if (myWidth.ValInt > 0 && myHeight.ValInt > 0)
                {
                    this.Size = new Size(myWidth.ValInt, myHeight.ValInt);
                }
            }
            if (RememberWindowState == true)
            {
                WindowStateValue = new WUserOption(this.Name + ".WState", WUserOption.Type.Bool);
                if (WindowStateValue.ValBool == true)
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    this.WindowState = FormWindowState.Normal;
                }
            }
        }
        private void SaveValues()
        {
            if (RememberWindowState == true)
            {
                WindowStateValue.ValBool = (this.WindowState == FormWindowState.Maximized);
            }

            // Size is not saved while maximized, so the stored values stay the normal-window size
            // to return to.
            if (this.RememberSizeAndLocation == true && this.WindowState != FormWindowState.Maximized)
            {
                myWidth.ValInt = this.Size.Width;
                myHeight.ValInt = this.Size.Height;
            }
        }

        /// <summary>
        /// Saves after every user move or resize ends, not only on close.
        /// </summary>
        protected override void OnResizeEnd(EventArgs e)
        {
            SaveValues();
            base.OnResizeEnd(e);
        }
    }
}
