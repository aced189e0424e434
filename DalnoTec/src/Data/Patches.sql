-- Brings a DalnoTec year database up to date: the views the view_* sets read and the two
-- procedures. Safe to run again (CREATE OR REPLACE / DROP IF EXISTS).

CREATE OR REPLACE VIEW `view_accounts` AS
SELECT a.`AID`, a.`TID`, a.`Name`, a.`Debit`, a.`Credit`, a.`Balance`, a.`Mobile`, a.`Phone`, a.`Address`,
       a.`Email`, a.`Notes`, a.`Active`, t.`Name` AS `TypeEN`, t.`NameAr` AS `TypeAR`,
       (SELECT p.`Referral` FROM `profiles` p WHERE p.`AID` = a.`AID` ORDER BY p.`ID` LIMIT 1) AS `Referral`,
       a.`Percentage`
FROM `accounts` a
JOIN `type_acc` t ON t.`TID` = a.`TID`;

CREATE OR REPLACE VIEW `view_invoices` AS
SELECT i.`TranxNb`, i.`Ref`, i.`TranxID`, t.`ar` AS `TypeAr`, t.`en` AS `TypreEn`, i.`Date`, i.`DueDate`, i.`Notes`,
       i.`AID`, a1.`Name` AS `Account1`, i.`AAID`, a2.`Name` AS `Account2`, i.`CurrID`, c.`Name` AS `Currency`,
       i.`CurrRate`, i.`Gross`, i.`Discount`, i.`Others`, i.`Vat`, i.`Total`, i.`Closed`, i.`UID`, u.`Username`,
       i.`Dept_ID`, d.`Name` AS `Department`, i.`Contact_ID`, ct.`Name` AS `Contact`,
       i.`Doctor_ID`, doc.`Name` AS `Doctor`, i.`Vat_ID`, vat.`Name` AS `VatName`, i.`CurrRate2`, i.`Percentage`
FROM `invoices` i
JOIN `type_tranx` t ON t.`TranxID` = i.`TranxID`
JOIN `accounts` a1 ON a1.`AID` = i.`AID`
JOIN `accounts` a2 ON a2.`AID` = i.`AAID`
JOIN `currencies` c ON c.`ID` = i.`CurrID`
JOIN `users` u ON u.`UID` = i.`UID`
JOIN `departments` d ON d.`ID` = i.`Dept_ID`
JOIN `contacts` ct ON ct.`ID` = i.`Contact_ID`
LEFT JOIN `accounts` doc ON doc.`AID` = i.`Doctor_ID`
LEFT JOIN `accounts` vat ON vat.`AID` = i.`Vat_ID`;

CREATE OR REPLACE VIEW `view_items` AS
SELECT it.`ID`, it.`TranxNb`, it.`Ref`, it.`TranxID`, t.`ar` AS `TypeAr`, t.`en` AS `TypeEn`, it.`Date`, it.`Item`,
       s.`Description`, s.`Qty` AS `InStock`, s.`IsService`, s.`Image`, it.`Qty`, it.`CurrID`, c.`Name` AS `Currency`,
       it.`CurrRate`, it.`CostLC`, it.`UnitPrice`, it.`Subtotal`, it.`DiscountPerc`, it.`Total`, it.`VatPerc`,
       it.`VatAmount`, it.`NovTotal`, it.`DrQty`, it.`CrQty`, it.`AID`, a.`Name` AS `Account`, it.`UID`, u.`Username`,
       it.`Notes`, it.`Dept_ID`, d.`Name` AS `Department`, it.`Contact_ID`, ct.`Name` AS `Contact`,
       i.`Doctor_ID`, doc.`Name` AS `Therapist`, s.`Category_ID`, cat.`Name` AS `Category`,
       s.`SubCat1_ID`, s.`SubCat2_ID`, it.`CurrRate2`
FROM `items` it
JOIN `invoices` i ON i.`TranxNb` = it.`TranxNb`
JOIN `type_tranx` t ON t.`TranxID` = it.`TranxID`
JOIN `stocks` s ON s.`Item` = it.`Item`
JOIN `categories` cat ON cat.`ID` = s.`Category_ID`
JOIN `currencies` c ON c.`ID` = it.`CurrID`
JOIN `accounts` a ON a.`AID` = it.`AID`
JOIN `users` u ON u.`UID` = it.`UID`
JOIN `departments` d ON d.`ID` = it.`Dept_ID`
JOIN `contacts` ct ON ct.`ID` = it.`Contact_ID`
LEFT JOIN `accounts` doc ON doc.`AID` = i.`Doctor_ID`;

CREATE OR REPLACE VIEW `view_journals` AS
SELECT j.`TranxNb`, j.`Ref`, j.`TranxID`, t.`ar` AS `TypeAr`, t.`en` AS `TypeEn`, j.`Date`, j.`DueDate`, j.`Amount`,
       j.`CurrID`, c.`Name` AS `Currency`, j.`CurrRate`, j.`AID`, a1.`Name` AS `Account1`, j.`AAID`,
       a2.`Name` AS `Account2`, j.`UID`, u.`Username`, j.`Notes`, j.`CurrRate2`
FROM `journals` j
JOIN `type_tranx` t ON t.`TranxID` = j.`TranxID`
JOIN `currencies` c ON c.`ID` = j.`CurrID`
JOIN `accounts` a1 ON a1.`AID` = j.`AID`
JOIN `accounts` a2 ON a2.`AID` = j.`AAID`
JOIN `users` u ON u.`UID` = j.`UID`;

CREATE OR REPLACE VIEW `view_saccounts` AS
SELECT s.`ID`, s.`TranxNb`, s.`Ref`, s.`TranxID`, t.`ar` AS `TypeAr`, t.`en` AS `TypeEn`, s.`AID`, a.`Name` AS `Account`,
       s.`Debit`, s.`Credit`, s.`Notes`, s.`Date`, s.`DueDate`, s.`CurrID`, c.`Name` AS `Currency`, s.`CurrRate` AS `Rate`,
       s.`Dept_ID`, d.`Name` AS `Department`, s.`Contact_ID`, ct.`Name` AS `Contact`, s.`CurrRate2` AS `Rate2`
FROM `saccount` s
JOIN `type_tranx` t ON t.`TranxID` = s.`TranxID`
JOIN `accounts` a ON a.`AID` = s.`AID`
JOIN `currencies` c ON c.`ID` = s.`CurrID`
JOIN `departments` d ON d.`ID` = s.`Dept_ID`
JOIN `contacts` ct ON ct.`ID` = s.`Contact_ID`;

CREATE OR REPLACE VIEW `view_schedules` AS
SELECT sc.`ID`, sc.`AID`, a.`Name` AS `Client`, a.`Mobile`, a.`Phone`, a.`Address`, sc.`ServiceID`,
       st.`Description` AS `Service`, sc.`Date`, sc.`StartTime` AS `DateStart`, sc.`StartTime`, sc.`EndTime`,
       sc.`Notes`, sc.`Active`, sc.`Paid`, sc.`TranxNb`, sc.`Color`, sc.`Reminder`, sc.`Canceled`
FROM `schedules` sc
JOIN `accounts` a ON a.`AID` = sc.`AID`
LEFT JOIN `stocks` st ON st.`Item` = sc.`ServiceID`;

CREATE OR REPLACE VIEW `view_settings` AS
SELECT `Company`, `Address`, `Mobile`, `Phone`, `Email`, `Fax`, `Logo`, `Website` FROM `settings`;

CREATE OR REPLACE VIEW `view_stock` AS
SELECT s.`Item`, s.`Description`, s.`Description2`, s.`Category_ID`, c.`Name` AS `Category`,
       s.`SubCat1_ID`, c1.`Name` AS `Sub1`, s.`SubCat2_ID`, c2.`Name` AS `Sub2`, s.`Qty`, s.`Color`,
       s.`Cost_Price`, s.`Sale_Price`, s.`VatPerc`, s.`DiscountPerc`, s.`Image`, c.`ShowInStock`, s.`IsService`,
       s.`MinQty`, s.`Duration`
FROM `stocks` s
JOIN `categories` c ON c.`ID` = s.`Category_ID`
LEFT JOIN `categories` c1 ON c1.`ID` = s.`SubCat1_ID`
LEFT JOIN `categories` c2 ON c2.`ID` = s.`SubCat2_ID`;

CREATE OR REPLACE VIEW `view_vouchers` AS
SELECT v.`TranxNb`, v.`Ref`, v.`TranxID`, t.`ar` AS `TypeAr`, t.`en` AS `TypeEn`, v.`Date`, v.`DueDate`, v.`Amount`,
       v.`AID`, a1.`Name` AS `Account1`, v.`AAID`, a2.`Name` AS `Account2`, v.`CurrID`, c.`Name` AS `Currency`,
       v.`CurrRate`, v.`CheckNum`, v.`Bank`, v.`Notes`, v.`UID`, u.`Username`, v.`Dept_ID`, d.`Name` AS `Department`,
       v.`Contact_ID`, ct.`Name` AS `Contact`, v.`InvoiceNb`, v.`CurrRate2`
FROM `vouchers` v
JOIN `type_tranx` t ON t.`TranxID` = v.`TranxID`
JOIN `accounts` a1 ON a1.`AID` = v.`AID`
JOIN `accounts` a2 ON a2.`AID` = v.`AAID`
JOIN `currencies` c ON c.`ID` = v.`CurrID`
JOIN `users` u ON u.`UID` = v.`UID`
JOIN `departments` d ON d.`ID` = v.`Dept_ID`
JOIN `contacts` ct ON ct.`ID` = v.`Contact_ID`;

-- Renumbers an account everywhere it is used.
DROP PROCEDURE IF EXISTS `UpdateAid`;
CREATE PROCEDURE `UpdateAid`(IN OldAid INT, IN NewAid INT)
BEGIN
  SET FOREIGN_KEY_CHECKS = 0;
  UPDATE `accounts` SET `AID` = NewAid WHERE `AID` = OldAid;
  UPDATE `invoices` SET `AID` = NewAid WHERE `AID` = OldAid;
  UPDATE `invoices` SET `AAID` = NewAid WHERE `AAID` = OldAid;
  UPDATE `invoices` SET `Doctor_ID` = NewAid WHERE `Doctor_ID` = OldAid;
  UPDATE `invoices` SET `Vat_ID` = NewAid WHERE `Vat_ID` = OldAid;
  UPDATE `items` SET `AID` = NewAid WHERE `AID` = OldAid;
  UPDATE `journals` SET `AID` = NewAid WHERE `AID` = OldAid;
  UPDATE `journals` SET `AAID` = NewAid WHERE `AAID` = OldAid;
  UPDATE `saccount` SET `AID` = NewAid WHERE `AID` = OldAid;
  UPDATE `vouchers` SET `AID` = NewAid WHERE `AID` = OldAid;
  UPDATE `vouchers` SET `AAID` = NewAid WHERE `AAID` = OldAid;
  UPDATE `images` SET `AID` = NewAid WHERE `AID` = OldAid;
  UPDATE `profiles` SET `AID` = NewAid WHERE `AID` = OldAid;
  UPDATE `profile_medical` SET `AID` = NewAid WHERE `AID` = OldAid;
  UPDATE `schedules` SET `AID` = NewAid WHERE `AID` = OldAid;
  UPDATE `account_category` SET `AccountId` = NewAid WHERE `AccountId` = OldAid;
  UPDATE `options` SET `CashID` = NewAid WHERE `CashID` = OldAid;
  UPDATE `options` SET `SalesID` = NewAid WHERE `SalesID` = OldAid;
  UPDATE `options` SET `PurchasesID` = NewAid WHERE `PurchasesID` = OldAid;
  UPDATE `options` SET `ExpensesID` = NewAid WHERE `ExpensesID` = OldAid;
  UPDATE `options` SET `IncomeID` = NewAid WHERE `IncomeID` = OldAid;
  UPDATE `options` SET `StockID` = NewAid WHERE `StockID` = OldAid;
  UPDATE `options` SET `PurchaseVatID` = NewAid WHERE `PurchaseVatID` = OldAid;
  UPDATE `options` SET `SalesVatID` = NewAid WHERE `SalesVatID` = OldAid;
  SET FOREIGN_KEY_CHECKS = 1;
END;

-- Renames a stock item code everywhere it is used.
DROP PROCEDURE IF EXISTS `UpdateItem`;
CREATE PROCEDURE `UpdateItem`(IN OldItem VARCHAR(50), IN NewItem VARCHAR(50))
BEGIN
  SET FOREIGN_KEY_CHECKS = 0;
  UPDATE `stocks` SET `Item` = NewItem WHERE `Item` = OldItem;
  UPDATE `items` SET `Item` = NewItem WHERE `Item` = OldItem;
  UPDATE `schedules` SET `ServiceID` = NewItem WHERE `ServiceID` = OldItem;
  SET FOREIGN_KEY_CHECKS = 1;
END;
