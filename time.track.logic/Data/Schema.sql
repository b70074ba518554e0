CREATE TABLE Employees (
	idEmployees uniqueidentifier NOT NULL PRIMARY KEY,
	idDepartment uniqueidentifier NULL,
	allowAllDocumentsType bit NOT NULL DEFAULT 0,
	number nvarchar(50) NULL,
	name nvarchar(255) NULL,
	notes nvarchar(4000) NULL,
	dateBirth datetime NOT NULL DEFAULT '1900-01-01',
	joinDate datetime NOT NULL DEFAULT '1900-01-01',
	exitDate datetime NOT NULL DEFAULT '1900-01-01',
	a1 datetime NOT NULL DEFAULT '1900-01-01',
	identityTicket nvarchar(50) NULL,
	identityTicketDate datetime NOT NULL DEFAULT '1900-01-01',
	identityTicketCity uniqueidentifier NULL,
	passportNumber nvarchar(50) NULL,
	passportCountry uniqueidentifier NULL,
	fiscalNumber nvarchar(50) NULL,
	socialSecurity nvarchar(50) NULL,
	nationality uniqueidentifier NULL,
	country nvarchar(50) NULL,
	city uniqueidentifier NULL,
	address nvarchar(255) NULL,
	postalCode nvarchar(50) NULL,
	personalHousePhone nvarchar(50) NULL,
	personalMobilePhone nvarchar(50) NULL,
	personalEmail nvarchar(255) NULL,
	gender int NOT NULL DEFAULT 0,
	deficiency int NOT NULL DEFAULT 0,
	maritalStatus int NOT NULL DEFAULT 0,
	password nvarchar(50) NULL,
	dependenceNumber int NULL,
	vigilantNumber int NULL,
	deviceName nvarchar(100) NULL,
	deviceNumber nvarchar(50) NULL,
	devicePrivilege int NOT NULL DEFAULT 0,
	photo nvarchar(255) NULL,
	hoursPackage int NOT NULL DEFAULT 0,
	differentPackageHoursConfigurations bit NOT NULL DEFAULT 0,
	differentParameters bit NOT NULL DEFAULT 0,
	differentTypeExtraHours bit NOT NULL DEFAULT 0,
	allowAllZones bit NOT NULL DEFAULT 0,
	allowAllTasks bit NOT NULL DEFAULT 0,
	removeLunchHour bit NULL,
	removeLunchHourWithoutMoviments bit NULL,
	ignoreHolidays bit NULL,
	ignoreExtraHours bit NULL,
	workCity uniqueidentifier NULL,
	workType uniqueidentifier NULL,
	academicDegree uniqueidentifier NULL,
	typeID1 uniqueidentifier NULL,
	typeID2 uniqueidentifier NULL,
	minWeekHours int NULL,
	rhEmployeeNumber nvarchar(50) NULL,
	initials nvarchar(20) NULL,
	nib nvarchar(50) NULL,
	nib2 nvarchar(50) NULL,
	nib3 nvarchar(50) NULL,
	nib4 nvarchar(50) NULL,
	companyNumber nvarchar(50) NULL,
	companyPhone nvarchar(50) NULL,
	companyMobilePhone nvarchar(50) NULL,
	companyEmail nvarchar(255) NULL,
	price decimal(18, 2) NULL,
	emergencyName1 nvarchar(255) NULL,
	emergencyPhone1 nvarchar(50) NULL,
	emergencyName2 nvarchar(255) NULL,
	emergencyPhone2 nvarchar(50) NULL,
	activeDirName nvarchar(100) NULL,
	bloodType nvarchar(10) NULL,
	numberProfessionalSituation nvarchar(50) NULL,
	professionalSituation nvarchar(100) NULL,
	publicFunctionJoinDate datetime NULL,
	pharmaceuticalAssociationRegistrationNumber nvarchar(50) NULL,
	pharmaceuticalAssociationProfessionalCard nvarchar(50) NULL,
	insuranceType nvarchar(100) NULL,
	insuranceCompany nvarchar(100) NULL,
	insurancePolicy nvarchar(50) NULL,
	insuranceStartDate datetime NOT NULL DEFAULT '1900-01-01',
	insuranceEndDate datetime NOT NULL DEFAULT '1900-01-01',
	dislocated bit NOT NULL DEFAULT 0,
	measure nvarchar(50) NULL,
	measureDescription nvarchar(255) NULL,
	humanResourcesArea nvarchar(50) NULL,
	humanResourcesAreaDescription nvarchar(255) NULL,
	humanResourcesSubarea nvarchar(50) NULL,
	humanResourcesSubareaDescription nvarchar(255) NULL,
	employeeGroup nvarchar(50) NULL,
	employeeGroupDescription nvarchar(255) NULL,
	employeeSubgroup nvarchar(50) NULL,
	employeeSubgroupDescription nvarchar(255) NULL,
	processingArea nvarchar(50) NULL,
	processingAreaDescription nvarchar(255) NULL,
	position nvarchar(50) NULL,
	positionDescription nvarchar(255) NULL,
	profession nvarchar(50) NULL,
	professionDescription nvarchar(255) NULL,
	active bit NULL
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
	idEmployeesApprovedRejected nvarchar(50) NULL,
	dateApprovedRejected datetime NULL,
	deleted nvarchar(50) NULL,
	idEmployeesDeleted nvarchar(50) NULL,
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
	idRoles uniqueidentifier NULL,
	automaticApproval bit NOT NULL DEFAULT 0,
	changePasswordNextLogin bit NOT NULL DEFAULT 0,
	adminApproval bit NOT NULL DEFAULT 0,
	need2FA bit NOT NULL DEFAULT 0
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

CREATE TABLE Countries (
	idCountries uniqueidentifier NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL
);

CREATE TABLE Cities (
	idCities uniqueidentifier NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL
);

CREATE TABLE AcademicDegrees (
	idAcademicDegrees uniqueidentifier NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL
);

CREATE TABLE WorkRegimes (
	idWorkRegimes uniqueidentifier NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL
);

CREATE TABLE IdentificationTypes (
	idIdentificationTypes uniqueidentifier NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL
);

CREATE TABLE GmtTimes (
	value nvarchar(50) NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL
);

CREATE TABLE EmployeesPackageHours (
	idEmployees uniqueidentifier NOT NULL,
	name nvarchar(100) NOT NULL,
	value nvarchar(255) NULL
);

CREATE TABLE EmployeesParameters (
	idEmployeesParameters uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NULL,
	name nvarchar(100) NULL,
	value nvarchar(255) NULL
);

CREATE TABLE EmployeesPictures (
	idEmployees uniqueidentifier NOT NULL,
	photo nvarchar(255) NOT NULL,
	picture image NULL
);

CREATE TABLE EmployeesSuperior (
	idEmployeeSuperior uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	idEmployeesSuperior uniqueidentifier NOT NULL,
	level int NULL,
	typeOfLevel nvarchar(50) NULL
);

CREATE TABLE EmployeesVacationsDays (
	idEmployeesVacationsDays uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	year int NULL,
	total int NULL,
	older int NULL,
	used int NULL
);

CREATE TABLE EmployeesNotAllowVacations (
	idEmployeesNotAllowVacations uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	startDate datetime NULL,
	endDate datetime NULL
);

CREATE TABLE Schedules (
	idSchedules uniqueidentifier NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL,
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

CREATE TABLE EmployeesProfile (
	idEmployeeProfile uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	idSchedules uniqueidentifier NOT NULL,
	dataInit datetime NULL,
	dataEnd datetime NULL
);

CREATE TABLE Services (
	idServices uniqueidentifier NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL
);

CREATE TABLE EmployeesServices (
	idEmployeesServices uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	idServices uniqueidentifier NOT NULL,
	startDate datetime NULL,
	endDate datetime NULL
);

CREATE TABLE Careers (
	idCareers uniqueidentifier NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL
);

CREATE TABLE EmployeesCareerFunction (
	idEmployeeCareerFunction uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	idCareers uniqueidentifier NOT NULL,
	careerStartDate datetime NULL,
	careerEndDate datetime NULL
);

CREATE TABLE EmployeesContingent (
	idEmployeesContingent uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	idReasons uniqueidentifier NOT NULL,
	startDate datetime NULL,
	endDate datetime NULL,
	balance decimal(18, 2) NULL,
	balanceUsed decimal(18, 2) NULL
);

CREATE TABLE EmployeesContingentValues (
	idEmployeesContingentValues uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployeesContingent uniqueidentifier NOT NULL,
	startDate datetime NULL,
	endDate datetime NULL,
	balance decimal(18, 2) NULL,
	balanceUsed decimal(18, 2) NULL
);

CREATE TABLE DocumentsType (
	idDocumentsType uniqueidentifier NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL
);

CREATE TABLE EmployeesDocumentsType (
	id uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	idDocumentsType uniqueidentifier NOT NULL
);

CREATE TABLE Documents (
	idDocuments uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	idDocumentsType uniqueidentifier NULL,
	name nvarchar(255) NULL,
	expirationDate datetime NULL
);

CREATE TABLE AptitudeExams (
	idAptitudeExams uniqueidentifier NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL
);

CREATE TABLE AptitudeExamsEmployee (
	idAptitudeExamsEmployee uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	idAptitudeExams uniqueidentifier NOT NULL,
	expirationDate datetime NULL,
	exameDate datetime NULL,
	description nvarchar(255) NULL
);

CREATE TABLE OperationalSkills (
	idOperationalSkills uniqueidentifier NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL
);

CREATE TABLE EmployeesOperationalSkills (
	idEmployeeOperationalSkill uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	idOperationalSkills uniqueidentifier NOT NULL,
	dateEnd datetime NULL
);

CREATE TABLE Skills (
	idSkills uniqueidentifier NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL
);

CREATE TABLE EmployeesSkills (
	idEmployeeSkill uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	idSkills uniqueidentifier NOT NULL,
	dateEnd datetime NULL
);

CREATE TABLE EmployeesContracts (
	idEmployeesContracts uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	name nvarchar(255) NULL,
	startDate datetime NULL,
	endDate datetime NULL
);

CREATE TABLE EmployeesWorkCity (
	idEmployeesWorkCity uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	idCities uniqueidentifier NOT NULL,
	startDate datetime NULL
);

CREATE TABLE Training (
	idTraining uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	name nvarchar(255) NULL,
	dateTraining datetime NULL,
	description nvarchar(255) NULL,
	numberOfHours int NULL
);

CREATE TABLE EmployeesAutomaticInsOuts (
	idEmployeesAutomaticInsOuts uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	beginDate datetime NULL,
	endDate datetime NULL,
	time nvarchar(5) NULL,
	daysToRepeat nvarchar(20) NULL,
	onlyAddIfHaveMovements bit NULL
);

CREATE TABLE RFIDCards (
	idRFIDCards uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	number nvarchar(50) NULL,
	active bit NULL
);

CREATE TABLE HoursPackage (
	idHoursPackage uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	month int NOT NULL,
	year int NOT NULL,
	balance int NULL
);

CREATE TABLE HoursPackageMovements (
	idHoursPackageMovements uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	date datetime NULL,
	minutes int NULL,
	approved int NULL
);

CREATE TABLE HoursPackageManualAdjustments (
	idHoursPackageManualAdjustments uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	month int NOT NULL,
	year int NOT NULL,
	balance int NULL
);

CREATE TABLE Zones (
	idZones uniqueidentifier NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL
);

CREATE TABLE EmployeesZones (
	idEmployeesZones uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	idZones uniqueidentifier NOT NULL
);

CREATE TABLE TaskManagement (
	idTaskManagement uniqueidentifier NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL
);

CREATE TABLE EmployeesTaskManagement (
	idEmployeesTaskManagement uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	idTaskManagement uniqueidentifier NOT NULL
);

CREATE TABLE SalaryType (
	idSalaryType uniqueidentifier NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL
);

CREATE TABLE EmployeesSalary (
	idEmployeesSalary uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NOT NULL,
	idSalaryType uniqueidentifier NOT NULL,
	date datetime NULL,
	value decimal(18, 2) NULL
);

CREATE TABLE TypeExtraHours (
	idTypeExtraHours uniqueidentifier NOT NULL PRIMARY KEY,
	name nvarchar(255) NULL
);

CREATE TABLE EmployeesTypeExtraHours (
	idEmployeesTypeExtraHours uniqueidentifier NOT NULL PRIMARY KEY,
	idEmployees uniqueidentifier NULL,
	idTypeExtraHoursByCountry uniqueidentifier NULL
);

CREATE TABLE Devices (
	idDevices uniqueidentifier NOT NULL PRIMARY KEY,
	type uniqueidentifier NULL,
	isAccessDevice bit NULL,
	isTimeDevice bit NULL,
	allMovsTimeAndAccess bit NULL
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
