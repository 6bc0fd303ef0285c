-- Schema for the MySQL variant of DatabaseGateway (SetDatabaseType(1)).
CREATE DATABASE IF NOT EXISTS Varesystem;
USE Varesystem;

CREATE TABLE IF NOT EXISTS Vare (
	ID INT AUTO_INCREMENT PRIMARY KEY,
	Varenr INT,
	Betegnelse VARCHAR(255),
	AntalPaaLager INT,
	SalgsEnhedsPris FLOAT
);

CREATE TABLE IF NOT EXISTS Varebevaegelse (
	ID INT AUTO_INCREMENT PRIMARY KEY,
	Antal INT,
	Dato INT,
	Stykpris FLOAT,
	Type INT,
	VareID INT
);
