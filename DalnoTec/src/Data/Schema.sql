-- Base schema of a DalnoTec year database and the rows start-up and the forms need.
-- MyConnection.Query() puts CREATE DATABASE / USE in front; every statement may run again on
-- each start (IF NOT EXISTS, INSERT IGNORE).

CREATE TABLE IF NOT EXISTS `type_acc` (
  `TID` INT NOT NULL PRIMARY KEY,
  `Name` VARCHAR(100) NULL,
  `NameAr` VARCHAR(100) NULL,
  `GenID` INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS `type_tranx` (
  `TranxID` INT NOT NULL PRIMARY KEY,
  `TranxCat` INT NOT NULL DEFAULT 0,
  `ar` VARCHAR(100) NULL,
  `en` VARCHAR(100) NULL,
  `Comments` VARCHAR(255) NULL
);

CREATE TABLE IF NOT EXISTS `type_history` (
  `ID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `English` VARCHAR(100) NULL,
  `Other` VARCHAR(100) NULL
);

CREATE TABLE IF NOT EXISTS `accounts` (
  `AID` INT NOT NULL PRIMARY KEY,
  `TID` INT NOT NULL,
  `Name` VARCHAR(150) NULL,
  `Mobile` VARCHAR(50) NULL,
  `Phone` VARCHAR(50) NULL,
  `Address` VARCHAR(255) NULL,
  `Email` VARCHAR(100) NULL,
  `Notes` TEXT NULL,
  `Active` INT NOT NULL DEFAULT 1,
  `Percentage` DOUBLE NOT NULL DEFAULT 0,
  `Debit` DOUBLE NOT NULL DEFAULT 0,
  `Credit` DOUBLE NOT NULL DEFAULT 0,
  `Balance` DOUBLE NOT NULL DEFAULT 0,
  FOREIGN KEY (`TID`) REFERENCES `type_acc` (`TID`)
);

CREATE TABLE IF NOT EXISTS `categories` (
  `ID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Name` VARCHAR(100) NULL,
  `ShowInStock` INT NOT NULL DEFAULT 1,
  `Type` INT NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS `account_category` (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `AccountId` INT NULL,
  `CategoryId` INT NULL,
  `Percentage` DOUBLE NULL,
  FOREIGN KEY (`AccountId`) REFERENCES `accounts` (`AID`),
  FOREIGN KEY (`CategoryId`) REFERENCES `categories` (`ID`)
);

CREATE TABLE IF NOT EXISTS `clinic_system` (
  `ID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY
);

CREATE TABLE IF NOT EXISTS `contacts` (
  `ID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Name` VARCHAR(150) NULL,
  `Address` VARCHAR(255) NULL,
  `Notes` TEXT NULL
);

CREATE TABLE IF NOT EXISTS `currencies` (
  `ID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Name` VARCHAR(50) NULL,
  `Rate` DOUBLE NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS `departments` (
  `ID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Name` VARCHAR(150) NULL,
  `Notes` TEXT NULL
);

CREATE TABLE IF NOT EXISTS `users` (
  `UID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Username` VARCHAR(50) NULL,
  `Password` VARCHAR(100) NULL,
  `Active` INT NOT NULL DEFAULT 1,
  `Privilege` TEXT NULL
);

CREATE TABLE IF NOT EXISTS `histories` (
  `HID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `TypeId` INT NOT NULL DEFAULT 0,
  `TranxId` INT NOT NULL DEFAULT 0,
  `Date` DATE NOT NULL,
  `Time` TIME NOT NULL,
  `Ref` INT NOT NULL DEFAULT 0,
  `FromValue` VARCHAR(255) NULL,
  `ToValue` VARCHAR(255) NULL,
  `UID` INT NOT NULL DEFAULT 0,
  `ObjID` VARCHAR(50) NULL,
  `Name` VARCHAR(150) NULL,
  `Note` TEXT NULL
);

CREATE TABLE IF NOT EXISTS `images` (
  `ID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Date` DATETIME NOT NULL,
  `AID` INT NOT NULL,
  `TranxNb` VARCHAR(50) NULL,
  `Name` VARCHAR(150) NULL,
  `Path` VARCHAR(500) NULL,
  `Description` VARCHAR(255) NULL,
  `Note` TEXT NULL,
  FOREIGN KEY (`AID`) REFERENCES `accounts` (`AID`)
);

CREATE TABLE IF NOT EXISTS `journals` (
  `TranxNb` VARCHAR(50) NOT NULL PRIMARY KEY,
  `Ref` INT NOT NULL DEFAULT 0,
  `TranxID` INT NOT NULL,
  `Date` DATE NOT NULL,
  `DueDate` DATE NOT NULL,
  `Amount` DOUBLE NOT NULL DEFAULT 0,
  `CurrID` INT NOT NULL,
  `CurrRate` DOUBLE NOT NULL DEFAULT 1,
  `AID` INT NOT NULL,
  `AAID` INT NOT NULL,
  `UID` INT NOT NULL,
  `Notes` TEXT NULL,
  `CurrRate2` DOUBLE NOT NULL DEFAULT 1,
  FOREIGN KEY (`TranxID`) REFERENCES `type_tranx` (`TranxID`),
  FOREIGN KEY (`CurrID`) REFERENCES `currencies` (`ID`),
  FOREIGN KEY (`AID`) REFERENCES `accounts` (`AID`),
  FOREIGN KEY (`AAID`) REFERENCES `accounts` (`AID`),
  FOREIGN KEY (`UID`) REFERENCES `users` (`UID`)
);

CREATE TABLE IF NOT EXISTS `invoices` (
  `TranxNb` VARCHAR(50) NOT NULL PRIMARY KEY,
  `Ref` INT NOT NULL DEFAULT 0,
  `TranxID` INT NOT NULL,
  `Date` DATE NOT NULL,
  `DueDate` DATE NOT NULL,
  `Notes` TEXT NULL,
  `AID` INT NOT NULL,
  `AAID` INT NOT NULL,
  `CurrID` INT NOT NULL,
  `CurrRate` DOUBLE NOT NULL DEFAULT 1,
  `Gross` DOUBLE NOT NULL DEFAULT 0,
  `Discount` DOUBLE NOT NULL DEFAULT 0,
  `Others` DOUBLE NOT NULL DEFAULT 0,
  `Vat` DOUBLE NOT NULL DEFAULT 0,
  `Total` DOUBLE NOT NULL DEFAULT 0,
  `Closed` INT NOT NULL DEFAULT 0,
  `UID` INT NOT NULL,
  `Dept_ID` INT NOT NULL,
  `Contact_ID` INT NOT NULL,
  `Doctor_ID` INT NOT NULL DEFAULT 0,
  `Percentage` DOUBLE NOT NULL DEFAULT 0,
  `Vat_ID` INT NOT NULL DEFAULT 0,
  `CurrRate2` DOUBLE NOT NULL DEFAULT 1,
  FOREIGN KEY (`TranxNb`) REFERENCES `journals` (`TranxNb`),
  FOREIGN KEY (`TranxID`) REFERENCES `type_tranx` (`TranxID`),
  FOREIGN KEY (`AID`) REFERENCES `accounts` (`AID`),
  FOREIGN KEY (`AAID`) REFERENCES `accounts` (`AID`),
  FOREIGN KEY (`CurrID`) REFERENCES `currencies` (`ID`),
  FOREIGN KEY (`UID`) REFERENCES `users` (`UID`),
  FOREIGN KEY (`Dept_ID`) REFERENCES `departments` (`ID`),
  FOREIGN KEY (`Contact_ID`) REFERENCES `contacts` (`ID`)
);

CREATE TABLE IF NOT EXISTS `vouchers` (
  `TranxNb` VARCHAR(50) NOT NULL PRIMARY KEY,
  `Ref` INT NOT NULL DEFAULT 0,
  `TranxID` INT NOT NULL,
  `Date` DATE NOT NULL,
  `DueDate` DATE NOT NULL,
  `Amount` DOUBLE NOT NULL DEFAULT 0,
  `AID` INT NOT NULL,
  `AAID` INT NOT NULL,
  `CurrID` INT NOT NULL,
  `CurrRate` DOUBLE NOT NULL DEFAULT 1,
  `CheckNum` VARCHAR(50) NULL,
  `Bank` VARCHAR(100) NULL,
  `Notes` TEXT NULL,
  `UID` INT NOT NULL,
  `Dept_ID` INT NOT NULL,
  `Contact_ID` INT NOT NULL,
  `InvoiceNb` VARCHAR(50) NULL,
  `CurrRate2` DOUBLE NOT NULL DEFAULT 1,
  FOREIGN KEY (`TranxNb`) REFERENCES `journals` (`TranxNb`),
  FOREIGN KEY (`TranxID`) REFERENCES `type_tranx` (`TranxID`),
  FOREIGN KEY (`AID`) REFERENCES `accounts` (`AID`),
  FOREIGN KEY (`AAID`) REFERENCES `accounts` (`AID`),
  FOREIGN KEY (`CurrID`) REFERENCES `currencies` (`ID`),
  FOREIGN KEY (`UID`) REFERENCES `users` (`UID`),
  FOREIGN KEY (`Dept_ID`) REFERENCES `departments` (`ID`),
  FOREIGN KEY (`Contact_ID`) REFERENCES `contacts` (`ID`)
);

CREATE TABLE IF NOT EXISTS `saccount` (
  `ID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `TranxNb` VARCHAR(50) NOT NULL,
  `Ref` INT NOT NULL DEFAULT 0,
  `TranxID` INT NOT NULL,
  `AID` INT NOT NULL,
  `Debit` DOUBLE NOT NULL DEFAULT 0,
  `Credit` DOUBLE NOT NULL DEFAULT 0,
  `Notes` TEXT NULL,
  `Date` DATE NOT NULL,
  `DueDate` DATE NOT NULL,
  `CurrID` INT NOT NULL,
  `CurrRate` DOUBLE NOT NULL DEFAULT 1,
  `Dept_ID` INT NOT NULL,
  `Contact_ID` INT NOT NULL,
  `CurrRate2` DOUBLE NOT NULL DEFAULT 1,
  FOREIGN KEY (`TranxNb`) REFERENCES `journals` (`TranxNb`),
  FOREIGN KEY (`TranxID`) REFERENCES `type_tranx` (`TranxID`),
  FOREIGN KEY (`AID`) REFERENCES `accounts` (`AID`),
  FOREIGN KEY (`CurrID`) REFERENCES `currencies` (`ID`),
  FOREIGN KEY (`Dept_ID`) REFERENCES `departments` (`ID`),
  FOREIGN KEY (`Contact_ID`) REFERENCES `contacts` (`ID`)
);

CREATE TABLE IF NOT EXISTS `stocks` (
  `Item` VARCHAR(50) NOT NULL PRIMARY KEY,
  `Description` VARCHAR(255) NULL,
  `Description2` VARCHAR(255) NULL,
  `Category_ID` INT NOT NULL,
  `SubCat1_ID` INT NULL,
  `SubCat2_ID` INT NULL,
  `Qty` DOUBLE NOT NULL DEFAULT 0,
  `MinQty` DOUBLE NOT NULL DEFAULT 0,
  `Color` VARCHAR(20) NULL,
  `Cost_Price` DOUBLE NOT NULL DEFAULT 0,
  `Sale_Price` DOUBLE NOT NULL DEFAULT 0,
  `VatPerc` DOUBLE NOT NULL DEFAULT 0,
  `DiscountPerc` DOUBLE NOT NULL DEFAULT 0,
  `IsService` INT NOT NULL DEFAULT 0,
  `Image` VARCHAR(500) NULL,
  `Duration` INT NOT NULL DEFAULT 0,
  -- no keys on the sub-categories: the item editor stores 0 when none is chosen
  FOREIGN KEY (`Category_ID`) REFERENCES `categories` (`ID`)
);

CREATE TABLE IF NOT EXISTS `items` (
  `ID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `TranxNb` VARCHAR(50) NOT NULL,
  `Ref` INT NOT NULL DEFAULT 0,
  `TranxID` INT NOT NULL,
  `Date` DATE NOT NULL,
  `Item` VARCHAR(50) NULL,
  `Qty` DOUBLE NOT NULL DEFAULT 0,
  `CurrID` INT NOT NULL,
  `CurrRate` DOUBLE NOT NULL DEFAULT 1,
  `CostLC` DOUBLE NOT NULL DEFAULT 0,
  `UnitPrice` DOUBLE NOT NULL DEFAULT 0,
  `Subtotal` DOUBLE NOT NULL DEFAULT 0,
  `DiscountPerc` DOUBLE NOT NULL DEFAULT 0,
  `Total` DOUBLE NOT NULL DEFAULT 0,
  `VatPerc` DOUBLE NOT NULL DEFAULT 0,
  `VatAmount` DOUBLE NOT NULL DEFAULT 0,
  `NovTotal` DOUBLE NOT NULL DEFAULT 0,
  `DrQty` DOUBLE NOT NULL DEFAULT 0,
  `CrQty` DOUBLE NOT NULL DEFAULT 0,
  `AID` INT NOT NULL,
  `UID` INT NOT NULL,
  `Notes` TEXT NULL,
  `Dept_ID` INT NOT NULL,
  `Contact_ID` INT NOT NULL,
  `CurrRate2` DOUBLE NOT NULL DEFAULT 1,
  FOREIGN KEY (`TranxNb`) REFERENCES `invoices` (`TranxNb`),
  FOREIGN KEY (`TranxID`) REFERENCES `type_tranx` (`TranxID`),
  FOREIGN KEY (`Item`) REFERENCES `stocks` (`Item`),
  FOREIGN KEY (`CurrID`) REFERENCES `currencies` (`ID`),
  FOREIGN KEY (`AID`) REFERENCES `accounts` (`AID`),
  FOREIGN KEY (`UID`) REFERENCES `users` (`UID`),
  FOREIGN KEY (`Dept_ID`) REFERENCES `departments` (`ID`),
  FOREIGN KEY (`Contact_ID`) REFERENCES `contacts` (`ID`)
);

CREATE TABLE IF NOT EXISTS `schedules` (
  `ID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `AID` INT NOT NULL,
  `ServiceID` VARCHAR(50) NULL,
  `Date` DATETIME NOT NULL,
  `StartTime` DATETIME NOT NULL,
  `EndTime` DATETIME NOT NULL,
  `Notes` TEXT NULL,
  `Active` INT NOT NULL DEFAULT 1,
  `Color` VARCHAR(20) NULL,
  `Paid` INT NOT NULL DEFAULT 0,
  `TranxNb` VARCHAR(50) NULL,
  `Reminder` INT NOT NULL DEFAULT 0,
  `Canceled` INT NOT NULL DEFAULT 0,
  FOREIGN KEY (`AID`) REFERENCES `accounts` (`AID`),
  FOREIGN KEY (`ServiceID`) REFERENCES `stocks` (`Item`)
);

CREATE TABLE IF NOT EXISTS `profiles` (
  `ID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `AID` INT NOT NULL,
  `StartDate` DATETIME NOT NULL,
  `DOB` DATETIME NOT NULL,
  `Occupation` VARCHAR(100) NULL,
  `MaritalStatus` VARCHAR(50) NULL,
  `NbChildren` VARCHAR(20) NULL,
  `SpouseName` VARCHAR(150) NULL,
  `Referral` VARCHAR(150) NULL,
  `Exercise` VARCHAR(100) NULL,
  `Smoking` VARCHAR(100) NULL,
  `Alcohol` VARCHAR(100) NULL,
  `Vitamins` VARCHAR(255) NULL,
  `Notes` TEXT NULL,
  `Gender` VARCHAR(20) NULL,
  FOREIGN KEY (`AID`) REFERENCES `accounts` (`AID`)
);

CREATE TABLE IF NOT EXISTS `profile_medical` (
  `ID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `AID` INT NOT NULL,
  `MajorIllness` VARCHAR(255) NULL,
  `RecentSurgery` VARCHAR(255) NULL,
  `Allergies` VARCHAR(255) NULL,
  `Medication` VARCHAR(255) NULL,
  `Cancer` VARCHAR(255) NULL,
  `Diabetes` VARCHAR(255) NULL,
  `ThyroidImbalance` VARCHAR(255) NULL,
  `HighLowBloodPressure` VARCHAR(255) NULL,
  `Others` VARCHAR(255) NULL,
  FOREIGN KEY (`AID`) REFERENCES `accounts` (`AID`)
);

CREATE TABLE IF NOT EXISTS `nexts` (
  `ID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `NextAutoNb` INT NOT NULL DEFAULT 1000001,
  `AutoNbLetter` VARCHAR(10) NULL
);

CREATE TABLE IF NOT EXISTS `next_barcode` (
  `ID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `NextBarcode` INT NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS `options` (
  `ID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `CashID` INT NOT NULL DEFAULT 0,
  `SalesID` INT NOT NULL DEFAULT 0,
  `PurchasesID` INT NOT NULL DEFAULT 0,
  `ExpensesID` INT NOT NULL DEFAULT 0,
  `IncomeID` INT NOT NULL DEFAULT 0,
  `StockID` INT NOT NULL DEFAULT 0,
  `PurchaseVatID` INT NOT NULL DEFAULT 0,
  `SalesVatID` INT NOT NULL DEFAULT 0,
  `VatType` VARCHAR(20) NULL
);

CREATE TABLE IF NOT EXISTS `privileges` (
  `ID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Type` INT NOT NULL DEFAULT 0,
  `En` VARCHAR(100) NULL,
  `Other` VARCHAR(100) NULL
);

CREATE TABLE IF NOT EXISTS `reports` (
  `ID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Name` VARCHAR(100) NULL,
  `Path` VARCHAR(500) NULL
);

CREATE TABLE IF NOT EXISTS `settings` (
  `ID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Company` VARCHAR(150) NOT NULL DEFAULT '',
  `Address` VARCHAR(255) NULL,
  `Mobile` VARCHAR(50) NULL,
  `Phone` VARCHAR(50) NULL,
  `Email` VARCHAR(100) NULL,
  `Fax` VARCHAR(50) NULL,
  `Logo` LONGBLOB NULL,
  `Website` VARCHAR(150) NULL
);

CREATE TABLE IF NOT EXISTS `translations` (
  `ID` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Key` VARCHAR(100) NULL,
  `English` VARCHAR(255) NULL,
  `Other` VARCHAR(255) NULL
);

-- Seed rows. Account numbers start with their type code (the reports read types by prefix).
INSERT IGNORE INTO `type_acc` (`TID`, `Name`, `NameAr`, `GenID`) VALUES
  (101, 'Capital', 'رأس المال', 1),
  (121, 'Profit', 'الأرباح', 1),
  (226, 'Assets', 'الأصول', 2),
  (370, 'Stock', 'المخزون', 3),
  (401, 'Supplier', 'المورّدون', 4),
  (409, 'Therapist', 'المعالجون', 4),
  (411, 'Customer', 'الزبائن', 4),
  (421, 'Staff Payable', 'مستحقات الموظفين', 4),
  (428, 'Employee', 'الموظفون', 4),
  (442, 'Vat', 'الضريبة على القيمة المضافة', 4),
  (461, 'Partners', 'الشركاء', 4),
  (463, 'Other Debtors', 'مدينون آخرون', 4),
  (465, 'Other Creditors', 'دائنون آخرون', 4),
  (468, 'Accruals', 'مستحقات', 4),
  (471, 'Suspense', 'حسابات انتقالية', 4),
  (512, 'Bank', 'المصرف', 5),
  (530, 'Cash', 'الصندوق', 5),
  (601, 'Purchase', 'المشتريات', 6),
  (626, 'Expense', 'المصاريف', 6),
  (651, 'Depreciation', 'الاستهلاكات', 6),
  (701, 'Sales', 'المبيعات', 7),
  (778, 'Income', 'الإيرادات', 7);

INSERT IGNORE INTO `type_tranx` (`TranxID`, `TranxCat`, `ar`, `en`, `Comments`) VALUES
  (1, 1, 'فاتورة مبيع', 'Sales', ''),
  (2, 1, 'مرتجع مبيع', 'Return Sales', ''),
  (3, 1, 'فاتورة شراء', 'Purchase', ''),
  (4, 1, 'مرتجع شراء', 'Return Purchase', ''),
  (5, 1, 'إخراج مخزون', 'Adjust Out', ''),
  (6, 1, 'إدخال مخزون', 'Adjust In', ''),
  (7, 1, 'كمية افتتاحية', 'Opening Qty', ''),
  (12, 1, 'طلبية مبيع', 'Sales Order', ''),
  (13, 1, 'طلبية شراء', 'Purchase Order', ''),
  (20, 2, 'دفع', 'Pay', ''),
  (22, 2, 'قبض', 'Receipt', ''),
  (24, 2, 'مصروف', 'Expense', ''),
  (25, 2, 'إيراد', 'Income', ''),
  (26, 3, 'قيد يومية', 'Journal Entry', ''),
  (27, 3, 'رصيد افتتاحي', 'Opening Balance', '');

INSERT IGNORE INTO `currencies` (`ID`, `Name`, `Rate`) VALUES (1, 'LBP', 1), (2, 'USD', 1500);
INSERT IGNORE INTO `departments` (`ID`, `Name`, `Notes`) VALUES (1, 'General', '');
INSERT IGNORE INTO `contacts` (`ID`, `Name`, `Address`, `Notes`) VALUES (1, 'General', '', '');
INSERT IGNORE INTO `categories` (`ID`, `Name`, `ShowInStock`, `Type`) VALUES (1, 'General', 1, 1);
INSERT IGNORE INTO `privileges` (`ID`, `Type`, `En`, `Other`) VALUES
  (100, 1, 'Account: Add', ''),
  (101, 1, 'Account: Delete', ''),
  (102, 1, 'Account: Edit', ''),
  (103, 1, 'Account: View', ''),
  (104, 1, 'Account: View Transactions', ''),
  (105, 1, 'Account: Journals', ''),
  (106, 1, 'Account: Statements', ''),
  (107, 1, 'Account: Worker Add', ''),
  (108, 1, 'Account: Worker View', ''),
  (109, 1, 'Account: Client Add', ''),
  (1010, 1, 'Account: Client View', ''),
  (1011, 1, 'Account: Supplier Add', ''),
  (1012, 1, 'Account: Supplier View', ''),
  (1013, 1, 'Account: Cash View', ''),
  (1014, 1, 'Account: Therapist View', ''),
  (1015, 1, 'Account: Income View', ''),
  (1016, 1, 'Account: Expense View', ''),
  (120, 2, 'Invoice: View', ''),
  (121, 2, 'Invoice: Sales', ''),
  (122, 2, 'Invoice: RSales', ''),
  (123, 2, 'Invoice: Purchase', ''),
  (124, 2, 'Invoice: RPurchase', ''),
  (125, 2, 'Invoice: Adjust In', ''),
  (126, 2, 'Invoice: Adjust Out', ''),
  (127, 2, 'Invoice: Opening Qty', ''),
  (1211, 2, 'Invoice: Allow Edit Opened Invoice', ''),
  (1212, 2, 'Invoice: Allow Delete', ''),
  (1213, 2, 'Invoice: Allow Edit Closed Invoice', ''),
  (1217, 2, 'Invoice: Sales Order', ''),
  (1218, 2, 'Invoice: Purchase Order', ''),
  (130, 3, 'Voucher: Add Expense', ''),
  (131, 3, 'Voucher: Add Income', ''),
  (132, 3, 'Voucher: Allow Delete', ''),
  (133, 3, 'Voucher: Allow Edit', ''),
  (134, 3, 'Voucher: Pay', ''),
  (135, 3, 'Voucher: Receipt', ''),
  (136, 3, 'Voucher: View', ''),
  (137, 3, 'Voucher: Journal Entry', ''),
  (140, 4, 'Stock: Add', ''),
  (141, 4, 'Stock: Delete', ''),
  (142, 4, 'Stock: Edit', ''),
  (144, 4, 'Stock: Update Qty', ''),
  (143, 4, 'Stock: View', ''),
  (160, 6, 'User: Add', ''),
  (161, 6, 'User: Delete', ''),
  (162, 6, 'User: Edit', ''),
  (163, 6, 'User: View', ''),
  (171, 7, 'Other: Categories', ''),
  (172, 7, 'Other: Configs', ''),
  (173, 7, 'Other: Currencies', ''),
  (174, 7, 'Other: Settings', ''),
  (175, 7, 'Other: Schedules', ''),
  (176, 7, 'Other: Maintenance', ''),
  (177, 7, 'Other: Doctors', ''),
  (178, 7, 'Other: Translations', ''),
  (179, 7, 'Other: Transactions', ''),
  (1710, 7, 'Other: Departments', ''),
  (1711, 7, 'Other: Contacts', ''),
  (1712, 7, 'Other: Design Report', ''),
  (1713, 7, 'Other: Reports', ''),
  (1714, 7, 'Other: Defaults', ''),
  (1715, 7, 'Other: Info', ''),
  (1716, 7, 'Other: Change Account Item', ''),
  (1717, 7, 'Other: Manage More Reports', ''),
  (1718, 7, 'Other: Not Reception', ''),
  (1719, 7, 'Other: Open Year', '');
INSERT IGNORE INTO `users` (`UID`, `Username`, `Password`, `Active`, `Privilege`) VALUES (1, 'admin', 'admin', 1, '');

INSERT IGNORE INTO `accounts` (`AID`, `TID`, `Name`) VALUES
  (101001, 101, 'Capital'),
  (370001, 370, 'Stock'),
  (442001, 442, 'Sales VAT'),
  (442002, 442, 'Purchase VAT'),
  (530001, 530, 'Cash'),
  (601001, 601, 'Purchases'),
  (626001, 626, 'Expenses'),
  (701001, 701, 'Sales'),
  (778001, 778, 'Income');

INSERT IGNORE INTO `options` (`ID`, `CashID`, `SalesID`, `PurchasesID`, `ExpensesID`, `IncomeID`, `StockID`, `PurchaseVatID`, `SalesVatID`, `VatType`)
  VALUES (1, 530001, 701001, 601001, 626001, 778001, 370001, 442002, 442001, 'VatExcluded');
INSERT IGNORE INTO `settings` (`ID`, `Company`) VALUES (1, 'DalnoTec');
INSERT IGNORE INTO `nexts` (`ID`, `NextAutoNb`, `AutoNbLetter`) VALUES (1, 1000001, '');
INSERT IGNORE INTO `next_barcode` (`ID`, `NextBarcode`) VALUES (1, 1000001);
