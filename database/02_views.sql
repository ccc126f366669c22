-- Views read by the reports (select * from ...View) and by the stock-check queries of MdcRoomDAL/MdcChsRoomDAL.
CREATE VIEW InterPlanView AS
SELECT InterPlan.*,
 (select Name from BaseInfo where MdsType='X' and NodeType='FL' and Code=InterPlan.TypeCode) as Type,
 (select Name from BaseInfo where MdsType='X' and NodeType='DW' and Code=InterPlan.UnitCode) as Unit,
 (select Name from BaseInfo where MdsType='X' and NodeType='SC' and Code=InterPlan.ProductionFactoryCode) as ProductionFactory,
 (select Name from BaseInfo where MdsType='X' and NodeType='GY' and Code=InterPlan.SupplyFactoryCode) as SupplyFactory,
 (select Name from BaseInfo where MdsType='X' and NodeType='JX' and Code=InterPlan.DrugFormCode) as DrugForm
FROM InterPlan
GO
CREATE VIEW InterChsPlanView AS
SELECT InterChsPlan.*,
 (select Name from BaseInfo where MdsType='Z' and NodeType='FL' and Code=InterChsPlan.TypeCode) as Type,
 (select Name from BaseInfo where MdsType='Z' and NodeType='DW' and Code=InterChsPlan.UnitCode) as Unit,
 (select Name from BaseInfo where MdsType='Z' and NodeType='CD' and Code=InterChsPlan.ProductionAreaCode) as ProductionArea,
 (select Name from BaseInfo where MdsType='Z' and NodeType='GY' and Code=InterChsPlan.SupplyFactoryCode) as SupplyFactory
FROM InterChsPlan
GO
CREATE VIEW MdcRoomView AS
SELECT MdcRoom.*,
 (select Name from BaseInfo where MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode) as Type,
 (select Name from BaseInfo where MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode) as Unit,
 (select Name from BaseInfo where MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode) as ProductionFactory,
 (select Name from BaseInfo where MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode) as DrugForm,
 (select isnull(sum([Count]),0) from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode) as [Count]
FROM MdcRoom
GO
CREATE VIEW MdcChsRoomView AS
SELECT MdcChsRoom.*,
 (select Name from BaseInfo where MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode) as Type,
 (select Name from BaseInfo where MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode) as Unit,
 (select Name from BaseInfo where MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode) as ProductionArea,
 (select Name from BaseInfo where MdsType='X' and NodeType='SC' and Code=MdcChsRoom.ProductionFactoryCode) as ProductionFactory,
 (select isnull(sum([Count]),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID) as [Count]
FROM MdcChsRoom
GO
CREATE VIEW MdcBatchView AS
SELECT MdcBatch.*,
 (select Name from BaseInfo where MdsType='X' and NodeType='GY' and Code=MdcBatch.SupplyFactoryCode) as SupplyFactory,
 (select Name from BaseInfo where MdsType='C' and NodeType='JG' and Code=MdcBatch.PriceCode) as PriceName
FROM MdcBatch
GO
CREATE VIEW MdcChsBatchView AS
SELECT MdcChsBatch.*,
 (select Name from BaseInfo where MdsType='Z' and NodeType='GY' and Code=MdcChsBatch.SupplyFactoryCode) as SupplyFactory,
 (select Name from BaseInfo where MdsType='C' and NodeType='JG' and Code=MdcChsBatch.PriceCode) as PriceName
FROM MdcChsBatch
GO
CREATE VIEW MdcBatchRoomView AS
SELECT MdcRoom.*, MdcBatch.InPrice, MdcBatch.OutPrice, MdcBatch.[Count], MdcBatch.InCount, MdcBatch.BatchNumber,
 MdcBatch.ProductionDate, MdcBatch.EffectiveDate, MdcBatch.InStorageDate, MdcBatch.SupplyFactoryCode, MdcBatch.PriceCode, MdcBatch.Location
FROM MdcRoom LEFT JOIN MdcBatch ON MdcBatch.BarCode=MdcRoom.BarCode
GO
CREATE VIEW MdcChsBatchRoomView AS
SELECT MdcChsRoom.*,
 (select Name from BaseInfo where MdsType='X' and NodeType='SC' and Code=MdcChsRoom.ProductionFactoryCode) as ProductionFactory,
 MdcChsBatch.InPrice, MdcChsBatch.OutPrice, MdcChsBatch.[Count], MdcChsBatch.InCount, MdcChsBatch.BatchNumber,
 MdcChsBatch.ProductionDate, MdcChsBatch.EffectiveDate, MdcChsBatch.InStorageDate, MdcChsBatch.SupplyFactoryCode, MdcChsBatch.PriceCode, MdcChsBatch.Location
FROM MdcChsRoom LEFT JOIN MdcChsBatch ON MdcChsBatch.ID=MdcChsRoom.ID
GO
CREATE VIEW OutMdcStorageViewReport AS
SELECT (select Name from BaseInfo where MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode) as Type,
 (select Name from BaseInfo where MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode) as Unit,
 (select Name from BaseInfo where MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode) as ProductionFactory,
 (select Name from BaseInfo where MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode) as DrugForm, MdcRoom.DrugFormCode,
 (select top 1 InPrice from MdcBatch where MdcBatch.BarCode=OutMdcStorage.BarCode order by InStorageDate desc) as InPrice,
 OutMdcStorage.BarCode, MdcRoom.Name, MdcRoom.TypeCode, MdcRoom.ChsCode, MdcRoom.UnitCode, MdcRoom.LicenseTitle, MdcRoom.Standards,
 MdcRoom.ProductionFactoryCode, OutMdcStorage.OutPrice, OutMdcStorage.SellCount, OutMdcStorage.OutPrice*OutMdcStorage.SellCount as Pay
FROM OutMdcStorage LEFT JOIN MdcRoom ON MdcRoom.BarCode=OutMdcStorage.BarCode
GO
CREATE VIEW OutMdcChsStorageViewReport AS
SELECT (select Name from BaseInfo where MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode) as Type,
 (select Name from BaseInfo where MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode) as Unit,
 (select Name from BaseInfo where MdsType='X' and NodeType='SC' and Code=MdcChsRoom.ProductionFactoryCode) as ProductionFactory,
 (select Name from BaseInfo where MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode) as ProductionArea,
 (select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=OutMdcChsStorage.ChsMdcID order by InStorageDate desc) as InPrice,
 OutMdcChsStorage.ChsMdcID as ID, MdcChsRoom.Name, MdcChsRoom.TypeCode, MdcChsRoom.ChsCode, MdcChsRoom.UnitCode, MdcChsRoom.Standards,
 MdcChsRoom.ProductionFactoryCode, OutMdcChsStorage.OutPrice, OutMdcChsStorage.SellCount, OutMdcChsStorage.OutPrice*OutMdcChsStorage.SellCount as Pay
FROM OutMdcChsStorage LEFT JOIN MdcChsRoom ON MdcChsRoom.ID=OutMdcChsStorage.ChsMdcID
GO
