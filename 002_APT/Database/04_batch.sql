-- APT database for MariaDB: the documents batch runs make (ItemUpdater) and the report job shows
-- (ReportFileExporter).
SET NAMES utf8mb4;

-- One document per run and item: the kind's name (Primary: a record, Secondary: an item,
-- StartShiftUpdate / ExpiredUpdate: a record), the record or item id, the run's date and filter, the
-- report template it was rendered from and the rendered file.
CREATE TABLE documents (
    document_id INT AUTO_INCREMENT PRIMARY KEY,
    kind VARCHAR(50) NOT NULL,
    ref_id INT NOT NULL,
    run_date DATETIME(3) NOT NULL,
    filter VARCHAR(50) NOT NULL,
    template VARCHAR(1024) NOT NULL,
    data LONGBLOB,
    KEY (kind, ref_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DELIMITER //

-- Store one item's document of a run.
CREATE PROCEDURE apt_Document_Insert(IN Kind VARCHAR(50), IN Id INT, IN RunDate DATETIME(3), IN Filter VARCHAR(50),
                                     IN Template VARCHAR(1024), IN Data LONGBLOB)
BEGIN
    INSERT INTO documents (kind, ref_id, run_date, filter, template, data)
    VALUES (Kind, Id, RunDate, Filter, Template, Data);
END //

-- The latest document of a kind and id: run date, file.
CREATE PROCEDURE apt_Document_Select(IN Kind VARCHAR(50), IN Id INT)
BEGIN
    SELECT d.run_date, d.data FROM documents d
    WHERE d.kind = Kind AND d.ref_id = Id ORDER BY d.document_id DESC LIMIT 1;
END //

DELIMITER ;
