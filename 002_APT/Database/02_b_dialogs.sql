-- APT database for MariaDB: procedures the dialogs call.
-- Where a parameter has a column's name, columns are written with a table alias (unqualified names are the parameters).
SET NAMES utf8mb4;
DELIMITER //

-- #16 Company settings. Returns 1 when the row exists (the caller reads the values only when > 0).
CREATE PROCEDURE spu_CompanyInitialise(
    OUT sABSED VARCHAR(250), OUT sDDS VARCHAR(250), OUT dmSearCuR DECIMAL(19,4), OUT dmPCuR DECIMAL(19,4),
    OUT dmTaxR DECIMAL(19,4), OUT dmSecR DECIMAL(19,4), OUT dmTertR DECIMAL(19,4), OUT sBC VARCHAR(10),
    OUT sDC VARCHAR(10), OUT dmBD DECIMAL(19,4), OUT sCoN VARCHAR(50), OUT sCoTN VARCHAR(50),
    OUT bEI TINYINT(1), OUT bEI2 TINYINT(1), OUT nOST INT, OUT nPOSDec INT, OUT nPPODec INT,
    OUT sDatabaseName VARCHAR(250), OUT sCompanyHeading VARCHAR(250), OUT sCompanyName VARCHAR(250),
    OUT sCompanyName2 VARCHAR(250), OUT sCompanyName3 VARCHAR(250), OUT bAutoBalance TINYINT(1),
    OUT bUseProject TINYINT(1), OUT sCompWebSite VARCHAR(250), OUT sCompEmail VARCHAR(250),
    OUT bUseOrders TINYINT(1), OUT nCommMaintPass INT, OUT sVersion VARCHAR(250), OUT sState VARCHAR(250),
    OUT dmSCSC FLOAT, OUT dmSeCSC FLOAT, OUT bAverageCosting TINYINT(1), OUT dmGlobalMaxDiscount FLOAT,
    OUT dmDocMaxDiscount FLOAT, OUT dmGIHMemo1S1 FLOAT, OUT dmGIHMemo2S1 FLOAT, OUT sGIHMemo1 VARCHAR(1024),
    OUT sGIHMemo2 VARCHAR(1024), OUT sApprovalUserName VARCHAR(250), OUT bNomPRTTradFig TINYINT(1),
    OUT sApprovalPassword VARCHAR(1024), OUT sJobPosition VARCHAR(1024), OUT RETURN_VALUE INT)
proc: BEGIN
    IF NOT EXISTS (SELECT 1 FROM company_settings c WHERE c.id = 1) THEN
        SET RETURN_VALUE = 0;
        LEAVE proc;
    END IF;
    SELECT c.sABSED, c.sDDS, c.dmSearCuR, c.dmPCuR, c.dmTaxR, c.dmSecR, c.dmTertR, c.sBC, c.sDC, c.dmBD,
           c.sCoN, c.sCoTN, c.bEI, c.bEI2, c.nOST, c.nPOSDec, c.nPPODec, c.sDatabaseName, c.sCompanyHeading,
           c.sCompanyName, c.sCompanyName2, c.sCompanyName3, c.bAutoBalance, c.bUseProject, c.sCompWebSite,
           c.sCompEmail, c.bUseOrders, c.nCommMaintPass, c.sVersion, c.sState, c.dmSCSC, c.dmSeCSC,
           c.bAverageCosting, c.dmGlobalMaxDiscount, c.dmDocMaxDiscount, c.dmGIHMemo1S1, c.dmGIHMemo2S1,
           c.sGIHMemo1, c.sGIHMemo2, c.sApprovalUserName, c.bNomPRTTradFig, c.sApprovalPassword, c.sJobPosition
      INTO sABSED, sDDS, dmSearCuR, dmPCuR, dmTaxR, dmSecR, dmTertR, sBC, sDC, dmBD,
           sCoN, sCoTN, bEI, bEI2, nOST, nPOSDec, nPPODec, sDatabaseName, sCompanyHeading,
           sCompanyName, sCompanyName2, sCompanyName3, bAutoBalance, bUseProject, sCompWebSite,
           sCompEmail, bUseOrders, nCommMaintPass, sVersion, sState, dmSCSC, dmSeCSC,
           bAverageCosting, dmGlobalMaxDiscount, dmDocMaxDiscount, dmGIHMemo1S1, dmGIHMemo2S1,
           sGIHMemo1, sGIHMemo2, sApprovalUserName, bNomPRTTradFig, sApprovalPassword, sJobPosition
      FROM company_settings c WHERE c.id = 1;
    SET RETURN_VALUE = 1;
END //

-- #17 Save the company settings (the caller sends bUseOrders and nCommMaintPass as text). Returns 0.
CREATE PROCEDURE spu_CompanyInitialiseSave(
    IN sABSED VARCHAR(250), IN sDDS VARCHAR(250), IN dmSearCuR DECIMAL(19,4), IN dmPCuR DECIMAL(19,4),
    IN dmTaxR DECIMAL(19,4), IN dmSecR DECIMAL(19,4), IN dmTertR DECIMAL(19,4), IN sBC VARCHAR(10),
    IN sDC VARCHAR(10), IN dmBD DECIMAL(19,4), IN sCoN VARCHAR(50), IN sCoTN VARCHAR(50),
    IN bEI TINYINT(1), IN bEI2 TINYINT(1), IN nOST INT, IN nPOSDec INT, IN nPPODec INT,
    IN sDatabaseName VARCHAR(250), IN sCompanyHeading VARCHAR(250), IN sCompanyName VARCHAR(250),
    IN sCompanyName2 VARCHAR(250), IN sCompanyName3 VARCHAR(250), IN bAutoBalance TINYINT(1),
    IN bUseProject TINYINT(1), IN sCompWebSite VARCHAR(250), IN sCompEmail VARCHAR(250),
    IN bUseOrders VARCHAR(10), IN nCommMaintPass VARCHAR(50), IN sVersion VARCHAR(250), IN sState VARCHAR(250),
    IN dmSCSC FLOAT, IN dmSeCSC FLOAT, IN bAverageCosting TINYINT(1), IN dmGlobalMaxDiscount FLOAT,
    IN dmDocMaxDiscount FLOAT, IN dmGIHMemo1S1 FLOAT, IN dmGIHMemo2S1 FLOAT, IN sGIHMemo1 VARCHAR(1024),
    IN sGIHMemo2 VARCHAR(1024), IN sApprovalUserName VARCHAR(250), IN bNomPRTTradFig TINYINT(1),
    IN sApprovalPassword VARCHAR(1024), IN sJobPosition VARCHAR(1024), OUT RETURN_VALUE INT)
BEGIN
    REPLACE INTO company_settings VALUES (1, sABSED, sDDS, dmSearCuR, dmPCuR, dmTaxR, dmSecR, dmTertR, sBC, sDC,
        dmBD, sCoN, sCoTN, bEI, bEI2, nOST, nPOSDec, nPPODec, sDatabaseName, sCompanyHeading, sCompanyName,
        sCompanyName2, sCompanyName3, bAutoBalance, bUseProject, sCompWebSite, sCompEmail,
        bUseOrders IN ('True', '1'), CAST(nCommMaintPass AS INT), sVersion, sState, dmSCSC, dmSeCSC,
        bAverageCosting, dmGlobalMaxDiscount, dmDocMaxDiscount, dmGIHMemo1S1, dmGIHMemo2S1, sGIHMemo1, sGIHMemo2,
        sApprovalUserName, bNomPRTTradFig, sApprovalPassword, sJobPosition);
    SET RETURN_VALUE = 0;
END //

-- #18 For an item and a date: allocated = its amount entries up to that date (without entry nId),
-- balance = allocated minus the totals of its records created up to that date.
CREATE PROCEDURE spModified(IN nAldaTorId INT, IN dtModified DATETIME(3), IN nId INT,
                            OUT fValue DECIMAL(19,4), OUT fVolume DECIMAL(19,4), OUT RETURN_VALUE INT)
BEGIN
    SET fValue = (SELECT COALESCE(SUM(a.amount), 0) FROM amount_entries a
                  WHERE a.item_id = nAldaTorId AND a.entry_date <= dtModified AND a.entry_id <> IFNULL(nId, 0));
    SET fVolume = fValue - (SELECT COALESCE(SUM(apt_record_total(r.record_id)), 0) FROM records r
                            WHERE r.item_id = nAldaTorId AND r.created <= dtModified);
    SET RETURN_VALUE = 0;
END //

-- #19 Add an amount entry to an item.
CREATE PROCEDURE `1740128318`(IN `1740128122` INT, IN `1740128360` DATETIME(3), IN `1740128372` DECIMAL(19,4),
                              IN `1740118109` DECIMAL(19,4), IN `1740128330` INT, IN `1740128680` VARCHAR(1024))
BEGIN
    INSERT INTO amount_entries (item_id, entry_date, amount, markup_rate, priority, notes)
    VALUES (`1740128122`, `1740128360`, `1740128372`, `1740118109`, `1740128330`, `1740128680`);
END //

-- #20 Update an amount entry.
CREATE PROCEDURE `1740128257`(IN `1740138131` INT, IN `1740128360` DATETIME(3), IN `1740128372` DECIMAL(19,4),
                              IN `1740118109` DECIMAL(19,4), IN `1740128330` INT, IN `1740128680` VARCHAR(1024))
BEGIN
    UPDATE amount_entries
    SET entry_date = `1740128360`, amount = `1740128372`, markup_rate = `1740118109`,
        priority = `1740128330`, notes = `1740128680`
    WHERE entry_id = `1740138131`;
END //

-- #21 Load an amount entry. Returns 1 if there is none.
CREATE PROCEDURE `1740128720`(IN `1740138131` INT, OUT RETURN_VALUE INT, OUT `1740128360` DATETIME(3),
                              OUT `1740128372` DECIMAL(19,4), OUT `1740118109` DECIMAL(19,4),
                              OUT `1740128330` INT, OUT `1740128680` VARCHAR(1024))
proc: BEGIN
    IF NOT EXISTS (SELECT 1 FROM amount_entries a WHERE a.entry_id = `1740138131`) THEN
        SET RETURN_VALUE = 1;
        LEAVE proc;
    END IF;
    SELECT a.entry_date, a.amount, a.markup_rate, a.priority, a.notes
      INTO `1740128360`, `1740128372`, `1740118109`, `1740128330`, `1740128680`
      FROM amount_entries a WHERE a.entry_id = `1740138131`;
    SET RETURN_VALUE = 0;
END //

-- #22 Next free record number.
CREATE PROCEDURE procWorkflowTestGetNewID()
BEGIN
    DECLARE v_id INT;
    SET v_id = COALESCE((SELECT MAX(r.test_id) FROM records r), 0) + 1;
    SELECT v_id AS ID;
END //

-- #23 Defaults for a new record of an item: taken from the item's latest record.
CREATE PROCEDURE procWorkflowAdd(IN workflow_id INT)
BEGIN
    DECLARE v_min INT DEFAULT 0;
    DECLARE v_max INT DEFAULT 1;
    DECLARE v_ign TINYINT(1) DEFAULT 0;
    IF EXISTS (SELECT 1 FROM records r WHERE r.item_id = workflow_id) THEN
        SELECT r.min_days_inactive, r.max_days_inactive, r.is_ignored INTO v_min, v_max, v_ign
        FROM records r WHERE r.item_id = workflow_id ORDER BY r.record_id DESC LIMIT 1;
    END IF;
    SELECT v_min AS MinDaysInactive, v_max AS MaxDaysInactive, v_ign AS IsIgnored;
END //

-- #24 Load a record.
CREATE PROCEDURE procWorkflowTestGet(IN workflow_test_id INT)
BEGIN
    SELECT r.class_name AS Class, r.notes AS Notes, r.test_id AS ID, r.date_limit_for_active AS DateLimitForActive,
           r.type AS Type, r.claim_message AS ClaimMessage, r.title AS Title,
           r.min_days_inactive AS MinDaysInactive, r.max_days_inactive AS MaxDaysInactive,
           r.is_ignored AS IsIgnored, r.interface AS Interface
    FROM records r WHERE r.record_id = workflow_test_id;
END //

-- #25/#26 Save a record: a new one for item workflow_id when workflow_test_id is not sent, else that record.
CREATE PROCEDURE procWorkflowTestUpdateNotes(IN workflow_id INT, IN workflow_test_id INT, IN Test_ID INT,
    IN Class_Name VARCHAR(1024), IN Title VARCHAR(1024), IN DateLimitForActive DATETIME(3),
    IN Interface TINYINT UNSIGNED, IN Type TINYINT UNSIGNED, IN Notes LONGTEXT, IN ClaimMessage LONGTEXT,
    IN MinDaysInactive INT, IN MaxDaysInactive INT, IN IsIgnored TINYINT(1))
BEGIN
    IF workflow_test_id IS NULL THEN
        INSERT INTO records (item_id, test_id, class_name, title, date_limit_for_active, interface, type, notes,
                             claim_message, min_days_inactive, max_days_inactive, is_ignored)
        VALUES (workflow_id, Test_ID, Class_Name, Title, DateLimitForActive, Interface, Type, Notes,
                ClaimMessage, MinDaysInactive, MaxDaysInactive, IsIgnored);
    ELSE
        UPDATE records r
        SET r.test_id = Test_ID, r.class_name = Class_Name, r.title = Title,
            r.date_limit_for_active = DateLimitForActive, r.interface = Interface, r.type = Type, r.notes = Notes,
            r.claim_message = ClaimMessage, r.min_days_inactive = MinDaysInactive,
            r.max_days_inactive = MaxDaysInactive, r.is_ignored = IsIgnored
        WHERE r.record_id = workflow_test_id;
    END IF;
END //

-- #27 How many records have this number (> 0 = taken).
CREATE PROCEDURE procWorkflowTestIDTakenExists(IN Test_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SET RETURN_VALUE = (SELECT COUNT(*) FROM records r WHERE r.test_id = Test_ID);
END //

-- #28 Load a workcentre (Code = workcentre id).
CREATE PROCEDURE spcoStoresType_SelectRow(IN Code INT)
BEGIN
    SELECT w.workcentre_id AS Code, w.description AS Description, w.unit_price AS UnitPrice,
           w.sell_price AS SellPrice, w.position AS Position
    FROM workcentres w WHERE w.workcentre_id = Code;
END //

-- #29 Update a workcentre; DeleteCode is its new code, which its lines follow.
CREATE PROCEDURE spcoStoresType_UpdateRow(IN Code VARCHAR(50), IN DeleteCode VARCHAR(50), IN Description LONGTEXT,
                                          IN UnitPrice DECIMAL(19,4), IN SellPrice FLOAT, IN Position DECIMAL(19,4))
BEGIN
    UPDATE task_lines l SET l.workcentre_id = DeleteCode WHERE l.workcentre_id = Code;
    UPDATE workcentres w
    SET w.workcentre_id = DeleteCode, w.description = Description, w.unit_price = UnitPrice,
        w.sell_price = SellPrice, w.position = Position
    WHERE w.workcentre_id = Code;
END //

-- #30 Add a workcentre.
CREATE PROCEDURE spcoStoresType_InsertRow(IN Code VARCHAR(50), IN Description LONGTEXT, IN UnitPrice DECIMAL(19,4),
                                          IN SellPrice INT, IN Position DECIMAL(19,4))
BEGIN
    INSERT INTO workcentres (workcentre_id, description, unit_price, sell_price, position)
    VALUES (Code, Description, UnitPrice, SellPrice, Position);
END //

-- #31 Amounts of a record for a new detail entry: the sums of its detail entries.
CREATE PROCEDURE ExpenseRemittance_SelectByID(IN ExpenseRemittanceID INT)
BEGIN
    SELECT COALESCE(SUM(d.cash), 0) AS `1740127315`, COALESCE(SUM(d.cheque_vat), 0) AS `1740127667`,
           COALESCE(SUM(d.cheque_tds), 0) AS `1740127648`, COALESCE(SUM(d.advance_received), 0) AS `1740127646`,
           COALESCE(SUM(d.cash_balance), 0) AS `1740127719`
    FROM details d WHERE d.record_id = ExpenseRemittanceID;
END //

-- #32 Load a detail entry.
CREATE PROCEDURE `1740137412`(IN `1740143547` INT)
BEGIN
    SELECT d.entry_date AS `Date`, d.cash AS Cash, d.cash_vat AS CashVAT, d.cash_tds AS CashTDS,
           d.cheque_amount AS ChequeAmount, d.cheque_vat AS ChequeVAT, d.cheque_tds AS ChequeTDS,
           d.cheque_received AS ChequeReceived, d.advance_received AS AdvanceReceived, d.payment AS Payment,
           d.cash_balance AS CashBalance, d.expenses_narration AS ExpensesNarration
    FROM details d WHERE d.detail_id = `1740143547`;
END //

-- Add a detail entry to record ExpenseRemittanceID (the form's add path).
CREATE PROCEDURE ExpenseRemittance_Insert(IN ExpenseRemittanceID INT, IN `Date` DATETIME(3),
    IN CashVAT FLOAT, IN Cash DECIMAL(19,4), IN CashTDS FLOAT, IN ChequeVAT DECIMAL(19,4), IN ChequeAmount FLOAT,
    IN ChequeTDS DECIMAL(19,4), IN ChequeReceived FLOAT, IN AdvanceReceived DECIMAL(19,4), IN Payment FLOAT,
    IN CashBalance DECIMAL(19,4), IN ExpensesNarration LONGTEXT, IN Remarks LONGTEXT)
BEGIN
    INSERT INTO details (record_id, entry_date, cash_vat, cash, cash_tds, cheque_vat, cheque_amount, cheque_tds,
                         cheque_received, advance_received, payment, cash_balance, expenses_narration, remarks)
    VALUES (ExpenseRemittanceID, `Date`, CashVAT, Cash, CashTDS, ChequeVAT, ChequeAmount, ChequeTDS,
            ChequeReceived, AdvanceReceived, Payment, CashBalance, ExpensesNarration, Remarks);
END //

-- Save a detail entry (the form's edit path).
CREATE PROCEDURE ExpenseRemittance_Update(IN `1740143547` INT, IN `Date` DATETIME(3),
    IN CashVAT FLOAT, IN Cash DECIMAL(19,4), IN CashTDS FLOAT, IN ChequeVAT DECIMAL(19,4), IN ChequeAmount FLOAT,
    IN ChequeTDS DECIMAL(19,4), IN ChequeReceived FLOAT, IN AdvanceReceived DECIMAL(19,4), IN Payment FLOAT,
    IN CashBalance DECIMAL(19,4), IN ExpensesNarration LONGTEXT, IN Remarks LONGTEXT)
BEGIN
    UPDATE details d
    SET d.entry_date = `Date`, d.cash_vat = CashVAT, d.cash = Cash, d.cash_tds = CashTDS, d.cheque_vat = ChequeVAT,
        d.cheque_amount = ChequeAmount, d.cheque_tds = ChequeTDS, d.cheque_received = ChequeReceived,
        d.advance_received = AdvanceReceived, d.payment = Payment, d.cash_balance = CashBalance,
        d.expenses_narration = ExpensesNarration, d.remarks = Remarks
    WHERE d.detail_id = `1740143547`;
END //

-- #35 Load a secondary entry. Returns 1 if there is none.
CREATE PROCEDURE InhaltFuerMassEunitButtonClick(IN ibuc_ID INT, OUT RETURN_VALUE INT,
    OUT ibuc_referenzdatum DATETIME(3), OUT ibuc_menge DECIMAL(19,4), OUT ibuc_staffel FLOAT,
    OUT ibuc_hypognathus FLOAT, OUT ibuc_bark FLOAT, OUT ibuc_cascadia FLOAT, OUT ibuc_barkClathrate DECIMAL(19,4),
    OUT ibuc_offset DECIMAL(19,4), OUT ibuc_notiz VARCHAR(1024), OUT ibuc_bauteilId VARCHAR(1024))
proc: BEGIN
    IF NOT EXISTS (SELECT 1 FROM secondary_entries s WHERE s.entry_id = ibuc_ID) THEN
        SET RETURN_VALUE = 1;
        LEAVE proc;
    END IF;
    SELECT s.referenzdatum, s.menge, s.staffel, s.hypognathus, s.bark, s.cascadia, s.bark_clathrate,
           s.offset_amount, s.notiz, s.bauteil_id
      INTO ibuc_referenzdatum, ibuc_menge, ibuc_staffel, ibuc_hypognathus, ibuc_bark, ibuc_cascadia,
           ibuc_barkClathrate, ibuc_offset, ibuc_notiz, ibuc_bauteilId
      FROM secondary_entries s WHERE s.entry_id = ibuc_ID;
    SET RETURN_VALUE = 0;
END //

-- #36 Add a secondary entry to a record.
CREATE PROCEDURE InhaltFuerEinzelstuecksaetzeEinfuegen(IN ibuc_datenummer INT,
    IN ibuc_referenzdatum DATETIME(3), IN ibuc_menge DECIMAL(19,4), IN ibuc_staffel FLOAT,
    IN ibuc_hypognathus FLOAT, IN ibuc_bark FLOAT, IN ibuc_cascadia FLOAT, IN ibuc_barkClathrate DECIMAL(19,4),
    IN ibuc_offset DECIMAL(19,4), IN ibuc_notiz LONGTEXT, IN ibuc_bauteilId LONGTEXT)
BEGIN
    INSERT INTO secondary_entries (record_id, referenzdatum, menge, staffel, hypognathus, bark, cascadia,
                                   bark_clathrate, offset_amount, notiz, bauteil_id)
    VALUES (ibuc_datenummer, ibuc_referenzdatum, ibuc_menge, ibuc_staffel, ibuc_hypognathus, ibuc_bark,
            ibuc_cascadia, ibuc_barkClathrate, ibuc_offset, ibuc_notiz, ibuc_bauteilId);
END //

-- #37 Save a secondary entry (the name is exactly what the program sends).
CREATE PROCEDURE `InhaltFuerKlammern√ºbernehmenButtonClick`(IN ibuc_ID INT,
    IN ibuc_referenzdatum DATETIME(3), IN ibuc_menge DECIMAL(19,4), IN ibuc_staffel FLOAT,
    IN ibuc_hypognathus FLOAT, IN ibuc_bark FLOAT, IN ibuc_cascadia FLOAT, IN ibuc_barkClathrate DECIMAL(19,4),
    IN ibuc_offset DECIMAL(19,4), IN ibuc_notiz LONGTEXT, IN ibuc_bauteilId LONGTEXT)
BEGIN
    UPDATE secondary_entries
    SET referenzdatum = ibuc_referenzdatum, menge = ibuc_menge, staffel = ibuc_staffel,
        hypognathus = ibuc_hypognathus, bark = ibuc_bark, cascadia = ibuc_cascadia,
        bark_clathrate = ibuc_barkClathrate, offset_amount = ibuc_offset, notiz = ibuc_notiz,
        bauteil_id = ibuc_bauteilId
    WHERE entry_id = ibuc_ID;
END //

-- #38 Workcentres: code, group, unit price, description, position, workcentre id, default rate, default idle.
CREATE PROCEDURE pa_Wc_SelectAllWorkcentres()
BEGIN
    SELECT w.workcentre_id AS Code, w.sell_price AS GroupNo, w.unit_price AS UnitPrice, w.description AS Description,
           w.position AS Position, w.workcentre_id AS WorkcentreID, w.unit_price AS Rate, w.position AS Idle
    FROM workcentres w ORDER BY w.workcentre_id;
END //

-- #39 Delete a workcentre.
CREATE PROCEDURE pa_Wc_DeleteWorkcentre(IN WorkcentreID INT)
BEGIN
    DELETE FROM workcentres WHERE workcentre_id = WorkcentreID;
END //

-- #40 Add a line to a record; returns the new line's id.
CREATE PROCEDURE pa_TEEC_InsertTaskWorkcentreEquipment(IN TaskID INT, IN WorkcentreID INT, IN Capacity INT,
                                                       IN Rate DECIMAL(19,4), IN Idle DECIMAL(19,4))
BEGIN
    INSERT INTO task_lines (record_id, workcentre_id, capacity, rate, idle)
    VALUES (TaskID, WorkcentreID, Capacity, Rate, Idle);
    SELECT LAST_INSERT_ID();
END //

-- #41 Update a line.
CREATE PROCEDURE pa_TEEC_UpdateTaskWorkcentreEquipment(IN TaskWorkcentreEquipmentID INT, IN WorkcentreID INT,
                                                       IN Capacity INT, IN Rate DECIMAL(19,4), IN Idle DECIMAL(19,4))
BEGIN
    UPDATE task_lines l
    SET l.workcentre_id = WorkcentreID, l.capacity = Capacity, l.rate = Rate, l.idle = Idle
    WHERE l.line_id = TaskWorkcentreEquipmentID;
END //

DELIMITER ;
