/*
 * Reads and writes drug care records kept in the MdcMaintenance table, and lists drugs from
 * MdcRoom that have no care record inside a date window. Every query is a constant SQL string run
 * through SQLHelper with typed SqlParameters, and the read methods hand back the resulting
 * DataTable as it comes. Insert and Update share one parameter builder, so both statements must
 * keep the same parameter names. BackUpCurBatch, DeleteCurBatch-style Delete, RestoreCurBatch and
 * DropCurBatch all act on one shared temp table, TempMdcMaintenance, and only work in a fitting
 * order. GetMaxID reads the numeric tail of the highest ID with a given prefix.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// Holds no instance state; every method builds fresh parameters and opens its own command
    /// through SQLHelper, so one instance can serve any number of calls.
    /// </summary>
    public  class MdcMaintenanceDAL
    {
        #region SQLs

        /// <summary>
        /// ID is an explicit column here, so the caller must set it on the object before Insert;
        /// nothing in the statement generates it.
        /// </summary>
        private const string SQL_INSERT = @"INSERT INTO MdcMaintenance(MaintenancePerson,MaintenanceCount,MaintenanceInfo,[Memo],BarCode,  InStorageDate,MaintenanceDate,ID)
                                                                VALUES(@MaintenancePerson,@MaintenanceCount,@MaintenanceInfo,@Memo,@BarCode,  @InStorageDate,@MaintenanceDate,@ID)";


        /// <summary>
        /// Matches on ID and overwrites every other column, so fields left unset on the object
        /// replace the stored values with nulls or defaults.
        /// </summary>
        private const string SQL_UPDATE = @"UPDATE  MdcMaintenance SET MaintenancePerson=@MaintenancePerson,MaintenanceCount=@MaintenanceCount,MaintenanceInfo=@MaintenanceInfo,[Memo]=@Memo , BarCode=@BarCode , InStorageDate=@InStorageDate , MaintenanceDate =@MaintenanceDate where ID=@ID";

        private const string SQL_SELECT = @"select * from MdcMaintenance where ID=@ID ";

        /// <summary>
        /// Has no WHERE clause and removes every row in MdcMaintenance.
        /// </summary>
        private const string SQL_DELETE = @"delete from  MdcMaintenance ";


        /// <summary>
        /// SELECT INTO creates TempMdcMaintenance and fails if that table already exists, so
        /// DropCurBatch has to run first. The join keeps only records whose BarCode and
        /// InStorageDate both match some MdcBatch row; DISTINCT collapses the copies that appear
        /// when several batches match one record.
        /// </summary>
        private const string SQL_BACKUP_CONPPAY = @"SELECT distinct MdcMaintenance.* into TempMdcMaintenance  FROM  MdcMaintenance ,MdcBatch where   MdcMaintenance.BarCode= MdcBatch.BarCode and  MdcMaintenance.InStorageDate= MdcBatch.InStorageDate ";

        /// <summary>
        /// SELECT * relies on the temp table having the same columns in the same order as
        /// MdcMaintenance, which holds because it was made by SELECT INTO from that table.
        /// </summary>
        private const string SQL_RESTORE_CONPPAY = @"insert   into MdcMaintenance   select *  from TempMdcMaintenance";

        /// <summary>
        /// Checks sysobjects by name first, so it is harmless when the temp table is absent and can
        /// run both before a backup and after a restore.
        /// </summary>
        private const string SQL_DROP_CONPPAY = @"if exists(select   *   from  sysobjects  where   name='TempMdcMaintenance') drop table  TempMdcMaintenance";

        private const string SQL_SELECT_UNMAINRENANCE_BARCODE = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory
                                                      ,(select top 1 InPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                       ,(select top 1 OutPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as OutPrice
                                                        ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                       ,(select top 1  EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  from MdcBatch  where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select  IsNull(sum(Count),0) from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as [Count]
                                                     ,(SELECT Name  FROM BaseInfo  WHERE (MdsType = 'X' AND NodeType = 'JX' AND   Code = MdcRoom.DrugFormCode)) AS DrugForm 
                                                       ,(select top 1 BatchNumber from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc) as BatchNumber  
                                                         ,(select top 1 Location from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc) as Location  
                                                      ,MdcRoom.BarCode,Name,TypeCode,ChsCode,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage
                                              FROM MdcRoom left join   (select distinct BarCode from  MdcMaintenance where MaintenanceDate>=@StartDate and MaintenanceDate<=@EndDate) as checked on  MdcRoom.BarCode=checked.BarCode   where MdcRoom.IsUnSell=0 and MdcRoom.BarCode=@BarCode and MdcRoom.BarCode not like '%*' and Checked.BarCode is NULL order by    TypeCode,MdcRoom.BarCode";


        /// <summary>
        /// Same output and anti-join as the bar code variant, but the input is a prefix tried
        /// against both ChsCode and BarCode. An empty input makes the pattern '%', so every
        /// unmaintained drug matches, and any % or _ typed by the user acts as a wildcard. Sorting
        /// by len(Name) first puts shorter names ahead of longer ones that share the prefix.
        /// </summary>
        private const string SQL_SELECT_UNMAINRENANCE_CHSCODE = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory
                                                      ,(select top 1 InPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                       ,(select top 1 OutPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as OutPrice
                                                        ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                       ,(select top 1  EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  from MdcBatch  where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select IsNull(sum(Count),0)  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as [Count]
                                                      ,(SELECT Name  FROM BaseInfo  WHERE (MdsType = 'X' AND NodeType = 'JX' AND   Code = MdcRoom.DrugFormCode)) AS DrugForm 
                                                       ,(select top 1 BatchNumber from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc) as BatchNumber  
                                                         ,(select top 1 Location from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc) as Location  
                                                     ,MdcRoom.BarCode,Name,TypeCode,ChsCode,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage
                                              FROM MdcRoom left join   (select distinct BarCode from  MdcMaintenance where MaintenanceDate>=@StartDate and MaintenanceDate<=@EndDate) as checked on  MdcRoom.BarCode=checked.BarCode   where MdcRoom.IsUnSell=0 and (MdcRoom.ChsCode like @ChsCode + '%' or MdcRoom.BarCode like @ChsCode + '%')  and MdcRoom.BarCode not like '%*' and Checked.BarCode is NULL order by    len(Name),Name,MdcRoom.BarCode";


        /// <summary>
        /// Starts from the care records and joins MdcRoom for the drug data. The IsUnSell=0 test on
        /// the joined room row drops any record whose bar code has no room row, so despite the
        /// outer join only matched records come back. Both window bounds are inclusive.
        /// </summary>
        private const string SQL_SELECT_MAINRENANCE_STORAGE_BARCODE = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory                                                    
                                                      ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode
                                                        ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                       ,(select top 1  EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end    from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select  IsNull(sum(Count),0)  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as [Count] ,MdcRoom.BarCode,Name,TypeCode,ChsCode,MdcRoom.UnitCode,LicenseTitle,Standards,ProductionFactoryCode                                                  
                                                      ,InStorageDate,MaintenancePerson,MaintenanceCount,MaintenanceDate,MaintenanceInfo,[Memo],MdcMaintenance.ID as MaintenanceID
                                                    FROM MdcMaintenance LEFT OUTER JOIN
                                               MdcRoom ON  MdcMaintenance.BarCode =  MdcRoom.BarCode where IsUnSell=0 and MdcMaintenance.BarCode not like '%*'  and   MaintenanceDate>=@StartDate and MaintenanceDate<=@EndDate  and MdcRoom.BarCode=@BarCode order by TypeCode";


        /// <summary>
        /// Same as the bar code form of the cared-for list, but filtered by a ChsCode or BarCode
        /// prefix; an empty prefix keeps every record in the window.
        /// </summary>
        private const string SQL_SELECT_MAINRENANCE_STORAGE_CHSCODE = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory                                                    
                                                      ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode
                                                        ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                       ,(select top 1  EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end    from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select  IsNull(sum(Count),0)  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as [Count] ,MdcRoom.BarCode,Name,TypeCode,ChsCode,MdcRoom.UnitCode,LicenseTitle,Standards,ProductionFactoryCode                                                  
                                                      ,InStorageDate,MaintenancePerson,MaintenanceCount,MaintenanceDate,MaintenanceInfo,[Memo],MdcMaintenance.ID as MaintenanceID
                                                    FROM MdcMaintenance LEFT OUTER JOIN
                                               MdcRoom ON  MdcMaintenance.BarCode =  MdcRoom.BarCode where IsUnSell=0 and MdcMaintenance.BarCode not like '%*'  and   MaintenanceDate>=@StartDate and MaintenanceDate<=@EndDate  and ( MdcRoom.ChsCode like @ChsCode + '%' or MdcRoom.BarCode like @ChsCode + '%')  order by TypeCode";

        /// <summary>
        /// The unmaintained list with no drug filter: every drug not marked unsold, whose bar code
        /// does not end in an asterisk, and which has no care record between the two bounds.
        /// </summary>
        private const string SQL_SELECT_UNMAINRENANCE = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory
                                                      ,(select top 1 InPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                       ,(select top 1 OutPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as OutPrice
                                                        ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                       ,(select top 1  EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  from MdcBatch  where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select  IsNull(sum(Count),0)  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as [Count]
                                                     ,(SELECT Name  FROM BaseInfo  WHERE (MdsType = 'X' AND NodeType = 'JX' AND   Code = MdcRoom.DrugFormCode)) AS DrugForm 
                                                       ,(select top 1 BatchNumber from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc) as BatchNumber  
                                                         ,(select top 1 Location from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc) as Location  
                                                      ,MdcRoom.BarCode,Name,TypeCode,ChsCode,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage
                                              FROM MdcRoom left join   (select distinct BarCode from  MdcMaintenance where MaintenanceDate>=@StartDate and MaintenanceDate<=@EndDate) as checked on  MdcRoom.BarCode=checked.BarCode   where MdcRoom.IsUnSell=0 and MdcRoom.BarCode not like '%*' and Checked.BarCode is NULL order by    TypeCode,MdcRoom.BarCode";

        private const string SQL_SELECT_UNMAINRENANCE_TYPE = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory
                                                      ,(select top 1 InPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 OutPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as OutPrice
                                                       ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                       ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                       ,(select top 1  EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end    from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select IsNull(sum([Count]),0)  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as [Count]
                                                     ,(SELECT Name  FROM BaseInfo  WHERE (MdsType = 'X' AND NodeType = 'JX' AND   Code = MdcRoom.DrugFormCode)) AS DrugForm 
                                                       ,(select top 1 BatchNumber from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc) as BatchNumber  
                                                          ,(select top 1 Location from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc) as Location  
                                                     ,MdcRoom.BarCode,Name,TypeCode,ChsCode,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage
                                              FROM  MdcRoom left join   (select distinct BarCode from  MdcMaintenance where MaintenanceDate>='{0}' and MaintenanceDate<='{1}') as checked  on  MdcRoom.BarCode=checked.BarCode   where  MdcRoom.IsUnSell=0 and MdcRoom.BarCode not like '%*' and Checked.BarCode is NULL and TypeCode =@TypeCode order by MdcRoom.BarCode";

        /// <summary>
        /// Returns the room row for one bar code with the latest batch data and PriceCode, with no
        /// date window and no check of care records, so a drug comes back whether or not it was
        /// cared for. The asterisk filter used by the list queries is absent.
        /// </summary>
        private const string SQL_SELECT_UNMAINRENANCE_ITEM = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory
                                                      ,(select top 1 InPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 OutPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as OutPrice
                                                      ,(select top 1 PriceCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as PriceCode
                                                       ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                       ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                       ,(select top 1  EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select IsNull(sum(Count),0)  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as [Count]
                                                     ,(SELECT Name  FROM BaseInfo  WHERE (MdsType = 'X' AND NodeType = 'JX' AND   Code = MdcRoom.DrugFormCode)) AS DrugForm 
                                                       ,(select top 1 BatchNumber from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc) as BatchNumber  
                                                         ,(select top 1 Location from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc) as Location  
                                                      ,MdcRoom.BarCode,Name,TypeCode,ChsCode,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage
                                              FROM MdcRoom where IsUnSell=0 and  BarCode = @BarCode order by MdcRoom.BarCode";

        /// <summary>
        /// Every care record in the window joined to its drug data, with no filter by drug or
        /// category; MaintenanceID carries the record's own ID for a later Update.
        /// </summary>
        private const string SQL_SELECT_MAINRENANCE_STORAGE = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory                                                    
                                                      ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode
                                                        ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                       ,(select top 1  EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end    from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select IsNull(sum(Count),0)  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as [Count] ,MdcRoom.BarCode,Name,TypeCode,ChsCode,MdcRoom.UnitCode,LicenseTitle,Standards,ProductionFactoryCode                                                  
                                                      ,InStorageDate,MaintenancePerson,MaintenanceCount,MaintenanceDate,MaintenanceInfo,[Memo],MdcMaintenance.ID as MaintenanceID
                                                    FROM MdcMaintenance LEFT OUTER JOIN
                                               MdcRoom ON  MdcMaintenance.BarCode =  MdcRoom.BarCode where IsUnSell=0 and MdcMaintenance.BarCode not like '%*'  and   MaintenanceDate>=@StartDate and MaintenanceDate<=@EndDate  order by TypeCode";


        private const string SQL_SELECT_MAINRENANCE_STORAGE_TYPE = @"SELECT(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory                                                     
                                                       ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode  
                                                        ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InStorageDate
                                                       ,(select top 1  EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select IsNull(sum(Count),0)   from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as [Count] ,MdcRoom.BarCode,Name,TypeCode,ChsCode,MdcRoom.UnitCode,LicenseTitle,Standards,ProductionFactoryCode
                                                      ,InStorageDate,MaintenancePerson,MaintenanceCount,MaintenanceDate,MaintenanceInfo,[Memo] ,MdcMaintenance.ID as MaintenanceID                                             
                                                    FROM MdcMaintenance LEFT OUTER JOIN
                                               MdcRoom ON  MdcMaintenance.BarCode =  MdcRoom.BarCode where IsUnSell=0 and TypeCode =@TypeCode and MdcMaintenance.BarCode not like '%*'  and MaintenanceDate>=@StartDate and MaintenanceDate<=@EndDate  order by TypeCode";


        /// <summary>
        /// ID is text, so ORDER BY ID DESC sorts by characters: the top row is the highest number
        /// only while the numeric tails all have the same width. The prefix is used as a LIKE
        /// pattern, so a % or _ inside it widens the match.
        /// </summary>
        private const string SQL_MAX = @"select top 1 ID as MaxID from MdcMaintenance where ID like @Head + '%' order by ID desc";

        #endregion

        /// <summary>
        /// Asks whether one exact bar code lacks a care record in the window; the result is empty
        /// when it has one, is marked unsold, ends in an asterisk or does not exist. A null bar
        /// code becomes an empty string, which matches only a room row with an empty bar code.
        /// </summary>
        public DataTable GetUnMdcMaintenanceByBarCode(string barCode, DateTime startDate, DateTime endDate)
        {
            SqlParameter sp1 = new SqlParameter("@StartDate", SqlDbType.DateTime);
            sp1.Value = startDate;

            SqlParameter sp2 = new SqlParameter("@EndDate", SqlDbType.DateTime);
            sp2.Value = endDate;

            SqlParameter sp3 = new SqlParameter("@BarCode", SqlDbType.VarChar);
            sp3.Value = barCode ?? string.Empty;

            // Both bounds are inclusive; an end date at midnight leaves out records later that
            // same day.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_UNMAINRENANCE_BARCODE, new SqlParameter[] { sp1, sp2, sp3 }); ;
        }


        /// <summary>
        /// Returns the raw MdcMaintenance row or rows for an ID, without the joined drug columns
        /// the list queries add.
        /// </summary>
        public DataTable GetMdcMaintenance(string id)
        {
            SqlParameter sp1 = new SqlParameter("@ID", SqlDbType.VarChar);
            sp1.Value = id ?? string.Empty;

            return SQLHelper.ExecuteDataTable(SQL_SELECT, new SqlParameter[] { sp1 });
        }


        /// <summary>
        /// Prefix search over ChsCode or BarCode for drugs with no record in the window. A null or
        /// empty code turns into the pattern '%' and lists every unmaintained drug.
        /// </summary>
        public DataTable GetUnMdcMaintenanceByChsCode(string chsCode, DateTime startDate, DateTime endDate)
        {
            SqlParameter sp1 = new SqlParameter("@StartDate", SqlDbType.DateTime);
            sp1.Value = startDate;

            SqlParameter sp2 = new SqlParameter("@EndDate", SqlDbType.DateTime);
            sp2.Value = endDate;

            SqlParameter sp3 = new SqlParameter("@ChsCode", SqlDbType.VarChar);
            // No size is given, so the parameter takes its length from the value.
            sp3.Value = chsCode ?? string.Empty;

            return SQLHelper.ExecuteDataTable(SQL_SELECT_UNMAINRENANCE_CHSCODE, new SqlParameter[] { sp1, sp2, sp3 }); ;
        }


        /// <summary>
        /// Lists the care records in the window for one exact bar code, each row carrying the
        /// latest batch data; several records for the same drug give several rows.
        /// </summary>
        public DataTable GetMdcMaintenanceByBarCode(string barCode, DateTime startDate, DateTime endDate)
        {
            SqlParameter sp1 = new SqlParameter("@StartDate", SqlDbType.DateTime);
            sp1.Value = startDate;

            SqlParameter sp2 = new SqlParameter("@EndDate", SqlDbType.DateTime);
            sp2.Value = endDate;

            SqlParameter sp3 = new SqlParameter("@BarCode", SqlDbType.VarChar);
            sp3.Value = barCode ?? string.Empty;

            return SQLHelper.ExecuteDataTable(SQL_SELECT_MAINRENANCE_STORAGE_BARCODE, new SqlParameter[] { sp1, sp2, sp3 }); ;
        }


        /// <summary>
        /// Lists care records in the window whose drug's ChsCode or BarCode starts with the given
        /// text; null or empty means all records in the window.
        /// </summary>
        public DataTable GetMdcMaintenanceByChsCode(string chsCode, DateTime startDate, DateTime endDate)
        {
            SqlParameter sp1 = new SqlParameter("@StartDate", SqlDbType.DateTime);
            sp1.Value = startDate;

            SqlParameter sp2 = new SqlParameter("@EndDate", SqlDbType.DateTime);
            sp2.Value = endDate;

            SqlParameter sp3 = new SqlParameter("@ChsCode", SqlDbType.VarChar);
            sp3.Value = chsCode ?? string.Empty;

            return SQLHelper.ExecuteDataTable(SQL_SELECT_MAINRENANCE_STORAGE_CHSCODE, new SqlParameter[] { sp1, sp2, sp3 }); ;
        }

        /// <summary>
        /// Returns the number after the prefix in the highest matching ID, or 0 when no ID starts
        /// with the prefix. Example: head "MT" and top ID "MT0042" become "00042" and then 42.
        /// </summary>
        public int GetMaxID(string head)
        {
            int maxID = 0;
            SqlParameter sp1 = new SqlParameter("@Head", SqlDbType.VarChar);
            sp1.Value = head ?? string.Empty;

            DataTable dt = SQLHelper.ExecuteDataTable(SQL_MAX, new SqlParameter[] { sp1 });

            // An empty table means no ID has this prefix yet, so maxID stays 0.
            if (dt.Rows.Count > 0)
            {
                // The prefix is replaced with "0" and not removed, so an ID equal to the bare
                // prefix still parses, as 0. head must be non-empty, since String.Replace throws
                // on a null or empty old value, and any other non-digit left in the ID makes
                // Convert.ToInt32 throw a FormatException.
                maxID = Convert.ToInt32(dt.Rows[0]["MaxID"].ToString().Replace(head, "0"));
            }

            return maxID;
        }

        /// <summary>
        /// Builds the eight parameters shared by Insert and Update; the names must match both
        /// statements, and the order is fixed for the caller's array but not needed by SqlClient,
        /// which binds by name.
        /// </summary>
        private SqlParameter[] GetParamArr(MdcMaintenance mdcMaintenance)
        {
            // Fixed sizes cap the text sent: 20 characters for the person, 200 for info and memo,
            // 30 for the bar code and 20 for the ID.
            SqlParameter sp1 = new SqlParameter("@MaintenancePerson", SqlDbType.VarChar, 20);
            // A null text field here is sent as DBNull.
            sp1.Value = (object)mdcMaintenance.MaintenancePerson ?? DBNull.Value;

            SqlParameter sp2 = new SqlParameter("@MaintenanceCount", SqlDbType.Int);
            // A value-type count, always sent as a number; zero is stored as zero, not as null.
            sp2.Value = mdcMaintenance.MaintenanceCount;

            SqlParameter sp3 = new SqlParameter("@MaintenanceInfo", SqlDbType.VarChar, 200);
            sp3.Value = (object)mdcMaintenance.MaintenanceInfo ?? DBNull.Value;

            SqlParameter sp4 = new SqlParameter("@Memo", SqlDbType.VarChar, 200);
            sp4.Value = (object)mdcMaintenance.Memo ?? DBNull.Value;

            SqlParameter sp5 = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            sp5.Value = (object)mdcMaintenance.BarCode ?? DBNull.Value;

            SqlParameter sp6 = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            // Both dates are sent as they are, so an unset DateTime reaches SQL Server as
            // DateTime.MinValue, which lies below the datetime range and makes the command fail.
            sp6.Value = mdcMaintenance.InStorageDate;

            SqlParameter sp7 = new SqlParameter("@MaintenanceDate", SqlDbType.DateTime);
            sp7.Value = mdcMaintenance.MaintenanceDate;

            SqlParameter sp8 = new SqlParameter("@ID", SqlDbType.VarChar, 20);
            // Unlike the text fields, ID has no DBNull fallback; a null ID leaves the parameter
            // value null, which SqlClient does not send, so the statement fails for a missing
            // parameter.
            sp8.Value = mdcMaintenance.ID;

            // Each call makes new SqlParameter objects, so the array is never shared between
            // commands.
            SqlParameter[] sp = new SqlParameter[] { sp1, sp2, sp3, sp4, sp5, sp6, sp7, sp8 };

            return sp;
        }

        /// <summary>
        /// Single-drug lookup for the data needed to enter a care record: it returns the drug even
        /// if it already has one, and a null bar code is searched as an empty string.
        /// </summary>
        public DataTable GetUnMdcMaintenanceByBarCode(string barCode)
        {
            SqlParameter sp1 = new SqlParameter("@BarCode", SqlDbType.VarChar);
            sp1.Value = barCode ?? string.Empty;

            return SQLHelper.ExecuteDataTable(SQL_SELECT_UNMAINRENANCE_ITEM, new SqlParameter[] { sp1 });
        }

        /// <summary>
        /// Whole-store list of drugs with no care record between the two bounds, sorted by category
        /// and then bar code.
        /// </summary>
        public DataTable GetUnMdcMaintenance(DateTime startDate, DateTime endDate)
        {
            SqlParameter sp1 = new SqlParameter("@StartDate", SqlDbType.DateTime);
            sp1.Value = startDate;

            SqlParameter sp2 = new SqlParameter("@EndDate", SqlDbType.DateTime);
            sp2.Value = endDate;

            return SQLHelper.ExecuteDataTable(SQL_SELECT_UNMAINRENANCE,new SqlParameter[] { sp1, sp2 });  

        }



        /// <summary>
        /// Lists drugs of one category not cared for in the period. The dates are written into the
        /// SQL text; the start is cut to the day and the end keeps its time of day.
        /// </summary>
        public DataTable GetUnMdcMaintenance(string typeCode, DateTime startDate, DateTime endDate)
        {
            // typeCode is bound as given with no null fallback, and VarChar 8 caps the text sent
            // at eight characters.
            SqlParameter sp1 = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            sp1.Value = typeCode;

            // Both reach the SQL in the yyyyMMdd form with the invariant culture, the end with
            // its time of day.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_UNMAINRENANCE_TYPE, startDate.Date.ToString("yyyyMMdd", CultureInfo.InvariantCulture), endDate.ToString("yyyyMMdd HH:mm:ss.fff", CultureInfo.InvariantCulture)), new SqlParameter[] { sp1 });

        }

        /// <summary>
        /// Every care record in the inclusive window with its drug data, sorted by category; the
        /// order of records within one category is not set by the query.
        /// </summary>
        public DataTable GetMdcMaintenance(DateTime startDate, DateTime endDate)
        {
            SqlParameter sp1 = new SqlParameter("@StartDate", SqlDbType.DateTime);
            sp1.Value = startDate;

            SqlParameter sp2 = new SqlParameter("@EndDate", SqlDbType.DateTime);
            sp2.Value = endDate;

            return SQLHelper.ExecuteDataTable(SQL_SELECT_MAINRENANCE_STORAGE, new SqlParameter[] { sp1, sp2 });

        }


        public DataTable GetMdcMaintenance(string typeCode, DateTime startDate, DateTime endDate)
        {
            SqlParameter spT = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            spT.Value = typeCode;

            SqlParameter sp1 = new SqlParameter("@StartDate", SqlDbType.DateTime);
            sp1.Value = startDate;

            SqlParameter sp2 = new SqlParameter("@EndDate", SqlDbType.DateTime);
            sp2.Value = endDate;


            // @TypeCode is compared for equality with the room's TypeCode, so a null or unknown
            // category yields an empty table.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_MAINRENANCE_STORAGE_TYPE, startDate.Date.ToString(), endDate.Date.ToString()), new SqlParameter[] { spT, sp1, sp2 });

        }

        /// <summary>
        /// Clears MdcMaintenance completely; the backup methods below are the only code here that
        /// can put rows back, and only the ones that matched a batch.
        /// </summary>
        public int Delete()
        {

            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, null);
        }

        /// <summary>
        /// Adds one record with every column from the object, the ID included.
        /// </summary>
        public int Insert(MdcMaintenance mdcMaintenance)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, this.GetParamArr(mdcMaintenance));
        }

        /// <summary>
        /// Rewrites the stored record whose ID equals the object's ID; if no row has that ID,
        /// nothing changes.
        /// </summary>
        public int Update(MdcMaintenance mdcMaintenance)
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_UPDATE, this.GetParamArr(mdcMaintenance));
        }

        /// <summary>
        /// Copies the records tied to an existing batch into TempMdcMaintenance; the temp table
        /// must not exist yet, so DropCurBatch has to come first.
        /// </summary>
        public int BackUpCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_BACKUP_CONPPAY, null);
        }
        /// <summary>
        /// Appends every temp row to MdcMaintenance. Rows that were never deleted end up twice, so
        /// Delete normally runs between BackUpCurBatch and this call.
        /// </summary>
        public int RestoreCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_RESTORE_CONPPAY, null);
        }
        /// <summary>
        /// Removes TempMdcMaintenance if present; after a restore this clears the way for the next
        /// BackUpCurBatch.
        /// </summary>
        public int DropCurBatch()
        {
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DROP_CONPPAY, null);
        }
    }
}
