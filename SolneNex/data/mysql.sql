-- Schema of the older layer's database (the "MySQL server"; MariaDB with lower_case_table_names=1,
-- so tblLecture and tbllecture are one table). Every table and column that CMD.cs, Common.cs and
-- the screens in Forms/ read or write. Loaded on every start: each statement may run again.
-- Dates are written by the program as yyyy-MM-dd text; year-only values ("2015") stay text.

CREATE TABLE IF NOT EXISTS tblapplication (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  AppNo VARCHAR(255),
  RefID VARCHAR(255),
  AcdYear VARCHAR(255),
  Degree VARCHAR(255),
  SName VARCHAR(255),
  Name VARCHAR(255),
  DOB DATE,
  Country VARCHAR(255),
  NIC VARCHAR(255),
  Address TEXT,
  TelHome VARCHAR(255),
  TelMobile VARCHAR(255),
  Email VARCHAR(255),
  Diocese VARCHAR(255),
  Marital VARCHAR(255),
  Status VARCHAR(255),
  Image VARCHAR(255),
  Date DATE
);

CREATE TABLE IF NOT EXISTS tblapplicationexinfo (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  AppNo VARCHAR(255),
  RefID VARCHAR(255),
  OLYear VARCHAR(255),
  OLAdmitionNo VARCHAR(255),
  English VARCHAR(255),
  Maths VARCHAR(255),
  Science VARCHAR(255),
  Language VARCHAR(255),
  ALYear VARCHAR(255),
  ALAdmitionNo VARCHAR(255),
  Secton VARCHAR(255),
  ALRslt VARCHAR(255),
  CerIn VARCHAR(255),
  CerYear VARCHAR(255),
  CerInst VARCHAR(255),
  DipIn VARCHAR(255),
  DipYear VARCHAR(255),
  DipInst VARCHAR(255),
  DegIn VARCHAR(255),
  DegYear VARCHAR(255),
  DegInst VARCHAR(255),
  Department VARCHAR(255),
  Organization VARCHAR(255),
  Designation VARCHAR(255),
  Duration VARCHAR(255),
  Semester VARCHAR(255),
  Month VARCHAR(255),
  Total VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblstudentregstration (
  RegNo VARCHAR(255),
  AppNo VARCHAR(255),
  DID VARCHAR(255),
  AcadamicYear VARCHAR(255),
  Degree VARCHAR(255),
  SName VARCHAR(255),
  Name VARCHAR(255),
  DOB DATE,
  Country VARCHAR(255),
  NIC VARCHAR(255),
  Address TEXT,
  TelHome VARCHAR(255),
  TelMobile VARCHAR(255),
  Email VARCHAR(255),
  Diocese VARCHAR(255),
  Marital VARCHAR(255),
  Status VARCHAR(255),
  Image VARCHAR(255),
  Date DATE,
  CompleteDate DATE,
  Sync VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblstudentregstrationexinfo (
  RegNo VARCHAR(255),
  OLYear VARCHAR(255),
  OLAdmitionNo VARCHAR(255),
  English VARCHAR(255),
  Maths VARCHAR(255),
  Science VARCHAR(255),
  Language VARCHAR(255),
  ALYear VARCHAR(255),
  ALAdmitionNo VARCHAR(255),
  Secton VARCHAR(255),
  ALRslt VARCHAR(255),
  CerIn VARCHAR(255),
  CerYear VARCHAR(255),
  CerInst VARCHAR(255),
  DipIn VARCHAR(255),
  DipYear VARCHAR(255),
  DipInst VARCHAR(255),
  DegIn VARCHAR(255),
  DegYear VARCHAR(255),
  DegInst VARCHAR(255),
  Department VARCHAR(255),
  Organization VARCHAR(255),
  Designation VARCHAR(255),
  Duration VARCHAR(255),
  Semester VARCHAR(255),
  Month VARCHAR(255),
  Total VARCHAR(255),
  Sync VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblsubjectsetup (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  Academic_Year VARCHAR(255),
  Semester VARCHAR(255),
  Subject VARCHAR(255),
  Subject_Code VARCHAR(255),
  Degree VARCHAR(255),
  Category VARCHAR(255),
  Ects VARCHAR(255),
  Status INT,
  Comment TEXT,
  View VARCHAR(255),
  Sync VARCHAR(255),
  Teller VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tbltmpsubject (
  Academic_Year VARCHAR(255),
  Semester VARCHAR(255),
  Subject VARCHAR(255),
  Subject_Code VARCHAR(255),
  Degree VARCHAR(255),
  Category VARCHAR(255),
  Ects VARCHAR(255),
  Status INT,
  Comment TEXT,
  View VARCHAR(255),
  Teller VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblsubjectassign (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  DegreeCode VARCHAR(255),
  Semester VARCHAR(255),
  Subject VARCHAR(255),
  Day VARCHAR(255),
  Period VARCHAR(255),
  AcademicYear VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblsubjectmarkcal (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  Degree VARCHAR(255),
  Academic_Year VARCHAR(255),
  Subject VARCHAR(255),
  SubjectCode VARCHAR(255),
  Sub1 VARCHAR(255),
  Sub2 VARCHAR(255),
  Sub3 VARCHAR(255),
  Sub4 VARCHAR(255),
  Op1 VARCHAR(255),
  op2 VARCHAR(255),
  Value VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tbldegree (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  Degree VARCHAR(255),
  DegreeCode VARCHAR(255),
  Note TEXT,
  Sync VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblperiodschedule (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  DegreeCode VARCHAR(255),
  Degree VARCHAR(255),
  AcademicYear VARCHAR(255),
  Semester VARCHAR(255),
  Day VARCHAR(255),
  Period VARCHAR(255),
  TimeFrom VARCHAR(255),
  TimeTo VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblexamsetup (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  Year VARCHAR(255),
  Semester VARCHAR(255),
  Exam VARCHAR(255),
  Note TEXT,
  Degree VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblexamschedule (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  Degree VARCHAR(255),
  AcademicYear VARCHAR(255),
  Semester VARCHAR(255),
  Exam VARCHAR(255),
  Date DATE,
  Comment TEXT
);

CREATE TABLE IF NOT EXISTS tblexamapplication (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  RegNo VARCHAR(255),
  AcadamicYear VARCHAR(255),
  Date DATE,
  Exam VARCHAR(255),
  Semester VARCHAR(255),
  Degree VARCHAR(255),
  Name VARCHAR(255),
  SName VARCHAR(255),
  NIC VARCHAR(255),
  Status VARCHAR(255),
  Code VARCHAR(255),
  Type VARCHAR(255),
  ExamCode VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblexamaddmission (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  RegNo VARCHAR(255),
  AcadamicYear VARCHAR(255),
  Date DATE,
  Exam VARCHAR(255),
  Semester VARCHAR(255),
  Degree VARCHAR(255),
  Name VARCHAR(255),
  SName VARCHAR(255),
  NIC VARCHAR(255),
  Status VARCHAR(255),
  Code VARCHAR(255),
  Type VARCHAR(255),
  ExamCode VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblexamresult (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  RegNo VARCHAR(255),
  Exam VARCHAR(255),
  Marks VARCHAR(255),
  Degree VARCHAR(255),
  Semester VARCHAR(255),
  Date DATE,
  Code VARCHAR(255),
  Academic_Year VARCHAR(255),
  Type VARCHAR(255),
  ExamCode VARCHAR(255),
  Year VARCHAR(255),
  Sync VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblassignment (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  Degree VARCHAR(255),
  Academic_Year VARCHAR(255),
  Semester VARCHAR(255),
  Subject VARCHAR(255),
  Assessment VARCHAR(255),
  SerialNo VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblassessmentmarks (
  RegNo VARCHAR(255),
  Assessment VARCHAR(255),
  Marks VARCHAR(255),
  Degree VARCHAR(255),
  Date DATE
);

CREATE TABLE IF NOT EXISTS tblthesis (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  ThesisNo VARCHAR(255),
  RegNo VARCHAR(255),
  Auther VARCHAR(255),
  Title TEXT,
  Guide VARCHAR(255),
  Mehodology VARCHAR(255),
  FSP VARCHAR(255),
  Faculty VARCHAR(255),
  Specilization VARCHAR(255),
  Defence VARCHAR(255),
  Type VARCHAR(255),
  Comment TEXT,
  Sync VARCHAR(255),
  Date DATE
);

CREATE TABLE IF NOT EXISTS tblthesismarks (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  ThesisNo VARCHAR(255),
  RegNo VARCHAR(255),
  Auther VARCHAR(255),
  Title TEXT,
  Guide VARCHAR(255),
  Reader01 VARCHAR(255),
  Reader02 VARCHAR(255),
  GuideMark INT,
  Reader01Mark INT,
  Reader02Mark INT,
  Total INT,
  Sync VARCHAR(255),
  Date DATE
);

CREATE TABLE IF NOT EXISTS tbllectiocoram (
  RegNo VARCHAR(255),
  Name VARCHAR(255),
  Moderator VARCHAR(255),
  Date DATE,
  Time VARCHAR(255),
  SysGuiMark INT,
  SysRdr1Mark INT,
  SysRdr2Mark INT,
  HisGuiMark INT,
  HisRdr1Mark INT,
  HisRdr2Mark INT,
  Examiner1 VARCHAR(255),
  Examiner2 VARCHAR(255),
  Examiner3 VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblissuecertificate (
  RegNo VARCHAR(255),
  IssueDate DATE,
  PortNo VARCHAR(255),
  Year VARCHAR(255),
  Type VARCHAR(255),
  PCount VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tbllibraryattendance (
  Date DATE,
  Time VARCHAR(255),
  DID VARCHAR(255),
  Type VARCHAR(255),
  Remark TEXT,
  Mode INT,
  PA VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblattendancecount (
  RegNo VARCHAR(255),
  Degree VARCHAR(255),
  Academic_Year VARCHAR(255),
  Semester VARCHAR(255),
  Period VARCHAR(255),
  TimeFrom VARCHAR(255),
  TimeTo VARCHAR(255),
  Day VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblpayment (
  RegNo VARCHAR(255),
  Name VARCHAR(255),
  Category VARCHAR(255),
  Semester VARCHAR(255),
  Month VARCHAR(255),
  Description TEXT,
  Amount DOUBLE
);

CREATE TABLE IF NOT EXISTS tblholiday (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  Date DATE,
  Tag VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblupdate (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  Date DATE
);

CREATE TABLE IF NOT EXISTS tblwebuser (
  Username VARCHAR(255),
  Password VARCHAR(255),
  AcademicYear VARCHAR(255),
  RegNo VARCHAR(255),
  Type VARCHAR(255),
  Status VARCHAR(255),
  Sync VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tbllecture (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  RegNo VARCHAR(255),
  Title VARCHAR(255),
  Surname VARCHAR(255),
  Name VARCHAR(255),
  Address TEXT,
  Designation VARCHAR(255),
  MobileTel VARCHAR(255),
  ResidanceTel VARCHAR(255),
  Fax VARCHAR(255),
  Email VARCHAR(255),
  Type VARCHAR(255),
  Image VARCHAR(255),
  DID VARCHAR(255),
  Nationality VARCHAR(255),
  DOB VARCHAR(255),
  Web VARCHAR(255),
  NIC VARCHAR(255),
  Passport VARCHAR(255),
  CivilStatus VARCHAR(255),
  Department VARCHAR(255),
  Congregation VARCHAR(255),
  Province VARCHAR(255),
  Diocese VARCHAR(255),
  Religion VARCHAR(255),
  Sync VARCHAR(255),
  Status VARCHAR(255),
  Teller VARCHAR(255),
  Date DATE
);

CREATE TABLE IF NOT EXISTS tbllectureassign (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  RegNo VARCHAR(255),
  LecName VARCHAR(255),
  Degree VARCHAR(255),
  Semester VARCHAR(255),
  Subject VARCHAR(255),
  SubjectCode VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tbllec_academicquali (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  RegNo VARCHAR(255),
  Type VARCHAR(255),
  Subject VARCHAR(255),
  Institute VARCHAR(255),
  Year VARCHAR(255),
  Comment TEXT,
  Date DATE,
  Teller VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tbllec_professionalquali (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  RegNo VARCHAR(255),
  Description TEXT,
  Comment TEXT,
  Year VARCHAR(255),
  Date DATE,
  Teller VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tbllec_careerinfo (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  RegNo VARCHAR(255),
  Type VARCHAR(255),
  Subject VARCHAR(255),
  Institute VARCHAR(255),
  Year VARCHAR(255),
  Comment TEXT,
  Date DATE,
  Teller VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tbllec_employment (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  RegNo VARCHAR(255),
  Type VARCHAR(255),
  Organization VARCHAR(255),
  Department VARCHAR(255),
  Designation VARCHAR(255),
  JoinDate DATE,
  TerminatedDate DATE,
  Date DATE,
  Teller VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tbllec_expertise (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  RegNo VARCHAR(255),
  Field VARCHAR(255),
  Description TEXT,
  Comment TEXT,
  Year VARCHAR(255),
  Date DATE,
  Teller VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tbllec_research (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  RegNo VARCHAR(255),
  Research TEXT,
  Time TEXT,
  Title VARCHAR(255),
  Location VARCHAR(255),
  Institute VARCHAR(255),
  Organization VARCHAR(255),
  Capacity VARCHAR(255),
  Date DATE,
  Teller VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tbllec_consultancy (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  RegNo VARCHAR(255),
  Area VARCHAR(255),
  Place VARCHAR(255),
  Country VARCHAR(255),
  Year VARCHAR(255),
  Date DATE,
  Teller VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tbllec_publications (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  RegNo VARCHAR(255),
  Description TEXT,
  Comment TEXT,
  Year VARCHAR(255),
  Date DATE,
  Teller VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tbllec_resabstraction (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  RegNo VARCHAR(255),
  Description TEXT,
  Comment TEXT,
  Year VARCHAR(255),
  Date DATE,
  Teller VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tbllec_officeinfo (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  RegNo VARCHAR(255),
  Panel VARCHAR(255),
  IntevDate VARCHAR(255),
  CommencementDate VARCHAR(255),
  Remuneration VARCHAR(255),
  RemunerationType VARCHAR(255),
  Comment TEXT,
  Date DATE,
  Teller VARCHAR(255),
  NICCopy VARCHAR(255),
  Photo VARCHAR(255),
  Certificate VARCHAR(255),
  Tor VARCHAR(255),
  Award VARCHAR(255),
  AccountName VARCHAR(255),
  AccountNo VARCHAR(255),
  Branch VARCHAR(255),
  BankName VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tblcompany (
  CompanyName VARCHAR(255),
  Address TEXT,
  Address2 TEXT,
  Tel VARCHAR(255),
  Web VARCHAR(255),
  Email VARCHAR(255),
  Logo LONGBLOB
);

CREATE TABLE IF NOT EXISTS tbllicense (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  ProductID VARCHAR(255),
  Serial VARCHAR(255),
  Status VARCHAR(255),
  InstallDate DATE,
  ExpireDate DATE,
  Remain VARCHAR(255),
  LastOpen DATE
);

CREATE TABLE IF NOT EXISTS tbldbbackup (
  Date DATE,
  FileL VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS tbltest (
  TestCode VARCHAR(255),
  TestName VARCHAR(255),
  Specimen VARCHAR(255),
  Tube VARCHAR(255),
  Price DOUBLE
);
