using System;
using System.Windows.Forms;

namespace AldaTor
{
    public class WFinishedButton : System.Windows.Forms.Button
    {
        private bool UnsavedChanges;
        protected bool DoNotAskAgain;
        private bool AlreadyDisposed;

        public WFinishedButton()
        {

        }

        public bool WUnsavedChangesExist
        {
            set { UnsavedChanges = value; }
        }
        public void Free()
        {
            //Before trying to use this object call it's IsDisposed property or wrap the code that references the object in a Try ... Catch (ObjectDisposed) block
            if (AlreadyDisposed)
            {
                throw new System.ObjectDisposedException("This object has already been disposed");
            }
        }
        public new void Dispose()
        {
            Dispose(true);
            base.Dispose();
            GC.SuppressFinalize(this);
        }
        ~WFinishedButton()
        {
            Dispose(false);
        }
        protected new virtual void Dispose(bool disposedStatus)
        {
            if (! AlreadyDisposed)
            {
                AlreadyDisposed = true;
            }

            //Let it fall through to the base class - no harm done as the base doesn't do anything with Dispose() called from outside.
            base.Dispose(disposedStatus);
        }
        public bool CancelOk()
        {
            bool r = false;
            if (! UnsavedChanges || DoNotAskAgain)
            {
                r = true;
            }
            else
            {
                string Mess = UnsavedChanges ? "There are some unsaved changes! " : string.Empty;
                Mess += "\r" + "Are you sure you want to quit?";
                MessageBoxOptional myMessageBox = new MessageBoxOptional(Mess, "", (UnsavedChanges ? MessageBoxOptional.AllowDoNotAskAgain.Yes : MessageBoxOptional.AllowDoNotAskAgain.No));
                MessageBoxOptionalDialogResult myResultantData = myMessageBox.Show();
                DoNotAskAgain = myResultantData.doNotAskAgain == MessageBoxOptionalDialogResult.DoNotAskAgain.True;
                if (myResultantData.ReturnButtonTag == 1)
                {
                    r = true;
                }
            }
            return r;
        }

    }
}
