/*
 * Reads and writes rows of MdcChsMaintenance, the care entries kept for items in MdcChsRoom, and
 * reports which sellable items have or lack such entries in a date range. Each method passes one
 * constant SQL string to SQLHelper, with SqlParameter objects where the string has placeholders.
 * Reads come back as a DataTable and writes as a row count. The report queries add readable names
 * from BaseInfo and figures from each item's newest MdcChsBatch row. Insert and Update build their
 * values through GetParamArr. The backup methods need a set order: DropCurBatch, then
 * BackUpCurBatch, later RestoreCurBatch, then DropCurBatch again.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// Data access for care entries. All SQL runs through SQLHelper with parameters, except the
    /// constant statements that take none.
    /// </summary>
    public class MdcChsMaintenanceDAL
    {

       
        /// <summary>
        /// Every value comes from GetParamArr under the same @ names as the column list, so a
        /// column added here needs a matching parameter there. ID is inserted from the model like
        /// any other field, so the caller must set it before Insert. GetMaxID gives the highest
        /// number already used under a prefix.
        /// </summary>
        private const string SQL_INSERT = @"INSERT INTO MdcChsMaintenance(MaintenancePerson,MaintenanceCount,MaintenanceInfo,[Memo],ChsMdcID,  InStorageDate,MaintenanceDate,ID)
                                                                VALUES(@MaintenancePerson,@MaintenanceCount,@MaintenanceInfo,@Memo,@ChsMdcID,  @InStorageDate,@MaintenanceDate,@ID)";
        /// <summary>
        /// Every column except ID is overwritten from the model, so any field the caller left unset
        /// replaces the stored value. String fields that are null are written as NULL by
        /// GetParamArr.
        /// </summary>
        private const string SQL_UPDATE = "UPDATE  MdcChsMaintenance SET MaintenancePerson=@MaintenancePerson,MaintenanceCount=@MaintenanceCount,MaintenanceInfo=@MaintenanceInfo,[Memo]=@Memo , ChsMdcID=@ChsMdcID , InStorageDate=@InStorageDate , MaintenanceDate =@MaintenanceDate where ID=@ID";
        private const string SQL_SELECT = "select * from MdcChsMaintenance where ID=@ID ";
        /// <summary>
        /// The statement has no WHERE clause, so it removes every care entry in the table, not just
        /// those of one batch.
        /// </summary>
        private const string SQL_DELETE = @"delete from  MdcChsMaintenance ";
        /// <summary>
        /// SELECT ... INTO creates TempMdcChsMaintenance. The statement fails if that table already
        /// exists, so it has to be dropped through SQL_DROP_CONPPAY before a new backup. Only
        /// entries whose item and InStorageDate match a row in MdcChsBatch are copied. DISTINCT
        /// removes duplicates that the join on several batch rows would create.
        /// </summary>
        private const string SQL_BACKUP_CONPPAY= "SELECT distinct MdcChsMaintenance.* into TempMdcChsMaintenance  FROM  MdcChsMaintenance ,MdcChsBatch where   MdcChsMaintenance.ChsMdcID= MdcChsBatch.ID and  MdcChsMaintenance.InStorageDate= MdcChsBatch.InStorageDate ";
        /// <summary>
        /// Works with select * because the temp table was built by select * from MdcChsMaintenance,
        /// so its columns keep the same order. Rows already in MdcChsMaintenance are not checked,
        /// so restoring over entries that were never cleared inserts copies.
        /// </summary>
        private const string SQL_RESTORE_CONPPAY = "insert   into MdcChsMaintenance   select *  from TempMdcChsMaintenance";
        /// <summary>
        /// sysobjects is searched by name only. Dropping first lets the next BackUpCurBatch
        /// recreate the table.
        /// </summary>
        private const string SQL_DROP_CONPPAY = "if exists(select   *   from  sysobjects  where   name='TempMdcChsMaintenance') drop table  TempMdcChsMaintenance";

        private const string SQL_SELECT_UNMAINRENANCE_BARCODE = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 OutPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as OutPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode        
                                                      ,(select top 1 PriceCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as PriceCode                                                                                                          
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select IsNull(sum(Count),0)  from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as [Count]
                                                     ,(select top 1 Location from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as Location  
                                                      ,MdcChsRoom.ID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage
                                              FROM MdcChsRoom left join   (select distinct ChsMdcID from  MdcChsMaintenance where MaintenanceDate>=@StartDate and MaintenanceDate<=@EndDate) as checked on  MdcChsRoom.ID=checked.ChsMdcID   where MdcChsRoom.IsUnSell=0 and MdcChsRoom.ID=@ID and MdcChsRoom.ID not like '%*' and Checked.ChsMdcID is NULL order by    TypeCode,MdcChsRoom.ID";


        private const string SQL_SELECT_UNMAINRENANCE_CHSCODE = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 OutPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as OutPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode        
                                                      ,(select top 1 PriceCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as PriceCode                                                                                                          
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select IsNull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as [Count]
                                                      ,(select top 1 Location from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as Location  
                                                     ,MdcChsRoom.ID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage
                                              FROM MdcChsRoom left join   (select distinct ChsMdcID from  MdcChsMaintenance where MaintenanceDate>=@StartDate and MaintenanceDate<=@EndDate) as checked on  MdcChsRoom.ID=checked.ChsMdcID   where MdcChsRoom.IsUnSell=0 and MdcChsRoom.ChsCode like @ChsCode + '%' and MdcChsRoom.ID not like '%*' and Checked.ChsMdcID is NULL order by     len(Name),Name,MdcChsRoom.ID";




        /// <summary>
        /// Starts from the entries, so it returns one row per entry in the range, not one per item.
        /// An item with three entries gives three rows with the same item columns. The entry's own
        /// ID is renamed MaintenanceID so it does not clash with MdcChsRoom.ID. The WHERE test on
        /// IsUnSell drops entries that have no MdcChsRoom row, because IsUnSell is NULL for them.
        /// Unlike the missing-entry queries, this one has no Location column.
        /// </summary>
        private const string SQL_SELECT_MAINRENANCE_STORAGE_BARCODE = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 OutPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as OutPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode        
                                                      ,(select top 1 PriceCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as PriceCode                                                                                                          
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select  IsNull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as [Count]
                                                     ,MdcChsRoom.ID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage
                                                      ,InStorageDate,MaintenancePerson,MaintenanceCount,MaintenanceDate,MaintenanceInfo,[Memo],MdcChsMaintenance.ID as MaintenanceID    
                                                    FROM MdcChsMaintenance LEFT OUTER JOIN
                                               MdcChsRoom ON  MdcChsMaintenance.ChsMdcID =  MdcChsRoom.ID where IsUnSell=0 and MdcChsMaintenance.ChsMdcID not like '%*'  and   MaintenanceDate>=@StartDate and MaintenanceDate<=@EndDate  and MdcChsRoom.ID=@ID order by TypeCode";




        /// <summary>
        /// Same as the single-ID entry query, but it filters by ChsCode prefix, using the same LIKE
        /// pattern as the missing-entry code search. It orders only by TypeCode, so the order
        /// inside one type is left to the server.
        /// </summary>
        private const string SQL_SELECT_MAINRENANCE_STORAGE_CHSCODE = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 OutPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as OutPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode        
                                                      ,(select top 1 PriceCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as PriceCode                                                                                                          
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select  IsNull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as [Count]
                                                     ,MdcChsRoom.ID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage
                                                      ,InStorageDate,MaintenancePerson,MaintenanceCount,MaintenanceDate,MaintenanceInfo,[Memo],MdcChsMaintenance.ID as MaintenanceID    
                                                    FROM MdcChsMaintenance LEFT OUTER JOIN
                                               MdcChsRoom ON  MdcChsMaintenance.ChsMdcID =  MdcChsRoom.ID where IsUnSell=0 and MdcChsMaintenance.ChsMdcID not like '%*'  and   MaintenanceDate>=@StartDate and MaintenanceDate<=@EndDate  and MdcChsRoom.ChsCode like @ChsCode + '%' order by TypeCode";




        /// <summary>
        /// Same anti-join as the single-ID query, applied to every sellable item. It also returns
        /// the newest batch's InStorageDate, which the ID and code variants leave out. Rows are
        /// sorted by TypeCode and then by item ID.
        /// </summary>
        private const string SQL_SELECT_UNMAINRENANCE = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 OutPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as OutPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode        
                                                      ,(select top 1 PriceCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as PriceCode  
                                                      ,(select top 1 InStorageDate from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InStorageDate                                                                                                         
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select IsNull(sum(Count),0)  from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as [Count]
                                                     ,(select top 1 Location from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as Location  
                                                      ,MdcChsRoom.ID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage
                                              FROM MdcChsRoom left join   (select distinct ChsMdcID from  MdcChsMaintenance where MaintenanceDate>=@StartDate and MaintenanceDate<=@EndDate) as checked on  MdcChsRoom.ID=checked.ChsMdcID   where MdcChsRoom.IsUnSell=0 and MdcChsRoom.ID not like '%*' and Checked.ChsMdcID is NULL order by    TypeCode,MdcChsRoom.ID";


        
        private const string SQL_SELECT_UNMAINRENANCE_TYPE = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 OutPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as OutPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode        
                                                         ,(select top 1 InStorageDate from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InStorageDate                                                       
                                                        ,(select top 1 PriceCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as PriceCode                                                                                                          
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select  IsNull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as [Count]
                                                     ,(select top 1 Location from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as Location  
                                                      ,MdcChsRoom.ID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage
                                              FROM  MdcChsRoom left join   (select distinct ChsMdcID from  MdcChsMaintenance where MaintenanceDate>=@StartDate and MaintenanceDate<=@EndDate) as checked  on  MdcChsRoom.ID=checked.ChsMdcID   where  MdcChsRoom.IsUnSell=0 and MdcChsRoom.ID not like '%*' and Checked.ChsMdcID is NULL and TypeCode =@TypeCode order by MdcChsRoom.ID";




        /// <summary>
        /// No date parameters and no join to MdcChsMaintenance, so the item is returned whether or
        /// not it has entries. IDs ending in '*' are not excluded here, unlike in the other
        /// queries, but items that are not sellable still are.
        /// </summary>
        private const string SQL_SELECT_UNMAINRENANCE_ITEM = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 OutPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as OutPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode        
                                                      ,(select top 1 InStorageDate from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InStorageDate 
                                                      ,(select top 1 PriceCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as PriceCode                                                                                                          
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select  IsNull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as [Count]
                                                      ,(select top 1 Location from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as Location  
                                                     ,MdcChsRoom.ID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage
                                              FROM MdcChsRoom where IsUnSell=0 and  ID = @ID order by MdcChsRoom.ID";



        /// <summary>
        /// The entry query for the whole range with no item filter. It returns one row per entry
        /// that passes IsUnSell=0 and the '*' test.
        /// </summary>
        private const string SQL_SELECT_MAINRENANCE_STORAGE = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 OutPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as OutPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode        
                                                      ,(select top 1 PriceCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as PriceCode                                                                                                          
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select  IsNull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as [Count]
                                                     ,MdcChsRoom.ID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage
                                                      ,InStorageDate,MaintenancePerson,MaintenanceCount,MaintenanceDate,MaintenanceInfo,[Memo],MdcChsMaintenance.ID as MaintenanceID    
                                                    FROM MdcChsMaintenance LEFT OUTER JOIN
                                               MdcChsRoom ON  MdcChsMaintenance.ChsMdcID =  MdcChsRoom.ID where IsUnSell=0 and MdcChsMaintenance.ChsMdcID not like '%*'  and   MaintenanceDate>=@StartDate and MaintenanceDate<=@EndDate  order by TypeCode";



        /// <summary>
        /// The same entry query restricted to one type code. Ordering by TypeCode has no effect
        /// here, because the filter makes every row share one code.
        /// </summary>
        private const string SQL_SELECT_MAINRENANCE_STORAGE_TYPE = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 OutPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as OutPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode        
                                                      ,(select top 1 PriceCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as PriceCode                                                                                                          
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select  IsNull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as [Count]
                                                     ,MdcChsRoom.ID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage
                                                      ,InStorageDate,MaintenancePerson,MaintenanceCount,MaintenanceDate,MaintenanceInfo,[Memo]  ,MdcChsMaintenance.ID as MaintenanceID                                                
                                                    FROM MdcChsMaintenance LEFT OUTER JOIN
                                               MdcChsRoom ON  MdcChsMaintenance.ChsMdcID =  MdcChsRoom.ID where IsUnSell=0 and TypeCode =@TypeCode and MdcChsMaintenance.ChsMdcID not like '%*'  and MaintenanceDate>=@StartDate and MaintenanceDate<=@EndDate  order by TypeCode";

        /// <summary>
        /// Looks up the highest entry number that begins with the given prefix. The ordering is by
        /// string, so it matches numeric order only when every ID under one prefix has the same
        /// length.
        /// </summary>
        private const string SQL_MAX = "select top 1 ID as MaxID from MdcChsMaintenance where ID like @Head + '%' order by ID desc";

public DataTable GetMdcChsMaintenance(string id)
{
    // VarChar without a size lets SqlParameter size itself from the value it is given.
    SqlParameter param = new SqlParameter("@ID", SqlDbType.VarChar);
    // A null id is sent as an empty string, not as DBNull, so the query runs and matches no row
    // rather than failing.
    param.Value = id ?? string.Empty;
    SqlParameter[] prams = { param };
    // The result holds every row with this entry ID, and is empty when none matches.
    return SQLHelper.ExecuteDataTable(SQL_SELECT, prams);
}

/// <summary>
/// Returns the item with this ID only if it has no care entry in the range. Otherwise the result is
/// empty.
/// </summary>
public DataTable GetUnMdcChsMaintenanceByChsMdcID(string id, DateTime startDate, DateTime endDate)
{
    // Both bounds are sent with their time parts, and the query tests >= and <=. An end bound at
    // 00:00 therefore leaves out entries made later that same day, and an item cared for at 15:30
    // that day still counts as missing care.
    SqlParameter param1 = new SqlParameter("@StartDate", SqlDbType.DateTime);
    param1.Value = startDate;
    SqlParameter param2 = new SqlParameter("@EndDate", SqlDbType.DateTime);
    param2.Value = endDate;
    SqlParameter param = new SqlParameter("@ID", SqlDbType.VarChar);
    param.Value = id ?? string.Empty;
    // SqlClient binds parameters by name, so the order of this array does not need to follow the
    // order of the SQL text.
    SqlParameter[] prams = { param1, param2, param };
    return SQLHelper.ExecuteDataTable(SQL_SELECT_UNMAINRENANCE_BARCODE, prams);
}

/// <summary>
/// Items whose code starts with chsCode and that have no entry in the range, shortest name first.
/// </summary>
public DataTable GetUnMdcChsMaintenanceByChsCode(string chsCode, DateTime startDate, DateTime endDate)
{
    SqlParameter param1 = new SqlParameter("@StartDate", SqlDbType.DateTime);
    param1.Value = startDate;
    SqlParameter param2 = new SqlParameter("@EndDate", SqlDbType.DateTime);
    param2.Value = endDate;
    SqlParameter param = new SqlParameter("@ChsCode", SqlDbType.VarChar);
    // A null code becomes an empty prefix, and that matches every item.
    param.Value = chsCode ?? string.Empty;
    // The dates are sent with their time parts, as in the single-ID search, so the end bound is
    // only inclusive up to its own time of day.
    SqlParameter[] prams = { param1, param2, param };
    return SQLHelper.ExecuteDataTable(SQL_SELECT_UNMAINRENANCE_CHSCODE, prams);
}

/// <summary>
/// Returns the care entries for one item that fall in the inclusive date range.
/// </summary>
public DataTable GetMdcChsMaintenanceByChsMdcID(string id, DateTime startDate, DateTime endDate)
{
    // Unlike the missing-entry search for one ID, this returns the entries themselves, joined to
    // the item's details, one row per entry.
    SqlParameter param1 = new SqlParameter("@StartDate", SqlDbType.DateTime);
    param1.Value = startDate;
    SqlParameter param2 = new SqlParameter("@EndDate", SqlDbType.DateTime);
    param2.Value = endDate;
    SqlParameter param = new SqlParameter("@ID", SqlDbType.VarChar);
    param.Value = id ?? string.Empty;
    SqlParameter[] prams = { param1, param2, param };
    return SQLHelper.ExecuteDataTable(SQL_SELECT_MAINRENANCE_STORAGE_BARCODE, prams);
}

/// <summary>
/// Entries in the range whose item code starts with chsCode, one row per entry and ordered by
/// TypeCode.
/// </summary>
public DataTable GetMdcChsMaintenanceByChsCode(string chsCode, DateTime startDate, DateTime endDate)
{
    SqlParameter param1 = new SqlParameter("@StartDate", SqlDbType.DateTime);
    param1.Value = startDate;
    SqlParameter param2 = new SqlParameter("@EndDate", SqlDbType.DateTime);
    param2.Value = endDate;
    SqlParameter param = new SqlParameter("@ChsCode", SqlDbType.VarChar);
    // As in the missing-entry search, a null code turns into an empty prefix, so every item's
    // entries in the range are returned.
    param.Value = chsCode ?? string.Empty;
    SqlParameter[] prams = { param1, param2, param };
    return SQLHelper.ExecuteDataTable(SQL_SELECT_MAINRENANCE_STORAGE_CHSCODE, prams);
}

/// <summary>
/// Gives the current highest number for the prefix, or 0 when none exists.
/// </summary>
public int GetMaxID(string head)
{
    // Stays 0 when the query finds no row, which is the value the method returns in that case.
    int maxID = 0;
    SqlParameter param = new SqlParameter("@Head", SqlDbType.VarChar);
    param.Value = head ?? string.Empty;
    SqlParameter[] prams = { param };
    // The query returns at most one row because of top 1. Since IDs are compared as strings, for
    // prefix "AB" with "AB9" and "AB10" stored, "AB9" ranks higher and the result is 9. A _ inside
    // head matches any one character in LIKE. The later Convert.ToInt32 throws FormatException
    // when something other than digits is left after the prefix is replaced, and OverflowException
    // when the number is above 2147483647.
    DataTable tempDT = SQLHelper.ExecuteDataTable(SQL_MAX, prams);
    // When no ID carries the prefix, the method returns 0, so a caller that adds one starts
    // numbering at 1.
    if (tempDT.Rows.Count > 0)
    {
        // Swaps the prefix for "0" so that only digits reach Convert.ToInt32. For example, head
        // "YH" and MaxID "YH0042" give "00420"? No: they give "00042", which is 42. Replace acts
        // on every occurrence of head, not just the leading one.
        maxID = Convert.ToInt32(tempDT.Rows[0]["MaxID"].ToString().Replace(head, "0"));
    }
    // The caller gets the number only, not the prefix, so it has to put the prefix and any padding
    // back on when it builds the next ID.
    return maxID;
}





        /// <summary>
        /// Builds the parameters shared by Insert and Update, whose SQL uses the same names.
        /// Strings longer than the declared sizes (20, 200, 200, 30, 20) are cut to that length by
        /// SqlParameter.
        /// </summary>
        private SqlParameter[] GetParamArr(MdcChsMaintenance mdcMaintenance)
        {
            // The declared sizes have to match what the columns can hold. SqlParameter cuts a
            // longer string to this size before it is sent.
            SqlParameter param1 = new SqlParameter("@MaintenancePerson", SqlDbType.VarChar, 20);
            // The (object) cast is needed because ?? requires a common type, and string and DBNull
            // share only object. DBNull.Value then makes a null name a SQL NULL in the row.
            param1.Value = (object)mdcMaintenance.MaintenancePerson ?? DBNull.Value;
            SqlParameter param2 = new SqlParameter("@MaintenanceCount", SqlDbType.Int);
            param2.Value = mdcMaintenance.MaintenanceCount;
            SqlParameter param3 = new SqlParameter("@MaintenanceInfo", SqlDbType.VarChar, 200);
            param3.Value = (object)mdcMaintenance.MaintenanceInfo ?? DBNull.Value;
            SqlParameter param4 = new SqlParameter("@Memo", SqlDbType.VarChar, 200);
            param4.Value = (object)mdcMaintenance.Memo ?? DBNull.Value;
            SqlParameter param5 = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            param5.Value = (object)mdcMaintenance.ChsMdcID ?? DBNull.Value;
            SqlParameter param6 = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            // Both DateTime values go in as they are, with their time parts. A MaintenanceDate set
            // late in the day is stored with that time, which matters for the inclusive range
            // tests in the reports.
            param6.Value = mdcMaintenance.InStorageDate;
            SqlParameter param7 = new SqlParameter("@MaintenanceDate", SqlDbType.DateTime);
            param7.Value = mdcMaintenance.MaintenanceDate;
            // For Update, ID is the key in the WHERE clause, so it selects the row and is never
            // itself changed.
            SqlParameter param = new SqlParameter("@ID", SqlDbType.VarChar, 20);
            param.Value = mdcMaintenance.ID;
            // New parameters are built on every call. SqlClient does not allow one SqlParameter to
            // sit in two commands' parameter collections at once, so Insert and Update never share
            // one.
            SqlParameter[] prams = { param1, param2, param3, param4, param5, param6, param7, param };

            // The array holds every name that SQL_INSERT and SQL_UPDATE use. A name missing here
            // would make the command fail for lack of a value.
            return prams;
        }


        /// <summary>
        /// Returns the stock details for one item, with no date filter applied.
        /// </summary>
        public DataTable GetUnMdcChsMaintenanceByChsMdcID(string id)
        {
            // Used where only stock details for one item are wanted. The result includes Location
            // and the newest InStorageDate, and it is empty if the item is not sellable or the ID
            // is unknown.
            SqlParameter param = new SqlParameter("@ID", SqlDbType.VarChar);
            param.Value = id ?? string.Empty;
            SqlParameter[] prams = { param };
            return SQLHelper.ExecuteDataTable(SQL_SELECT_UNMAINRENANCE_ITEM, prams);
        }

        /// <summary>
        /// Lists all sellable items that have no care entry in the inclusive range. The DateTime
        /// values are passed with their time parts.
        /// </summary>
        public DataTable GetUnMdcChsMaintenance(DateTime startDate, DateTime endDate)
        {
            // Both bounds are sent exactly as given. The typeCode overload below cuts its start to
            // midnight, so the two overloads can differ for the same arguments.
            SqlParameter param1 = new SqlParameter("@StartDate", SqlDbType.DateTime);
            param1.Value = startDate;
            SqlParameter param2 = new SqlParameter("@EndDate", SqlDbType.DateTime);
            param2.Value = endDate;
            SqlParameter[] prams = { param1, param2 };
            // One row per sellable item with no entry in the range, sorted by TypeCode and then by
            // ID.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_UNMAINRENANCE, prams);
        }
        /// <summary>
        /// typeCode is declared VarChar(8), so a longer code is cut before it is compared with
        /// TypeCode.
        /// </summary>
        public DataTable GetUnMdcChsMaintenance(string typeCode, DateTime startDate, DateTime endDate)
        {
            // typeCode is passed as given, without the empty-string substitution used by the ID
            // and code methods.
            SqlParameter param = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            param.Value = typeCode;
            SqlParameter param1 = new SqlParameter("@StartDate", SqlDbType.DateTime);
            // The start bound is cut to midnight. The end bound keeps its time part, and the query
            // compares inclusively with <=.
            param1.Value = startDate.Date;
            SqlParameter param2 = new SqlParameter("@EndDate", SqlDbType.DateTime);
            param2.Value = endDate;
           
            // The array starts with @TypeCode, which is harmless because parameters are matched by
            // name.
            SqlParameter[] prams = { param, param1, param2 };
            // The start was cut to midnight, so an entry made any time on the start day hides the
            // item. An entry after the end bound's time of day does not.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_UNMAINRENANCE_TYPE, prams);
        }
        /// <summary>
        /// Lists every care entry in the range together with its item details.
        /// </summary>
        public DataTable GetMdcChsMaintenance(DateTime startDate, DateTime endDate)
        {
            // Both bounds are sent unchanged, with time parts, and compared inclusively.
            SqlParameter param1 = new SqlParameter("@StartDate", SqlDbType.DateTime);
            param1.Value = startDate;
            SqlParameter param2 = new SqlParameter("@EndDate", SqlDbType.DateTime);
            param2.Value = endDate;
            SqlParameter[] prams = { param1, param2 };
            // One row per entry in the range, joined to its item and ordered by TypeCode.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_MAINRENANCE_STORAGE, prams);
        }

        public DataTable GetMdcChsMaintenance(string typeCode, DateTime startDate, DateTime endDate)
        {
            // As in the matching missing-entry overload, the code is cut to 8 characters. Here,
            // though, the start date keeps its time part, because only the unused Format arguments
            // are reduced to .Date.
            SqlParameter param = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            param.Value = typeCode;
            SqlParameter param1 = new SqlParameter("@StartDate", SqlDbType.DateTime);
            param1.Value = startDate;
            SqlParameter param2 = new SqlParameter("@EndDate", SqlDbType.DateTime);
            param2.Value = endDate;
            SqlParameter[] prams = { param, param1, param2 };
            // The query text holds no {0} or {1} placeholders, so string.Format returns it
            // unchanged. The dates reach SQL only through @StartDate and @EndDate.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_MAINRENANCE_STORAGE_TYPE, startDate.Date.ToString(), endDate.Date.ToString()), prams);
        }

        /// <summary>
        /// Clears the whole MdcChsMaintenance table and returns the number of rows removed.
        /// </summary>
        public int Delete()
        {
            // null is passed for the parameters because the statement has none. Nothing here wraps
            // this in a transaction with the backup methods, so BackUpCurBatch has to run before
            // Delete if the current batch's entries are to be put back.
            return SQLHelper.ExecuteNonQuery(System.Data.CommandType.Text, SQL_DELETE, null);
        }

        /// <summary>
        /// Returns the rows affected. A duplicate ID raises a SqlException if ID is a key in the
        /// database.
        /// </summary>
        public int Insert(MdcChsMaintenance mdcMaintenance)
        {
            // GetParamArr also supplies @ID, so the row is stored under the ID that the caller set
            // on the model.
            return SQLHelper.ExecuteNonQuery(System.Data.CommandType.Text, SQL_INSERT, GetParamArr(mdcMaintenance));
        }
        /// <summary>
        /// Returns 0 when no row has the given ID.
        /// </summary>
        public int Update(MdcChsMaintenance mdcMaintenance)
        {
            // The same parameter set as Insert, and @ID picks the row. The return value is the
            // number of rows the UPDATE matched.
            return SQLHelper.ExecuteNonQuery(System.Data.CommandType.Text, SQL_UPDATE, GetParamArr(mdcMaintenance));
        }

/// <summary>
/// Copies the current batch's entries into TempMdcChsMaintenance. It fails if that table is left
/// over from an earlier backup.
/// </summary>
public int BackUpCurBatch()
{
    // Only entries whose ChsMdcID and InStorageDate match a row in MdcChsBatch are copied. Entries
    // without such a batch row are not in the backup, so after Delete and RestoreCurBatch they are
    // no longer in MdcChsMaintenance.
    return SQLHelper.ExecuteNonQuery(System.Data.CommandType.Text, SQL_BACKUP_CONPPAY, null);
}

/// <summary>
/// Appends every backed-up row to MdcChsMaintenance. The temp table stays in place until
/// DropCurBatch runs.
/// </summary>
public int RestoreCurBatch()
{
    // Each call appends the whole backup again, so two restores in a row give every backed-up
    // entry twice, IDs included.
    return SQLHelper.ExecuteNonQuery(System.Data.CommandType.Text, SQL_RESTORE_CONPPAY, null);
}

/// <summary>
/// Safe to call when no backup exists, because the existence check makes it do nothing.
/// </summary>
public int DropCurBatch()
{
    // It removes only TempMdcChsMaintenance and never touches MdcChsMaintenance. Running it after
    // a finished restore lets the next BackUpCurBatch create the table again.
    return SQLHelper.ExecuteNonQuery(System.Data.CommandType.Text, SQL_DROP_CONPPAY, null);
}
    }

}
