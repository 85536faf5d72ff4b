-- MariaDB stands in for the portal's SQL Server database: the database, its user, the tables,
-- views and stored procedures that the data-access layer calls. Load it with: mysql < db/biblioteka.sql
DROP DATABASE IF EXISTS biblioteka;
CREATE DATABASE biblioteka CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'biblioteka'@'127.0.0.1' IDENTIFIED BY 'biblioteka';
GRANT ALL PRIVILEGES ON biblioteka.* TO 'biblioteka'@'127.0.0.1';
USE biblioteka;

CREATE TABLE `KANTONI` (`ID_KANTONA` INT NOT NULL AUTO_INCREMENT, `NAZIV` VARCHAR(255), PRIMARY KEY (`ID_KANTONA`));
CREATE TABLE `functionality` (`functionality_id` INT NOT NULL AUTO_INCREMENT, `name` VARCHAR(255), PRIMARY KEY (`functionality_id`));
CREATE TABLE `user_group` (`user_group_id` INT NOT NULL AUTO_INCREMENT, `name` VARCHAR(255), PRIMARY KEY (`user_group_id`));
CREATE TABLE `user` (`user_id` INT NOT NULL AUTO_INCREMENT, `username` VARCHAR(255), `password` VARCHAR(255), PRIMARY KEY (`user_id`));
CREATE TABLE `access_right` (`access_right_id` INT NOT NULL AUTO_INCREMENT, `user_group_id` INT, `functionality_id` INT, PRIMARY KEY (`access_right_id`));
CREATE TABLE `user_in_group` (`user_in_group_id` INT NOT NULL AUTO_INCREMENT, `user_id` INT, `user_group_id` INT, PRIMARY KEY (`user_in_group_id`));
CREATE TABLE `user_library` (`user_library_id` INT NOT NULL AUTO_INCREMENT, `user_id` INT, `ID_BIBLIOTEKE` VARCHAR(255), PRIMARY KEY (`user_library_id`));
CREATE TABLE `user_activity_log` (`user_activity_log_id` INT NOT NULL AUTO_INCREMENT, `user_id` INT, `activity` VARCHAR(255), `activity_date` DATETIME(3), PRIMARY KEY (`user_activity_log_id`));
CREATE TABLE `KORISNICI` (`ID_BIBLIOTEKE` VARCHAR(255) NOT NULL, `NAZIV` VARCHAR(255), `ID_KANTONA` INT, `ID_GRUPE` INT, `AKTIVAN` BOOLEAN, PRIMARY KEY (`ID_BIBLIOTEKE`));
CREATE TABLE `KORISNICI_GRUPE` (`ID_GRUPE` INT NOT NULL AUTO_INCREMENT, `NAZIV` VARCHAR(255), PRIMARY KEY (`ID_GRUPE`));
CREATE TABLE `VIJESTI` (`ID_VIJESTI` INT NOT NULL AUTO_INCREMENT, `NASLOV` VARCHAR(255), `TEKST` VARCHAR(4000), `DATUM` DATETIME(3), PRIMARY KEY (`ID_VIJESTI`));
CREATE TABLE `ERROR_LOG` (`ID_BIBLIOTEKE` VARCHAR(255) NOT NULL, `ERROR_DATE` DATETIME(3) NOT NULL, `ERROR_TEXT` VARCHAR(4000), PRIMARY KEY (`ID_BIBLIOTEKE`, `ERROR_DATE`));
CREATE TABLE `PRIJEDLOZI_POHVALE_KRITIKE` (`ID` INT NOT NULL AUTO_INCREMENT, `ID_BIBLIOTEKE` VARCHAR(255), `TEKST` VARCHAR(4000), `DATUM` DATETIME(3), PRIMARY KEY (`ID`));
CREATE TABLE `REGISTRATION_EXCEEDED` (`ID` INT NOT NULL AUTO_INCREMENT, `ID_BIBLIOTEKE` VARCHAR(255), `DATUM` DATETIME(3), PRIMARY KEY (`ID`));
CREATE TABLE `generated_serials` (`id` INT NOT NULL AUTO_INCREMENT, `serial` VARCHAR(255), `ID_BIBLIOTEKE` VARCHAR(255), PRIMARY KEY (`id`));
CREATE TABLE `SERIAL_REQUEST` (`id` INT NOT NULL AUTO_INCREMENT, `ID_BIBLIOTEKE` VARCHAR(255), `request_date` DATETIME(3), PRIMARY KEY (`id`));

DELIMITER //
CREATE PROCEDURE spCantonsGetAll()
SELECT k.ID_KANTONA, k.NAZIV FROM KANTONI k ORDER BY k.ID_KANTONA //
CREATE PROCEDURE spFunctionalityGetAll()
SELECT f.functionality_id, f.name FROM functionality f ORDER BY f.functionality_id //
CREATE PROCEDURE spUserGroupGetAll()
SELECT g.user_group_id, g.name FROM user_group g ORDER BY g.user_group_id //
-- NULL lists every user.
CREATE PROCEDURE spUserGetByGroupID(IN ID INT)
SELECT u.user_id, u.username FROM `user` u
WHERE ID IS NULL OR EXISTS (SELECT 1 FROM user_in_group g WHERE g.user_id = u.user_id AND g.user_group_id = ID)
ORDER BY u.user_id //
-- The functionalities granted to the user's groups (to the one group given, when not NULL).
CREATE PROCEDURE spUserRightsGetByID(IN UserGroupID INT, IN UserID INT)
SELECT DISTINCT f.functionality_id, f.name FROM functionality f
JOIN access_right a ON a.functionality_id = f.functionality_id
JOIN user_in_group g ON g.user_group_id = a.user_group_id
WHERE g.user_id = UserID AND (UserGroupID IS NULL OR g.user_group_id = UserGroupID)
ORDER BY f.functionality_id //
CREATE PROCEDURE spAccessRightGetByUserGroupID(IN UserGroupID INT)
SELECT a.access_right_id, a.user_group_id, a.functionality_id FROM access_right a
WHERE a.user_group_id = UserGroupID ORDER BY a.access_right_id //
CREATE PROCEDURE spAccessRightInsertByUserGroupIDFunctionalityID(IN UserGroupID INT, IN FunctionalityKey INT)
INSERT INTO access_right (user_group_id, functionality_id) VALUES (UserGroupID, FunctionalityKey) //
CREATE PROCEDURE spAccessRightDeleteByUserGroupIDFunctionalityID(IN UserGroupID INT, IN FunctionalityKey INT)
DELETE a FROM access_right a WHERE a.user_group_id = UserGroupID AND a.functionality_id = FunctionalityKey //
CREATE PROCEDURE spUserInGroupGetByUserID(IN UserID INT)
SELECT g.user_in_group_id, g.user_id, g.user_group_id FROM user_in_group g
WHERE g.user_id = UserID ORDER BY g.user_in_group_id //
CREATE PROCEDURE spUserInGroupInsertByUserIDUserGroupID(IN UserGroupID INT, IN UserID INT)
INSERT INTO user_in_group (user_id, user_group_id) VALUES (UserID, UserGroupID) //
CREATE PROCEDURE spUserInGroupDeleteByUserIDUserGroupID(IN UserGroupID INT, IN UserID INT)
DELETE g FROM user_in_group g WHERE g.user_id = UserID AND g.user_group_id = UserGroupID //
CREATE PROCEDURE spUserInLibraryGetByUserID(IN UserID INT)
SELECT l.user_library_id, l.user_id, l.ID_BIBLIOTEKE FROM user_library l
WHERE l.user_id = UserID ORDER BY l.user_library_id //
CREATE PROCEDURE spUserInLibraryInsertByUserIDLibraryID(IN ID_BIBLIOTEKE VARCHAR(255), IN UserID INT)
INSERT INTO user_library (user_id, ID_BIBLIOTEKE) VALUES (UserID, ID_BIBLIOTEKE) //
CREATE PROCEDURE spUserInLibraryDeleteByUserIDLibraryID(IN ID_BIBLIOTEKE VARCHAR(255), IN UserID INT)
DELETE l FROM user_library l WHERE l.user_id = UserID AND l.ID_BIBLIOTEKE = ID_BIBLIOTEKE //
CREATE PROCEDURE spUserActivityLogGetAll()
SELECT l.user_activity_log_id, l.user_id, l.activity, l.activity_date FROM user_activity_log l
ORDER BY l.user_activity_log_id //
-- RetVal is 1 when the password is the user's, with the user and its (first) group; else 0.
CREATE PROCEDURE spAuthUser(IN UserName VARCHAR(255), IN `Password` VARCHAR(255), OUT UserID INT,
  OUT `User` VARCHAR(255), OUT UserGroupID INT, OUT UserGroup VARCHAR(255), OUT RetVal BOOLEAN)
BEGIN
  SELECT u.user_id, u.username, g.user_group_id, g.name INTO UserID, `User`, UserGroupID, UserGroup
  FROM `user` u JOIN user_in_group ug ON ug.user_id = u.user_id JOIN user_group g ON g.user_group_id = ug.user_group_id
  WHERE u.username = UserName AND u.password = `Password` ORDER BY g.user_group_id LIMIT 1;
  SET RetVal = UserID IS NOT NULL;
END //
-- NULL lists every library.
CREATE PROCEDURE spKorisniciGetAll(IN ID_BIBLIOTEKE VARCHAR(255))
SELECT k.ID_BIBLIOTEKE, k.NAZIV, k.ID_KANTONA, k.ID_GRUPE, k.AKTIVAN FROM KORISNICI k
WHERE ID_BIBLIOTEKE IS NULL OR k.ID_BIBLIOTEKE = ID_BIBLIOTEKE ORDER BY k.ID_BIBLIOTEKE //
CREATE PROCEDURE spKorisniciGetAllActive(IN ID_BIBLIOTEKE VARCHAR(255))
SELECT k.ID_BIBLIOTEKE, k.NAZIV, k.ID_KANTONA, k.ID_GRUPE, k.AKTIVAN FROM KORISNICI k
WHERE k.AKTIVAN AND (ID_BIBLIOTEKE IS NULL OR k.ID_BIBLIOTEKE = ID_BIBLIOTEKE) ORDER BY k.ID_BIBLIOTEKE //
CREATE PROCEDURE spLibraryGroupAll()
SELECT g.ID_GRUPE, g.NAZIV FROM KORISNICI_GRUPE g ORDER BY g.ID_GRUPE //
CREATE PROCEDURE spNewsGetAll()
SELECT v.ID_VIJESTI, v.NASLOV, v.TEKST, v.DATUM FROM VIJESTI v ORDER BY v.ID_VIJESTI //
CREATE PROCEDURE spErrorLogGetByID(IN ID VARCHAR(255))
SELECT e.ID_BIBLIOTEKE, e.ERROR_DATE, e.ERROR_TEXT FROM ERROR_LOG e WHERE e.ID_BIBLIOTEKE = ID ORDER BY e.ERROR_DATE //
CREATE PROCEDURE spUserCommentsGetByID(IN ID VARCHAR(255))
SELECT p.ID, p.ID_BIBLIOTEKE, p.TEKST, p.DATUM FROM PRIJEDLOZI_POHVALE_KRITIKE p WHERE p.ID_BIBLIOTEKE = ID ORDER BY p.ID //
CREATE PROCEDURE spRegistrationExceededGetByID(IN ID VARCHAR(255))
SELECT r.ID, r.ID_BIBLIOTEKE, r.DATUM FROM REGISTRATION_EXCEEDED r WHERE r.ID_BIBLIOTEKE = ID ORDER BY r.ID //
CREATE PROCEDURE spSerialsGetAll()
SELECT s.id, s.serial, s.ID_BIBLIOTEKE FROM generated_serials s ORDER BY s.id //
CREATE PROCEDURE spSerialRequestGetAll()
SELECT s.id, s.ID_BIBLIOTEKE, s.request_date FROM SERIAL_REQUEST s ORDER BY s.id //
DELIMITER ;
