/*
 * Runs SELECT queries for inventory checks against SQL Server and returns each result as a
 * DataTable, for two parallel families: MdcRoom/MdcBatch rows keyed by BarCode with BaseInfo
 * MdsType 'X', and MdcChsRoom/MdcChsBatch rows keyed by ID with MdsType 'Z'. An item counts as
 * checked when a Retail or RetailChs row whose ConsumptionID starts with 'P' falls inside the date
 * range. Unchecked queries return IsUnSell=0 items that have no such row. Most methods bind typed
 * SqlParameters and call SQLHelper.ExecuteDataTable, some first passing a seconds value from
 * Properties.Settings to SQLHelper.SetOpenDBTime. The whole-range methods time their query and
 * write the rounded duration back into those shared settings.
 */
using System;
using System.Data;

using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.DBUtility;
using System.Data.SqlClient;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// Holds no instance state of its own; the only state it touches is
    /// Properties.Settings.Default, which it reads and sometimes rewrites. The SQL constants come
    /// in groups that differ mainly in their WHERE filter, but their column lists are not identical
    /// (only some return EffectiveDate, PriceCode, InStorageDate, OutPrice or
    /// MinStorage/MaxStorage). A change to one variant's columns therefore has to be checked
    /// against its siblings, and consumers should read columns by name.
    /// </summary>
    public class CheckStorageDAL
    {
        #region sql


        //按产品批次清单sql
        private const string SQL_SELECT_BATCH_STORAGE = @"SELECT (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                              (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                               (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory  
                                                               ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcBatch.SupplyFactoryCode)) as SupplyFactory,                                                             
                                                              dbo.MdcRoom.BarCode, dbo.MdcRoom.Name, 
                                                              dbo.MdcRoom.LicenseTitle, dbo.MdcRoom.Standards, 
                                                              dbo.MdcRoom.ProductionFactoryCode, dbo.MdcRoom.UnitCode, 
                                                              dbo.MdcRoom.TypeCode, dbo.MdcBatch.[Count], dbo.MdcBatch.InStorageDate, 
                                                              dbo.MdcBatch.SupplyFactoryCode, dbo.MdcBatch.InPrice, 
                                                              dbo.MdcBatch.OutPrice,PriceCode
                                                        FROM dbo.MdcRoom RIGHT OUTER JOIN
                                                              dbo.MdcBatch ON dbo.MdcRoom.BarCode = dbo.MdcBatch.BarCode 
                                                        where MdcRoom.BarCode=@BarCode  and MdcBatch.InStorageDate=@InStorageDate
                                                        ORDER BY dbo.MdcBatch.BarCode";

        private const string SQL_SELECT_BATCH_CHS_STORAGE = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                               (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                               (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea                                                                                                          
                                                              ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=dbo.MdcChsBatch.SupplyFactoryCode)) as SupplyFactory,                                                     
                                                                  dbo.MdcChsRoom.TypeCode, dbo.MdcChsRoom.Name, 
                                                                  dbo.MdcChsRoom.Standards, dbo.MdcChsRoom.ProductionAreaCode, 
                                                                  dbo.MdcChsRoom.UnitCode, dbo.MdcChsBatch.ID, dbo.MdcChsBatch.InPrice, 
                                                                  dbo.MdcChsBatch.OutPrice, dbo.MdcChsBatch.SupplyFactoryCode, 
                                                                  dbo.MdcChsBatch.InStorageDate, dbo.MdcChsBatch.[Count],MdcChsBatch.PriceCode
                                                            FROM dbo.MdcChsRoom RIGHT OUTER JOIN
                                                                  dbo.MdcChsBatch ON dbo.MdcChsRoom.ID = dbo.MdcChsBatch.ID
                                                             where MdcChsBatch.ID=@ID and MdcChsBatch.InStorageDate=@InStorageDate";
    //未盘点查询Sql
        private const string SQL_SELECT_UNCHECK_STORAGE = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory
                                                      ,(select top 1 InPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                       ,(select top 1 OutPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as OutPrice
                                                          ,(select top 1 Location from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as Location
                                                        ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                       ,(select top 1 EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as Count
                                                     ,MdcRoom.BarCode,Name,TypeCode,ChsCode,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage
                                              FROM  MdcRoom left join   (select distinct BarCode from  Retail where ConsumptionID like 'P%' and RetailDate>=@StartDate and RetailDate<=@EndDate) as checked on  MdcRoom.BarCode=checked.BarCode   where MdcRoom.IsUnSell=0 and MdcRoom.BarCode not like '%*' and Checked.BarCode is NULL order by    TypeCode";

        //按分类未盘点查询
        private const string SQL_SELECT_UNCHECK_STORAGE_TYPE = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory
                                                      ,(select top 1 InPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 OutPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as OutPrice
                                                       ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                        ,(select top 1 Location from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as Location
                                                         ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                       ,(select top 1 EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as Count
                                                     ,MdcRoom.BarCode,Name,TypeCode,ChsCode,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage
                                              FROM  MdcRoom left join   (select distinct BarCode from  Retail where ConsumptionID like 'P%' and RetailDate>=@StartDate and RetailDate<=@EndDate) as checked on  MdcRoom.BarCode=checked.BarCode   where  MdcRoom.IsUnSell=0 and MdcRoom.BarCode not like '%*' and Checked.BarCode is NULL and TypeCode =@TypeCode ";

        //查询某个未盘货存
        private const string SQL_SELECT_UNCHECK_STORAGE_ITEM = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory
                                                       ,(select top 1 InPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InPrice
                                                       ,(select top 1 OutPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as OutPrice
                                                       ,(select top 1 PriceCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as PriceCode
                                                        ,(select top 1 Location from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as Location
                                                         ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                       ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                       ,(select top 1 EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as Count
                                                     ,BarCode,Name,TypeCode,ChsCode,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage
                                              FROM MdcRoom where IsUnSell=0 and  BarCode = @BarCode";
        //已经盘点Sql query
        private const string SQL_SELECT_CHECK_STORAGE = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory
                                                      ,(select top 1 Location from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as Location
                                                        
                                                      ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                       , InPrice, OutPrice 
                                                        ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                       ,(select top 1 EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as Count ,MdcRoom.BarCode,Name,TypeCode,ChsCode,MdcRoom.UnitCode,LicenseTitle,Standards,ProductionFactoryCode
                                                  ,-dbo.Retail.[Count] as CheckCount,  dbo.Retail.RetailDate, dbo.Retail.ConsumptionID, dbo.Consumption.Worker
                                              FROM dbo.Consumption RIGHT OUTER JOIN  dbo.Retail ON dbo.Consumption.ID = dbo.Retail.ConsumptionID LEFT OUTER JOIN
                                              dbo.MdcRoom ON dbo.Retail.BarCode = dbo.MdcRoom.BarCode where IsUnSell=0 and Retail.BarCode not like '%*'  and dbo.Retail.ConsumptionID like 'P%'   and RetailDate>=@StartDate and RetailDate<=@EndDate  order by TypeCode";

        //按分类查询已经盘点
        private const string SQL_SELECT_CHECK_STORAGE_TYPE = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory                                                     
                                                       ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                       , InPrice, OutPrice 
                                                         ,(select top 1 Location from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as Location
                                                         ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                       ,(select top 1 EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as Count ,MdcRoom.BarCode,Name,TypeCode,ChsCode,MdcRoom.UnitCode,LicenseTitle,Standards,ProductionFactoryCode
                                                  ,-dbo.Retail.[Count] as CheckCount,  dbo.Retail.RetailDate, dbo.Retail.ConsumptionID, dbo.Consumption.Worker
                                              FROM dbo.Consumption RIGHT OUTER JOIN  dbo.Retail ON dbo.Consumption.ID = dbo.Retail.ConsumptionID LEFT OUTER JOIN
                                              dbo.MdcRoom ON dbo.Retail.BarCode = dbo.MdcRoom.BarCode where IsUnSell=0 and TypeCode =@TypeCode and Retail.BarCode not like '%*'  and dbo.Retail.ConsumptionID like 'P%'   and RetailDate>=@StartDate and RetailDate<=@EndDate  order by TypeCode";


        private const string SQL_SELECT_CHS_UNCHECK = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 Location from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as Location
                                                        ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 OutPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as OutPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as Count
                                                     ,ID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage
                                              FROM  MdcChsRoom  left join (select distinct ChsMdcID from  RetailChs where ConsumptionID like 'P%' and RetailDate>=@StartDate and RetailDate<=@EndDate) as Checked on MdcChsRoom.ID=Checked.ChsMdcID where IsUnSell=0 and ID not like '%*' and Checked.ChsMdcID is Null  order by TypeCode";



        private const string SQL_SELECT_CHS_UNCHECK_TYPE = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit
                                                       ,(select top 1 Location from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as Location
                                                       , (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as Count
                                                     ,ID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage
                                              FROM MdcChsRoom  left join (select distinct ChsMdcID from  RetailChs where ConsumptionID like 'P%' and RetailDate>=@StartDate and RetailDate<=@EndDate) as Checked on MdcChsRoom.ID=Checked.ChsMdcID where IsUnSell=0 and ID not like '%*' and Checked.ChsMdcID is Null and TypeCode=@TypeCode ";


        /// <summary>
        /// Fetches one MdcChsRoom item by exact ID with IsUnSell=0, without any date range or
        /// checked test, so it returns the item whether or not it was already counted. It adds the
        /// newest batch's InStorageDate and PriceCode. Each 'top 1 ... order by InStorageDate desc'
        /// subquery is evaluated on its own, so the batch fields are guaranteed to come from the
        /// same batch only when the newest InStorageDate is unique for that ID.
        /// </summary>
        private const string SQL_SELECT_CHS_UNCHECK_ITEM = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 Location from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as Location
                                                        ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                      ,(select top 1 InStorageDate from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InStorageDate 
                                                      ,(select top 1 PriceCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as PriceCode                                                                                                         
                                                      ,(select top 1 OutPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as OutPrice                                                     
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as Count
                                                     ,ID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage
                                              FROM MdcChsRoom where IsUnSell=0  and ID =@ID  order by TypeCode";

        private const string SQL_SELECT_CHS_CHECK_TYPE = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                       , InPrice, OutPrice 
                                                      ,(select top 1 Location from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as Location
                                                        ,(select top 1 InStorageDate from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InStorageDate
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as Count,-dbo.RetailChs.[Count] as CheckCount
                                                      ,MdcChsRoom.ID,Name,TypeCode,ChsCode,MdcChsRoom.UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage ,dbo.Consumption.Worker,dbo.RetailChs.RetailDate                                                 
                                                      FROM dbo.Consumption RIGHT OUTER JOIN dbo.RetailChs ON  dbo.Consumption.ID = dbo.RetailChs.ConsumptionID LEFT OUTER JOIN dbo.MdcChsRoom ON dbo.RetailChs.ChsMdcID = dbo.MdcChsRoom.ID
                                                      where IsUnSell=0 and TypeCode =@TypeCode and RetailChs.ChsMdcID not like '%*'  and dbo.RetailChs.ConsumptionID like 'P%'   and RetailDate>=@StartDate and RetailDate<=@EndDate  order by TypeCode";


        private const string SQL_SELECT_CHS_CHECK = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      , InPrice, OutPrice 
                                                      ,(select top 1 Location from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as Location
                                                        ,(select top 1 InStorageDate from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InStorageDate
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as Count,-dbo.RetailChs.[Count] as CheckCount
                                                      ,MdcChsRoom.ID,Name,TypeCode,ChsCode,MdcChsRoom.UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage ,dbo.Consumption.Worker,dbo.RetailChs.RetailDate                                            
                                                      FROM dbo.Consumption RIGHT OUTER JOIN dbo.RetailChs ON  dbo.Consumption.ID = dbo.RetailChs.ConsumptionID LEFT OUTER JOIN dbo.MdcChsRoom ON dbo.RetailChs.ChsMdcID = dbo.MdcChsRoom.ID
                                                      where IsUnSell=0  and RetailChs.ChsMdcID not like '%*'  and dbo.RetailChs.ConsumptionID like 'P%'   and RetailDate>=@StartDate and RetailDate<=@EndDate  order by TypeCode";


        //查询已经盘点
        private const string SQL_FIND_CHECK_STORAGE =@"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory                                                     
                                                      ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                       , InPrice, OutPrice 
                                                          ,(select top 1 Location from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as Location
                                                        ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                       ,(select top 1 EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as Count ,MdcRoom.BarCode,Name,TypeCode,ChsCode,MdcRoom.UnitCode,LicenseTitle,Standards,ProductionFactoryCode
                                                  ,-dbo.Retail.[Count] as CheckCount,  dbo.Retail.RetailDate, dbo.Retail.ConsumptionID as ID, dbo.Consumption.Worker
                                              FROM dbo.Consumption RIGHT OUTER JOIN  dbo.Retail ON dbo.Consumption.ID = dbo.Retail.ConsumptionID LEFT OUTER JOIN
                                              dbo.MdcRoom ON dbo.Retail.BarCode = dbo.MdcRoom.BarCode where IsUnSell=0 and Retail.BarCode not like '%*'  and dbo.Retail.ConsumptionID like 'P%'   {0}  order by TypeCode";


        //查询已经盘点
        private const string SQL_FIND_CHS_CHECK =@"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                       , InPrice, OutPrice 
                                                      ,(select top 1 Location from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as Location
                                                        ,(select top 1 InStorageDate from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InStorageDate
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as Count,-dbo.RetailChs.[Count] as CheckCount
                                                      ,MdcChsRoom.ID,Name,TypeCode,ChsCode,MdcChsRoom.UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage ,dbo.Consumption.Worker,dbo.RetailChs.RetailDate,RetailChs.ConsumptionID                                            
                                                      FROM dbo.Consumption RIGHT OUTER JOIN dbo.RetailChs ON  dbo.Consumption.ID = dbo.RetailChs.ConsumptionID LEFT OUTER JOIN dbo.MdcChsRoom ON dbo.RetailChs.ChsMdcID = dbo.MdcChsRoom.ID
                                                      where IsUnSell=0  and RetailChs.ChsMdcID not like '%*'  and dbo.RetailChs.ConsumptionID like 'P%'   {0}  order by TypeCode";

        /// <summary>
        /// Checked Chs rows for one exact ChsMdcID in the range. Since the ID is tested on
        /// RetailChs, the result holds one row per counting entry, not one per item: two entries in
        /// the range give two rows with the same Count but their own CheckCount, Worker and
        /// RetailDate.
        /// </summary>
        private const string SQL_SELECT_CHS_CHECK_ID = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      , InPrice, OutPrice 
                                                       ,(select top 1 Location from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as Location
                                                       ,(select top 1 InStorageDate from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InStorageDate
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as Count,-dbo.RetailChs.[Count] as CheckCount
                                                      ,MdcChsRoom.ID,Name,TypeCode,ChsCode,MdcChsRoom.UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage ,dbo.Consumption.Worker,dbo.RetailChs.RetailDate                                            
                                                      FROM dbo.Consumption RIGHT OUTER JOIN dbo.RetailChs ON  dbo.Consumption.ID = dbo.RetailChs.ConsumptionID LEFT OUTER JOIN dbo.MdcChsRoom ON dbo.RetailChs.ChsMdcID = dbo.MdcChsRoom.ID
                                                      where IsUnSell=0  and RetailChs.ChsMdcID not like '%*'  and dbo.RetailChs.ConsumptionID like 'P%'  and RetailChs.ChsMdcID =@ID  and RetailDate>=@StartDate and RetailDate<=@EndDate  order by TypeCode";

        private const string SQL_SELECT_CHS_CHECK_CODE = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                       , InPrice, OutPrice 
                                                       ,(select top 1 Location from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as Location
                                                       ,(select top 1 InStorageDate from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InStorageDate
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as Count,-dbo.RetailChs.[Count] as CheckCount
                                                      ,MdcChsRoom.ID,Name,TypeCode,ChsCode,MdcChsRoom.UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage ,dbo.Consumption.Worker,dbo.RetailChs.RetailDate                                            
                                                      FROM dbo.Consumption RIGHT OUTER JOIN dbo.RetailChs ON  dbo.Consumption.ID = dbo.RetailChs.ConsumptionID LEFT OUTER JOIN dbo.MdcChsRoom ON dbo.RetailChs.ChsMdcID = dbo.MdcChsRoom.ID
                                                      where IsUnSell=0  and RetailChs.ChsMdcID not like '%*' and ChsCode like @Code + '%'  and dbo.RetailChs.ConsumptionID like 'P%'  and RetailDate>=@StartDate and RetailDate<=@EndDate  order by  len(ChsCode)";

        /// <summary>
        /// Unchecked test for a single ID: the item's row comes back only if it has IsUnSell=0,
        /// does not end in '*', and has no 'P' RetailChs row in the range; otherwise the table is
        /// empty. An empty result therefore cannot tell 'already counted' from 'excluded or unknown
        /// ID'; the one-argument GetChsUnCheckStorage fetches the item without the checked test.
        /// </summary>
        private const string SQL_SELECT_CHS_UNCHECK_ID = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 Location from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as Location
                                                        ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 OutPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as OutPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as Count
                                                     ,ID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage
                                              FROM MdcChsRoom  left join (select distinct ChsMdcID from  RetailChs where ConsumptionID like 'P%' and RetailDate>=@StartDate and RetailDate<=@EndDate) as Checked on MdcChsRoom.ID=Checked.ChsMdcID where IsUnSell=0 and ID not like '%*' and Checked.ChsMdcID is Null and ID=@ID";



        private const string SQL_SELECT_CHS_UNCHECK_CODE = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 OutPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as OutPrice
                                                        ,(select top 1 Location from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as Location
                                                        ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as Count
                                                     ,ID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage
                                              FROM MdcChsRoom  left join (select distinct ChsMdcID from  RetailChs where ConsumptionID like 'P%' and RetailDate>=@StartDate and RetailDate<=@EndDate) as Checked on MdcChsRoom.ID=Checked.ChsMdcID where IsUnSell=0 and ID not like '%*' and Checked.ChsMdcID is Null and ChsCode like @Code + '%' order by len(Name)";

        /// <summary>
        /// Product counterpart of the single-ID unchecked query: one MdcRoom row by exact BarCode,
        /// returned only when it has IsUnSell=0, no trailing '*', and no 'P' Retail row in the
        /// range. EffectiveDate becomes an unpadded year-month-day string (month 3 gives '3', not
        /// '03'), and the CASE's sentinel value (the datetime minimum) becomes ''. A NULL
        /// EffectiveDate stays NULL, because comparing NULL in the CASE falls to the ELSE branch,
        /// whose concatenation of NULL parts yields NULL.
        /// </summary>
        private const string SQL_SELECT_UNCHECK_STORAGE_BARCODE = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory
                                                      ,(select top 1 InPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                        ,(select top 1 Location from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as Location
                                                         ,(select top 1 OutPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as OutPrice
                                                        ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                       ,(select top 1 EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as Count
                                                     ,MdcRoom.BarCode,Name,TypeCode,ChsCode,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage
                                              FROM MdcRoom left join   (select distinct BarCode from  Retail where ConsumptionID like 'P%' and RetailDate>=@StartDate and RetailDate<=@EndDate) as checked on  MdcRoom.BarCode=checked.BarCode   where  MdcRoom.IsUnSell=0 and MdcRoom.BarCode not like '%*' and Checked.BarCode is NULL and  MdcRoom.BarCode=@BarCode ";

        private const string SQL_SELECT_UNCHECK_STORAGE_CODE = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory
                                                      ,(select top 1 InPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                       ,(select top 1 OutPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as OutPrice
                                                        ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                       ,(select top 1 EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as Count
                                                     ,MdcRoom.BarCode,Name,TypeCode,ChsCode,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage
                                              FROM  MdcRoom left join   (select distinct BarCode from  Retail where ConsumptionID like 'P%' and RetailDate>=@StartDate and RetailDate<=@EndDate) as checked on  MdcRoom.BarCode=checked.BarCode   where  MdcRoom.IsUnSell=0 and MdcRoom.BarCode not like '%*' and Checked.BarCode is NULL and  ( ChsCode like @Code + '%' or MdcRoom.BarCode like @Code + '%')   order by len(Name)";

        /// <summary>
        /// Checked product rows for one exact BarCode in the range, one per Retail counting entry.
        /// The test is on MdcRoom.BarCode, the left-joined side, so Retail rows whose BarCode has
        /// no MdcRoom row never appear. ConsumptionID keeps its own name here, while the
        /// free-filter find query renames it to ID.
        /// </summary>
        private const string SQL_SELECT_CHECK_BARCODE = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory
                                                      , InPrice, OutPrice 
                                                        ,(select top 1 Location from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as Location
                                                        ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                      ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                       ,(select top 1 EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as Count ,MdcRoom.BarCode,Name,TypeCode,ChsCode,MdcRoom.UnitCode,LicenseTitle,Standards,ProductionFactoryCode
                                                  ,-dbo.Retail.[Count] as CheckCount,  dbo.Retail.RetailDate, dbo.Retail.ConsumptionID, dbo.Consumption.Worker
                                              FROM dbo.Consumption RIGHT OUTER JOIN  dbo.Retail ON dbo.Consumption.ID = dbo.Retail.ConsumptionID LEFT OUTER JOIN
                                              dbo.MdcRoom ON dbo.Retail.BarCode = dbo.MdcRoom.BarCode where IsUnSell=0 and Retail.BarCode not like '%*' and MdcRoom.BarCode=@BarCode   and dbo.Retail.ConsumptionID like 'P%'   and RetailDate>=@StartDate and RetailDate<=@EndDate  order by TypeCode";

        private const string SQL_SELECT_CHECK_CODE = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory                                                     
                                                      ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                       , InPrice, OutPrice 
                                                         ,(select top 1 Location from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as Location
                                                         ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                       ,(select top 1 EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as Count ,MdcRoom.BarCode,Name,TypeCode,ChsCode,MdcRoom.UnitCode,LicenseTitle,Standards,ProductionFactoryCode
                                                  ,-dbo.Retail.[Count] as CheckCount,  dbo.Retail.RetailDate, dbo.Retail.ConsumptionID, dbo.Consumption.Worker
                                              FROM dbo.Consumption RIGHT OUTER JOIN  dbo.Retail ON dbo.Consumption.ID = dbo.Retail.ConsumptionID LEFT OUTER JOIN
                                              dbo.MdcRoom ON dbo.Retail.BarCode = dbo.MdcRoom.BarCode where IsUnSell=0 and Retail.BarCode not like '%*' and ( ChsCode like @Code + '%'  or MdcRoom.BarCode like @Code + '%')   and dbo.Retail.ConsumptionID like 'P%'   and RetailDate>=@StartDate and RetailDate<=@EndDate  order by len(Name)";
        #endregion

        #region 成品库存
        /// <summary>
        /// 取得未盘点库存信息
        /// </summary>
        /// <param name="barCode">货品条码</param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataTable GetUnCheckStorageByBarCode(string barCode, DateTime startDate, DateTime endDate)
        {
            // Looks up a single product by BarCode and returns its row only while it is still
            // unchecked in the range, using SQL_SELECT_UNCHECK_STORAGE_BARCODE. The parameter is
            // VarChar sized 30, and SqlClient cuts longer values to that size, so a 31-character
            // code is compared on its first 30 characters only.
            SqlParameter parBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            // A null barCode is sent as an empty string, not as DBNull, so the query still runs
            // and compares BarCode with ''.
            parBarCode.Value = barCode ?? string.Empty;

            // StartDate and EndDate bound RetailDate inclusively in the SQL. They go out as
            // SqlDbType.DateTime, whose range starts far later than .NET's DateTime.MinValue, so
            // an unset DateTime cannot be sent, and the time part is rounded to the type's coarser
            // precision.
            SqlParameter parStartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parStartDate.Value = startDate;

            SqlParameter parEndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parEndDate.Value = endDate;

            // SqlClient binds parameters by name, so the array order does not have to follow the
            // order of the placeholders in the SQL text.
            SqlParameter[] parameters = {
                                            parBarCode,
                                            parStartDate, 
                                            parEndDate
                                        };


            // This method does not call SQLHelper.SetOpenDBTime itself. An empty table means the
            // product was checked in the range, fails the IsUnSell=0 or trailing-'*' tests, or has
            // no MdcRoom row.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_UNCHECK_STORAGE_BARCODE, parameters);

        }

        /// <summary>
        /// 取得未盘点库存信息
        /// </summary>
        /// <param name="code">快速码或名称</param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataTable GetUnCheckStorageByCode(string code, DateTime startDate, DateTime endDate )
        {
            // @Code is declared VarChar with no size, so SqlClient infers the size from the value
            // and a long prefix is passed whole, unlike the 30-character BarCode parameter.
            SqlParameter parCode = new SqlParameter("@Code", SqlDbType.VarChar);
            // Null becomes '', which the SQL turns into the pattern '%', so a null or empty code
            // returns every unchecked product with a non-NULL BarCode, ordered by name length.
            parCode.Value = code ?? string.Empty;

            SqlParameter parStartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parStartDate.Value = startDate;

            SqlParameter parEndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parEndDate.Value = endDate;

            SqlParameter[] parameters = {                                           
                                            parCode,
                                            parStartDate, 
                                            parEndDate
                                        };


            // Runs SQL_SELECT_UNCHECK_STORAGE_CODE, which matches the prefix against both ChsCode
            // and BarCode. No SetOpenDBTime call precedes it, even though an empty code makes it
            // return as many rows as the whole-range unchecked list.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_UNCHECK_STORAGE_CODE, parameters);

        }
        #endregion


        #region 碳酸机库存
        /// <summary>
        /// 按ID取得已经盘点的库存
        /// </summary>
        /// <param name="id">大宗货品ID</param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataTable GetCheckChsStorageByID(string id, DateTime startDate, DateTime endDate)
        {
            // Returns the counting entries recorded for one Chs item in the range, one row per
            // RetailChs row, via SQL_SELECT_CHS_CHECK_ID. The variable is named parBarCode but
            // carries @ID, which the SQL matches against RetailChs.ChsMdcID.
            SqlParameter parBarCode = new SqlParameter("@ID", SqlDbType.VarChar, 30);
            // id is assigned as given, without the ?? string.Empty fallback that the code-based
            // methods apply.
            parBarCode.Value = id;

            SqlParameter parStartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parStartDate.Value = startDate;

            SqlParameter parEndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parEndDate.Value = endDate;

            SqlParameter[] parameters = {
                                            parBarCode,
                                            parStartDate, 
                                            parEndDate
                                        };


            // An empty table means no 'P' entry for that ID in the range, or the entry fails the
            // IsUnSell=0 or trailing-'*' tests.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CHS_CHECK_ID, parameters);
        }


        /// <summary>
        /// 按大宗货品快速码或名称查询已经盘点大宗货品
        /// </summary>
        /// <param name="code">快速码或名称</param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataTable GetCheckChsStorageByCode(string code, DateTime startDate, DateTime endDate)
        {
            // Searches checked Chs entries by ChsCode prefix. A null code is sent as '', which the
            // SQL widens to '%', returning every checked Chs entry in the range.
            SqlParameter parCode = new SqlParameter("@Code", SqlDbType.VarChar);
            parCode.Value = code ?? string.Empty;

            SqlParameter parStartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parStartDate.Value = startDate;

            SqlParameter parEndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parEndDate.Value = endDate;

            SqlParameter[] parameters = {                                            
                                            parCode,
                                            parStartDate, 
                                            parEndDate
                                        };


            // Results are sorted by len(ChsCode), whereas the unchecked Chs code search sorts by
            // len(Name).
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CHS_CHECK_CODE, parameters);
        }




        public DataTable GetUnCheckChsStorageByID(string id, DateTime startDate, DateTime endDate)
        {
            // Tests one Chs ID for being unchecked in the range with SQL_SELECT_CHS_UNCHECK_ID.
            // The table is empty as soon as any 'P' RetailChs row for that ID falls in the range.
            SqlParameter parBarCode = new SqlParameter("@ID", SqlDbType.VarChar, 30);
            parBarCode.Value = id;

            SqlParameter parStartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parStartDate.Value = startDate;

            SqlParameter parEndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parEndDate.Value = endDate;

            SqlParameter[] parameters = {
                                            parBarCode,
                                            parStartDate, 
                                            parEndDate
                                        };


            // No SetOpenDBTime call is made here; the result has the same columns as the
            // whole-range Chs unchecked list but no ORDER BY.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CHS_UNCHECK_ID, parameters);

        }




        /// <summary>
        /// 按大宗货品快速码或名称查询没盘点大宗货品
        /// </summary>
        /// <param name="code">快速码或名称</param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataTable GetUnCheckChsStorageByCode(string code, DateTime startDate, DateTime endDate)
        {
            // Prefix search over unchecked Chs items by ChsCode. Null becomes '' and therefore
            // matches every unchecked item that has a ChsCode.
            SqlParameter parCode = new SqlParameter("@Code", SqlDbType.VarChar);
            parCode.Value = code ?? string.Empty;

            SqlParameter parStartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parStartDate.Value = startDate;

            SqlParameter parEndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parEndDate.Value = endDate;

            SqlParameter[] parameters = {
                                            parCode,
                                            parStartDate, 
                                            parEndDate
                                        };

            // Before running, passes the stored UnCheckChsStorageTime seconds value to
            // SQLHelper.SetOpenDBTime. This method only reads that setting; the value it sees is
            // whatever a whole-range Chs query last measured and saved, or the setting's initial
            // value.
            SQLHelper.SetOpenDBTime(Properties.Settings.Default.UnCheckChsStorageTime);

            // Ordered by len(Name), shortest first; ties have no defined order.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CHS_UNCHECK_CODE, parameters);

        }



        #endregion


        #region 公用
        /// <summary>
        /// 按货品查询已经盘点库存
        /// </summary>
        /// <param name="barCode">货品编码</param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataTable GetCheckStorageByBarCode(string barCode, DateTime startDate, DateTime endDate)
        {
            // Lists the product counting entries for one exact BarCode in the range via
            // SQL_SELECT_CHECK_BARCODE. barCode is not null-coalesced here, unlike in
            // GetUnCheckStorageByBarCode.
            SqlParameter parBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parBarCode.Value = barCode;

            SqlParameter parStartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parStartDate.Value = startDate;

            SqlParameter parEndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parEndDate.Value = endDate;

            SqlParameter[] parameters = {
                                            parBarCode,
                                            parStartDate, 
                                            parEndDate
                                        };


            // Each row pairs the negated Retail.Count, as CheckCount, with the summed MdcBatch
            // Count, so counted and batch totals can be compared per entry.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CHECK_BARCODE, parameters);
        }



        /// <summary>
        /// 按成品快速码或名称查询已经盘点货品
        /// </summary>
        /// <param name="code">快速码或名称</param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataTable GetCheckStorageByCode(string code, DateTime startDate, DateTime endDate)
        {
            // Prefix search over checked product entries, matching ChsCode or BarCode. A null code
            // becomes '' and lists every checked product entry in the range.
            SqlParameter parCode = new SqlParameter("@Code", SqlDbType.VarChar);
            parCode.Value = code ?? string.Empty;

            SqlParameter parStartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parStartDate.Value = startDate;

            SqlParameter parEndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parEndDate.Value = endDate;

            SqlParameter[] parameters = {                                            
                                            parCode,
                                            parStartDate, 
                                            parEndDate
                                        };


            // Sorted by len(Name). No SetOpenDBTime call is made.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CHECK_CODE, parameters);
        }



        /// <summary>
        /// 按条件查询成品已经盘点库存
        /// </summary>
        /// <param name="where">查询条件</param>
        /// <returns></returns>
        public DataTable FindCheckStorage(string where)
        {

            // Splices where verbatim into the {0} slot of SQL_FIND_CHECK_STORAGE, which sits right
            // after the fixed ConsumptionID like 'P%' test. The fragment must therefore start with
            // a connective such as 'and', or be empty or null, which string.Format writes as
            // nothing. The template has no date range of its own and binds no parameters, so any
            // RetailDate limits and values must be written into the fragment as SQL text. Braces
            // inside where are harmless because only the template is parsed for placeholders. The
            // result renames ConsumptionID to ID.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_FIND_CHECK_STORAGE, where), null);

        }


        /// <summary>
        /// 按条件查询碳酸机已经盘点库存
        /// </summary>
        /// <param name="where">查询条件</param>
        /// <returns></returns>
        public DataTable FindCheckChsStorage(string @where)
        {
          
            // Same splice, into SQL_FIND_CHS_CHECK. The parameter is declared as @where, which in
            // C# is just the identifier where, so the plain where here refers to it. This template
            // keeps ConsumptionID under its own name and adds MinStorage and MaxStorage, so the
            // two find methods return different column sets.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_FIND_CHS_CHECK, where), null);

        }

        /// <summary>
        /// 按分类查询碳酸机已经盘点
        /// </summary>
        /// <param name="typeCode"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataTable GetCheckChsStorage(string typeCode, DateTime startDate, DateTime endDate)
        {
            // Checked Chs entries for one category. It applies UnCheckChsStorageTime through
            // SetOpenDBTime before building parameters but does not time its own query, so only
            // the whole-range overload changes that setting.
            SQLHelper.SetOpenDBTime(Properties.Settings.Default.UnCheckChsStorageTime);

            // @TypeCode is VarChar sized 8, so a longer code is compared by its first 8 characters
            // only.
            SqlParameter parTypeCode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            parTypeCode.Value = typeCode;

            SqlParameter parStartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parStartDate.Value = startDate;

            SqlParameter parEndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parEndDate.Value = endDate;

            SqlParameter[] parameters = {
                                            parTypeCode,
                                            parStartDate, 
                                            parEndDate
                                        };
            // Rows come ordered by TypeCode, which is the same for every row in this result, so
            // their order within the category is not defined.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CHS_CHECK_TYPE, parameters);


        }

        /// <summary>
        /// 取得已经盘点的大宗入库
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataTable GetCheckChsStorage( DateTime startDate, DateTime endDate)
        {
            // Whole-range checked list for Chs items. Applies the saved UnCheckChsStorageTime
            // first, then runs SQL_SELECT_CHS_CHECK and adjusts that saved value to the measured
            // duration.
            SQLHelper.SetOpenDBTime(Properties.Settings.Default.UnCheckChsStorageTime);

          
            SqlParameter parStartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parStartDate.Value = startDate;

            SqlParameter parEndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parEndDate.Value = endDate;

            SqlParameter[] parameters = {
                                             parStartDate, 
                                            parEndDate
                                        };
            // The clock starts after parameter setup and SetOpenDBTime, so the measured span
            // covers only the ExecuteDataTable call. DateTime.Now is wall-clock time, so a system
            // clock change during the query skews the result.
            DateTime dateTime0 = DateTime.Now;
            DataTable dt = SQLHelper.ExecuteDataTable(SQL_SELECT_CHS_CHECK, parameters);
            TimeSpan timeSpan =  DateTime.Now - dateTime0;
            // Convert.ToInt32 rounds the double to the nearest integer with ties to even: 2.4 s
            // gives 2, 2.5 s gives 2, 3.5 s gives 4, and anything under 0.5 s gives 0.
            int i = Convert.ToInt32(timeSpan.TotalSeconds);
            // The stored value is kept while i <= stored <= i + 1 and replaced by i otherwise.
            // With stored 5: a 4.3 s run (i = 4) keeps 5; a 7.2 s run (i = 7) resets it to 7; a
            // 2.8 s run (i = 3) resets it to 3 because 5 > 4. The non-short-circuit | evaluates
            // both comparisons, which only costs a second read of the setting.
            if (Properties.Settings.Default.UnCheckChsStorageTime < i | Properties.Settings.Default.UnCheckChsStorageTime > i + 1)
            {
                // The new value is written before Save, so Save persists it and the next run of
                // the program starts from it.
                Properties.Settings.Default.UnCheckChsStorageTime = i;

                Properties.Settings.Default.Save();
                // Re-applies the new value right away, so later calls in this process use it
                // instead of the value applied at the top of the method.
                SQLHelper.SetOpenDBTime(Properties.Settings.Default.UnCheckChsStorageTime);
            }
            // If ExecuteDataTable throws, none of the update above runs and the saved value stays
            // as it was.
            return dt;

        }

        /// <summary>
        /// 按分类查询没有盘点入库
        /// </summary>
        /// <param name="typeCode"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataTable GetUnCheckStorage(string typeCode, DateTime startDate, DateTime endDate)
        {
            // Unchecked products in one category via SQL_SELECT_UNCHECK_STORAGE_TYPE, which has no
            // ORDER BY. It applies UnCheckStorageTime, the product-side setting kept apart from
            // the Chs one, but never updates it.
            SQLHelper.SetOpenDBTime(Properties.Settings.Default.UnCheckStorageTime);


            // Sized 8, so codes longer than 8 characters are cut before they are compared with
            // TypeCode.
            SqlParameter parTypeCode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            parTypeCode.Value = typeCode;

            SqlParameter parStartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parStartDate.Value = startDate;

            SqlParameter parEndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parEndDate.Value = endDate;

            SqlParameter[] parameters = {
                                            parTypeCode,
                                             parStartDate, 
                                            parEndDate
                                        };

            // Each row's InPrice, OutPrice, Location, InStorageDate, SupplyFactoryCode and
            // EffectiveDate come from the product's newest MdcBatch row. A product with no batches
            // still appears, with those fields NULL and Count 0.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_UNCHECK_STORAGE_TYPE, parameters);

        }
      

        /// <summary>
        /// 取得未盘点的成品入库
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataTable GetUnCheckStorage( DateTime startDate, DateTime endDate)
        {
            // Whole-range unchecked product list. It uses and adjusts UnCheckStorageTime the same
            // way the Chs whole-range methods handle UnCheckChsStorageTime.
            // GetCheckStorage(startDate, endDate) shares this setting, so whichever of the two ran
            // last decides the value the product-side methods apply next.
            SQLHelper.SetOpenDBTime(Properties.Settings.Default.UnCheckStorageTime);

            SqlParameter parStartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parStartDate.Value = startDate;

            SqlParameter parEndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parEndDate.Value = endDate;

            SqlParameter[] parameters = {
                                             parStartDate, 
                                            parEndDate
                                        };

            // Timing starts only now, so building the parameters and the SetOpenDBTime call are
            // excluded.
            DateTime dateTime0 = DateTime.Now;

            // SQL_SELECT_UNCHECK_STORAGE lists every product with IsUnSell=0 and no trailing '*'
            // that has no 'P' Retail row in [@StartDate, @EndDate], ordered by TypeCode. The
            // derived 'checked' table takes distinct BarCodes, so several counting entries for one
            // product exclude it once and never duplicate rows.
            DataTable dt = SQLHelper.ExecuteDataTable(SQL_SELECT_UNCHECK_STORAGE, parameters);
            TimeSpan timeSpan = DateTime.Now - dateTime0;
            // Rounded to whole seconds with ties to even, so 6.5 s becomes 6 and 7.5 s becomes 8.
            int i = Convert.ToInt32(timeSpan.TotalSeconds);

            // Keeps the saved value when it equals i or i + 1 and replaces it with i otherwise.
            // For example, stored 10 and a 10.6 s run give i = 11; since 10 < 11, the setting
            // becomes 11.
            if (Properties.Settings.Default.UnCheckStorageTime < i | Properties.Settings.Default.UnCheckStorageTime > i + 1)
            {
                Properties.Settings.Default.UnCheckStorageTime = i;

                // Save writes the change out, so it survives a restart.
                Properties.Settings.Default.Save();

                // Applies the newly measured value for the calls that follow.
                SQLHelper.SetOpenDBTime(Properties.Settings.Default.UnCheckStorageTime);
            }

            // On an exception from ExecuteDataTable this point is never reached, and the setting
            // keeps its earlier value.
            return dt;

        }



        /// <summary>
        /// 按分类查询未盘点
        /// </summary>
        /// <param name="id">分类编码</param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataTable GetChsUnCheckStorage(string id, DateTime startDate, DateTime endDate)
        {
            // Category-filtered unchecked Chs list. It applies UnCheckChsStorageTime but neither
            // measures nor changes it.
            SQLHelper.SetOpenDBTime(Properties.Settings.Default.UnCheckChsStorageTime);
            // Despite the name id, the value is bound to @TypeCode, sized 8, and filters by
            // category; the single-item lookup is the one-argument overload.
            SqlParameter parID = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            parID.Value = id;

            SqlParameter parStartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parStartDate.Value = startDate;

            SqlParameter parEndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parEndDate.Value = endDate;

            SqlParameter[] parameters = {
                                            parID,
                                             parStartDate, 
                                             parEndDate
                                        };

            // Unlike the whole-range Chs unchecked list, this result has no OutPrice column and no
            // ORDER BY.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CHS_UNCHECK_TYPE, parameters);
        }

        /// <summary>
        /// 取得未盘点的碳酸机
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataTable GetChsUnCheckStorage( DateTime startDate, DateTime endDate)
        {
            // Whole-range unchecked Chs list: it applies UnCheckChsStorageTime, runs
            // SQL_SELECT_CHS_UNCHECK, then adjusts the setting to the measured time. It shares
            // that setting with GetCheckChsStorage(startDate, endDate), and both feed the value
            // applied by the Chs code search and category methods.
            SQLHelper.SetOpenDBTime(Properties.Settings.Default.UnCheckChsStorageTime);
            
            SqlParameter parStartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parStartDate.Value = startDate;

            SqlParameter parEndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parEndDate.Value = endDate;

            SqlParameter[] parameters = {
                                            parStartDate, 
                                             parEndDate
                                        };
            // The clock covers only the query execution below.
            DateTime dateTime0 = DateTime.Now;
            DataTable dt = SQLHelper.ExecuteDataTable(SQL_SELECT_CHS_UNCHECK, parameters);
            TimeSpan timeSpan = DateTime.Now - dateTime0;
            // Whole seconds, ties to even; a 0.4 s run gives 0.
            int i = Convert.ToInt32(timeSpan.TotalSeconds);
            // Same tolerance band as the other timed methods: the stored value survives only if it
            // equals i or i + 1. A stored 0 and a 1.2 s run (i = 1) therefore become 1, while a
            // stored 2 stays.
            if (Properties.Settings.Default.UnCheckChsStorageTime < i | Properties.Settings.Default.UnCheckChsStorageTime > i + 1)
            {
                // Takes the rounded duration as the new stored value.
                Properties.Settings.Default.UnCheckChsStorageTime = i;

                Properties.Settings.Default.Save();
                // Applies it at once so later Chs queries in this process use it.
                SQLHelper.SetOpenDBTime(Properties.Settings.Default.UnCheckChsStorageTime);
            }
            // The table is returned whether or not the setting changed.
            return dt;

        }

        /// <summary>
        /// 查询某个未盘点的碳酸机
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetChsUnCheckStorage(string id)
        {
          


            // Fetches a single Chs item by exact ID through SQL_SELECT_CHS_UNCHECK_ITEM. Despite
            // its name, no date range or checked test applies, so a row comes back for any item
            // with IsUnSell=0 and that ID, counted or not.
            SqlParameter parID = new SqlParameter("@ID", SqlDbType.VarChar, 30);
            parID.Value = id;

           
            // The trailing comma in the initializer is legal C# and adds no element; the array
            // holds only @ID.
            SqlParameter[] parameters = {

                                            parID,
                                        };


            // Adds the newest batch's InStorageDate and PriceCode, which the Chs list queries do
            // not return.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CHS_UNCHECK_ITEM, parameters);
        }





        #endregion






        /// <summary>
        /// 按分类查询已经盘点库存
        /// </summary>
        /// <param name="typeCode">分类编码</param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataTable GetCheckStorage(string typeCode, DateTime startDate, DateTime endDate)
        {
            // Checked product entries for one category via SQL_SELECT_CHECK_STORAGE_TYPE. It
            // applies UnCheckStorageTime but leaves it unchanged.
            SQLHelper.SetOpenDBTime(Properties.Settings.Default.UnCheckStorageTime);
            // @TypeCode is sized 8, as in the other category methods.
            SqlParameter parTypeCode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            parTypeCode.Value = typeCode;


            SqlParameter parStartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parStartDate.Value = startDate;

            SqlParameter parEndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parEndDate.Value = endDate;

            SqlParameter[] parameters = {
                                            parTypeCode,
                                            parStartDate, 
                                            parEndDate
                                        };


            // Returns one row per 'P' Retail entry in the range whose product has this TypeCode.
            // The ORDER BY TypeCode is constant here, so the rows have no defined order.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CHECK_STORAGE_TYPE, parameters);


        }


        /// <summary>
        /// 取得已经盘点成品
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataTable GetCheckStorage( DateTime startDate, DateTime endDate)
        {
            // Whole-range checked product list, timed and self-adjusting like
            // GetUnCheckStorage(startDate, endDate), with which it shares UnCheckStorageTime.
            SQLHelper.SetOpenDBTime(Properties.Settings.Default.UnCheckStorageTime);

            SqlParameter parStartDate = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parStartDate.Value = startDate;

            SqlParameter parEndDate = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parEndDate.Value = endDate;

            SqlParameter[] parameters = {
                                             parStartDate, 
                                            parEndDate
                                        };
            DateTime dateTime0 = DateTime.Now;
            // SQL_SELECT_CHECK_STORAGE starts from Retail rows, right-joined to Consumption so an
            // absent Consumption row only nulls Worker, and left-joined to MdcRoom. It keeps only
            // Retail BarCodes without a trailing '*' and ConsumptionIDs beginning with 'P', and
            // CheckCount is the negated Retail.Count.
            DataTable dt = SQLHelper.ExecuteDataTable(SQL_SELECT_CHECK_STORAGE, parameters);
            TimeSpan timeSpan = DateTime.Now - dateTime0;
            // Whole seconds, ties to even.
            int i = Convert.ToInt32(timeSpan.TotalSeconds);
            // Kept when it equals i or i + 1, replaced with i otherwise.
            if (Properties.Settings.Default.UnCheckStorageTime < i | Properties.Settings.Default.UnCheckStorageTime > i + 1)
            {
                Properties.Settings.Default.UnCheckStorageTime = i;

                // Persists the new value so the next run of the program starts from it.
                Properties.Settings.Default.Save();

                // Re-applies it for the product-side queries that follow.
                SQLHelper.SetOpenDBTime(Properties.Settings.Default.UnCheckStorageTime);
            }

            return dt;

        }

        /// <summary>
        /// 查询未盘点的某个产品
        /// </summary>
        /// <param name="barCode"></param>
        /// <returns></returns>
        public DataTable GetUnCheckStorageItem(string barCode)
        {
            // Fetches a single product by exact BarCode through SQL_SELECT_UNCHECK_STORAGE_ITEM.
            // No date range or checked test applies, so it returns the row for any product with
            // IsUnSell=0, including ones already counted and ones whose BarCode ends in '*'.
            SqlParameter parBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            // barCode goes in as given; a value longer than 30 characters is cut to 30.
            parBarCode.Value = barCode;
           

            SqlParameter[] parameters = {

                                            parBarCode,
                                        };


            // Adds PriceCode from the newest MdcBatch row, a column the product list queries do
            // not return.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_UNCHECK_STORAGE_ITEM, parameters);
        }




        /// <summary>
        /// 按货品编码和入库日期 查一个成品盘点量
        /// </summary>
        /// <param name="barCode"></param>
        /// <param name="inStorageDate"></param>
        /// <returns></returns>
        public DataTable GetCheckBatchStorageItem(string barCode, DateTime inStorageDate)
         {
            // Fetches the MdcBatch rows of one BarCode whose InStorageDate equals inStorageDate
            // exactly, using SQL_SELECT_BATCH_STORAGE. That query's WHERE tests MdcRoom.BarCode,
            // so batches with no MdcRoom row are filtered out even though the join is a right
            // join.
            SqlParameter parBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            parBarCode.Value = barCode;
            // Sent as SqlDbType.DateTime, and the equality test matches only a stored
            // InStorageDate equal to the value after rounding. A value read from an earlier
            // query's InStorageDate column matches; a date with no time part matches only batches
            // stored at midnight.
            SqlParameter parInStorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            parInStorageDate.Value = inStorageDate;

            SqlParameter[] parameters = {
                                            parBarCode,
                                            parInStorageDate
                                        };


            // Rows are ordered by MdcBatch.BarCode, which is the same for every row, so several
            // batches at that exact time come back in no defined order. Count, prices and
            // PriceCode are per batch, not summed.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_BATCH_STORAGE, parameters);
        }
        /// <summary>
        /// 按碳酸机Id和入库日期 查一个碳酸机产品盘点量
        /// </summary>
        /// <param name="id"></param>
        /// <param name="inStorageDate"></param>
        /// <returns></returns>
        public DataTable GetCheckBatchChsStorageItem(string id, DateTime inStorageDate)
        {
            // Chs counterpart: the MdcChsBatch rows of one ID at one exact InStorageDate via
            // SQL_SELECT_BATCH_CHS_STORAGE, which keeps batches even when MdcChsRoom lacks the ID.
            SqlParameter parBarCode = new SqlParameter("@ID", SqlDbType.VarChar, 30);
            parBarCode.Value = id;
            // The same exact-match rule on the rounded DateTime value applies here.
            SqlParameter parInStorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            parInStorageDate.Value = inStorageDate;

            SqlParameter[] parameters = {
                                            parBarCode,
                                            parInStorageDate
                                        };


            // The result has ProductionArea rather than ProductionFactory and no BarCode or
            // LicenseTitle columns, so code handling both kinds must read columns by name for each
            // kind.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_BATCH_CHS_STORAGE, parameters);
        }
    }
}
