CREATE TABLE Employees (
	idEmployees uniqueidentifier NOT NULL PRIMARY KEY,
	idDepartment uniqueidentifier NULL,
	allowAllDocumentsType bit NULL,
	number nvarchar(50) NULL,
	name nvarchar(255) NULL
);

CREATE TABLE Reasons (
	idReasons uniqueidentifier NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL
);

CREATE TABLE Vacations (
	idVacations uniqueidentifier NOT NULL PRIMARY KEY,
	startDate datetime NULL
);

CREATE TABLE Absences (
	idAbsences uniqueidentifier NOT NULL PRIMARY KEY,
	startDate datetime NULL,
	reason uniqueidentifier NULL
);

CREATE TABLE Moviments (
	idMoviments uniqueidentifier NOT NULL PRIMARY KEY,
	date datetime NULL,
	justification nvarchar(255) NULL
);

CREATE TABLE TrackingRequests (
	idTrackingRequests uniqueidentifier NOT NULL PRIMARY KEY,
	typeOfTracking nvarchar(50) NULL,
	idGeneral uniqueidentifier NULL,
	idEmployeesRequest uniqueidentifier NULL,
	idEmployeesWhoMadeTheRequest uniqueidentifier NULL,
	dateRequest datetime NULL,
	approvedRejected nvarchar(50) NULL,
	idEmployeesApprovedRejected uniqueidentifier NULL,
	dateApprovedRejected datetime NULL,
	deleted nvarchar(50) NULL,
	idEmployeesDeleted uniqueidentifier NULL,
	dateDeleted datetime NULL
);

CREATE TABLE Parameters (
	name nvarchar(100) NOT NULL PRIMARY KEY,
	value nvarchar(255) NULL
);

CREATE TABLE Departments (
	idDepartments uniqueidentifier NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL
);

CREATE TABLE Roles (
	idRoles uniqueidentifier NOT NULL PRIMARY KEY,
	onlyIsData bit NULL
);

CREATE TABLE Users (
	idUsers uniqueidentifier NOT NULL PRIMARY KEY,
	login nvarchar(100) NOT NULL,
	idEmployees uniqueidentifier NULL,
	idRoles uniqueidentifier NULL
);

CREATE TABLE UsersDepartments (
	idUsers uniqueidentifier NOT NULL,
	idDepartments uniqueidentifier NOT NULL
);

CREATE TABLE TemperatureRecord (
	idTemperatureRecord uniqueidentifier NOT NULL PRIMARY KEY,
	date datetime NULL,
	temperature decimal(4, 1) NULL,
	elevated bit NULL,
	device nvarchar(255) NULL
);

CREATE TABLE ProofOfLife (
	idProofOfLife uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NULL,
	dateProofOfLife datetime NULL,
	dateNextProofOfLife datetime NULL,
	notes nvarchar(255) NULL,
	status int NULL
);
