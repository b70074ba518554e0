CREATE TABLE Employees (
	idEmployees uniqueidentifier NOT NULL PRIMARY KEY,
	idDepartment uniqueidentifier NULL,
	allowAllDocumentsType bit NULL,
	number nvarchar(50) NULL,
	name nvarchar(255) NULL,
	country nvarchar(50) NULL,
	active bit NULL,
	differentParameters bit NULL
);

CREATE TABLE Reasons (
	idReasons uniqueidentifier NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL,
	contingentHours int NULL
);

CREATE TABLE Vacations (
	idVacations uniqueidentifier NOT NULL PRIMARY KEY,
	startDate datetime NULL,
	idEmployees uniqueidentifier NULL,
	endDate datetime NULL,
	numberDays decimal(10,2) NULL
);

CREATE TABLE Absences (
	idAbsences uniqueidentifier NOT NULL PRIMARY KEY,
	startDate datetime NULL,
	reason uniqueidentifier NULL,
	idEmployees uniqueidentifier NULL,
	endDate datetime NULL,
	hours int NULL,
	minutes int NULL,
	notes nvarchar(255) NULL,
	approved bit NULL,
	automatic bit NULL,
	allDay bit NULL,
	idUsersApproved uniqueidentifier NULL,
	fileName nvarchar(255) NULL
);

CREATE TABLE Moviments (
	idMoviments uniqueidentifier NOT NULL PRIMARY KEY,
	date datetime NULL,
	justification nvarchar(255) NULL,
	idEmployees uniqueidentifier NULL,
	movimentType uniqueidentifier NULL,
	idDevices uniqueidentifier NULL,
	photo nvarchar(255) NULL,
	idUsers uniqueidentifier NULL,
	workCode nvarchar(50) NULL,
	idTaskManagement uniqueidentifier NULL,
	observations nvarchar(255) NULL,
	approved bit NULL,
	aprovmentLevel int NULL,
	isTimeMoviment bit NULL,
	isAccessMoviment bit NULL,
	automatic bit NULL,
	insertType int NULL,
	manualyClassified bit NULL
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

CREATE TABLE Devices (
	idDevices uniqueidentifier NOT NULL PRIMARY KEY,
	type uniqueidentifier NULL,
	isAccessDevice bit NULL,
	isTimeDevice bit NULL,
	allMovsTimeAndAccess bit NULL
);

CREATE TABLE EmployeesParameters (
	idEmployeesParameters uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NULL,
	name nvarchar(100) NULL,
	value nvarchar(255) NULL
);

CREATE TABLE Schedules (
	idSchedules uniqueidentifier NOT NULL PRIMARY KEY,
	hourToChangeDay datetime NULL,
	startPreviousDay bit NULL,
	entryHour datetime NULL,
	exitHour datetime NULL,
	startEntryHour datetime NULL,
	stopExitHour datetime NULL,
	minWorkHours datetime NULL,
	minWeekWorkHours datetime NULL,
	weekSchedule bit NULL,
	isento bit NULL,
	monthIsento bit NULL,
	nightWork bit NULL,
	ignoreBreakHours bit NULL,
	notDiscountBreakIfWorkLessThanMinutes int NULL
);

CREATE TABLE SchedulesBreaks (
	idSchedulesBreaks uniqueidentifier NOT NULL PRIMARY KEY,
	idSchedules uniqueidentifier NULL,
	entryHour datetime NULL,
	exitHour datetime NULL,
	startEntryHour datetime NULL,
	stopExitHour datetime NULL,
	duration int NULL,
	proccessTimeAndMovs bit NULL
);

CREATE TABLE EmployeesSchedules (
	idEmployeesSchedules uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NULL,
	idSchedules uniqueidentifier NULL,
	startDate datetime NULL,
	endDate datetime NULL,
	changedSchedule bit NULL
);

CREATE TABLE MonthAbsences (
	idMonthAbsences uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NULL,
	year int NULL,
	month int NULL,
	reason uniqueidentifier NULL
);

CREATE TABLE Holidays (
	idHolidays uniqueidentifier NOT NULL PRIMARY KEY,
	date datetime NULL,
	country nvarchar(50) NULL,
	halfDay bit NULL
);

CREATE TABLE TypeExtraHoursByCountry (
	idTypeExtraHoursByCountry uniqueidentifier NOT NULL PRIMARY KEY,
	idTypeExtraHours uniqueidentifier NULL,
	country nvarchar(50) NULL,
	numberHours int NULL
);

CREATE TABLE EmployeesTypeExtraHours (
	idEmployeesTypeExtraHours uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NULL,
	idTypeExtraHoursByCountry uniqueidentifier NULL
);

CREATE TABLE ExtraHours (
	idExtraHours uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NULL,
	date datetime NULL,
	dateProcess datetime NULL,
	quantity decimal(10,2) NULL,
	idTypeExtraHours uniqueidentifier NULL,
	idTypeExtraHoursByCountry uniqueidentifier NULL
);

CREATE TABLE WorkResume (
	idWorkResume uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NULL,
	date datetime NULL,
	idSchedules uniqueidentifier NULL,
	efectiveWorkHours datetime NULL,
	fullEfectiveWorkHours datetime NULL,
	extraHours datetime NULL,
	lateTime datetime NULL,
	late bit NULL,
	fault bit NULL,
	isOnAbsences bit NULL,
	isOnVacancies bit NULL,
	isHoliday bit NULL,
	halfDayHoliday bit NULL,
	absenceHours int NULL,
	absenceMinutes int NULL,
	dispensationMinutes int NULL,
	hasExceptions int NULL,
	extraHoursAproved bit NULL,
	idWorkInformation uniqueidentifier NULL,
	comments nvarchar(1000) NULL
);

CREATE TABLE SystemAudit (
	idSystemAudit uniqueidentifier NOT NULL PRIMARY KEY,
	idAuditType uniqueidentifier NULL,
	date datetime NULL,
	idUsers uniqueidentifier NULL,
	descriptionPT nvarchar(1000) NULL,
	descriptionEN nvarchar(1000) NULL,
	descriptionFR nvarchar(1000) NULL,
	descriptionES nvarchar(1000) NULL,
	origin nvarchar(50) NULL
);
