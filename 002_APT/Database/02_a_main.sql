-- APT database for MariaDB: procedures the main window calls and its two list loads.
-- Procedures and parameters named by a number are the hidden names the program sends (StringResolver stand-in).
-- A T-SQL return value is the OUT parameter RETURN_VALUE.
SET NAMES utf8mb4;
DELIMITER //

-- What a record costs: its detail entries' totals plus its lines' capacity x rate.
CREATE FUNCTION apt_record_total(p_record INT) RETURNS DECIMAL(19,4) READS SQL DATA
BEGIN
    RETURN (SELECT COALESCE(SUM(d.cash_balance), 0) FROM details d WHERE d.record_id = p_record)
         + (SELECT COALESCE(SUM(l.capacity * l.rate), 0) FROM task_lines l WHERE l.record_id = p_record);
END //

-- Top list ItemList. Columns: 0 code, 1 allocated (sum of the item's amount entries), 2 name, 3 item id.
CREATE PROCEDURE apt_ItemList_Select()
BEGIN
    SELECT i.code AS Code, COALESCE(SUM(a.amount), 0) AS Allocated, i.name AS Name, i.item_id AS ItemID
    FROM items i LEFT JOIN amount_entries a ON a.item_id = i.item_id
    GROUP BY i.item_id, i.code, i.name
    ORDER BY i.code;
END //

-- Main list MainList. Columns: 0 number (test_id), 1 status (interface), 2 type, 3 created (date), 4 class,
-- 5 notes, 6 record id, 7 item name, 8 title, 9 start date (first detail entry, empty if none),
-- 10 completion date (date limit), 11 item id.
CREATE PROCEDURE apt_RecordList_Select()
BEGIN
    SELECT r.test_id AS ID, r.interface AS Interface, r.type AS Type, r.created AS Created,
           r.class_name AS Class, r.notes AS Notes, r.record_id AS RecordID, i.name AS ItemName, r.title AS Title,
           (SELECT MIN(d.entry_date) FROM details d WHERE d.record_id = r.record_id) AS StartDate,
           r.date_limit_for_active AS CompletedDate, r.item_id AS ItemID
    FROM records r LEFT JOIN items i ON i.item_id = r.item_id
    ORDER BY r.test_id;
END //

-- #1 Detail entries of a record (DetailList): date, rate, total, narration, remarks, detail id.
CREATE PROCEDURE `1740139807`(IN `1740112086` INT)
BEGIN
    SELECT d.entry_date, d.cash_vat, d.cash_balance, d.expenses_narration, d.remarks, d.detail_id
    FROM details d WHERE d.record_id = `1740112086` ORDER BY d.entry_date, d.detail_id;
END //

-- #2 Secondary entries of a record (SecondaryList): date, amount, note, entry id.
CREATE PROCEDURE `1740139878`(IN `1740112086` INT)
BEGIN
    SELECT s.referenzdatum, s.menge, s.notiz, s.entry_id
    FROM secondary_entries s WHERE s.record_id = `1740112086` ORDER BY s.referenzdatum, s.entry_id;
END //

-- #3 Amount entries of an item (EntryList): date, amount, notes, priority, entry id; out: the item is net.
CREATE PROCEDURE `1740139854`(IN `1740128122` INT, OUT `1740139863` INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT a.entry_date, a.amount, a.notes, a.priority, a.entry_id
    FROM amount_entries a WHERE a.item_id = `1740128122` ORDER BY a.entry_date, a.entry_id;
    SET `1740139863` = COALESCE((SELECT i.is_net FROM items i WHERE i.item_id = `1740128122`), 0);
    SET RETURN_VALUE = 0;
END //

-- #4 History of an item between two dates (AdjustmentList): date, record number (0 for an entry),
-- date limit (1753-01-01 for an entry), record total, entry amount, running balance, text, record or entry id.
-- The flag `1740139153` = 1 includes the item's records.
CREATE PROCEDURE `1740139192`(IN `1740128122` INT, IN `1740139142` DATETIME(3), IN `1740123191` DATETIME(3),
                              IN `1740139153` TINYINT(1), OUT RETURN_VALUE INT)
BEGIN
    SELECT h.d, h.num, h.due, h.debit, h.credit,
           SUM(h.credit - h.debit) OVER (ORDER BY h.d, h.kind, h.id) AS balance, h.txt, h.id
    FROM (SELECT a.entry_date AS d, 0 AS num, CAST('1753-01-01' AS DATETIME(3)) AS due,
                 CAST(0 AS DECIMAL(19,4)) AS debit, a.amount AS credit, a.notes AS txt, a.entry_id AS id, 1 AS kind
          FROM amount_entries a
          WHERE a.item_id = `1740128122` AND a.entry_date BETWEEN `1740139142` AND `1740123191`
          UNION ALL
          SELECT r.created, r.test_id, r.date_limit_for_active, apt_record_total(r.record_id), 0, r.title, r.record_id, 0
          FROM records r
          WHERE r.item_id = `1740128122` AND `1740139153` = 1 AND r.created BETWEEN `1740139142` AND `1740123191`) h
    ORDER BY h.d, h.kind, h.id;
    SET RETURN_VALUE = 0;
END //

-- #5 Summary of a record: projected labour (lines capacity x idle), projected material (secondary amounts),
-- material total (details), labour total (lines capacity x rate), the record's budgets and limits,
-- start date, date limit, number of lines, latest markup rate of the record's item. Returns 1 if no such record.
CREATE PROCEDURE `1740139050`(IN `1740112086` INT, OUT RETURN_VALUE INT,
    OUT `1740139063` FLOAT, OUT `1740139018` FLOAT, OUT `1740139028` FLOAT, OUT `1740139104` FLOAT,
    OUT `1740139122` FLOAT, OUT `1740139072` FLOAT, OUT `1740139437` FLOAT, OUT `1740139427` FLOAT,
    OUT `1740123383` DATETIME(3), OUT `1740139441` DATETIME(3), OUT `1740139395` INT, OUT `1740118109` FLOAT)
proc: BEGIN
    DECLARE v_item INT;
    IF NOT EXISTS (SELECT 1 FROM records r WHERE r.record_id = `1740112086`) THEN
        SET RETURN_VALUE = 1;
        LEAVE proc;
    END IF;
    SELECT r.item_id, r.labor_budget, r.material_budget, r.labor_limit, r.grand_limit, r.date_limit_for_active
      INTO v_item, `1740139122`, `1740139072`, `1740139437`, `1740139427`, `1740139441`
      FROM records r WHERE r.record_id = `1740112086`;
    SELECT COALESCE(SUM(l.capacity * l.idle), 0), COALESCE(SUM(l.capacity * l.rate), 0), COUNT(*)
      INTO `1740139063`, `1740139104`, `1740139395`
      FROM task_lines l WHERE l.record_id = `1740112086`;
    SET `1740139018` = (SELECT COALESCE(SUM(s.menge), 0) FROM secondary_entries s WHERE s.record_id = `1740112086`);
    SET `1740139028` = (SELECT COALESCE(SUM(d.cash_balance), 0) FROM details d WHERE d.record_id = `1740112086`);
    SET `1740123383` = (SELECT MIN(d.entry_date) FROM details d WHERE d.record_id = `1740112086`);
    SET `1740118109` = COALESCE((SELECT a.markup_rate FROM amount_entries a WHERE a.item_id = v_item
                                 ORDER BY a.entry_date DESC, a.entry_id DESC LIMIT 1), 0);
    SET RETURN_VALUE = 0;
END //

-- #6 Delete a record with its detail entries, lines and secondary entries.
CREATE PROCEDURE `1740138636`(IN `1740112086` INT)
BEGIN
    DELETE FROM details WHERE record_id = `1740112086`;
    DELETE FROM task_lines WHERE record_id = `1740112086`;
    DELETE FROM secondary_entries WHERE record_id = `1740112086`;
    DELETE FROM records WHERE record_id = `1740112086`;
END //

-- #7 Delete a detail entry.
CREATE PROCEDURE `1740138719`(IN `1740143547` INT)
BEGIN
    DELETE FROM details WHERE detail_id = `1740143547`;
END //

-- #8 Delete a line.
CREATE PROCEDURE `1740138609`(IN `1740138587` INT)
BEGIN
    DELETE FROM task_lines WHERE line_id = `1740138587`;
END //

-- #9 Lines of a record (AuxList): workcentre code, capacity, rate, description, idle, workcentre id, line id.
CREATE PROCEDURE `1740138917`(IN `1740112086` INT)
BEGIN
    SELECT l.workcentre_id AS Code, l.capacity, l.rate, w.description, l.idle, l.workcentre_id, l.line_id
    FROM task_lines l LEFT JOIN workcentres w ON w.workcentre_id = l.workcentre_id
    WHERE l.record_id = `1740112086` ORDER BY l.line_id;
END //

-- #10 Delete a secondary entry.
CREATE PROCEDURE `1740138780`(IN `1740138853` INT)
BEGIN
    DELETE FROM secondary_entries WHERE entry_id = `1740138853`;
END //

-- #11 Delete an amount entry.
CREATE PROCEDURE `1740138120`(IN `1740138131` INT)
BEGIN
    DELETE FROM amount_entries WHERE entry_id = `1740138131`;
END //

-- #12 End a session.
CREATE PROCEDURE `1740138406`(IN `1740138382` INT)
BEGIN
    UPDATE sessions SET ended = NOW(3) WHERE session_id = `1740138382`;
END //

-- #13 Set the status (interface) of a record.
CREATE PROCEDURE `1740138448`(IN `1740112086` INT, IN `1740138296` TINYINT UNSIGNED)
BEGIN
    UPDATE records SET interface = `1740138296` WHERE record_id = `1740112086`;
END //

DELIMITER ;
