-- Схема базы avtotehcentr: таблицы, которые читают и пишут провайдеры в Database/Entities,
-- и начальные данные: пять ролей и администратор (логин admin, пароль admin).

CREATE TABLE Role (
	Id_Role INT IDENTITY(1,1) PRIMARY KEY,
	NameRole NVARCHAR(50) NOT NULL,
	RoleAdmin BIT NOT NULL,
	RoleEdit BIT NOT NULL,
	RoleView BIT NOT NULL,
	RolePay BIT NOT NULL,
	RoleMaster BIT NOT NULL
);

CREATE TABLE Member (
	Id_Member INT IDENTITY(1,1) PRIMARY KEY,
	NameMember NVARCHAR(50) NOT NULL,
	SurnameMember NVARCHAR(50) NOT NULL,
	PatronymMember NVARCHAR(50) NOT NULL,
	PhoneMember NVARCHAR(20) NOT NULL,
	KodRole INT NOT NULL,
	BadMember BIT NOT NULL
);

CREATE TABLE Avtoriz (
	Login NVARCHAR(50) PRIMARY KEY,
	Password NVARCHAR(50) NOT NULL,
	Id_Member INT NOT NULL
);

CREATE TABLE Work (
	KodWork INT IDENTITY(1,1) PRIMARY KEY,
	NameWork NVARCHAR(100) NOT NULL
);

CREATE TABLE Customer (
	Id_Customer INT IDENTITY(1,1) PRIMARY KEY,
	NameCustomer NVARCHAR(50) NOT NULL,
	SurnameCustomer NVARCHAR(50) NOT NULL,
	PatronymCustomer NVARCHAR(50) NOT NULL,
	PhoneNumber NVARCHAR(20) NOT NULL
);

CREATE TABLE [Order] (
	Id_Order INT IDENTITY(1,1) PRIMARY KEY,
	NumberCustomer NVARCHAR(20) NOT NULL,
	VinCustomer NVARCHAR(20) NOT NULL,
	ModelCustomer NVARCHAR(100) NOT NULL,
	DefectCustomer NVARCHAR(1000) NOT NULL,
	PlanOrder DATETIME NOT NULL,
	PriceOrder DECIMAL(18,2) NOT NULL,
	DateOrder DATETIME NOT NULL,
	Id_Customer INT NOT NULL,
	KodWork INT NOT NULL,
	KodBrigadir INT NOT NULL,
	KodMaster INT NOT NULL,
	KodKassir INT NULL,
	MasterDate DATETIME NOT NULL,
	WorkOrder NVARCHAR(1000) NOT NULL,
	DetailOrder NVARCHAR(1000) NOT NULL,
	MaterOrder NVARCHAR(1000) NOT NULL,
	BadOrder BIT NOT NULL,
	PayOrder BIT NOT NULL,
	DatePayOrder DATETIME NOT NULL
);

INSERT INTO Role (NameRole, RoleAdmin, RoleEdit, RoleView, RolePay, RoleMaster) VALUES (N'Админ', 1, 0, 0, 0, 0);
INSERT INTO Role (NameRole, RoleAdmin, RoleEdit, RoleView, RolePay, RoleMaster) VALUES (N'Бригадир', 0, 1, 0, 0, 0);
INSERT INTO Role (NameRole, RoleAdmin, RoleEdit, RoleView, RolePay, RoleMaster) VALUES (N'Мастер', 0, 0, 0, 0, 1);
INSERT INTO Role (NameRole, RoleAdmin, RoleEdit, RoleView, RolePay, RoleMaster) VALUES (N'Кассир', 0, 0, 0, 1, 0);
INSERT INTO Role (NameRole, RoleAdmin, RoleEdit, RoleView, RolePay, RoleMaster) VALUES (N'Гость', 0, 0, 1, 0, 0);

INSERT INTO Member (NameMember, SurnameMember, PatronymMember, PhoneMember, KodRole, BadMember) VALUES (N'Иван', N'Иванов', N'Иванович', N'9000000000', 1, 0);
INSERT INTO Avtoriz (Login, Password, Id_Member) VALUES (N'admin', N'admin', 1);
