/*
 * Shows the license state of the first entry in WProduct.ProductIDs and of up to five more
 * entries, and sends the user to registration or distributor signup. On Load a WCLicensing
 * instance checks the first product locally. Its status fills the main labels, and each further
 * entry fills one of five label rows. HideExtraRows then hides the unused rows, moves the buttons
 * and list view up, and resizes the form. The ShowExtra flag chooses between two form heights: one
 * ending at the list view, the other ending at the Close button. gotoLicensingSite builds one
 * query string of encrypted, URL-encoded key=value pairs, logs the request, opens either an
 * embedded web dialog or an external process, and always closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using AldaTor;

namespace AldaTor
{
    /// <summary>
    /// Dialog showing the license state of the product and its components.
    /// </summary>
    public partial class WLicensing : System.Windows.Forms.Form
    {
        /// <summary>
        /// Chooses what gotoLicensingSite does. No copies the typed name and company into the first
        /// product's license and opens the registration page in a WLicensingWeb dialog. Yes leaves
        /// the license untouched and starts the distributor page as an external process.
        /// </summary>
        public enum IsDistributorSignupRequest
        {
            Yes,
            No
        }

        /// <summary>
        /// Icon passed to the second constructor. WLicensing_Load assigns it to this.Icon,
        /// replacing the designer icon, and it is still null when the parameterless constructor was
        /// used.
        /// </summary>
        private Icon sm = null;
        /// <summary>
        /// Starts false, but WLicensing_Load calls ExtraToggle once, so the form opens with it
        /// true. True sizes the form to end at btnClose, which cuts off lvComponents below it.
        /// False sizes the form to include the list.
        /// </summary>
        private bool ShowExtra;


        #region Constructor
        public WLicensing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the icon; it is applied later in WLicensing_Load, so storing it before
        /// InitializeComponent makes no difference.
        /// </summary>
        public WLicensing(Icon Icon)
        {
            sm = Icon;
            InitializeComponent();
        }
        #endregion

        private void WLicensing_Load(object sender, System.EventArgs e)
        {
            this.Icon = sm;

            // A zero distributor number leaves the menu item with its designer text; any other
            // value replaces the text with the number.
            if (WProduct.ProductIDs[0].License.DistributorNumber != 0)
            {
                this.signUpDistributorToolStripMenuItem.Text = "Distribtuor #" + WProduct.ProductIDs[0].License.DistributorNumber;
            }

            // Flips ShowExtra to true and sizes the form to the current btnClose position.
            // HideExtraRows, which runs at the end of every path below, moves btnClose and calls
            // ExtraSwitch again, so the final height follows the shifted button.
            ExtraToggle();
            // Chained assignment: the title label and the first row's name label both show the
            // first product's name.
            labelSoftwareTitle.Text = labelLblComponentName.Text = WProduct.ProductIDs[0].Name;

            WCLicensing w = new WCLicensing(WProduct.ProductIDs[0].ID);

            // Runs before w.Status and w.GraceDaysLeft are read in the switch below.
            w.CheckLicenseLocal();
            txtUserName.Text = WProduct.ProductIDs[0].License.Name;
            txtCompanyName.Text = WProduct.ProductIDs[0].License.Company;
            // A customer number of 0 is shown as the word "empty" rather than "0".
            labelCustomerID.Text = WProduct.ProductIDs[0].License.CustomerNumber == 0 ? "empty" : WProduct.ProductIDs[0].License.CustomerNumber.ToString();

            // Only these three statuses change the labels; any other value keeps the designer
            // placeholder text in labelLicensed and labelLblComponentValidUntil.
            switch (w.Status)
            {
                case WCLicensing.LicenseStatus.Unlicensed:
                    labelLicensed.Text = "unlicensed";
                    labelLblComponentValidUntil.Text = string.Empty;
                    break;

                case WCLicensing.LicenseStatus.InGrace:
                    labelLicensed.Text = "trial " + w.GraceDaysLeft  + " days left";
                    labelLblComponentValidUntil.Text = string.Empty;
                    break;

                case WCLicensing.LicenseStatus.Licensed:
                    {
                        // DayCreditsLeft is used as a tick count: its difference from the current
                        // ticks becomes a TimeSpan. Days truncates toward zero and one is added,
                        // so 2.5 days ahead gives Days 2 and shows "3".
                        var TimeUsed = new TimeSpan(WProduct.ProductIDs[0].License.DayCreditsLeft - DateTime.Now.Ticks);
                        string EstimatedDaysLeft = (TimeUsed.Days + 1).ToString();
                        try
                        {
                            // A positive credit count wins and is shown as days left. Otherwise
                            // DayCreditsLeft is read as the trial end date.
                            if (WProduct.ProductIDs[0].License.CreditsLeft > 0)
                            {
                                labelLblComponentValidUntil.Text = string.Empty;
                                // Right-aligns the label with the right edge of
                                // btnGotoWebRegistration. With the designer values 211 + 282 and a
                                // label width of 45, X becomes 448.
                                labelLblComponentValidUntil.Location = new Point(btnGotoWebRegistration.Location.X + btnGotoWebRegistration.Size.Width - labelLblComponentValidUntil.Size.Width, labelLblComponentValidUntil.Location.Y);
                                labelLicensed.Text = WProduct.ProductIDs[0].License.CreditsLeft.ToString() + " days left";
                            }
                            else
                            {
                                labelLblComponentValidUntil.Text = EstimatedDaysLeft + " days (trial)";
                                labelLblComponentValidUntil.Location = new Point(btnGotoWebRegistration.Location.X + btnGotoWebRegistration.Size.Width - labelLblComponentValidUntil.Size.Width, labelLblComponentValidUntil.Location.Y);
                                DateTime TrialValidTo = new DateTime(WProduct.ProductIDs[0].License.DayCreditsLeft);
                                labelLicensed.Text = "trial to " + TrialValidTo.ToShortDateString();
                            }
                        }
                        catch { }
                    }
                    break;
            }

            // Row n shows ProductIDs[n] for n from 1 to 5; entries past index 5 are not shown. At
            // each depth, if there is no next entry, HideExtraRows keeps the rows filled so far
            // and Load returns.
            if (WProduct.ProductIDs.Count > 1)
            {
                var TimeUsed = new TimeSpan(WProduct.ProductIDs[1].License.DayCreditsLeft - DateTime.Now.Ticks);
                try
                {
                    this.lblLic_Name1.Text = WProduct.ProductIDs[1].Name;
                    // Days > 0 means the stored tick value is at least one whole day after now.
                    // Anything less, including a past date, is shown as "unlicensed".
                    if (TimeUsed.Days > 0)
                    {
                        // Only row 1 compares against the first product. An equal tick value marks
                        // the entry as "built into" it and blanks the validity and date columns.
                        if (WProduct.ProductIDs[1].License.DayCreditsLeft != WProduct.ProductIDs[0].License.DayCreditsLeft)
                        {
                            string EstimatedDaysLeft = (TimeUsed.Days + 1).ToString();
                            this.lblLic_Date1.Text = EstimatedDaysLeft + " days (trial)";
                            this.lblLic_Date1.Location = new Point(this.btnGotoWebRegistration.Location.X + this.btnGotoWebRegistration.Size.Width - this.lblLic_Date1.Size.Width, this.lblLic_Date1.Location.Y);
                            DateTime TrialValidTo = new DateTime(WProduct.ProductIDs[1].License.DayCreditsLeft);
                            this.lblLic_Valid1.Text = "trial to " + TrialValidTo.ToShortDateString();
                        }
                        else
                        {
                            this.lblLic_Name1.Text = "built into " + this.lblLic_Name1.Text;
                            this.lblLic_Valid1.Text = this.lblLic_Date1.Text = string.Empty;
                        }
                    }
                    else
                    {
                        this.lblLic_Date1.Text = string.Empty;
                        this.lblLic_Valid1.Text = "unlicensed";
                    }
                }
                catch
                {
                    // HideExtraRows(1) keeps row 1 visible and hides rows 2 to 5; the code after
                    // this catch still runs.
                    HideExtraRows(1);
                }

                if (WProduct.ProductIDs.Count > 2)
                {
                    TimeUsed = new TimeSpan(WProduct.ProductIDs[2].License.DayCreditsLeft - DateTime.Now.Ticks);
                    try
                    {
                        this.lblLic_Name2.Text = WProduct.ProductIDs[2].Name;
                        if (TimeUsed.Days > 0)
                        {
                            string EstimatedDaysLeft = (TimeUsed.Days + 1).ToString();
                            this.lblLic_Date2.Text = EstimatedDaysLeft + " days (trial)";
                            this.lblLic_Date2.Location = new Point(this.btnGotoWebRegistration.Location.X + this.btnGotoWebRegistration.Size.Width - this.lblLic_Date2.Size.Width, this.lblLic_Date2.Location.Y);
                            DateTime TrialValidTo = new DateTime(WProduct.ProductIDs[2].License.DayCreditsLeft);
                            this.lblLic_Valid2.Text = "trial to " + TrialValidTo.ToShortDateString();
                        }
                        else
                        {
                            this.lblLic_Date2.Text = string.Empty;
                            this.lblLic_Valid2.Text = "unlicensed";
                        }
                    }
                    catch
                    {
                        HideExtraRows(2);
                    }

                    if (WProduct.ProductIDs.Count > 3)
                    {
                        TimeUsed = new TimeSpan(WProduct.ProductIDs[3].License.DayCreditsLeft - DateTime.Now.Ticks);
                        try
                        {
                            this.lblLic_Name3.Text = WProduct.ProductIDs[3].Name;
                            if (TimeUsed.Days > 0)
                            {
                                string EstimatedDaysLeft = (TimeUsed.Days + 1).ToString();
                                this.lblLic_Date3.Text = EstimatedDaysLeft + " days (trial)";
                                this.lblLic_Date3.Location = new Point(this.btnGotoWebRegistration.Location.X + this.btnGotoWebRegistration.Size.Width - this.lblLic_Date3.Size.Width, this.lblLic_Date3.Location.Y);
                                DateTime TrialValidTo = new DateTime(WProduct.ProductIDs[3].License.DayCreditsLeft);
                                this.lblLic_Valid3.Text = "trial to " + TrialValidTo.ToShortDateString();
                            }
                            else
                            {
                                this.lblLic_Date3.Text = string.Empty;
                                this.lblLic_Valid3.Text = "unlicensed";
                            }
                        }
                        catch
                        {
                            HideExtraRows(3);
                        }

                        if (WProduct.ProductIDs.Count > 4)
                        {
                            TimeUsed = new TimeSpan(WProduct.ProductIDs[4].License.DayCreditsLeft - DateTime.Now.Ticks);
                            try
                            {
                                // Unlike rows 1 to 3, the name label for rows 4 and 5 is set only
                                // inside the Days > 0 branch. In the "unlicensed" case it keeps
                                // its designer text.
                                if (TimeUsed.Days > 0)
                                {
                                    this.lblLic_Name4.Text = WProduct.ProductIDs[4].Name;
                                    string EstimatedDaysLeft = (TimeUsed.Days + 1).ToString();
                                    this.lblLic_Date4.Text = EstimatedDaysLeft + " days (trial)";
                                    this.lblLic_Date4.Location = new Point(this.btnGotoWebRegistration.Location.X + this.btnGotoWebRegistration.Size.Width - this.lblLic_Date4.Size.Width, this.lblLic_Date4.Location.Y);
                                    DateTime TrialValidTo = new DateTime(WProduct.ProductIDs[4].License.DayCreditsLeft);
                                    this.lblLic_Valid4.Text = "trial to " + TrialValidTo.ToShortDateString();
                                }
                                else
                                {
                                    this.lblLic_Date4.Text = string.Empty;
                                    this.lblLic_Valid4.Text = "unlicensed";
                                }
                            }
                            catch
                            {
                                HideExtraRows(4);
                            }

                            if (WProduct.ProductIDs.Count > 5)
                            {
                                TimeUsed = new TimeSpan(WProduct.ProductIDs[5].License.DayCreditsLeft - DateTime.Now.Ticks);
                                try
                                {
                                    if (TimeUsed.Days > 0)
                                    {
                                        this.lblLic_Name5.Text = WProduct.ProductIDs[5].Name;
                                        string EstimatedDaysLeft = (TimeUsed.Days + 1).ToString();
                                        this.lblLic_Date5.Text = EstimatedDaysLeft + " days (trial)";
                                        this.lblLic_Date5.Location = new Point(this.btnGotoWebRegistration.Location.X + this.btnGotoWebRegistration.Size.Width - this.lblLic_Date5.Size.Width, this.lblLic_Date5.Location.Y);
                                        DateTime TrialValidTo = new DateTime(WProduct.ProductIDs[5].License.DayCreditsLeft);
                                        this.lblLic_Valid5.Text = "trial to " + TrialValidTo.ToShortDateString();
                                    }
                                    else
                                    {
                                        this.lblLic_Date5.Text = string.Empty;
                                        this.lblLic_Valid5.Text = "unlicensed";
                                    }
                                }
                                catch
                                {
                                    HideExtraRows(5);
                                }
                            }
                            else
                            {
                                HideExtraRows(4);
                                return;
                            }
                        }
                        else
                        {
                            HideExtraRows(3);
                            return;
                        }
                    }
                    else
                    {
                        HideExtraRows(2);
                        return;
                    }
                }
                else
                {
                    HideExtraRows(1);
                    return;
                }
            }
            else
            {
                // With only one product entry, every extra row is hidden, and the form shrinks by
                // the distance from row 5 up to labelLicensed.
                HideExtraRows(0);
            }
        }

        /// <summary>
        /// nRowsToSkip is the number of rows kept; rows after it are hidden. Each later if
        /// overwrites RemoveHeight with a larger value, so the result is row 5's Y minus the last
        /// kept row's Y, or minus labelLicensed's Y when 0. With designer positions, keeping 2
        /// gives 344 − 277 = 67. A value of 5 or more hides nothing and moves nothing.
        /// </summary>
        private void HideExtraRows(int nRowsToSkip)
        {
            int RemoveHeight = 0;
            if (nRowsToSkip < 5)
            {
                this.lblLic_Name5.Visible = this.lblLic_Valid5.Visible = this.lblLic_Date5.Visible = false;
                RemoveHeight = this.lblLic_Valid5.Location.Y - this.lblLic_Valid4.Location.Y;
            }
            if (nRowsToSkip < 4)
            {
                this.lblLic_Name4.Visible = this.lblLic_Valid4.Visible = this.lblLic_Date4.Visible = false;
                RemoveHeight = this.lblLic_Valid5.Location.Y - this.lblLic_Valid3.Location.Y;
            }
            if (nRowsToSkip < 3)
            {
                this.lblLic_Name3.Visible = this.lblLic_Valid3.Visible = this.lblLic_Date3.Visible = false;
                RemoveHeight = this.lblLic_Valid5.Location.Y - this.lblLic_Valid2.Location.Y;
            }
            if (nRowsToSkip < 2)
            {
                this.lblLic_Name2.Visible = this.lblLic_Valid2.Visible = this.lblLic_Date2.Visible = false;
                RemoveHeight = this.lblLic_Valid5.Location.Y - this.lblLic_Valid1.Location.Y;
            }
            if (nRowsToSkip < 1)
            {
                this.lblLic_Name1.Visible = this.lblLic_Valid1.Visible = this.lblLic_Date1.Visible = false;
                RemoveHeight = this.lblLic_Valid5.Location.Y - this.labelLicensed.Location.Y;
            }
            // Positions are moved from where they are now, so each call shifts these controls
            // again by its own RemoveHeight.
            this.btnClose.Location = new System.Drawing.Point(this.btnClose.Location.X, this.btnClose.Location.Y - RemoveHeight);
            this.btnGotoWebRegistration.Location = new System.Drawing.Point(this.btnGotoWebRegistration.Location.X, this.btnGotoWebRegistration.Location.Y - RemoveHeight);
            this.lvComponents.Location = new System.Drawing.Point(this.lvComponents.Location.X, this.lvComponents.Location.Y - RemoveHeight);
            // Re-applies the current ShowExtra height using the moved btnClose or lvComponents
            // position.
            ExtraSwitch();
        }

        /// <summary>
        /// Gives the focused box the normal window background and returns the other box to the
        /// control colour; txtCompanyName_Enter mirrors this.
        /// </summary>
        private void txtUserName_Enter(object sender, System.EventArgs e)
        {
            this.txtUserName.BackColor = SystemColors.Window;
            this.txtCompanyName.BackColor = SystemColors.Control;
        }

        private void txtCompanyName_Enter(object sender, System.EventArgs e)
        {
            this.txtCompanyName.BackColor = SystemColors.Window;
            this.txtUserName.BackColor = SystemColors.Control;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// btnShowExtra starts hidden per the designer, so this handler runs only if something
        /// makes the button visible.
        /// </summary>
        private void btnShowExtra_Click(object sender, EventArgs e)
        {
            ExtraToggle();
        }

        private void ExtraToggle()
        {
            ShowExtra = !ShowExtra;
            ExtraSwitch();
        }

        private void ExtraSwitch()
        {
            if (ShowExtra)
                SwitchExtraOn();
            else
                SwitchExtraOff();
        }

        private void SwitchExtraOff()
        {
            // The height reaches the bottom of lvComponents plus a 40-pixel margin: 424 + 253 + 40
            // = 717 with designer positions.
            Size = new Size(Size.Width, this.lvComponents.Location.Y + lvComponents.Size.Height + 40);
            btnShowExtra.Text = "Details ^";
        }

        private void SwitchExtraOn()
        {
            // The height reaches the bottom of btnClose plus 40, leaving lvComponents below the
            // visible area: 384 + 23 + 40 = 447 before any shift.
            Size = new Size(Size.Width, this.btnClose.Location.Y + btnClose.Size.Height + 40);
            btnShowExtra.Text = "Details v";
        }

        private void btnGotoWebRegistration_Click(object sender, System.EventArgs e)
        {
            // Both boxes must contain something other than whitespace. gotoLicensingSite closes
            // this form whatever happens inside it.
            if (txtUserName.Text.Trim() == string.Empty || txtCompanyName.Text.Trim() == string.Empty)
            {
                TopMostMessageBox.Show("You must enter your Name and Company Name", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                gotoLicensingSite();
            }
        }

        /// <summary>
        /// This handler does not call gotoLicensingSite. It requires the same non-blank fields,
        /// runs a forced license check, shows a message and closes this dialog.
        /// </summary>
        private void signUpDistributorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txtUserName.Text.Trim() == string.Empty || txtCompanyName.Text.Trim() == string.Empty)
            {
                TopMostMessageBox.Show("You must enter your Name and Company Name", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                WCLicensing w = new WCLicensing(WProduct.ProductIDs[0].ID);
                w.CheckLicenseLocal(WCLicensing.OnlineCheckAllowed.Force);

                TopMostMessageBox.Show("Done. The " + WProduct.ProductIDs[0].Name + " program will now close. Please start it again after a few minutes.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
        }

        /// <summary>
        /// Default overload: the registration path, which also saves the typed name and company
        /// into the first product's license.
        /// </summary>
        public void gotoLicensingSite()
        {
            gotoLicensingSite(IsDistributorSignupRequest.No);
        }
        public void gotoLicensingSite(IsDistributorSignupRequest isDistributorSignupRequest)
        {
            try
            {
                // Because this is 0, each ternary below picks the non-test address whenever
                // WCLicensing.LocalWeb is false.
                const int UseTestWebsite = 0;
                WCLicensing w = new WCLicensing(WProduct.ProductIDs[0].ID);
                // Fresh local check on a new instance, made before w.MachineID_Calculated is read
                // for the query.
                w.CheckLicenseLocal();

                // Only the registration path writes the text box values into the license; the
                // distributor path sends them in the query but does not store them.
                if (isDistributorSignupRequest == IsDistributorSignupRequest.No)
                {
                    WProduct.ProductIDs[0].License.Name = txtUserName.Text;
                    WProduct.ProductIDs[0].License.Company = txtCompanyName.Text;
                }

                // Every value below is encrypted with the same key argument and then URL-encoded,
                // so the ciphertext can stand as a query value.
                WCrypt crypt = new WCrypt();
                string underlineseparator = "___";

                string key_Username = "Username=";
                // This field carries the constant word "Username" encrypted; the name the user
                // typed is sent separately under "Name=".
                string enc_Username = System.Web.HttpUtility.UrlEncode(crypt.Encryption("Username", WCrypt.CryptoOperation.Encrypt, "WCLicensing"));
                string key_MachineID = "MachineID=";
                string enc_MachineID = System.Web.HttpUtility.UrlEncode(crypt.Encryption(w.MachineID_Calculated, WCrypt.CryptoOperation.Encrypt, "WCLicensing"));
                string key_ProductId = "ProductID=";
                string enc_ProductId = System.Web.HttpUtility.UrlEncode(crypt.Encryption(WProduct.ProductIDs[0].ID.ToString(), WCrypt.CryptoOperation.Encrypt, "WCLicensing"));
                string key_ProductVersion = "Version=";
                string enc_ProductVersion = System.Web.HttpUtility.UrlEncode(crypt.Encryption(WProduct.ProductIDs[0].Version, WCrypt.CryptoOperation.Encrypt, "WCLicensing"));
                string key_ProductDomain = "Domain=";
                string enc_ProductDomain = System.Web.HttpUtility.UrlEncode(crypt.Encryption(System.Environment.UserDomainName, WCrypt.CryptoOperation.Encrypt, "WCLicensing"));
                string key_MachineName = "MachineName=";
                string enc_MachineName = System.Web.HttpUtility.UrlEncode(crypt.Encryption(System.Environment.MachineName, WCrypt.CryptoOperation.Encrypt, "WCLicensing"));
                string key_LicenseUsername = "Name=";
                string enc_LicenseUsername = System.Web.HttpUtility.UrlEncode(crypt.Encryption(txtUserName.Text, WCrypt.CryptoOperation.Encrypt, "WCLicensing"));
                string key_LicenseCompany = "Company=";
                string enc_LicenseCompany = System.Web.HttpUtility.UrlEncode(crypt.Encryption(txtCompanyName.Text, WCrypt.CryptoOperation.Encrypt, "WCLicensing"));
                string key_NoCredits = "Credits=";
                string enc_NoCredits = System.Web.HttpUtility.UrlEncode(crypt.Encryption(WProduct.ProductIDs[0].License.CreditsLeft.ToString(), WCrypt.CryptoOperation.Encrypt, "WCLicensing"));
                string extraStuff = string.Empty;
                // The pairs are joined with "___" rather than "&", giving a single block after
                // "?", such as "Username=<enc>___MachineID=<enc>___…___Credits=<enc>". The order
                // is fixed, and Credits has no trailing separator.
                extraStuff = key_Username + enc_Username + underlineseparator
                    + key_MachineID + enc_MachineID + underlineseparator
                    + key_ProductId + enc_ProductId + underlineseparator
                    + key_ProductVersion + enc_ProductVersion + underlineseparator
                    + key_ProductDomain + enc_ProductDomain + underlineseparator
                    + key_MachineName + enc_MachineName + underlineseparator
                    + key_LicenseUsername + enc_LicenseUsername + underlineseparator
                    + key_LicenseCompany + enc_LicenseCompany + underlineseparator
                    + key_NoCredits + enc_NoCredits;
                // Logged after the query is built and before either page is opened, so it is
                // recorded even if opening the page then fails.
                w.LogLicenseRquestInitiated();

                if (isDistributorSignupRequest == IsDistributorSignupRequest.No)
                {
                    // LocalWeb takes precedence. Otherwise the test constant picks between the
                    // first product's test and production registration addresses.
                    string registrationURL = WCLicensing.LocalWeb ? WProduct.ProductIDs[0].UrlRegistration_local : UseTestWebsite==1 ? WProduct.ProductIDs[0].UrlRegistration_web_TEST : WProduct.ProductIDs[0].UrlRegistration_web;

                    WLicensingWeb ww = new WLicensingWeb(registrationURL + "?" + extraStuff);
                    // Modal: returns only when the web dialog closes, and then the finally block
                    // closes this form.
                    ww.ShowDialog();
                }
                else
                {
                    string gotoUrl = WCLicensing.LocalWeb ? "http://localhost/gamma/..." : UseTestWebsite==1 ? "http://licensing.example/testLic/DistributorModule.UI.Web/DistributorModule.aspx" : "http://licensing.example/licsrv/DistributorModule.UI.Web/DistributorModule.aspx";
                    // Starts the address with the query attached as a separate process and does
                    // not wait for it.
                    Process.Start(gotoUrl + "?" + extraStuff);    
                }

            }
            catch (Exception)
            {
                TopMostMessageBox.Show("Could not connect to licensing website. Please try again later.");
            }
            finally
            {
                // Runs on success and on failure, so this form is always closed after a
                // registration or signup attempt.
                Close();
            }
        }
    }
}
