-- APT database for MariaDB: a few starting rows so the main window shows something on a fresh database.
SET NAMES utf8mb4;

INSERT INTO version_info VALUES
    ('2024-01-01 00:00:00', '2000-01-01 00:00:00', '1.0.0.0', '2024-01-01 00:00:00', '1.0.0.0');

INSERT INTO company_settings (id, sDDS, dmSearCuR, dmPCuR, dmTaxR, dmSecR, dmTertR, sBC, sDC, dmBD, sCoN, sCoTN,
    bEI, bEI2, nOST, nPOSDec, nPPODec, sDatabaseName, sCompanyHeading, sCompanyName, sCompanyName2, sCompanyName3,
    bAutoBalance, bUseProject, sCompWebSite, sCompEmail, bUseOrders, nCommMaintPass, sVersion, sState,
    dmSCSC, dmSeCSC, bAverageCosting, dmGlobalMaxDiscount, dmDocMaxDiscount, dmGIHMemo1S1, dmGIHMemo2S1,
    sGIHMemo1, sGIHMemo2, sApprovalUserName, bNomPRTTradFig, sApprovalPassword, sJobPosition)
VALUES (1, 'admin', 1, 1, 0.19, 0.07, 0, 'EUR', '€', 0.16, 'REG-1', '000 000', 0, 0, 15, 2, 7, 'apt',
    'Example Company', 'Example Company', '', '', 1, 1, '', '', 0, 0, '1.0.0.0', 'release',
    0, 0, 0, 0, 0, 0, 0, '', '', '', 0, 'Reports/Records.rpt', 'Reports/Items.rpt');

INSERT INTO items (item_id, code, name, is_net) VALUES
    (1, 'C-100', 'North Works', 0),
    (2, 'C-200', 'Harbour Depot', 1),
    (3, 'C-300', 'Hill Office', 0);

INSERT INTO amount_entries (item_id, entry_date, amount, markup_rate, priority, notes) VALUES
    (1, '2024-01-15', 5000, 19, 0, 'Initial allocation'),
    (1, '2024-03-01', 1500, 19, 1, 'Extra allocation'),
    (2, '2024-02-01', 3000, 0, 0, 'Yearly allocation');

INSERT INTO workcentres (workcentre_id, description, unit_price, sell_price, position) VALUES
    (10, 'Assembly bench', 45, 1, 5),
    (20, 'Paint booth', 60, 2, 8),
    (30, 'Test rig', 80, 2, 12);

INSERT INTO records (record_id, item_id, test_id, class_name, title, notes, claim_message, date_limit_for_active,
                     interface, type, min_days_inactive, max_days_inactive, is_ignored,
                     labor_budget, material_budget, labor_limit, grand_limit, created) VALUES
    (1, 1, 1, 'Maintenance', 'Replace conveyor belt', 'Belt worn on line 2', '', '2024-06-30', 1, 1, 0, 1, 0,
     2000, 1000, 1500, 4000, '2024-02-01'),
    (2, 1, 2, 'Repair', 'Fix paint booth fan', 'Fan noisy', '', '2025-12-31', 2, 2, 0, 1, 0,
     500, 300, 400, 800, '2024-03-10'),
    (3, 2, 3, 'Inspection', 'Yearly safety check', 'All rigs', '', '2026-03-31', 1, 1, 0, 1, 0,
     0, 0, 0, 0, '2024-04-05');

INSERT INTO details (record_id, entry_date, cash, cash_vat, cash_tds, cheque_amount, cheque_vat, cheque_tds,
                     cheque_received, advance_received, payment, cash_balance, expenses_narration, remarks) VALUES
    (1, '2024-02-05', 300, 19, 0, 0, 0, 0, 0, 0, 0, 357, 'New belt', ''),
    (1, '2024-02-20', 120, 19, 0, 0, 0, 0, 0, 0, 0, 142.8, 'Fasteners', ''),
    (2, '2024-03-12', 80, 19, 0, 0, 0, 0, 0, 0, 0, 95.2, 'Fan bearing', '');

INSERT INTO task_lines (record_id, workcentre_id, capacity, rate, idle) VALUES
    (1, 10, 8, 45, 5),
    (1, 30, 2, 80, 12),
    (2, 20, 4, 60, 8);

INSERT INTO secondary_entries (record_id, referenzdatum, menge, staffel, hypognathus, bark, cascadia,
                               bark_clathrate, offset_amount, notiz, bauteil_id) VALUES
    (1, '2024-02-06', 250, 1, 0, 0, 0, 0, 0, 'Belt delivered', 'B-2'),
    (2, '2024-03-15', 60, 1, 0, 0, 0, 0, 0, 'Bearing delivered', 'F-7');
