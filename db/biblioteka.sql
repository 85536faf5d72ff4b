-- MariaDB stands in for the portal's SQL Server database: the database, its user, the tables,
-- views and stored procedures that the data-access layer calls. Load it with: mysql < db/biblioteka.sql
DROP DATABASE IF EXISTS biblioteka;
CREATE DATABASE biblioteka CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'biblioteka'@'127.0.0.1' IDENTIFIED BY 'biblioteka';
GRANT ALL PRIVILEGES ON biblioteka.* TO 'biblioteka'@'127.0.0.1';
USE biblioteka;

CREATE TABLE `KANTONI` (`ID_KANTONA` INT NOT NULL AUTO_INCREMENT, `NAZIV` VARCHAR(255), PRIMARY KEY (`ID_KANTONA`));

DELIMITER //
CREATE PROCEDURE spCantonsGetAll()
SELECT k.ID_KANTONA, k.NAZIV FROM KANTONI k ORDER BY k.ID_KANTONA //
DELIMITER ;
