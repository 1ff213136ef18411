-- Databases and the logins named by the connection strings in the code.
CREATE DATABASE IF NOT EXISTS ProgramadorBBB CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'NWT46'@'%' IDENTIFIED BY 'YOUR_DB_PASSWORD';
CREATE USER IF NOT EXISTS 'DB_USER_PLACEHOLDER'@'%' IDENTIFIED BY 'DB_PASSWORD_PLACEHOLDER';
CREATE USER IF NOT EXISTS '<usuario>'@'%' IDENTIFIED BY '<senha>';
CREATE USER IF NOT EXISTS '<db-user>'@'%' IDENTIFIED BY '<db-password>';
CREATE USER IF NOT EXISTS '<user>'@'%' IDENTIFIED BY '<password>';
GRANT ALL ON ProgramadorBBB.* TO 'NWT46'@'%', 'DB_USER_PLACEHOLDER'@'%', '<usuario>'@'%', '<db-user>'@'%', '<user>'@'%';
-- The anonymous ''@'localhost' account of a fresh data folder would take the place of the logins above.
DROP USER IF EXISTS ''@'localhost';
-- Values convert as on the server the code was written for ('' -> 0 for a number, no error).
SET GLOBAL sql_mode = 'NO_ENGINE_SUBSTITUTION';
