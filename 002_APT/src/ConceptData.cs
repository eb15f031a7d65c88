/*
 * Keeps one set of company and application settings in static fields shared by every caller in the
 * process. It loads them from the database in one stored-procedure call and writes them back in
 * another. TryLoadConcept uses the connection held by WDatabaseOptions, reads one output parameter
 * per field and copies the values only when the procedure returns a positive value. The Get and
 * Set pairs read and write those fields directly without touching the database, so a change lives
 * only in memory until SaveConcept sends every field back under the same parameter names. Until a
 * load succeeds, getters return the field defaults: zero, false or null.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using AldaTor;


/// <summary>
/// Comman Application Class
/// </summary>
sealed class ConceptData
{

    #region Common Application Variables

    // Database
    private static bool bConceptLoaded = false;

    // Application Details
    private static string sEncryptedSN;
    public static string LoginName;

    #region COMMON DETAILS
    private static decimal dmSalesExchangeRate;
    private static decimal dmPurchExchangeRate;
    private static decimal dmVATRate1;
    private static decimal dmVATRate2;
    private static decimal dmVATRate3;
    private static string sBaseCode;
    private static string sDispCode = StringResolver.ResolveString(1740119960);
    /// <summary>
    /// Sent and received as Money in both procedures; exposed through GetMarkupRate.
    /// </summary>
    private static decimal dmBaseDecimal;
    private static string sCompanyRegNo;
    private static string sCompanyPhoneNo;
    private static bool bExcInc1;
    private static bool bExcInc2;
    private static int nOrderSnoozeTimeInt;
    private static int nNoOfDecPGIM;
    private static int nNoOfDecPRetM;
    private static string sDatabaseName;
    private static string sCompanyHeading;
    private static string sCompanyName;
    private static string sCompanyName2;
    private static string sCompanyName3;
    private static bool bAutoBalance;
    private static bool bUseProject;
    private static string sCompWebSite;
    private static string sCompEmail;
    private static bool bUseOrders;
    private static int nCommonMaintPassword;
    private static string sAPPLICATIONVERSION;
    private static string sVersionState;
    /// <summary>
    /// Declared decimal but transferred as SQL Real, a single-precision float, like the discount
    /// and memo-size fields below. A loaded value therefore passes through float before
    /// Convert.ToDecimal rounds it to about seven significant digits.
    /// </summary>
    private static decimal dmStockCashSalesUnits;
    private static decimal dmServicesCashSalesUnits;
    private static bool bAverageCosting;
    private static decimal dmMaxGlobalDiscount;
    private static decimal dmMaxDocumentDiscount;
    private static decimal dmGIHeaderMemo1Size1;
    private static decimal dmGIHeaderMemo2Size1;
    private static string sGIHeaderMemo1;
    private static string sGIHeaderMemo2;
    private static bool bNominalPRTTradingFigures;
    #endregion

    #region INQUIRY
    private static string sCompApprovalUserName;
    private static string sCompApprovalPassword;
    private static string sJobPosition;
    #endregion

    #endregion

    #region PUBLIC PROPERTIES

    /// <summary>
    /// Reports the flag that TryLoadConcept sets from the procedure's return value and that
    /// SaveConcept sets on a zero return. It can differ from TryLoadConcept's own result. For
    /// example, after one successful load, a later call with an empty connection string returns
    /// false but leaves this flag true.
    /// </summary>
    public static bool GetIsLoaded()
    {
        return bConceptLoaded;
    }

    /// <summary>
    /// No method in this class reads the flag except GetIsLoaded, so setting it changes no loading
    /// or saving behaviour here.
    /// </summary>
    public static void SetIsLoaded(bool value)
    {
        bConceptLoaded = value;
    }

    public static string GetLoginCode()
    {
        return sEncryptedSN;
    }

    /// <summary>
    /// Like every setter in this region, this stores the value only in memory. It reaches the
    /// database only when SaveConcept runs, and a later successful TryLoadConcept overwrites it.
    /// </summary>
    public static void SetLoginCode(string value)
    {
        sEncryptedSN = value;
    }

    public static string GetLoginName()
    {
        return LoginName;
    }

    /// <summary>
    /// Writes the same public field that callers can also assign directly.
    /// </summary>
    public static void SetLoginName(string value)
    {
        LoginName = value;
    }

    public static decimal GetBalanceLimit()
    {
        return dmSalesExchangeRate;
    }

    public static void SetBalanceLimit(decimal value)
    {
        dmSalesExchangeRate = value;
    }

    public static decimal GetCreditLimit()
    {
        return dmPurchExchangeRate;
    }

    public static void SetCreditLimit(decimal value)
    {
        dmPurchExchangeRate = value;
    }

    public static decimal GetDiscountRate()
    {
        return dmVATRate1;
    }

    public static void SetDiscountRate(decimal value)
    {
        dmVATRate1 = value;
    }

    public static decimal GetTaxAmount()
    {
        return dmVATRate2;
    }

    public static void SetTaxAmount(decimal value)
    {
        dmVATRate2 = value;
    }

    public static decimal GetShippingFee()
    {
        return dmVATRate3;
    }

    public static void SetShippingFee(decimal value)
    {
        dmVATRate3 = value;
    }

    public static string GetShortCode()
    {
        return sBaseCode;
    }

    public static void SetShortCode(string value)
    {
        sBaseCode = value;
    }

    public static string GetCurrencySymbol()
    {
        return sDispCode;
    }

    public static void SetCurrencySymbol(string value)
    {
        sDispCode = value;
    }

    public static decimal GetMarkupRate()
    {
        return dmBaseDecimal;
    }

    public static void SetMarkupRate(decimal value)
    {
        dmBaseDecimal = value;
    }

    public static string GetReferenceNumber()
    {
        return sCompanyRegNo;
    }

    public static void SetReferenceNumber(string value)
    {
        sCompanyRegNo = value;
    }

    public static string GetApprovalNumber()
    {
        return sCompanyPhoneNo;
    }

    public static void SetApprovalNumber(string value)
    {
        sCompanyPhoneNo = value;
    }

    public static bool GetIsActive()
    {
        return bExcInc1;
    }

    public static void SetIsActive(bool value)
    {
        bExcInc1 = value;
    }

    public static bool GetIsLocked()
    {
        return bExcInc2;
    }

    public static void SetIsLocked(bool value)
    {
        bExcInc2 = value;
    }

    public static int GetStartYear()
    {
        return nOrderSnoozeTimeInt;
    }

    /// <summary>
    /// Any int is accepted; nothing ties this value to the field behind GetEndYear.
    /// </summary>
    public static void SetStartYear(int value)
    {
        nOrderSnoozeTimeInt = value;
    }

    public static int GetEndYear()
    {
        return nNoOfDecPGIM;
    }

    public static void SetEndYear(int value)
    {
        nNoOfDecPGIM = value;
    }

    public static int GetExpiryCheckInterval()
    {
        return nNoOfDecPRetM;
    }

    public static void SetExpiryCheckInterval(int value)
    {
        nNoOfDecPRetM = value;
    }

    public static string GetAddressLine1()
    {
        return sDatabaseName;
    }

    public static void SetAddressLine1(string value)
    {
        sDatabaseName = value;
    }

    public static string GetAddressLine2()
    {
        return sCompanyHeading;
    }

    public static void SetAddressLine2(string value)
    {
        sCompanyHeading = value;
    }

    public static string GetCity()
    {
        return sCompanyName;
    }

    public static void SetCity(string value)
    {
        sCompanyName = value;
    }

    public static string GetRegion()
    {
        return sCompanyName2;
    }

    public static void SetRegion(string value)
    {
        sCompanyName2 = value;
    }

    public static string GetPostalCode()
    {
        return sCompanyName3;
    }

    public static void SetPostalCode(string value)
    {
        sCompanyName3 = value;
    }

    public static bool GetIsTaxable()
    {
        return bAutoBalance;
    }

    public static void SetIsTaxable(bool value)
    {
        bAutoBalance = value;
    }

    public static bool GetIsExempt()
    {
        return bUseProject;
    }

    public static void SetIsExempt(bool value)
    {
        bUseProject = value;
    }

    public static string GetPhoneNumber()
    {
        return sCompWebSite;
    }

    public static void SetPhoneNumber(string value)
    {
        sCompWebSite = value;
    }

    public static string GetFaxNumber()
    {
        return sCompEmail;
    }

    public static void SetFaxNumber(string value)
    {
        sCompEmail = value;
    }

    public static bool GetIsPreferred()
    {
        return bUseOrders;
    }

    public static void SetIsPreferred(bool value)
    {
        bUseOrders = value;
    }

    public static int GetItemCount()
    {
        return nCommonMaintPassword;
    }

    public static void SetItemCount(int value)
    {
        nCommonMaintPassword = value;
    }

    public static string GetContactName()
    {
        return sAPPLICATIONVERSION;
    }

    public static void SetContactName(string value)
    {
        sAPPLICATIONVERSION = value;
    }

    public static string GetContactTitle()
    {
        return sVersionState;
    }

    public static void SetContactTitle(string value)
    {
        sVersionState = value;
    }

    public static decimal GetWeight()
    {
        return dmStockCashSalesUnits;
    }

    /// <summary>
    /// The value set here is sent as Real by SaveConcept, so digits beyond single precision are
    /// lost on a save and reload.
    /// </summary>
    public static void SetWeight(decimal value)
    {
        dmStockCashSalesUnits = value;
    }

    public static decimal GetVolume()
    {
        return dmServicesCashSalesUnits;
    }

    public static void SetVolume(decimal value)
    {
        dmServicesCashSalesUnits = value;
    }

    public static bool GetIsRecurring()
    {
        return bAverageCosting;
    }

    public static void SetIsRecurring(bool value)
    {
        bAverageCosting = value;
    }

    public static decimal GetLatitude()
    {
        return dmMaxGlobalDiscount;
    }

    public static void SetLatitude(decimal value)
    {
        dmMaxGlobalDiscount = value;
    }

    public static decimal GetLongitude()
    {
        return dmMaxDocumentDiscount;
    }

    public static void SetLongitude(decimal value)
    {
        dmMaxDocumentDiscount = value;
    }

    public static decimal GetMinimumStock()
    {
        return dmGIHeaderMemo1Size1;
    }

    public static void SetMinimumStock(decimal value)
    {
        dmGIHeaderMemo1Size1 = value;
    }

    public static decimal GetMaximumStock()
    {
        return dmGIHeaderMemo2Size1;
    }

    public static void SetMaximumStock(decimal value)
    {
        dmGIHeaderMemo2Size1 = value;
    }

    public static string GetNotes()
    {
        return sGIHeaderMemo1;
    }

    public static void SetNotes(string value)
    {
        sGIHeaderMemo1 = value;
    }

    public static string GetRemarks()
    {
        return sGIHeaderMemo2;
    }

    public static void SetRemarks(string value)
    {
        sGIHeaderMemo2 = value;
    }

    public static string GetDescription()
    {
        return sCompApprovalUserName;
    }

    public static void SetDescription(string value)
    {
        sCompApprovalUserName = value;
    }

    public static bool GetIsVisible()
    {
        return bNominalPRTTradingFigures;
    }

    public static void SetIsVisible(bool value)
    {
        bNominalPRTTradingFigures = value;
    }

    public static string GetRecordTemplate()
    {
        return sCompApprovalPassword;
    }

    public static void SetRecordTemplate(string value)
    {
        sCompApprovalPassword = value;
    }

    public static string GetItemTemplate()
    {
        return sJobPosition;
    }

    public static void SetItemTemplate(string value)
    {
        sJobPosition = value;
    }

    /// <summary>
    /// Returns true only when all four conditions hold: the connection string is non-empty, the
    /// connection opens, the procedure returns a positive value, and every output converts without
    /// an exception. On the other failure paths the fields keep their earlier values.
    /// </summary>
    public static bool TryLoadConcept()
    {
        // Stays false on every path except the end of a complete copy, so the return value tells
        // whether all fields now hold database values.
        bool tmpReady = false;

        #region Load Options AldaTor specific Database Options

        // Runs before the connection check, so even when nothing is loaded the currency symbol
        // reflects the machine's current region rather than the initial resolved string.
        sDispCode = System.Globalization.RegionInfo.CurrentRegion.CurrencySymbol;

        // With an empty connection string nothing is executed and the connection is neither opened
        // nor closed. bConceptLoaded keeps its earlier value and the method returns false.
        if (WDatabaseOptions.sqlConAldaTor.ConnectionString == string.Empty)
        {
        }
        else
        {
            // Every parameter except the return value is Output, so the procedure receives no
            // inputs. For a stored procedure SqlClient binds parameters by name, and the values
            // are read back by name below.
            SqlCommand sqlCom = new SqlCommand("spu_CompanyInitialise", WDatabaseOptions.sqlConAldaTor); sqlCom.CommandType = System.Data.CommandType.StoredProcedure;

            // Variable-length outputs need an explicit size, and the sizes set here cap how much
            // of each returned string reaches the fields.
            sqlCom.Parameters.Add("@sABSED", System.Data.SqlDbType.VarChar, 250); sqlCom.Parameters["@sABSED"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@sDDS", System.Data.SqlDbType.VarChar, 250); sqlCom.Parameters["@sDDS"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@dmSearCuR", System.Data.SqlDbType.Money); sqlCom.Parameters["@dmSearCuR"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@dmPCuR", System.Data.SqlDbType.Money); sqlCom.Parameters["@dmPCuR"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@dmTaxR", System.Data.SqlDbType.Money); sqlCom.Parameters["@dmTaxR"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@dmSecR", System.Data.SqlDbType.Money); sqlCom.Parameters["@dmSecR"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@dmTertR", System.Data.SqlDbType.Money); sqlCom.Parameters["@dmTertR"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@sBC", System.Data.SqlDbType.VarChar, 10); sqlCom.Parameters["@sBC"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@sDC", System.Data.SqlDbType.VarChar, 10); sqlCom.Parameters["@sDC"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@dmBD", System.Data.SqlDbType.Money); sqlCom.Parameters["@dmBD"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@sCoN", System.Data.SqlDbType.VarChar, 50); sqlCom.Parameters["@sCoN"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@sCoTN", System.Data.SqlDbType.VarChar, 50); sqlCom.Parameters["@sCoTN"].Direction = System.Data.ParameterDirection.Output;

            sqlCom.Parameters.Add("@bEI", System.Data.SqlDbType.Bit); sqlCom.Parameters["@bEI"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@bEI2", System.Data.SqlDbType.Bit); sqlCom.Parameters["@bEI2"].Direction = System.Data.ParameterDirection.Output;

            sqlCom.Parameters.Add("@nOST", System.Data.SqlDbType.Int); sqlCom.Parameters["@nOST"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@nPOSDec", System.Data.SqlDbType.Int); sqlCom.Parameters["@nPOSDec"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@nPPODec", System.Data.SqlDbType.Int); sqlCom.Parameters["@nPPODec"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@sDatabaseName", System.Data.SqlDbType.VarChar, 250); sqlCom.Parameters["@sDatabaseName"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@sCompanyHeading", System.Data.SqlDbType.VarChar, 250); sqlCom.Parameters["@sCompanyHeading"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@sCompanyName", System.Data.SqlDbType.VarChar, 250); sqlCom.Parameters["@sCompanyName"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@sCompanyName2", System.Data.SqlDbType.VarChar, 250); sqlCom.Parameters["@sCompanyName2"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@sCompanyName3", System.Data.SqlDbType.VarChar, 250); sqlCom.Parameters["@sCompanyName3"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@bAutoBalance", System.Data.SqlDbType.Bit); sqlCom.Parameters["@bAutoBalance"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@bUseProject", System.Data.SqlDbType.Bit); sqlCom.Parameters["@bUseProject"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@sCompWebSite", System.Data.SqlDbType.VarChar, 250); sqlCom.Parameters["@sCompWebSite"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@sCompEmail", System.Data.SqlDbType.VarChar, 250); sqlCom.Parameters["@sCompEmail"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@bUseOrders", System.Data.SqlDbType.Bit); sqlCom.Parameters["@bUseOrders"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@nCommMaintPass", System.Data.SqlDbType.Int); sqlCom.Parameters["@nCommMaintPass"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@sVersion", System.Data.SqlDbType.VarChar, 250); sqlCom.Parameters["@sVersion"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@sState", System.Data.SqlDbType.VarChar, 250); sqlCom.Parameters["@sState"].Direction = System.Data.ParameterDirection.Output;
            // Real outputs arrive as float values and are converted to decimal after execution.
            sqlCom.Parameters.Add("@dmSCSC", System.Data.SqlDbType.Real); sqlCom.Parameters["@dmSCSC"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@dmSeCSC", System.Data.SqlDbType.Real); sqlCom.Parameters["@dmSeCSC"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@bAverageCosting", System.Data.SqlDbType.Bit); sqlCom.Parameters["@bAverageCosting"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@dmGlobalMaxDiscount", System.Data.SqlDbType.Real); sqlCom.Parameters["@dmGlobalMaxDiscount"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@dmDocMaxDiscount", System.Data.SqlDbType.Real); sqlCom.Parameters["@dmDocMaxDiscount"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@dmGIHMemo1S1", System.Data.SqlDbType.Real); sqlCom.Parameters["@dmGIHMemo1S1"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@dmGIHMemo2S1", System.Data.SqlDbType.Real); sqlCom.Parameters["@dmGIHMemo2S1"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@sGIHMemo1", System.Data.SqlDbType.VarChar, 1024); sqlCom.Parameters["@sGIHMemo1"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@sGIHMemo2", System.Data.SqlDbType.VarChar, 1024); sqlCom.Parameters["@sGIHMemo2"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@sApprovalUserName", System.Data.SqlDbType.VarChar, 250); sqlCom.Parameters["@sApprovalUserName"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@bNomPRTTradFig", System.Data.SqlDbType.Bit); sqlCom.Parameters["@bNomPRTTradFig"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@sApprovalPassword", System.Data.SqlDbType.VarChar, 1024); sqlCom.Parameters["@sApprovalPassword"].Direction = System.Data.ParameterDirection.Output;
            sqlCom.Parameters.Add("@sJobPosition", System.Data.SqlDbType.VarChar, 1024); sqlCom.Parameters["@sJobPosition"].Direction = System.Data.ParameterDirection.Output;

            // Captures the procedure's RETURN status; a positive value is the only outcome treated
            // as loaded.
            sqlCom.Parameters.Add("@ReturnValue", System.Data.SqlDbType.Int); sqlCom.Parameters["@ReturnValue"].Direction = System.Data.ParameterDirection.ReturnValue;

            // If the open fails, the command is never executed and the close below still runs.
            if (WDatabaseOptions.SqlConAldaTorOpen(false))
            {
                try
                {
                    // Output parameters are populated only after execution completes, so every
                    // read below must follow this call.
                    sqlCom.ExecuteNonQuery();

                    // A return of 1 sets the flag and continues. A return of 0 or -1 clears it and
                    // skips the copy, so the method returns false with the fields unchanged. A
                    // NULL return makes Convert.ToInt32 throw into the catch.
                    bConceptLoaded = (System.Convert.ToInt32(sqlCom.Parameters["@ReturnValue"].Value) > 0);
                    if (bConceptLoaded)
                    {
                        // The copies run in this order. If one throws, the fields before it
                        // already hold new values while later ones keep their old ones, and the
                        // catch reports failure.
                        sEncryptedSN = System.Convert.ToString(sqlCom.Parameters["@sABSED"].Value);

                        // Convert.ToString turns a NULL output into an empty string, so string
                        // fields never fail the load.
                        LoginName = System.Convert.ToString(sqlCom.Parameters["@sDDS"].Value);

                        // Convert.ToDecimal throws on a NULL output, which aborts the rest of the
                        // copy through the catch.
                        dmSalesExchangeRate = System.Convert.ToDecimal(sqlCom.Parameters["@dmSearCuR"].Value);
                        dmPurchExchangeRate = System.Convert.ToDecimal(sqlCom.Parameters["@dmPCuR"].Value);
                        dmVATRate1 = System.Convert.ToDecimal(sqlCom.Parameters["@dmTaxR"].Value);
                        dmVATRate2 = System.Convert.ToDecimal(sqlCom.Parameters["@dmSecR"].Value);
                        dmVATRate3 = System.Convert.ToDecimal(sqlCom.Parameters["@dmTertR"].Value);
                        sBaseCode = System.Convert.ToString(sqlCom.Parameters["@sBC"].Value);
                        sDispCode = System.Convert.ToString(sqlCom.Parameters["@sDC"].Value);
                        dmBaseDecimal = System.Convert.ToDecimal(sqlCom.Parameters["@dmBD"].Value);
                        sCompanyRegNo = System.Convert.ToString(sqlCom.Parameters["@sCoN"].Value);
                        sCompanyPhoneNo = System.Convert.ToString(sqlCom.Parameters["@sCoTN"].Value);
                        bExcInc1 = System.Convert.ToBoolean(sqlCom.Parameters["@bEI"].Value);
                        bExcInc2 = System.Convert.ToBoolean(sqlCom.Parameters["@bEI2"].Value);
                        nOrderSnoozeTimeInt = System.Convert.ToInt32(sqlCom.Parameters["@nOST"].Value);
                        nNoOfDecPGIM = System.Convert.ToInt32(sqlCom.Parameters["@nPOSDec"].Value);
                        nNoOfDecPRetM = System.Convert.ToInt32(sqlCom.Parameters["@nPPODec"].Value);
                        sDatabaseName = System.Convert.ToString(sqlCom.Parameters["@sDatabaseName"].Value);
                        sCompanyHeading = System.Convert.ToString(sqlCom.Parameters["@sCompanyHeading"].Value);
                        sCompanyName = System.Convert.ToString(sqlCom.Parameters["@sCompanyName"].Value);
                        sCompanyName2 = System.Convert.ToString(sqlCom.Parameters["@sCompanyName2"].Value);
                        sCompanyName3 = System.Convert.ToString(sqlCom.Parameters["@sCompanyName3"].Value);
                        bAutoBalance = System.Convert.ToBoolean(sqlCom.Parameters["@bAutoBalance"].Value);
                        bUseProject = System.Convert.ToBoolean(sqlCom.Parameters["@bUseProject"].Value);
                        sCompWebSite = System.Convert.ToString(sqlCom.Parameters["@sCompWebSite"].Value);
                        sCompEmail = System.Convert.ToString(sqlCom.Parameters["@sCompEmail"].Value);
                        bUseOrders = System.Convert.ToBoolean(sqlCom.Parameters["@bUseOrders"].Value);
                        nCommonMaintPassword = System.Convert.ToInt32(sqlCom.Parameters["@nCommMaintPass"].Value);
                        sAPPLICATIONVERSION = System.Convert.ToString(sqlCom.Parameters["@sVersion"].Value);
                        sVersionState = System.Convert.ToString(sqlCom.Parameters["@sState"].Value);
                        // The Real output arrives as a float, and Convert.ToDecimal rounds it to
                        // seven significant digits. The float nearest 0.1 therefore becomes
                        // exactly 0.1 here.
                        dmStockCashSalesUnits = System.Convert.ToDecimal(sqlCom.Parameters["@dmSCSC"].Value);
                        dmServicesCashSalesUnits = System.Convert.ToDecimal(sqlCom.Parameters["@dmSeCSC"].Value);
                        bAverageCosting = System.Convert.ToBoolean(sqlCom.Parameters["@bAverageCosting"].Value);
                        dmMaxGlobalDiscount = System.Convert.ToDecimal(sqlCom.Parameters["@dmGlobalMaxDiscount"].Value);
                        dmMaxDocumentDiscount = System.Convert.ToDecimal(sqlCom.Parameters["@dmDocMaxDiscount"].Value);
                        dmGIHeaderMemo1Size1 = System.Convert.ToDecimal(sqlCom.Parameters["@dmGIHMemo1S1"].Value);
                        dmGIHeaderMemo2Size1 = System.Convert.ToDecimal(sqlCom.Parameters["@dmGIHMemo2S1"].Value);
                        sGIHeaderMemo1 = System.Convert.ToString(sqlCom.Parameters["@sGIHMemo1"].Value);
                        sGIHeaderMemo2 = System.Convert.ToString(sqlCom.Parameters["@sGIHMemo2"].Value);
                        sCompApprovalUserName = System.Convert.ToString(sqlCom.Parameters["@sApprovalUserName"].Value);
                        bNominalPRTTradingFigures = System.Convert.ToBoolean(sqlCom.Parameters["@bNomPRTTradFig"].Value);
                        sCompApprovalPassword = System.Convert.ToString(sqlCom.Parameters["@sApprovalPassword"].Value);
                        sJobPosition = System.Convert.ToString(sqlCom.Parameters["@sJobPosition"].Value);
                        // Set last, so true is returned only after every field has been copied.
                        tmpReady = true;
                    }
                }
                catch
                {
                    // Any exception from execution or conversion lands here and is not rethrown.
                    // The caller sees only a false return, and GetIsLoaded also returns false.
                    bConceptLoaded = false;
                }
            }

            // Reached whether the open succeeded or failed and whether the copy threw, because the
            // catch absorbs exceptions before this line.
            WDatabaseOptions.SqlConAldaTorClose();
        }

        #endregion Load Options AldaTor specific Database Options
        // Independent of bConceptLoaded; GetIsLoaded describes when the two differ.
        return tmpReady;
    }

    /// <summary>
    /// Sends every field back as an input parameter, using the same names TryLoadConcept reads. It
    /// returns nothing, so callers learn the outcome only through GetIsLoaded or an exception that
    /// propagates out of this method.
    /// </summary>
    public static void SaveConcept()
    {
        SqlCommand sqlCom = new SqlCommand("spu_CompanyInitialiseSave", WDatabaseOptions.sqlConAldaTor); sqlCom.CommandType = System.Data.CommandType.StoredProcedure;
        // VarChar parameters added without a size take their size from the assigned value.
        sqlCom.Parameters.Add("@sABSED", System.Data.SqlDbType.VarChar).Value = sEncryptedSN;
        sqlCom.Parameters.Add("@sDDS", System.Data.SqlDbType.VarChar).Value = LoginName;
        sqlCom.Parameters.Add("@dmSearCuR", System.Data.SqlDbType.Money).Value = dmSalesExchangeRate;
        sqlCom.Parameters.Add("@dmPCuR", System.Data.SqlDbType.Money).Value = dmPurchExchangeRate;
        sqlCom.Parameters.Add("@dmTaxR", System.Data.SqlDbType.Money).Value = dmVATRate1;
        sqlCom.Parameters.Add("@dmSecR", System.Data.SqlDbType.Money).Value = dmVATRate2;
        sqlCom.Parameters.Add("@dmTertR", System.Data.SqlDbType.Money).Value = dmVATRate3;
        sqlCom.Parameters.Add("@sBC", System.Data.SqlDbType.VarChar).Value = sBaseCode;
        sqlCom.Parameters.Add("@sDC", System.Data.SqlDbType.VarChar).Value = sDispCode;
        sqlCom.Parameters.Add("@dmBD", System.Data.SqlDbType.Money).Value = dmBaseDecimal;
        sqlCom.Parameters.Add("@sCoN", System.Data.SqlDbType.VarChar).Value = sCompanyRegNo;
        sqlCom.Parameters.Add("@sCoTN", System.Data.SqlDbType.VarChar).Value = sCompanyPhoneNo;
        sqlCom.Parameters.Add("@bEI", System.Data.SqlDbType.Bit).Value = bExcInc1;
        sqlCom.Parameters.Add("@bEI2", System.Data.SqlDbType.Bit).Value = bExcInc2;
        sqlCom.Parameters.Add("@nOST", System.Data.SqlDbType.Int).Value = nOrderSnoozeTimeInt;
        sqlCom.Parameters.Add("@nPOSDec", System.Data.SqlDbType.Int).Value = nNoOfDecPGIM;
        sqlCom.Parameters.Add("@nPPODec", System.Data.SqlDbType.Int).Value = nNoOfDecPRetM;
        sqlCom.Parameters.Add("@sDatabaseName", System.Data.SqlDbType.VarChar).Value = sDatabaseName;
        sqlCom.Parameters.Add("@sCompanyHeading", System.Data.SqlDbType.VarChar).Value = sCompanyHeading;
        sqlCom.Parameters.Add("@sCompanyName", System.Data.SqlDbType.VarChar).Value = sCompanyName;
        sqlCom.Parameters.Add("@sCompanyName2", System.Data.SqlDbType.VarChar).Value = sCompanyName2;
        sqlCom.Parameters.Add("@sCompanyName3", System.Data.SqlDbType.VarChar).Value = sCompanyName3;
        sqlCom.Parameters.Add("@bAutoBalance", System.Data.SqlDbType.Bit).Value = bAutoBalance;
        sqlCom.Parameters.Add("@bUseProject", System.Data.SqlDbType.Bit).Value = bUseProject;
        sqlCom.Parameters.Add("@sCompWebSite", System.Data.SqlDbType.VarChar).Value = sCompWebSite;
        sqlCom.Parameters.Add("@sCompEmail", System.Data.SqlDbType.VarChar).Value = sCompEmail;
        sqlCom.Parameters.Add("@bUseOrders", System.Data.SqlDbType.VarChar).Value = bUseOrders;
        sqlCom.Parameters.Add("@nCommMaintPass", System.Data.SqlDbType.VarChar).Value = nCommonMaintPassword;
        sqlCom.Parameters.Add("@sVersion", System.Data.SqlDbType.VarChar).Value = sAPPLICATIONVERSION;
        sqlCom.Parameters.Add("@sState", System.Data.SqlDbType.VarChar).Value = sVersionState;
        sqlCom.Parameters.Add("@dmSCSC", System.Data.SqlDbType.Real).Value = dmStockCashSalesUnits;
        sqlCom.Parameters.Add("@dmSeCSC", System.Data.SqlDbType.Real).Value = dmServicesCashSalesUnits;
        sqlCom.Parameters.Add("@bAverageCosting", System.Data.SqlDbType.Bit).Value = bAverageCosting;
        sqlCom.Parameters.Add("@dmGlobalMaxDiscount", System.Data.SqlDbType.Real).Value = dmMaxGlobalDiscount;
        sqlCom.Parameters.Add("@dmDocMaxDiscount", System.Data.SqlDbType.Real).Value = dmMaxDocumentDiscount;
        sqlCom.Parameters.Add("@dmGIHMemo1S1", System.Data.SqlDbType.Real).Value = dmGIHeaderMemo1Size1;
        sqlCom.Parameters.Add("@dmGIHMemo2S1", System.Data.SqlDbType.Real).Value = dmGIHeaderMemo2Size1;
        sqlCom.Parameters.Add("@sGIHMemo1", System.Data.SqlDbType.VarChar).Value = sGIHeaderMemo1;
        sqlCom.Parameters.Add("@sGIHMemo2", System.Data.SqlDbType.VarChar).Value = sGIHeaderMemo2;
        sqlCom.Parameters.Add("@sApprovalUserName", System.Data.SqlDbType.VarChar).Value = sCompApprovalUserName;
        sqlCom.Parameters.Add("@bNomPRTTradFig", System.Data.SqlDbType.Bit).Value = bNominalPRTTradingFigures;
        sqlCom.Parameters.Add("@sApprovalPassword", System.Data.SqlDbType.VarChar).Value = sCompApprovalPassword;
        sqlCom.Parameters.Add("@sJobPosition", System.Data.SqlDbType.VarChar).Value = sJobPosition;


        // The return status is read after execution to decide the loaded flag.
        sqlCom.Parameters.Add("@ReturnValue", System.Data.SqlDbType.Int);
        sqlCom.Parameters["@ReturnValue"].Direction = System.Data.ParameterDirection.ReturnValue;

        try
        {
            // If the open fails, nothing is sent and the loaded flag is left as it was.
            if (WDatabaseOptions.SqlConAldaTorOpen())
            {
                // No catch surrounds this call, so a SQL error propagates to the caller after the
                // finally block closes the connection.
                sqlCom.ExecuteNonQuery();
                // A zero return sets the loaded flag, and any other value leaves it unchanged, so
                // a save with a non-zero return does not clear an earlier successful load.
                // TryLoadConcept, by contrast, needs a positive value to set it.
                int i = System.Convert.ToInt32(sqlCom.Parameters["@ReturnValue"].Value);
                if (i == 0)
                {
                    bConceptLoaded = true;
                }
            }
        }
        finally
        {
            // Runs on every exit path, including an exception from the open or the execution.
            WDatabaseOptions.SqlConAldaTorClose();
        }
    }


    /// <summary>
    /// Opens a web address built from three resolved strings in a new window; it reads no field of
    /// this class.
    /// </summary>
    public static void OpenUrlInBrowser()
    {
        string sCompanyWebSite = StringResolver.ResolveString(1740117173);
        // The address is the second resolved string, then the first, then the third, joined with
        // no separators added.
        string sWebAddress = StringResolver.ResolveString(1740117135) + sCompanyWebSite + StringResolver.ResolveString(1740117149);
        // The control is created only to issue the navigation and is not added to any form. With
        // newWindow set to true, the page opens in a separate window rather than inside the
        // control.
        WebBrowser awebBrowser = new WebBrowser();
        awebBrowser.Navigate(sWebAddress, newWindow: true);
    }


    #endregion
}
