-- APT database for MariaDB: the tables. Loaded first, into the (empty) database `apt`.
-- Procedures are in 02_*.sql, starting rows in 03_data.sql.
SET NAMES utf8mb4;
ALTER DATABASE CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;

-- Items (top list ItemList): the companies / parties records belong to.
CREATE TABLE items (
    item_id INT AUTO_INCREMENT PRIMARY KEY,
    code VARCHAR(50) NOT NULL,
    name VARCHAR(250) NOT NULL,
    is_net TINYINT(1) NOT NULL DEFAULT 0          -- amounts of this item are net (DetailDialog isNet)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Amount entries of an item (EntryList, DetailDialog).
CREATE TABLE amount_entries (
    entry_id INT AUTO_INCREMENT PRIMARY KEY,
    item_id INT NOT NULL,
    entry_date DATETIME(3) NOT NULL,
    amount DECIMAL(19,4) NOT NULL DEFAULT 0,
    markup_rate DECIMAL(19,4) NOT NULL DEFAULT 0,    -- percent; a non-net item's amount is stored net of it
    priority INT NOT NULL DEFAULT 0,                -- index in the dialog's priority combo
    notes VARCHAR(1024) NOT NULL DEFAULT '',
    KEY (item_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Records (main list MainList; RecordEditForm). test_id is the number the user gives a record.
CREATE TABLE records (
    record_id INT AUTO_INCREMENT PRIMARY KEY,
    item_id INT NOT NULL,
    test_id INT NOT NULL,
    class_name VARCHAR(1024) NOT NULL DEFAULT '',
    title VARCHAR(1024) NOT NULL DEFAULT '',
    notes LONGTEXT,
    claim_message LONGTEXT,
    date_limit_for_active DATETIME(3) NOT NULL DEFAULT CURRENT_TIMESTAMP(3),  -- deadline (completion date)
    interface TINYINT UNSIGNED NOT NULL DEFAULT 1,  -- status shown in MainList column 1
    type TINYINT UNSIGNED NOT NULL DEFAULT 1,
    min_days_inactive INT NOT NULL DEFAULT 0,
    max_days_inactive INT NOT NULL DEFAULT 1,
    is_ignored TINYINT(1) NOT NULL DEFAULT 0,
    labor_budget DECIMAL(19,4) NOT NULL DEFAULT 0,  -- 0 = no budget / limit
    material_budget DECIMAL(19,4) NOT NULL DEFAULT 0,
    labor_limit DECIMAL(19,4) NOT NULL DEFAULT 0,
    grand_limit DECIMAL(19,4) NOT NULL DEFAULT 0,
    created DATETIME(3) NOT NULL DEFAULT CURRENT_TIMESTAMP(3),
    KEY (item_id),
    KEY (test_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Detail (expenses) entries of a record (DetailList, RecordEditForm3).
CREATE TABLE details (
    detail_id INT AUTO_INCREMENT PRIMARY KEY,
    record_id INT NOT NULL,
    entry_date DATETIME(3) NOT NULL,
    cash DECIMAL(19,4) NOT NULL DEFAULT 0,
    cash_vat FLOAT NOT NULL DEFAULT 0,
    cash_tds FLOAT NOT NULL DEFAULT 0,
    cheque_amount FLOAT NOT NULL DEFAULT 0,
    cheque_vat DECIMAL(19,4) NOT NULL DEFAULT 0,
    cheque_tds DECIMAL(19,4) NOT NULL DEFAULT 0,
    cheque_received FLOAT NOT NULL DEFAULT 0,
    advance_received DECIMAL(19,4) NOT NULL DEFAULT 0,
    payment FLOAT NOT NULL DEFAULT 0,
    cash_balance DECIMAL(19,4) NOT NULL DEFAULT 0,  -- the entry's total
    expenses_narration LONGTEXT,
    remarks LONGTEXT,
    KEY (record_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Workcentres (RecordListForm; edited through the spcoStoresType_* procedures, Code = workcentre_id).
CREATE TABLE workcentres (
    workcentre_id INT PRIMARY KEY,
    description LONGTEXT,
    unit_price DECIMAL(19,4) NOT NULL DEFAULT 0,    -- default rate of a line
    sell_price FLOAT NOT NULL DEFAULT 0,            -- group number
    position DECIMAL(19,4) NOT NULL DEFAULT 0       -- default idle amount of a line
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Lines: workcentre assignments of a record (AuxList).
CREATE TABLE task_lines (
    line_id INT AUTO_INCREMENT PRIMARY KEY,
    record_id INT NOT NULL,
    workcentre_id INT NOT NULL,
    capacity INT NOT NULL DEFAULT 0,
    rate DECIMAL(19,4) NOT NULL DEFAULT 0,
    idle DECIMAL(19,4) NOT NULL DEFAULT 0,
    KEY (record_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Secondary entries of a record (SecondaryList, EntryEditorForm).
CREATE TABLE secondary_entries (
    entry_id INT AUTO_INCREMENT PRIMARY KEY,
    record_id INT NOT NULL,
    referenzdatum DATETIME(3) NOT NULL,
    menge DECIMAL(19,4) NOT NULL DEFAULT 0,
    staffel FLOAT NOT NULL DEFAULT 0,
    hypognathus FLOAT NOT NULL DEFAULT 0,
    bark FLOAT NOT NULL DEFAULT 0,
    cascadia FLOAT NOT NULL DEFAULT 0,
    bark_clathrate DECIMAL(19,4) NOT NULL DEFAULT 0,
    offset_amount DECIMAL(19,4) NOT NULL DEFAULT 0,
    notiz VARCHAR(1024) NOT NULL DEFAULT '',
    bauteil_id VARCHAR(1024) NOT NULL DEFAULT '',
    KEY (record_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Company settings: one row, the 43 values of spu_CompanyInitialise / spu_CompanyInitialiseSave.
CREATE TABLE company_settings (
    id INT PRIMARY KEY,
    sABSED VARCHAR(250), sDDS VARCHAR(250),
    dmSearCuR DECIMAL(19,4), dmPCuR DECIMAL(19,4), dmTaxR DECIMAL(19,4), dmSecR DECIMAL(19,4), dmTertR DECIMAL(19,4),
    sBC VARCHAR(10), sDC VARCHAR(10), dmBD DECIMAL(19,4), sCoN VARCHAR(50), sCoTN VARCHAR(50),
    bEI TINYINT(1), bEI2 TINYINT(1), nOST INT, nPOSDec INT, nPPODec INT,
    sDatabaseName VARCHAR(250), sCompanyHeading VARCHAR(250), sCompanyName VARCHAR(250),
    sCompanyName2 VARCHAR(250), sCompanyName3 VARCHAR(250), bAutoBalance TINYINT(1), bUseProject TINYINT(1),
    sCompWebSite VARCHAR(250), sCompEmail VARCHAR(250), bUseOrders TINYINT(1), nCommMaintPass INT,
    sVersion VARCHAR(250), sState VARCHAR(250), dmSCSC FLOAT, dmSeCSC FLOAT, bAverageCosting TINYINT(1),
    dmGlobalMaxDiscount FLOAT, dmDocMaxDiscount FLOAT, dmGIHMemo1S1 FLOAT, dmGIHMemo2S1 FLOAT,
    sGIHMemo1 VARCHAR(1024), sGIHMemo2 VARCHAR(1024), sApprovalUserName VARCHAR(250), bNomPRTTradFig TINYINT(1),
    sApprovalPassword VARCHAR(1024), sJobPosition VARCHAR(1024)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Sessions started by the library (DoDBConnectionOK) and ended by the program.
CREATE TABLE sessions (
    session_id INT AUTO_INCREMENT PRIMARY KEY,
    machine_name VARCHAR(250), user_name VARCHAR(250), product_version VARCHAR(250),
    os_version VARCHAR(250), clr_version VARCHAR(250),
    started DATETIME(3) NOT NULL DEFAULT CURRENT_TIMESTAMP(3),
    ended DATETIME(3) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Version of the database and the application versions it accepts (msp_aldator_get_version). One row.
CREATE TABLE version_info (
    db_version DATETIME(3) NOT NULL,
    db_minimum_app_version DATETIME(3) NOT NULL,
    db_minimum_app_friendly_version VARCHAR(50) NOT NULL,
    db_latest_app_version DATETIME(3) NOT NULL,
    db_latest_app_friendly_version VARCHAR(50) NOT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Backups made by stpBackupOrRestoreTheDatabase: SQL statements separated by NUL bytes.
CREATE TABLE backups (
    backup_id INT AUTO_INCREMENT PRIMARY KEY,
    file_name VARCHAR(1024) NOT NULL DEFAULT '',
    created DATETIME(3) NOT NULL DEFAULT CURRENT_TIMESTAMP(3),
    data LONGBLOB
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
