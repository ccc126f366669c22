-- Tables of the BRIMETEC database. Columns typed as the code binds and reads them.
-- Dates are never NULL in the code: "no date" is 1753-01-01.

CREATE TABLE BaseInfo (MdsType char(1), NodeType nvarchar(2), Code nvarchar(8), Name nvarchar(60), ChsCode nvarchar(30))
GO
CREATE TABLE Consumption (ID nvarchar(18), Cost float, RealPay float, PayDate datetime, Amount smallint, Worker nvarchar(20), IsPrescribe bit)
GO
CREATE TABLE ConsumptionPay (ConsumptionID nvarchar(18), Pay float, PayWay nvarchar(8))
GO
CREATE TABLE DictionaryMdc ([No] int, BarCode nvarchar(31), Name nvarchar(40), ChsCode nvarchar(30), UnitCode nvarchar(8), LicenseTitle nvarchar(60), Standards nvarchar(40), ProductionFactoryCode nvarchar(8), IsSysMdc bit, DrugFormCode nvarchar(8))
GO
CREATE TABLE DictionaryMdcChs ([No] int, Name nvarchar(40), ChsCode nvarchar(20), UnitCode nvarchar(8), Standards nvarchar(40), ProductionAreaCode nvarchar(8), IsSysMdc bit)
GO
CREATE TABLE GuideRecord (ConsumptionID nvarchar(20), Guider int)
GO
CREATE TABLE InChsStorage (ChsMdcID nvarchar(30), TypeCode nvarchar(8), ChsCode nvarchar(20), Price float, [Count] int, Name nvarchar(20), UnitCode nvarchar(8), Standards nvarchar(40), ProductionAreaCode nvarchar(8), SupplyFactoryCode nvarchar(8), InDate datetime, BatchNumber nvarchar(40), ProductionDate datetime, EffectiveDate datetime, ProductionFactoryCode nvarchar(8), Worker nvarchar(20), Location nvarchar(16), InStorageID nvarchar(20))
GO
CREATE TABLE InChsStorageHistory (ChsMdcID nvarchar(30), TypeCode nvarchar(8), ChsCode nvarchar(20), Price float, [Count] int, Name nvarchar(40), UnitCode nvarchar(8), Standards nvarchar(40), ProductionAreaCode nvarchar(8), SupplyFactoryCode nvarchar(8), InDate datetime, BatchNumber nvarchar(40), ProductionDate datetime, EffectiveDate datetime, ProductionFactoryCode nvarchar(8), InStorageDate datetime, Worker nvarchar(20), Location nvarchar(16), PriceState int, InStorageID nvarchar(20))
GO
CREATE TABLE InStorage (BarCode nvarchar(31), TypeCode nvarchar(8), ChsCode nvarchar(30), Price float, [Count] int, Name nvarchar(40), UnitCode nvarchar(8), LicenseTitle nvarchar(60), Standards nvarchar(40), ProductionFactoryCode nvarchar(8), SupplyFactoryCode nvarchar(8), InDate datetime, Worker nvarchar(20), BatchNumber nvarchar(40), ProductionDate datetime, EffectiveDate datetime, DrugFormCode nvarchar(8), InStorageID nvarchar(20), Location nvarchar(16))
GO
CREATE TABLE InStorageHistory (BarCode nvarchar(31), TypeCode nvarchar(8), ChsCode nvarchar(20), Price float, [Count] int, Name nvarchar(40), UnitCode nvarchar(8), LicenseTitle nvarchar(60), Standards nvarchar(40), ProductionFactoryCode nvarchar(8), SupplyFactoryCode nvarchar(8), InDate datetime, InStorageDate datetime, Worker nvarchar(20), BatchNumber nvarchar(40), ProductionDate datetime, EffectiveDate datetime, DrugFormCode nvarchar(20), Location nvarchar(16), PriceState int, InStorageID nvarchar(20))
GO
CREATE TABLE InterChsPlan (ChsMdcID nvarchar(30), TypeCode nvarchar(8), ChsCode nvarchar(20), Price float, [Count] int, Name nvarchar(20), UnitCode nvarchar(8), Standards nvarchar(40), ProductionAreaCode nvarchar(8), SupplyFactoryCode nvarchar(8), InDate datetime, Worker nvarchar(20))
GO
CREATE TABLE InterPlan (BarCode nvarchar(31), TypeCode nvarchar(8), ChsCode nvarchar(20), Price float, [Count] int, Name nvarchar(40), UnitCode nvarchar(8), LicenseTitle nvarchar(60), Standards nvarchar(40), ProductionFactoryCode nvarchar(8), SupplyFactoryCode nvarchar(8), InDate datetime, DrugFormCode nvarchar(8), Worker nvarchar(20))
GO
CREATE TABLE ItemFees (Pay float, PayDate datetime, Worker nvarchar(20), PayWay nvarchar(8), PatientName nvarchar(20), PatientID nvarchar(20), ID nvarchar(18))
GO
CREATE TABLE ItemPayWayRetail (Pay decimal(18,2), PayDate datetime, Worker nvarchar(20), PayWayCode nvarchar(8), ID nvarchar(18))
GO
CREATE TABLE MdcBatch (BarCode nvarchar(31), [Count] int, InCount int, SupplyFactoryCode nvarchar(8), BatchNumber nvarchar(40), ProductionDate datetime, EffectiveDate datetime, InPrice float, PriceCode nvarchar(8), OutPrice float, InStorageDate datetime, Location nvarchar(16), PriceEditDate datetime)
GO
CREATE TABLE MdcChsBatch (ID nvarchar(30), [Count] int, InCount int, SupplyFactoryCode nvarchar(8), InPrice float, PriceCode nvarchar(8), OutPrice float, BatchNumber nvarchar(40), ProductionDate datetime, EffectiveDate datetime, InStorageDate datetime, Location nvarchar(16), PriceEditDate datetime)
GO
CREATE TABLE MdcChsInVouchers (SupplyFactoryCode nvarchar(8), VoucherNo nvarchar(20), InWorker nvarchar(20), VoucherDate datetime, IsIn bit, InStorageTypeCode nvarchar(8), [Memo] nvarchar(100), PayState nvarchar(10), ID nvarchar(20))
GO
CREATE TABLE MdcChsMaintenance (MaintenancePerson nvarchar(20), MaintenanceCount int, MaintenanceInfo nvarchar(200), [Memo] nvarchar(200), ChsMdcID nvarchar(30), InStorageDate datetime, MaintenanceDate datetime, ID nvarchar(20))
GO
CREATE TABLE MdcChsPrice (ChsMdcID nvarchar(30), PriceCode nvarchar(8), PriceValue float)
GO
CREATE TABLE MdcChsPriceTag ([Type] nvarchar(30), Name nvarchar(40), Standards nvarchar(40), ProductionArea nvarchar(60), Unit nvarchar(10), OutPrice float, ID nvarchar(30))
GO
CREATE TABLE MdcChsRoom (ID nvarchar(30), TypeCode nvarchar(8), ChsCode nvarchar(20), Name nvarchar(40), UnitCode nvarchar(8), Standards nvarchar(40), ProductionAreaCode nvarchar(8), MinStorage int, MaxStorage int, IsFraction bit, IsDiscount bit, IsUnSell bit, ProductionFactoryCode nvarchar(8), FractionBase float, Discount smallint, MedicalInsuranceID nvarchar(30))
GO
CREATE TABLE MdcInVouchers (SupplyFactoryCode nvarchar(8), VoucherNo nvarchar(20), InWorker nvarchar(20), VoucherDate datetime, IsIn bit, InStorageTypeCode nvarchar(8), [Memo] nvarchar(100), PayState nvarchar(10), ID nvarchar(20))
GO
CREATE TABLE MdcMaintenance (MaintenancePerson nvarchar(20), MaintenanceCount int, MaintenanceInfo nvarchar(200), [Memo] nvarchar(200), BarCode nvarchar(31), InStorageDate datetime, MaintenanceDate datetime, ID nvarchar(20))
GO
CREATE TABLE MdcPrice (BarCode nvarchar(31), PriceCode nvarchar(8), PriceValue float)
GO
CREATE TABLE MdcPriceTag ([Type] nvarchar(30), Name nvarchar(40), LicenseTitle nvarchar(60), Standards nvarchar(40), ProductionFactory nvarchar(60), Unit nvarchar(10), OutPrice float, BarCode nvarchar(31))
GO
CREATE TABLE MdcRoom (BarCode nvarchar(50), TypeCode nvarchar(8), ChsCode nvarchar(50), Name nvarchar(40), UnitCode nvarchar(8), LicenseTitle nvarchar(60), Standards nvarchar(40), ProductionFactoryCode nvarchar(8), MinStorage int, MaxStorage int, IsFraction bit, IsDiscount bit, IsUnSell bit, FractionBase float, Discount smallint, DrugFormCode nvarchar(20), WorkMoney float, MedicalInsuranceID nvarchar(30), UseWay nvarchar(50))
GO
CREATE TABLE MemberCard (ID nvarchar(20), Name nvarchar(20), Sex bit, Birthday datetime, IdentityCard nvarchar(20), Telephone nvarchar(16), Mobilephone nvarchar(16), Address nvarchar(30), IsEffective bit, Cash float, Fraction float, Discount smallint, LoginDate datetime, StateChangeDate datetime, Remarks nvarchar(100), Worker nvarchar(20), CardState char(1))
GO
CREATE TABLE MemberConsumption (CardID nvarchar(20), IdentityCard nvarchar(20), Fraction float, ConsumptionID nvarchar(18), Consumption float)
GO
CREATE TABLE MemberConsumptionReport (MdcType nvarchar(10), ConsumptionID nvarchar(20), ID nvarchar(20), RetailDate datetime, Name nvarchar(40), ProductionFactoryName nvarchar(60), Unit nvarchar(10), OutPrice float, Discount smallint, [Count] int)
GO
CREATE TABLE MemberFillCash (CardID nvarchar(20), IdentityCard nvarchar(20), Cash float, Surplus float, FillDate datetime, Worker nvarchar(20), ID int IDENTITY(1,1))
GO
CREATE TABLE OutContactShop (ConsumptionID nvarchar(18), ContactShopCode nvarchar(8))
GO
CREATE TABLE OutMdcChsStorage (ChsMdcID nvarchar(30), OutPrice float, SellCount int)
GO
CREATE TABLE OutMdcStorage (BarCode nvarchar(31), OutPrice float, SellCount int)
GO
CREATE TABLE OutPatientsFees (Name nvarchar(40), ChsCode nvarchar(40), Price float, Unit nvarchar(8), SubjectStudioCode nvarchar(16), TypeCode nvarchar(16), IsMemberDiscount bit, Code nvarchar(3), MedicalInsuranceID nvarchar(30))
GO
CREATE TABLE PatientInfo (Name nvarchar(20), Sex bit, Age int, AgeUnit nvarchar(2), Weight float, PersonID nvarchar(20), Address nvarchar(40), HealthyID nvarchar(25), LoginDate datetime, State int, ChsCode nvarchar(20), ID nvarchar(20))
GO
CREATE TABLE PatientInfoMedical (BloodGroup nvarchar(20), NativePlace nvarchar(20), Occupation nvarchar(20), MaritalStatus nvarchar(8), AllergiesHistory nvarchar(180), FeesType nvarchar(12), ID nvarchar(20), LoginDate datetime)
GO
CREATE TABLE PrescriptionChineseMedicine (Name nvarchar(20), [Count] float, Unit nvarchar(10), UseWay nvarchar(50), ID nvarchar(20), PrescriptionID nvarchar(20))
GO
CREATE TABLE PrescriptionInfo (SubjectType nvarchar(16), MedicalRecordID nvarchar(20), FeesType nvarchar(1), [Type] nvarchar(20), ClinicalDiagnosis nvarchar(30), Remark nvarchar(150), PrescriptionDate datetime, PrescribingDoctor nvarchar(16), ReviewDoctor nvarchar(16), Formal nvarchar(12), AllocateDruggist nvarchar(16), ReviewDruggist nvarchar(16), DruggistSender nvarchar(16), Recipes int, IsPrescribe bit, PatientID nvarchar(20), ID nvarchar(20), State int DEFAULT 0)
GO
CREATE TABLE PrescriptionMedicine (Name nvarchar(20), Standards nvarchar(30), [Count] float, Unit nvarchar(10), UseWay nvarchar(50), ID nvarchar(20), PrescriptionID nvarchar(20))
GO
CREATE TABLE RegisterPrescribe (Illness nvarchar(50), Checker nvarchar(20), Taker nvarchar(20), Doctor nvarchar(20), RegPartType nvarchar(40), RegAddress nvarchar(30), RegDate datetime, Address nvarchar(30), Telephone nvarchar(16), [Memo] nvarchar(100), Age int, Sex bit, Name nvarchar(20), ConsumptionID nvarchar(20))
GO
CREATE TABLE Retail (BarCode nvarchar(31), [Count] int, UnitCode nvarchar(8), InPrice float, OutPrice float, ConsumptionID nvarchar(20), Discount float, PriceCode nvarchar(8), SNO nvarchar(4), RetailDate datetime, InStorageDate datetime)
GO
CREATE TABLE RetailChs (ChsMdcID nvarchar(30), [Count] int, UnitCode nvarchar(8), InPrice float, OutPrice float, ConsumptionID nvarchar(20), Discount float, PriceCode nvarchar(8), RetailDate datetime, InStorageDate datetime)
GO
CREATE TABLE RetailFees (Price float, [Count] int, Discount real, PayDate datetime, ItemID nvarchar(18), FeesID nvarchar(18), State int, PayWayCode nvarchar(10), KeyData nvarchar(30))
GO
CREATE TABLE ReturnedMedicine (ConsumptionID nvarchar(20), BarCode nvarchar(31), InPrice float, OutPrice float, [Count] int, UnitCode nvarchar(8), Discount smallint, PayWay nvarchar(8), RetailDate datetime, RetailWorker nvarchar(20), ReturnDate datetime, ReturnWorker nvarchar(20), Reason nvarchar(max), InStorageDate datetime)
GO
CREATE TABLE Role (ID int, Name nvarchar(60))
GO
CREATE TABLE SupplyFactoryMdc (Telephone nvarchar(16), ContactPerson nvarchar(20), [Memo] nvarchar(200), UnitName nvarchar(40), Address nvarchar(50), LicenceEnableDate datetime, LicenceName nvarchar(40), LicenceID nvarchar(40), LicenceSendDate datetime, RegisterNo nvarchar(30), RegisterCash nvarchar(30), RegisterPerson nvarchar(20), RegisterDate datetime, GSPNo nvarchar(30), GSPEnableDate datetime, ManageRange nvarchar(255), FirstManageDate datetime, SupplyFactoryCode nvarchar(8))
GO
CREATE TABLE SupplyFactoryMdcChs (Telephone nvarchar(16), ContactPerson nvarchar(20), [Memo] nvarchar(200), UnitName nvarchar(40), Address nvarchar(50), LicenceEnableDate datetime, LicenceName nvarchar(40), LicenceID nvarchar(40), LicenceSendDate datetime, RegisterNo nvarchar(30), RegisterCash nvarchar(30), RegisterPerson nvarchar(20), RegisterDate datetime, GSPNo nvarchar(30), GSPEnableDate datetime, ManageRange nvarchar(255), FirstManageDate datetime, SupplyFactoryCode nvarchar(8))
GO
CREATE TABLE SupplyMdc (Name nvarchar(40), ChsCode nvarchar(20), Price float, UnitCode nvarchar(8), LicenseTitle nvarchar(60), Standards nvarchar(40), ProductionFactoryCode nvarchar(8), SupplyFactoryCode nvarchar(8), LoginDate datetime, DrugFormCode nvarchar(8), ID nvarchar(30))
GO
CREATE TABLE SupplyMdcChs (Name nvarchar(40), ChsCode nvarchar(20), Price float, UnitCode nvarchar(8), Standards nvarchar(40), ProductionAreaCode nvarchar(8), SupplyFactoryCode nvarchar(8), LoginDate datetime, ID nvarchar(30))
GO
CREATE TABLE SysDisposition (ID int, KeyCode nvarchar(20), Name nvarchar(20), [Value] nvarchar(50))
GO
CREATE TABLE UserInfo (ID int, Name nvarchar(20), Password nvarchar(max), RoleID int, IsEffective bit, UserType bit, SubjectTypeCode nvarchar(8))
GO
CREATE TABLE WorkOverReport (MdcType nvarchar(10), MdcID nvarchar(31), [Count] int, Discont float, OutPrice float, Name nvarchar(40), Worker nvarchar(20), Amount smallint, PayWayName nvarchar(60), Standards nvarchar(40), Unit nvarchar(10), ProductionFactory nvarchar(60))
GO
CREATE TABLE Permission (Code nvarchar(10), Name nvarchar(40), [Key] nvarchar(40))
GO
CREATE TABLE RolePermission (RoleID int, Code nvarchar(10))
GO
CREATE TABLE MemberDay (ID int IDENTITY(1,1), StartDate datetime, EndDate datetime, CreateDate datetime)
GO
