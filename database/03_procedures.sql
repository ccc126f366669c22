-- Procedures behind the Crystal reports (the statistical reports, Windows.Report's ReportTemplate).
-- Sales are Retail/RetailChs rows; ConsumptionID: X/Z = retail sale, CX/CZ = out-storage (出库), PX/PZ = stock check (盘点).
-- @IsContanOut = 1 counts out-storage to the outpatient pharmacy as sales. RealPay takes Discount as a percentage.
CREATE PROCEDURE DayInComeReport @StartDate datetime, @EndDate datetime, @IsContanOut bit AS
SELECT cast(year(RetailDate) as varchar(4))+'-'+cast(month(RetailDate) as varchar(2))+'-'+cast(day(RetailDate) as varchar(2)) as [DateName],
 MdcType, sum([Count]) as SumCount, sum(InPrice*[Count]) as Cost, sum(OutPrice*[Count]*Discount/100) as RealPay,
 sum(OutPrice*[Count]*Discount/100)-sum(InPrice*[Count]) as InCome
FROM (select '药品' as MdcType, RetailDate, [Count], InPrice, OutPrice, Discount, ConsumptionID from Retail
 union all select '中药' as MdcType, RetailDate, [Count], InPrice, OutPrice, Discount, ConsumptionID from RetailChs) as Sell
WHERE datediff(day,@StartDate,RetailDate)>=0 and datediff(day,RetailDate,@EndDate)>=0 and ConsumptionID not like 'P%' and (@IsContanOut=1 or ConsumptionID not like 'C%')
GROUP BY year(RetailDate), month(RetailDate), day(RetailDate), MdcType
ORDER BY year(RetailDate), month(RetailDate), day(RetailDate), MdcType
GO
CREATE PROCEDURE MonthInComeReport @StartDate datetime, @EndDate datetime, @IsContanOut bit AS
SELECT cast(year(RetailDate) as varchar(4))+'-'+cast(month(RetailDate) as varchar(2)) as [DateName],
 MdcType, sum([Count]) as SumCount, sum(InPrice*[Count]) as Cost, sum(OutPrice*[Count]*Discount/100) as RealPay,
 sum(OutPrice*[Count]*Discount/100)-sum(InPrice*[Count]) as InCome
FROM (select '药品' as MdcType, RetailDate, [Count], InPrice, OutPrice, Discount, ConsumptionID from Retail
 union all select '中药' as MdcType, RetailDate, [Count], InPrice, OutPrice, Discount, ConsumptionID from RetailChs) as Sell
WHERE datediff(day,@StartDate,RetailDate)>=0 and datediff(day,RetailDate,@EndDate)>=0 and ConsumptionID not like 'P%' and (@IsContanOut=1 or ConsumptionID not like 'C%')
GROUP BY year(RetailDate), month(RetailDate), MdcType
ORDER BY year(RetailDate), month(RetailDate), MdcType
GO
CREATE PROCEDURE MdcByTypeReport @StartDate datetime, @EndDate datetime, @IsContanOut bit AS
SELECT (select Name from BaseInfo where MdsType='X' and NodeType='FL' and Code=SumSell.TypeCode) as Type, SumSell.TypeCode,
 SumSell.SumCount, SumSell.Cost, SumSell.RealPay, SumSell.RealPay-SumSell.Cost as InCome,
 case SumSell.RealPay when 0 then 0 else (SumSell.RealPay-SumSell.Cost)*100/SumSell.RealPay end as InComePer
FROM (select MdcRoom.TypeCode, sum(Retail.[Count]) as SumCount, sum(InPrice*Retail.[Count]) as Cost, sum(OutPrice*Retail.[Count]*Retail.Discount/100) as RealPay
 from Retail, MdcRoom where Retail.BarCode=MdcRoom.BarCode and datediff(day,@StartDate,RetailDate)>=0 and datediff(day,RetailDate,@EndDate)>=0
 and ConsumptionID not like 'P%' and (@IsContanOut=1 or ConsumptionID not like 'C%') group by MdcRoom.TypeCode) as SumSell
ORDER BY SumSell.TypeCode
GO
CREATE PROCEDURE MdcChsByTypeReport @StartDate datetime, @EndDate datetime, @IsContanOut bit AS
SELECT (select Name from BaseInfo where MdsType='Z' and NodeType='FL' and Code=SumSell.TypeCode) as Type, SumSell.TypeCode,
 SumSell.SumCount, SumSell.Cost, SumSell.RealPay, SumSell.RealPay-SumSell.Cost as InCome,
 case SumSell.RealPay when 0 then 0 else (SumSell.RealPay-SumSell.Cost)*100/SumSell.RealPay end as InComePer
FROM (select MdcChsRoom.TypeCode, sum(RetailChs.[Count]) as SumCount, sum(InPrice*RetailChs.[Count]) as Cost, sum(OutPrice*RetailChs.[Count]*RetailChs.Discount/100) as RealPay
 from RetailChs, MdcChsRoom where RetailChs.ChsMdcID=MdcChsRoom.ID and datediff(day,@StartDate,RetailDate)>=0 and datediff(day,RetailDate,@EndDate)>=0
 and ConsumptionID not like 'P%' and (@IsContanOut=1 or ConsumptionID not like 'C%') group by MdcChsRoom.TypeCode) as SumSell
ORDER BY SumSell.TypeCode
GO
CREATE PROCEDURE MdcSellTypeSumReport @StartDate datetime, @EndDate datetime, @TypeCode nvarchar(8), @IsContanOut bit AS
SELECT (select Name from BaseInfo where MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode) as Type,
 (select Name from BaseInfo where MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode) as Unit,
 (select Name from BaseInfo where MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode) as ProductionFactory,
 MdcRoom.BarCode, Name, TypeCode, ChsCode, MdcRoom.UnitCode, LicenseTitle, Standards, ProductionFactoryCode,
 SumSell.SumCount, SumSell.Cost, SumSell.RealPay, SumSell.RealPay-SumSell.Cost as InCome,
 case SumSell.RealPay when 0 then 0 else (SumSell.RealPay-SumSell.Cost)*100/SumSell.RealPay end as InComePer
FROM MdcRoom, (select BarCode, sum([Count]) as SumCount, sum(InPrice*[Count]) as Cost, sum(OutPrice*[Count]*Discount/100) as RealPay
 from Retail where RetailDate>=@StartDate and RetailDate<=@EndDate and ConsumptionID not like 'P%'
 and (@IsContanOut=1 or ConsumptionID not like 'C%') group by BarCode) as SumSell
WHERE MdcRoom.BarCode=SumSell.BarCode and MdcRoom.TypeCode=@TypeCode
ORDER BY MdcRoom.BarCode
GO
CREATE PROCEDURE MdcChsSellTypeSumReport @StartDate datetime, @EndDate datetime, @TypeCode nvarchar(8), @IsContanOut bit AS
SELECT (select Name from BaseInfo where MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode) as Type,
 (select Name from BaseInfo where MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode) as Unit,
 (select Name from BaseInfo where MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode) as ProductionArea,
 MdcChsRoom.ID, Name, TypeCode, ChsCode, MdcChsRoom.UnitCode, Standards, ProductionAreaCode,
 SumSell.SumCount, SumSell.Cost, SumSell.RealPay, SumSell.RealPay-SumSell.Cost as InCome,
 case SumSell.RealPay when 0 then 0 else (SumSell.RealPay-SumSell.Cost)*100/SumSell.RealPay end as InComePer
FROM MdcChsRoom, (select ChsMdcID, sum([Count]) as SumCount, sum(InPrice*[Count]) as Cost, sum(OutPrice*[Count]*Discount/100) as RealPay
 from RetailChs where datediff(day,@StartDate,RetailDate)>=0 and datediff(day,RetailDate,@EndDate)>=0 and ConsumptionID not like 'P%'
 and (@IsContanOut=1 or ConsumptionID not like 'C%') group by ChsMdcID) as SumSell
WHERE MdcChsRoom.ID=SumSell.ChsMdcID and MdcChsRoom.TypeCode=@TypeCode
ORDER BY MdcChsRoom.ID
GO
-- @MdcType: 'X' medicines, 'Z' Chinese medicines, '*' both. Same columns as the ItemFees text queries that share the .rpt files.
CREATE PROCEDURE PayWayReport @StartDate datetime, @EndDate datetime, @MdcType char(1), @IsContanOut bit AS
SELECT (select Name from BaseInfo where MdsType='C' and NodeType='JS' and Code=ConsumptionPay.PayWay) as Name, sum(ConsumptionPay.Pay) as Payed
FROM Consumption, ConsumptionPay
WHERE Consumption.ID=ConsumptionPay.ConsumptionID and datediff(day,@StartDate,PayDate)>=0 and datediff(day,PayDate,@EndDate)>=0 and Consumption.ID not like 'P%'
 and (@IsContanOut=1 or Consumption.ID not like 'C%') and (@MdcType='*' or Consumption.ID like @MdcType+'%' or Consumption.ID like 'C'+@MdcType+'%')
GROUP BY ConsumptionPay.PayWay
ORDER BY ConsumptionPay.PayWay
GO
CREATE PROCEDURE PayWayDayDetailReport @StartDate datetime, @EndDate datetime, @MdcType char(1), @IsContanOut bit AS
SELECT (select Name from BaseInfo where MdsType='C' and NodeType='JS' and Code=ConsumptionPay.PayWay) as Name, sum(ConsumptionPay.Pay) as PaySum,
 cast(year(PayDate) as varchar(4))+'-'+cast(month(PayDate) as varchar(2))+'-'+cast(day(PayDate) as varchar(2)) as PayDate
FROM Consumption, ConsumptionPay
WHERE Consumption.ID=ConsumptionPay.ConsumptionID and datediff(day,@StartDate,PayDate)>=0 and datediff(day,PayDate,@EndDate)>=0 and Consumption.ID not like 'P%'
 and (@IsContanOut=1 or Consumption.ID not like 'C%') and (@MdcType='*' or Consumption.ID like @MdcType+'%' or Consumption.ID like 'C'+@MdcType+'%')
GROUP BY year(PayDate), month(PayDate), day(PayDate), ConsumptionPay.PayWay
ORDER BY year(PayDate), month(PayDate), day(PayDate), ConsumptionPay.PayWay
GO
CREATE PROCEDURE UserPayWayReport @StartDate datetime, @EndDate datetime, @MdcType char(1), @IsContanOut bit AS
SELECT (select Name from BaseInfo where MdsType='C' and NodeType='JS' and Code=ConsumptionPay.PayWay) as Name, sum(ConsumptionPay.Pay) as Payed, Consumption.Worker
FROM Consumption, ConsumptionPay
WHERE Consumption.ID=ConsumptionPay.ConsumptionID and datediff(day,@StartDate,PayDate)>=0 and datediff(day,PayDate,@EndDate)>=0 and Consumption.ID not like 'P%'
 and (@IsContanOut=1 or Consumption.ID not like 'C%') and (@MdcType='*' or Consumption.ID like @MdcType+'%' or Consumption.ID like 'C'+@MdcType+'%')
GROUP BY Consumption.Worker, ConsumptionPay.PayWay
ORDER BY Consumption.Worker, ConsumptionPay.PayWay
GO
-- @OutType: the 2-digit out-storage type, characters 3-4 of the CX/CZ ConsumptionID (BaseInfo C/CK code '0000'+@OutType).
CREATE PROCEDURE OutMdcStorageTypeReport @StartDate datetime, @EndDate datetime, @OutType varchar(2) AS
SELECT (select Name from BaseInfo where MdsType='C' and NodeType='CK' and Code='0000'+@OutType) as OutStorageName,
 (select Name from BaseInfo where MdsType='X' and NodeType='WL' and Code=OutContactShop.ContactShopCode) as ContactShopName,
 (select Name from BaseInfo where MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode) as Type,
 (select Name from BaseInfo where MdsType='X' and NodeType='DW' and Code=Retail.UnitCode) as Unit,
 (select Name from BaseInfo where MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode) as ProductionFactory,
 Retail.ConsumptionID, Retail.BarCode, MdcRoom.Name, MdcRoom.Standards, MdcRoom.LicenseTitle, Retail.InPrice, Retail.OutPrice,
 Retail.[Count] as SellCount, Retail.OutPrice*Retail.[Count] as Pay, Retail.InPrice*Retail.[Count] as Cost, Retail.RetailDate, Retail.InStorageDate
FROM Retail LEFT JOIN MdcRoom ON MdcRoom.BarCode=Retail.BarCode LEFT JOIN OutContactShop ON OutContactShop.ConsumptionID=Retail.ConsumptionID
WHERE Retail.ConsumptionID like 'CX'+@OutType+'%' and datediff(day,@StartDate,RetailDate)>=0 and datediff(day,RetailDate,@EndDate)>=0
ORDER BY Retail.ConsumptionID, Retail.BarCode
GO
CREATE PROCEDURE OutMdcChsStorageTypeReport @StartDate datetime, @EndDate datetime, @OutType varchar(2) AS
SELECT (select Name from BaseInfo where MdsType='C' and NodeType='CK' and Code='0000'+@OutType) as OutStorageName,
 (select Name from BaseInfo where MdsType='Z' and NodeType='WL' and Code=OutContactShop.ContactShopCode) as ContactShopName,
 (select Name from BaseInfo where MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode) as Type,
 (select Name from BaseInfo where MdsType='Z' and NodeType='DW' and Code=RetailChs.UnitCode) as Unit,
 (select Name from BaseInfo where MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode) as ProductionArea,
 RetailChs.ConsumptionID, RetailChs.ChsMdcID as ID, MdcChsRoom.Name, MdcChsRoom.Standards, RetailChs.InPrice, RetailChs.OutPrice,
 RetailChs.[Count] as SellCount, RetailChs.OutPrice*RetailChs.[Count] as Pay, RetailChs.InPrice*RetailChs.[Count] as Cost, RetailChs.RetailDate, RetailChs.InStorageDate
FROM RetailChs LEFT JOIN MdcChsRoom ON MdcChsRoom.ID=RetailChs.ChsMdcID LEFT JOIN OutContactShop ON OutContactShop.ConsumptionID=RetailChs.ConsumptionID
WHERE RetailChs.ConsumptionID like 'CZ'+@OutType+'%' and datediff(day,@StartDate,RetailDate)>=0 and datediff(day,RetailDate,@EndDate)>=0
ORDER BY RetailChs.ConsumptionID, RetailChs.ChsMdcID
GO
-- Stock check (盘点): a PX/PZ row holds the shortfall as Count, so CheckCount = -Count is the gain (negative = loss).
CREATE PROCEDURE CheckMdcStorageSumReport @StartDate datetime, @EndDate datetime AS
SELECT (select Name from BaseInfo where MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode) as Type,
 (select Name from BaseInfo where MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode) as Unit,
 (select Name from BaseInfo where MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode) as ProductionFactory,
 MdcRoom.BarCode, Name, TypeCode, Standards, LicenseTitle, SumCheck.CheckCount, SumCheck.InMoney, SumCheck.OutMoney
FROM MdcRoom, (select BarCode, sum(-[Count]) as CheckCount, sum(-[Count]*InPrice) as InMoney, sum(-[Count]*OutPrice) as OutMoney
 from Retail where ConsumptionID like 'PX%' and datediff(day,@StartDate,RetailDate)>=0 and datediff(day,RetailDate,@EndDate)>=0 group by BarCode) as SumCheck
WHERE MdcRoom.BarCode=SumCheck.BarCode
ORDER BY TypeCode, MdcRoom.BarCode
GO
CREATE PROCEDURE CheckMdcChsStorageSumReport @StartDate datetime, @EndDate datetime AS
SELECT (select Name from BaseInfo where MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode) as Type,
 (select Name from BaseInfo where MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode) as Unit,
 (select Name from BaseInfo where MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode) as ProductionArea,
 MdcChsRoom.ID, Name, TypeCode, Standards, SumCheck.CheckCount, SumCheck.InMoney, SumCheck.OutMoney
FROM MdcChsRoom, (select ChsMdcID, sum(-[Count]) as CheckCount, sum(-[Count]*InPrice) as InMoney, sum(-[Count]*OutPrice) as OutMoney
 from RetailChs where ConsumptionID like 'PZ%' and datediff(day,@StartDate,RetailDate)>=0 and datediff(day,RetailDate,@EndDate)>=0 group by ChsMdcID) as SumCheck
WHERE MdcChsRoom.ID=SumCheck.ChsMdcID
ORDER BY TypeCode, MdcChsRoom.ID
GO
-- Run as a bare command text without parameters (ReportTemplate.CheckMdc(Chs)StorageReport): every check row.
CREATE PROCEDURE CheckMdcStorageReport @StartDate datetime, @EndDate datetime AS
SELECT (select Name from BaseInfo where MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode) as Type,
 (select Name from BaseInfo where MdsType='X' and NodeType='DW' and Code=Retail.UnitCode) as Unit,
 (select Name from BaseInfo where MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode) as ProductionFactory,
 (select Worker from Consumption where ID=Retail.ConsumptionID) as Worker,
 Retail.ConsumptionID, Retail.BarCode, MdcRoom.Name, MdcRoom.Standards, -Retail.[Count] as CheckCount, Retail.InPrice, Retail.OutPrice, Retail.RetailDate, Retail.InStorageDate
FROM Retail LEFT JOIN MdcRoom ON MdcRoom.BarCode=Retail.BarCode
WHERE Retail.ConsumptionID like 'PX%' AND Retail.RetailDate between @StartDate and @EndDate
ORDER BY Retail.RetailDate, Retail.BarCode
GO
CREATE PROCEDURE CheckMdcChsStorageReport @StartDate datetime, @EndDate datetime AS
SELECT (select Name from BaseInfo where MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode) as Type,
 (select Name from BaseInfo where MdsType='Z' and NodeType='DW' and Code=RetailChs.UnitCode) as Unit,
 (select Name from BaseInfo where MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode) as ProductionArea,
 (select Worker from Consumption where ID=RetailChs.ConsumptionID) as Worker,
 RetailChs.ConsumptionID, RetailChs.ChsMdcID as ID, MdcChsRoom.Name, MdcChsRoom.Standards, -RetailChs.[Count] as CheckCount, RetailChs.InPrice, RetailChs.OutPrice, RetailChs.RetailDate, RetailChs.InStorageDate
FROM RetailChs LEFT JOIN MdcChsRoom ON MdcChsRoom.ID=RetailChs.ChsMdcID
WHERE RetailChs.ConsumptionID like 'PZ%' AND RetailChs.RetailDate between @StartDate and @EndDate
ORDER BY RetailChs.RetailDate, RetailChs.ChsMdcID
GO
-- 购销存登记卡: every stock-in and every sale/out/check of one medicine, in date order.
CREATE PROCEDURE InOutStorageReport @BarCode varchar(20) AS
SELECT InStorageDate as [Date], 'IN' as Kind, InStorageID as BillNo, BarCode, Name, Standards, LicenseTitle, BatchNumber,
 (select Name from BaseInfo where MdsType='X' and NodeType='DW' and Code=InStorageHistory.UnitCode) as Unit,
 (select Name from BaseInfo where MdsType='X' and NodeType='SC' and Code=InStorageHistory.ProductionFactoryCode) as ProductionFactory,
 (select Name from BaseInfo where MdsType='X' and NodeType='GY' and Code=InStorageHistory.SupplyFactoryCode) as SupplyFactory,
 [Count] as InCount, 0 as OutCount, Price
FROM InStorageHistory WHERE BarCode=@BarCode
UNION ALL
SELECT Retail.RetailDate, 'OUT', Retail.ConsumptionID, Retail.BarCode, MdcRoom.Name, MdcRoom.Standards, MdcRoom.LicenseTitle,
 (select top 1 BatchNumber from MdcBatch where MdcBatch.BarCode=Retail.BarCode and MdcBatch.InStorageDate=Retail.InStorageDate),
 (select Name from BaseInfo where MdsType='X' and NodeType='DW' and Code=Retail.UnitCode),
 (select Name from BaseInfo where MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode), '',
 0, Retail.[Count], Retail.OutPrice
FROM Retail LEFT JOIN MdcRoom ON MdcRoom.BarCode=Retail.BarCode WHERE Retail.BarCode=@BarCode
ORDER BY 1
GO
