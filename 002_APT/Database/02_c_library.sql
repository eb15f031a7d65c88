-- APT database for MariaDB: the AldaTor library's procedures: version, session, backup.
SET NAMES utf8mb4;
DELIMITER //

-- Version check: the versions stored in version_info. Returns what WVersions.VersionsOK means: 1 when the client
-- is the latest program version the database knows (within a minute), 0 when the client is newer (the database
-- is the one to upgrade), else -1.
CREATE PROCEDURE msp_aldator_get_version(IN client_current_version DATETIME(3),
    IN client_current_friendly_version VARCHAR(50), IN client_machine_name VARCHAR(250),
    IN client_user_name VARCHAR(250), OUT db_version DATETIME(3), OUT db_minimum_app_version DATETIME(3),
    OUT db_minimum_app_friendly_version VARCHAR(50), OUT db_latest_app_version DATETIME(3),
    OUT db_latest_app_friendly_version VARCHAR(50), OUT RETURN_VALUE INT)
BEGIN
    SELECT v.db_version, v.db_minimum_app_version, v.db_minimum_app_friendly_version,
           v.db_latest_app_version, v.db_latest_app_friendly_version
      INTO db_version, db_minimum_app_version, db_minimum_app_friendly_version,
           db_latest_app_version, db_latest_app_friendly_version
      FROM version_info v LIMIT 1;
    SET RETURN_VALUE = CASE WHEN ABS(TIMESTAMPDIFF(SECOND, db_latest_app_version, client_current_version)) <= 60 THEN 1
                            WHEN client_current_version > db_latest_app_version THEN 0 ELSE -1 END;
END //

-- Start a session (library DoDBConnectionOK): machine, user, product version, OS, .NET version.
-- Returns the new session id.
CREATE PROCEDURE `-933313864`(IN `-933313920` VARCHAR(250), IN `-933324112` VARCHAR(250),
    IN `-933298352` VARCHAR(250), IN `-933313899` VARCHAR(250), IN `-933314204` VARCHAR(250), OUT RETURN_VALUE INT)
BEGIN
    INSERT INTO sessions (machine_name, user_name, product_version, os_version, clr_version)
    VALUES (`-933313920`, `-933324112`, `-933298352`, `-933313899`, `-933314204`);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- Backup (parFlag = 1) or restore (any other flag).
-- Backup: writes every table's rows (but the backups') as SQL statements separated by NUL bytes into a new row
-- of `backups` named parFileToBackupOrRestore, then into the server-side file of that name, or, when the name is
-- empty, returns that one row's data as a single column, which the library streams into the local .bak file.
-- Restore: runs the statements of the file parFileToBackupOrRestore (or of the latest backup when the name is empty).
-- Returns 0; an error when the file exists already (backup) or can't be read (restore).
-- The server reads and writes the files itself, with the FILE right of the procedure's definer.
CREATE PROCEDURE stpBackupOrRestoreTheDatabase(IN parFileToBackupOrRestore VARCHAR(1024), IN parFlag INT,
                                               OUT RETURN_VALUE INT)
proc: BEGIN
    DECLARE done INT DEFAULT 0;
    DECLARE v_table VARCHAR(64);
    DECLARE v_cols, v_quoted TEXT;
    DECLARE v_dump LONGBLOB DEFAULT '';
    DECLARE v_pos, v_next BIGINT;
    DECLARE cur CURSOR FOR SELECT TABLE_NAME FROM information_schema.TABLES
        WHERE TABLE_SCHEMA = DATABASE() AND TABLE_TYPE = 'BASE TABLE' AND TABLE_NAME <> 'backups'
        ORDER BY TABLE_NAME;
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = 1;
    SET RETURN_VALUE = 0;
    SET parFileToBackupOrRestore = IFNULL(parFileToBackupOrRestore, '');
    IF parFlag = 1 THEN
        SET SESSION group_concat_max_len = 1073741824;
        OPEN cur;
        tables: LOOP
            FETCH cur INTO v_table;
            IF done THEN LEAVE tables; END IF;
            SELECT GROUP_CONCAT(CONCAT('`', COLUMN_NAME, '`') ORDER BY ORDINAL_POSITION),
                   GROUP_CONCAT(CONCAT('QUOTE(`', COLUMN_NAME, '`)') ORDER BY ORDINAL_POSITION)
              INTO v_cols, v_quoted
              FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = v_table;
            SET @apt_sql = CONCAT('SELECT GROUP_CONCAT(CONCAT(''INSERT INTO `', v_table, '` (', v_cols,
                ') VALUES ('', CONCAT_WS('','', ', v_quoted, '), '')'') SEPARATOR ''\\0'') INTO @apt_rows FROM `',
                v_table, '`');
            PREPARE stmt FROM @apt_sql;
            EXECUTE stmt;
            DEALLOCATE PREPARE stmt;
            SET v_dump = CONCAT(v_dump, 'DELETE FROM `', v_table, '`', CHAR(0), IFNULL(CONCAT(@apt_rows, CHAR(0)), ''));
        END LOOP;
        CLOSE cur;
        INSERT INTO backups (file_name, data) VALUES (parFileToBackupOrRestore, v_dump);
        IF parFileToBackupOrRestore = '' THEN
            SELECT b.data FROM backups b WHERE b.backup_id = LAST_INSERT_ID();
        ELSE
            -- The file name can't be a parameter of INTO DUMPFILE: it goes in quoted.
            SET @apt_sql = CONCAT('SELECT ? INTO DUMPFILE ', QUOTE(parFileToBackupOrRestore));
            PREPARE stmt FROM @apt_sql;
            EXECUTE stmt USING v_dump;
            DEALLOCATE PREPARE stmt;
        END IF;
    ELSE
        SET v_dump = IF(parFileToBackupOrRestore = '',
                        (SELECT b.data FROM backups b ORDER BY b.backup_id DESC LIMIT 1),
                        LOAD_FILE(parFileToBackupOrRestore));
        IF v_dump IS NULL THEN
            SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The backup file can not be read.';
        END IF;
        START TRANSACTION;
        SET v_pos = 1;
        WHILE v_pos <= LENGTH(v_dump) DO
            SET v_next = LOCATE(CHAR(0), v_dump, v_pos);
            SET @apt_sql = CONVERT(SUBSTRING(v_dump, v_pos, v_next - v_pos) USING utf8mb4);
            PREPARE stmt FROM @apt_sql;
            EXECUTE stmt;
            DEALLOCATE PREPARE stmt;
            SET v_pos = v_next + 1;
        END WHILE;
        COMMIT;
    END IF;
END //

DELIMITER ;
