/*
 * Reads and writes rows of the InChsStorageHistory table through SQLHelper, keeping every SQL
 * statement as a private constant and holding no instance state between calls. Most public methods
 * build typed SqlParameters, bind them to one of those statements, and return a DataTable, an
 * affected-row count or a bool computed from the row count. The listing queries replace each code
 * column with its name from BaseInfo and turn dates into y-m-d strings. The tracking query also
 * pulls batch quantities from MdcChsBatch and movement totals from RetailChs. Writes pick rows by
 * ChsMdcID together with Name, InStorageDate or InDate, and Insert and the full Update share one
 * parameter builder. The backup methods work as a sequence: DropCurBatch, then BackUpCurBatch,
 * then RestoreCurBatch after the table has been emptied.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;

namespace CalmeVik.BRIMETEC.DAL
{
	/// <summary>
	/// 数据访问类:入库药品表
	/// </summary>
	public class InChsStorageHistoryDAL
	{
		#region SQL
		/// <summary>
		/// 按入库单号，查询入库药品SQL语句
		/// </summary>
		private const string SQL_SELECT_INSTOREID = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InChsStorageHistory.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=InChsStorageHistory.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InChsStorageHistory.ProductionAreaCode)) as ProductionArea,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InChsStorageHistory.SupplyFactoryCode)) as SupplyFactory,
                                                         InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,                                                        
                                                         InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end ,
                                                         BatchNumber,ProductionFactoryCode,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=ProductionFactoryCode)) as ProductionFactory,
                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                         ChsMdcID,TypeCode ,ChsCode,Price,Count,Price*[Count] as InSum ,Name,UnitCode,Standards,ProductionAreaCode,SupplyFactoryCode,Worker,Location,PriceState
                                                       FROM InChsStorageHistory   WHERE (InStorageID=@InStorageID and ChsMdcID not like '%*') order by Name ";
				/// <summary>
		/// 查询库存数据SQL语句
		/// </summary>
		private const string SQL_SELECT_ALL = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InChsStorageHistory.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=InChsStorageHistory.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InChsStorageHistory.ProductionAreaCode)) as ProductionArea,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InChsStorageHistory.SupplyFactoryCode)) as SupplyFactory,
                                                         InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,                                                        
                                                         InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end ,
                                                         BatchNumber,ProductionFactoryCode,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=ProductionFactoryCode)) as ProductionFactory,
                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,                                                        
                                                            ChsMdcID,TypeCode ,ChsCode,Price,Count,Name,UnitCode,Standards,ProductionAreaCode,SupplyFactoryCode,Worker,Location
                                                       FROM InChsStorageHistory order by TypeCode";
		/// <summary>
		/// 按药品类别查询库存数据SQL语句 。
		/// </summary>
		private const string SQL_SELECT_ITEM = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InChsStorageHistory.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=InChsStorageHistory.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InChsStorageHistory.ProductionAreaCode)) as ProductionArea,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InChsStorageHistory.SupplyFactoryCode)) as SupplyFactory,
                                                         InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                         InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end ,
                                                          BatchNumber,ProductionFactoryCode,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=ProductionFactoryCode)) as ProductionFactory,
                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,　　　　　　　　　　　　　　　　　　　　　　　　　　　　
                                                            ChsMdcID,TypeCode ,ChsCode,Price,Count,Name,UnitCode,Standards,ProductionAreaCode,SupplyFactoryCode,Worker,Location
                                                   FROM InChsStorageHistory WHERE TypeCode=@TypeCode";
           /// <summary>
           /// 按条形码查询药品
           /// </summary>
          private const string SQL_SELECT_BARCODE = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InChsStorageHistory.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=InChsStorageHistory.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InChsStorageHistory.ProductionAreaCode)) as ProductionArea,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InChsStorageHistory.SupplyFactoryCode)) as SupplyFactory,
                                                         InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,
                                                         InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end ,
                                                         BatchNumber,ProductionFactoryCode,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=ProductionFactoryCode)) as ProductionFactory,
                                                         ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                         EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,                                                         
                                                            ChsMdcID,TypeCode ,ChsCode,Price,Count,Name,UnitCode,Standards,ProductionAreaCode,SupplyFactoryCode,Worker,InStorageID,Location,PriceState
                                                       FROM InChsStorageHistory where ChsMdcID=@ChsMdcID order by InStorageDate desc";

		/// <summary>
		/// 修改入库SQL语句
		/// </summary>
		private const string SQL_EDIT = @"UPDATE  InChsStorageHistory SET TypeCode=@TypeCode ,ChsCode=@ChsCode,Price=@Price,Count=@Count,InStorageDate=@InStorageDate,Worker=@Worker,
                                              UnitCode=@UnitCode,Standards=@Standards,ProductionAreaCode=@ProductionAreaCode,SupplyFactoryCode=@SupplyFactoryCode,InDate=@InDate
                                             ,BatchNumber=@BatchNumber,ProductionDate=@ProductionDate,EffectiveDate=@EffectiveDate,ProductionFactoryCode=@ProductionFactoryCode,Location=@Location,PriceState=@PriceState
                                              WHERE (ChsMdcID=@ChsMdcID AND Name=@Name)";
		/// <summary>
		/// 修改药品基本信息SQL语句
		/// </summary>
		private const string SQL_EDIT_ROOM = @"UPDATE  InChsStorageHistory SET TypeCode=@TypeCode ,ChsCode=@ChsCode,UnitCode=@UnitCode,Standards=@Standards,ProductionAreaCode=@ProductionAreaCode,Name=@Name,ProductionFactoryCode=@ProductionFactoryCode
                                          WHERE   ChsMdcID=@ChsMdcID and InStorageDate in (select distinct InStorageDate from MdcChsBatch where ID=@ChsMdcID)";
		/// <summary>
		/// 修改入库药品批次SQL语句
		/// </summary>
		private const string SQL_EDIT_BATCH = @"UPDATE  InChsStorageHistory SET Price=@Price,Count=@Count,SupplyFactoryCode=@SupplyFactoryCode,BatchNumber=@BatchNumber,ProductionDate=@ProductionDate,EffectiveDate=@EffectiveDate,Location=@Location
                                              WHERE (ChsMdcID=@ChsMdcID AND InStorageDate=@InStorageDate)";
		/// <summary>
		/// 增加入库药品表信息SQL语句。
		/// </summary>
		private const string SQL_INSERT = @"INSERT INTO InChsStorageHistory(ChsMdcID,TypeCode ,ChsCode,Price,Count,Name,UnitCode,Standards,ProductionAreaCode,SupplyFactoryCode,InDate,BatchNumber,ProductionDate,EffectiveDate,ProductionFactoryCode,InStorageDate,Worker,Location,PriceState,InStorageID)
                                                                VALUES(@ChsMdcID,@TypeCode ,@ChsCode,@Price,@Count,@Name,@UnitCode,@Standards,@ProductionAreaCode,@SupplyFactoryCode,@InDate,@BatchNumber,@ProductionDate,@EffectiveDate,@ProductionFactoryCode,@InStorageDate,@Worker,@Location,@PriceState,@InStorageID)";
		/// <summary>
		/// 按入库药品ID，删除入库药品
		/// </summary>
		private const string SQL_DELETE_ID = @"DELETE  InChsStorageHistory  WHERE (ChsMdcID=@ChsMdcID)";
		/// <summary>
		/// 按入库药品ID和药品名称，删除入库药品
		/// </summary>
		private const string SQL_DELETE_ID_NAME = @"DELETE  InChsStorageHistory  WHERE (ChsMdcID=@ChsMdcID AND Name=@Name)";
				/// <summary>
		/// 删除入库药品
		/// </summary>
		private const string SQL_DELETE = @"truncate table  InChsStorageHistory";
		/// <summary>
		/// 按入库药品ID和入库时间，删除入库药品
		/// </summary>
		private const string SQL_DELETE_BATCH = @"DELETE  InChsStorageHistory  where ChsMdcID=@ChsMdcID and  InStorageDate=@InStorageDate";
		/// <summary>
		/// 按入库药品ID和药品名称，查询药品批次
		/// </summary>
		private const string SQL_SELECT_NAME = @"SELECT * FROM InChsStorageHistory  WHERE (ChsMdcID=@ChsMdcID AND Name=@Name)";
        /// <summary>
        /// 按入库药品ID和入库时间，查询药品批次
        /// </summary>
        private const string SQL_SELECT_INSTORE = @"SELECT * FROM InChsStorageHistory  WHERE (ChsMdcID=@ChsMdcID AND InStorageDate=@InStorageDate)";
        /// <summary>
        /// 按入库药品ID和计划入库时间，查询药品批次
        /// </summary>
        private const string SQL_SELECT_INSTORE_PLAN = @"SELECT * FROM InChsStorageHistory  WHERE (ChsMdcID=@ChsMdcID AND InDate=@InDate)";

        /// <summary>
        /// 按入库药品ID， 药品库存信息
        /// </summary>
        private const string SQL_SELECT_CHSBATCH = @"SELECT distinct (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InChsStorageHistory.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=InChsStorageHistory.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InChsStorageHistory.ProductionAreaCode)) as ProductionArea,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InChsStorageHistory.SupplyFactoryCode)) as SupplyFactory,
                                                     (select isnull(sum(Count),0) from InChsStorageHistory where ChsMdcID=@ChsMdcID+'*' and InStorageDate = @InStorageDate) as ScrapsCount,                                                   
                                                    InChsStorageHistory.ChsMdcID, 
                                                    InChsStorageHistory.Name, 
                                                    (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code in (select top 1 UnitCode from InChsStorageHistory where ChsMdcID=@ChsMdcID+'*' and InStorageDate  = InChsStorageHistory.InStorageDate))) as ScrapsUnit, 
                                                    InChsStorageHistory.Standards, 
                                                    InChsStorageHistory.InDate, 
                                                    InChsStorageHistory.Worker, 
                                                    InChsStorageHistory.InStorageDate, 
                                                    InChsStorageHistory.Price as  InPrice, 
                                                   ( select  InCount from MdcChsBatch where   MdcChsBatch.ID= InChsStorageHistory.ChsMdcID  AND 
                                                    MdcChsBatch.InStorageDate= InChsStorageHistory.InStorageDate )  AS [Count],
                                                    (select [Count] from MdcChsBatch where  dbo.MdcChsBatch.ID=dbo.InChsStorageHistory.ChsMdcID  AND 
                                                     dbo.MdcChsBatch.InStorageDate=dbo.InChsStorageHistory.InStorageDate ) AS CurCount,Location,
                                                     (select isnull(sum(Count),0) from RetailChs where RetailChs.ChsMdcID=InChsStorageHistory.ChsMdcID and RetailChs.InStorageDate= InChsStorageHistory.InStorageDate and ConsumptionID like 'Z%') AS SellCount,
                                                    -(select isnull(sum(Count),0) from RetailChs where RetailChs.ChsMdcID=InChsStorageHistory.ChsMdcID and RetailChs.InStorageDate= InChsStorageHistory.InStorageDate and ConsumptionID like 'PZ%') AS CheckCount,
                                                    (select isnull(sum(Count),0) from RetailChs where RetailChs.ChsMdcID=InChsStorageHistory.ChsMdcID and RetailChs.InStorageDate= InChsStorageHistory.InStorageDate and ConsumptionID like 'CZ%') AS OutCount
                                                    FROM  dbo.InChsStorageHistory                                                     
                                                    where InChsStorageHistory.ChsMdcID=@ChsMdcID and  InChsStorageHistory.InStorageDate=@InStorageDate";
		/// <summary>
		/// 获得入库药品表SQL语句。
		/// </summary>
		private const string SQL_INCHSSTORAGE_FIND = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=InChsStorageHistory.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=InChsStorageHistory.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=InChsStorageHistory.ProductionAreaCode)) as ProductionArea,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=InChsStorageHistory.SupplyFactoryCode)) as SupplyFactory,
                                                         InDate=case InDate when '1753-01-01 00:00:00.000' then '' else cast( year(InDate) as varchar (4) )+'-'+ cast( month(InDate) as varchar (2))+ '-'+ cast( day(InDate) as varchar (2))  end ,                                                        
                                                         InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end ,
                                                         ChsMdcID,TypeCode ,ChsCode,Price,Count,Name,UnitCode,Standards,ProductionAreaCode,SupplyFactoryCode,Worker,Location,InStorageID
                                                       FROM InChsStorageHistory {0} order by TypeCode,ChsMdcID";
		#endregion

		#region SQL统计
		/// <summary>
		/// 统计药品信息。
		/// </summary>
		private const string SQL_SUM_MDCCHSID = @"select count(* ) as InStorageCount, isnull(sum(Count),0) as InStorageSum FROM InChsStorageHistory where ChsMdcID=@ChsMdcID";
	    #endregion

		#region SQL备份还原
		/// <summary>
		/// SQL备份药品信息。
		/// </summary>
		private const string SQL_BACKUP_INSTORAGE_BATCH = @"SELECT  InChsStorageHistory.* into TempInChsStorageHistory FROM MdcChsBatch,InChsStorageHistory where MdcChsBatch.ID=InChsStorageHistory.ChsMdcID and MdcChsBatch.InStorageDate=InChsStorageHistory.InStorageDate";
		/// <summary>
		/// SQL删除备份的药品表临时表
		/// </summary>
		private const string SQL_DROP_INSTORAGE_BATCH = @"if exists(select   *   from  sysobjects  where   name='TempInChsStorageHistory')  drop table TempInChsStorageHistory ";
		/// <summary>
		///  SQL还原药品信息
		/// </summary>
		private const string SQL_RESTORE_INSTORAGE_BATCH = @"insert   into InChsStorageHistory   select *  from TempInChsStorageHistory";
		#endregion

         /// <summary>
        /// 按入库单号，查询入库药品。 
        /// </summary>
		/// <param name="id">入库单号</param>
		public DataTable GetInChsStorageByID(string id)
		{
          // Lists one receipt's rows for an InStorageID, sorted by Name, and skips rows whose
          // ChsMdcID ends in '*', which GetTrackChsBatch counts as ScrapsCount instead. Each code
          // column is paired with its BaseInfo name, which is null when no BaseInfo row matches.
          // Dates come back as unpadded strings, so 2021-03-05 becomes '2021-3-5', and an exact
          // 1753-01-01 midnight, the smallest SQL Server datetime, becomes ''. InSum is
          // Price*Count, so 2.5 and 4 give 10.
          SqlParameter prmInStorageID = new SqlParameter("@InStorageID", SqlDbType.VarChar, 20);
          prmInStorageID.Value = id;

          // The parameter is sized 20, so SqlClient sends at most 20 characters and a longer id is
          // compared in truncated form.
          SqlParameter[] prms = { prmInStorageID };
          return SQLHelper.ExecuteDataTable(SQL_SELECT_INSTOREID, prms);
		}

        /// <summary>
        /// 修改药品基本信息
        /// </summary>
        /// <param name="mdcRoom">药品基本信息实体类</param>
        /// <returns>成功：大于0；失败：0。</returns>
        public int Update(Model.MdcChsRoom mdcRoom)
        {
            // Copies a drug's master data (type, code, name, unit, standards, area and factory
            // codes) onto its history rows and returns how many changed. Only rows whose
            // InStorageDate also appears on an MdcChsBatch row with ID equal to mdcRoom.ID are
            // touched. History rows for batches absent from MdcChsBatch keep their old values, and
            // with no such batch the result is 0. Price, counts, dates and supplier stay as they
            // are.
            SqlParameter prmTypeCode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            prmTypeCode.Value = mdcRoom.TypeCode;            

            SqlParameter prmChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar,20);
            prmChsCode.Value = mdcRoom.ChsCode;
            
            SqlParameter prmName = new SqlParameter("@Name", SqlDbType.VarChar, 40);
            prmName.Value = mdcRoom.Name;
           
            SqlParameter prmUnitCode = new SqlParameter("@UnitCode", SqlDbType.VarChar, 8);
            prmUnitCode.Value = mdcRoom.UnitCode;            
                       
            SqlParameter prmStandards = new SqlParameter("@Standards", SqlDbType.VarChar, 40);
            prmStandards.Value = mdcRoom.Standards;
                    
            SqlParameter prmProductionAreaCode = new SqlParameter("@ProductionAreaCode", SqlDbType.VarChar, 8);
            prmProductionAreaCode.Value = mdcRoom.ProductionAreaCode;

            SqlParameter prmProductionFactoryCode = new SqlParameter("@ProductionFactoryCode", SqlDbType.VarChar, 8);
            prmProductionFactoryCode.Value = mdcRoom.ProductionFactoryCode;

            // mdcRoom.ID is matched both against InChsStorageHistory.ChsMdcID and, inside the
            // subquery, against MdcChsBatch.ID.
            SqlParameter prmChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            prmChsMdcID.Value = mdcRoom.ID;
            
            // With CommandType.Text, SqlClient binds parameters by name, so the order of this
            // array need not follow the order of the statement.
            SqlParameter[] prms = { prmTypeCode, prmChsCode, prmUnitCode, prmStandards, prmProductionAreaCode, prmName, prmProductionFactoryCode, prmChsMdcID  };

            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_ROOM, prms);
        }

        /// <summary>
        /// 修改药品供应商和价格
        /// </summary>
        /// <param name="mdcChsBatch">药品批次信息实体类</param>
        /// <returns>成功：大于0；失败：0。</returns>
        public int Update(Model.MdcChsBatch mdcChsBatch)
        {
            // Rewrites price, quantity, supplier, batch number, production and expiry dates and
            // location for the single receipt keyed by ChsMdcID plus exact InStorageDate. The
            // model's InPrice and InCount land in the history columns Price and Count. Type, name,
            // unit, InDate and PriceState are left untouched.
            SqlParameter prmPrice = new SqlParameter("@Price", SqlDbType.Float);
            prmPrice.Value = mdcChsBatch.InPrice;

            SqlParameter prmCount = new SqlParameter("@Count", SqlDbType.Int);
            prmCount.Value = mdcChsBatch.InCount;

            SqlParameter prmSupplyFactoryCode = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8);
            prmSupplyFactoryCode.Value = mdcChsBatch.SupplyFactoryCode;

            SqlParameter prmChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            prmChsMdcID.Value = mdcChsBatch.ID;

            // InStorageDate is half of the row key. It is sent as SQL datetime, which keeps time
            // to about a third of a millisecond, so it must equal the stored value after that
            // rounding, or no row matches and 0 comes back.
            SqlParameter prmInStorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            prmInStorageDate.Value = mdcChsBatch.InStorageDate; 

            SqlParameter prmBatchNumber = new SqlParameter("@BatchNumber", SqlDbType.VarChar, 40);
            prmBatchNumber.Value =mdcChsBatch.BatchNumber; 


            SqlParameter prmProductionDate = new SqlParameter("@ProductionDate", SqlDbType.DateTime);
            prmProductionDate.Value = mdcChsBatch.ProductionDate;

            SqlParameter prmEffectiveDate = new SqlParameter("@EffectiveDate", SqlDbType.DateTime);
            prmEffectiveDate.Value =mdcChsBatch.EffectiveDate;


            SqlParameter prmLocation = new SqlParameter("@Location", SqlDbType.VarChar, 16);
            prmLocation.Value = mdcChsBatch.Location;
            
            SqlParameter[] prms = { prmPrice, prmCount, prmSupplyFactoryCode, prmChsMdcID, prmInStorageDate, prmBatchNumber, prmProductionDate, prmEffectiveDate,prmLocation};

            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_BATCH, prms);
        }


        /// <summary>
        /// 按入库药品ID，查询库存总数信息 
        /// </summary>
        /// <param name="id">入库药品ID</param>
        public DataTable GetSumInChsStorageByChsMdcID(string id)
        {
            // Returns one row: InStorageCount is the number of history rows for this exact
            // ChsMdcID, and InStorageSum is their total Count. Rows with Count 10 and 5 give 2 and
            // 15. With no rows the aggregate still yields one row, which isnull turns into 0 and
            // 0. Rows keyed id+'*' are not included, because the match is by equality.
            SqlParameter prmChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            prmChsMdcID.Value = id;

            SqlParameter[] prms = { prmChsMdcID };
            return SQLHelper.ExecuteDataTable(SQL_SUM_MDCCHSID, prms);
        }

        
        /// <summary>
        /// 获得入库药品表。
        /// </summary>
        /// <param name="sqlWhere">查询条件，如："ID"=变量</param>
        /// <returns>DataTable查询结果集</returns>
        public DataTable FindInChsStorage(string sqlWhere)
        {
            // sqlWhere is placed verbatim between FROM InChsStorageHistory and ORDER BY
            // TypeCode,ChsMdcID, so it must carry its own WHERE keyword, as in "WHERE
            // InStorageID='R1'", and an empty string returns every row. It becomes part of the SQL
            // text; no parameters are passed. Besides the type and supplier names and the two date
            // strings, rows include InStorageID but not InSum, PriceState or the batch and
            // production columns.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_INCHSSTORAGE_FIND, sqlWhere), null);
        }


        /// <summary>
        /// 获取跟踪药品的信息。
        /// </summary>
        /// <param name="id">入库药品ID</param>
        /// <param name="inDate">入库时间</param>
        public DataTable GetTrackChsBatch(string id, DateTime inDate)
        {
            // Builds a tracking summary for one batch, matched by exact ChsMdcID and
            // InStorageDate. Count is taken from MdcChsBatch.InCount and CurCount from
            // MdcChsBatch.Count for the same ID and date. ScrapsCount sums Count over history rows
            // keyed id+'*' on the same date (0 when there are none), and ScrapsUnit names the unit
            // of one of those rows.
            SqlParameter prmChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            prmChsMdcID.Value = id;

            // SellCount, CheckCount and OutCount sum RetailChs.Count for this batch where
            // ConsumptionID starts with 'Z', 'PZ' or 'CZ'. The prefixes do not overlap, because
            // 'Z%' never matches a value that starts with P or C. CheckCount is negated, so retail
            // rows summing to -3 show as 3.
            SqlParameter prmInStorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            prmInStorageDate.Value = inDate;

            // DISTINCT folds identical history rows of the batch into one, while rows differing in
            // any selected column stay separate. Each MdcChsBatch subquery must find at most one
            // row per ID and date, since SQL Server rejects a scalar subquery that returns
            // several; finding none gives NULL. Dates are not reformatted here, so InDate and
            // InStorageDate come back as datetime values.
            SqlParameter[] prms = { prmChsMdcID,prmInStorageDate };
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CHSBATCH, prms);
        }

        
		/// <summary>
		/// 查询药品库存数据 。
		/// </summary>
        public DataTable GetInChsStorage()
		{
		    // Before the query, SQLHelper.SetOpenDBTime is given the stored
		    // InChsStorageHistoryTime setting. After the query, that setting is compared with how
		    // long the call took.
		    SQLHelper.SetOpenDBTime(Properties.Settings.Default.InChsStorageHistoryTime);
            DateTime startTime = System.DateTime.Now;

            // Returns every history row, '*'-keyed ones included, ordered by TypeCode. Rows carry
            // BaseInfo names and y-m-d date strings as in GetInChsStorageByID, but no InSum,
            // InStorageID or PriceState.
            DataTable dt = SQLHelper.ExecuteDataTable(SQL_SELECT_ALL, null);

            TimeSpan d = DateTime.Now - startTime;
            // Convert.ToInt32 rounds the elapsed time to the nearest whole second, with halves
            // going to the even number: 3.4 s gives 3, 2.5 s gives 2 and 3.5 s gives 4.
            int iLoadingTime =Convert.ToInt32(d.TotalSeconds);
            // The setting is kept when it lies between the measured seconds and one more, and
            // replaced otherwise. With a stored 5, a 4.4 s run (4) or a 4.6 s run (5) leaves it
            // alone, a 3.4 s run (3) lowers it to 3, and a 6.2 s run raises it to 6.
            if ((Properties.Settings.Default.InChsStorageHistoryTime < iLoadingTime) || (Properties.Settings.Default.InChsStorageHistoryTime > iLoadingTime+1))
            {
                Properties.Settings.Default.InChsStorageHistoryTime = iLoadingTime;
                // Save persists the new value in the user settings, so later calls and later runs
                // start from it. SetOpenDBTime is then called again with the new value.
                Properties.Settings.Default.Save();
                SQLHelper.SetOpenDBTime(Properties.Settings.Default.InChsStorageHistoryTime);
            }

            return dt;
		}

        /// <summary>
        /// 按条形码查询药品 。
        /// </summary>
		/// <param name="id">条形码</param>
        public DataTable GetInChsStorageByChsMdcID(string id)
        {
            // Uses the same timing scheme as GetInChsStorage(), but reads and updates its own
            // InChsStorageTime setting, so the two queries are tuned separately.
            SQLHelper.SetOpenDBTime(Properties.Settings.Default.InChsStorageTime);

            SqlParameter prmChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
			prmChsMdcID.Value = id;

            SqlParameter[] prms = { prmChsMdcID };
            DateTime startTime = System.DateTime.Now;

            // Returns every receipt of this exact ChsMdcID, with InStorageID and PriceState
            // included; rows keyed id+'*' do not match. Columns otherwise match
            // GetInChsStorageByID, minus InSum.
            DataTable dt = SQLHelper.ExecuteDataTable(SQL_SELECT_BARCODE, prms);

            TimeSpan d = DateTime.Now - startTime;
            int iLoadingTime = Convert.ToInt32(d.TotalSeconds);
            if ((Properties.Settings.Default.InChsStorageTime < iLoadingTime) || (Properties.Settings.Default.InChsStorageTime > iLoadingTime + 1))
            {
                Properties.Settings.Default.InChsStorageTime = iLoadingTime;
                Properties.Settings.Default.Save();
                SQLHelper.SetOpenDBTime(Properties.Settings.Default.InChsStorageTime);
            }

            return dt;
        }

        
		/// <summary>
		/// 按药品类别查询库存数据 。
		/// </summary>
		/// <param name="typeCode">药品类别代码</param>
		public DataTable GetInChsStorage(string typeCode)
        {
            // Applies the same InChsStorageHistoryTime value as GetInChsStorage(), but neither
            // times this query nor changes the setting.
            SQLHelper.SetOpenDBTime(Properties.Settings.Default.InChsStorageHistoryTime);

            SqlParameter prmTypeCode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
			prmTypeCode.Value = typeCode;

			SqlParameter[] prms = { prmTypeCode };
			// Returns the same columns as GetInChsStorage(), for a single TypeCode. The statement
			// has no ORDER BY, so row order is whatever SQL Server returns.
			return SQLHelper.ExecuteDataTable(SQL_SELECT_ITEM,prms);
		}

     
        /// <summary>
        /// 获取入库参数。
        /// </summary>
        /// <param name="inChsStorage">一行数据</param>
        /// <returns>返回的参数</returns>
        private SqlParameter[] GetParameterArr(Model.InChsStorageHistory inChsStorage)
        {
            // Builds the twenty parameters shared by Insert and Update(InChsStorageHistory), as a
            // new set on each call. The insert statement uses all of them. The update statement
            // writes every one except InStorageID, which it never references, and uses ChsMdcID
            // and Name to choose the rows.
            SqlParameter prmTypeCode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            prmTypeCode.Value = inChsStorage.TypeCode;

            SqlParameter prmChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar, 20);
            prmChsCode.Value = inChsStorage.ChsCode;

            SqlParameter prmPrice = new SqlParameter("@Price", SqlDbType.Float);
            prmPrice.Value = inChsStorage.Price;

            SqlParameter prmCount = new SqlParameter("@Count", SqlDbType.Int);
            prmCount.Value = inChsStorage.Count;

            // Name is sized 20 here and 40 in Update(MdcChsRoom), so this builder sends only the
            // first 20 characters. Delete(id, name) and IsExistName apply the same 20-character
            // limit.
            SqlParameter prmName = new SqlParameter("@Name", SqlDbType.VarChar, 20);
            prmName.Value = inChsStorage.Name;

            SqlParameter prmUnitCode = new SqlParameter("@UnitCode", SqlDbType.VarChar, 8);
            prmUnitCode.Value = inChsStorage.UnitCode;

            SqlParameter prmStandards = new SqlParameter("@Standards", SqlDbType.VarChar, 40);
            prmStandards.Value = inChsStorage.Standards;

            SqlParameter prmProductionAreaCode = new SqlParameter("@ProductionAreaCode", SqlDbType.VarChar, 8);
            prmProductionAreaCode.Value = inChsStorage.ProductionAreaCode;

            SqlParameter prmSupplyFactoryCode = new SqlParameter("@SupplyFactoryCode", SqlDbType.VarChar, 8);
            prmSupplyFactoryCode.Value = inChsStorage.SupplyFactoryCode;

            SqlParameter prmInDate = new SqlParameter("@InDate", SqlDbType.DateTime);
            // Dates are sent as SQL datetime, whose range begins at 1753-01-01. A DateTime earlier
            // than that, such as DateTime.MinValue, makes SqlClient throw when the command runs.
            // The listing queries turn the 1753-01-01 value back into ''.
            prmInDate.Value = inChsStorage.InDate;
            
            SqlParameter prmChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            prmChsMdcID.Value = inChsStorage.ChsMdcID;

            SqlParameter prmInStorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            prmInStorageDate.Value = inChsStorage.InStorageDate;

            SqlParameter prmWorker = new SqlParameter("@Worker", SqlDbType.VarChar, 20);
            prmWorker.Value = inChsStorage.Worker;

            SqlParameter prmInStorageID = new SqlParameter("@InStorageID", SqlDbType.VarChar, 20);
            prmInStorageID.Value =inChsStorage.InStorageID;

            SqlParameter prmBatchNumber = new SqlParameter("@BatchNumber", SqlDbType.VarChar, 40);
            prmBatchNumber.Value = inChsStorage.BatchNumber;


            SqlParameter prmProductionDate = new SqlParameter("@ProductionDate", SqlDbType.DateTime);
            prmProductionDate.Value = inChsStorage.ProductionDate;

            SqlParameter prmEffectiveDate = new SqlParameter("@EffectiveDate", SqlDbType.DateTime);
            prmEffectiveDate.Value = inChsStorage.EffectiveDate;

            SqlParameter prmProductionFactoryCode = new SqlParameter("@ProductionFactoryCode", SqlDbType.VarChar, 8);
            prmProductionFactoryCode.Value = inChsStorage.ProductionFactoryCode;

            SqlParameter prmInLocation = new SqlParameter("@Location", SqlDbType.VarChar, 16);
            prmInLocation.Value = inChsStorage.Location;

            // PriceState is sent as an int. Of the listing queries, only GetInChsStorageByID and
            // GetInChsStorageByChsMdcID return it.
            SqlParameter prmChangePirce = new SqlParameter("@PriceState", SqlDbType.Int);
            prmChangePirce.Value = inChsStorage.PriceState;
            
            // A property left null reaches SqlClient as a parameter with no value rather than as
            // SQL NULL, and the command then fails; SQL NULL needs DBNull.Value.
            SqlParameter[] prms = { prmTypeCode, prmChsCode, prmPrice, prmCount, prmName, prmUnitCode, prmStandards, prmProductionAreaCode, prmSupplyFactoryCode, prmInDate,  prmChsMdcID,  prmInStorageDate, prmWorker, prmInStorageID, prmBatchNumber, prmProductionDate, prmEffectiveDate, prmProductionFactoryCode,prmInLocation ,prmChangePirce };
            return prms;
        }
        
		/// <summary>
		/// 增加入库药品表信息。
		/// </summary>
		/// <param name="inChsStorage">InChsStorageDB实体类</param>
		/// <returns>成功：大于0；失败：0。</returns>
		public int Insert(Model.InChsStorageHistory inChsStorage)
		{   
            // Adds one history row from the model and returns the affected count that SQLHelper
            // reports. Nothing here checks for an existing row with the same ChsMdcID and name or
            // date; IsExistName, IsInStore and IsPlanInStore answer that separately.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParameterArr(inChsStorage) );          
        }

        /// <summary>
        /// 修改入库药品信息。
        /// </summary>
        /// <param name="inChsStorage">InChsStorageDB实体类</param>
        /// <returns>成功：大于0；失败：0。</returns>
        public int Update(Model.InChsStorageHistory inChsStorage)
		{    
             // Overwrites every row with this ChsMdcID and Name, across all receipts rather than
             // one, with the model's values, InStorageDate and InDate included. Name itself never
             // changes, because it is part of the match. Update(MdcChsBatch) is the call that
             // targets a single receipt by date. Returns the number of rows changed, 0 when none
             // match.
             return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParameterArr(inChsStorage) );
		}
		

		/// <summary>
		/// 按入库药品ID和入库时间删除入库药品表信息。
		/// </summary>
		/// <param name="id">入库药品ID</param>
		/// <param name="inDate">入库时间</param>
		/// <returns>成功：大于0；失败：0。</returns>
		public int Delete(string id,DateTime inDate)
		{
			// Removes the receipt keyed by exact ChsMdcID and InStorageDate. The id+'*' rows of
			// that date form a different key and remain.
			SqlParameter prmChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
			prmChsMdcID.Value = id;
            SqlParameter prmInStorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            prmInStorageDate.Value = inDate;

			SqlParameter[] prms = { prmChsMdcID ,prmInStorageDate };
			return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_BATCH, prms );
		}
        
		/// <summary>
		/// 删除入库药品
		/// </summary>
        /// <returns>成功：大于0；失败：0。</returns>
		public int Delete()
		{
			// TRUNCATE TABLE empties the whole table, every drug, batch and '*' row alike, and
			// cannot be narrowed by a condition, hence the empty parameter array. Running it
			// between BackUpCurBatch and RestoreCurBatch leaves only the backed-up rows after the
			// restore.
			SqlParameter[] prms = {};
			return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, prms );
		}
        
		/// <summary>
		/// 按入库药品ID和药品名称，删除入库药品表。
		/// </summary>
		/// <param name="id">入库药品ID</param>
		/// <param name="name">药品名称</param>
		/// <returns>成功：大于0；失败：0。</returns>
		public int Delete(string id,string name)
		{
			// Removes every row for this ChsMdcID and Name, whatever the receipt or date.
			SqlParameter prmChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
			prmChsMdcID.Value = id;

            SqlParameter prmName = new SqlParameter("@Name", SqlDbType.VarChar, 20);
			prmName.Value = name;

			SqlParameter[] prms = { prmChsMdcID ,prmName };
			return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ID_NAME, prms );
		}

		/// <summary>
		/// 按入库药品ID，删除入库药品表。
		/// </summary>
		/// <param name="id">入库药品ID</param>
		/// <returns>成功：大于0；失败：0。</returns>
		public int Delete(string id    )
		{
			// Removes all rows whose ChsMdcID equals id, whatever their name or date. Keys with a
			// trailing '*' are different values and are kept.
			SqlParameter prmChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
			prmChsMdcID.Value = id;

			SqlParameter[] prms = { prmChsMdcID  };
			return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ID, prms );
		}
        /// <summary>
		/// 按入库药品ID和药品名称，查询入库药品信息。
		/// </summary>
		/// <param name="id">条形码</param>
		/// <param name="name">药品名称</param>
		/// <returns>存在：true；不存在：False。</returns>
		public bool IsExistName(string id, string name)
		{		
			SqlParameter prmChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
			prmChsMdcID.Value = id;

			SqlParameter prmName = new SqlParameter("@Name", SqlDbType.VarChar, 20);
			prmName.Value = name;

			SqlParameter[] prms = { prmChsMdcID  ,prmName };
		    // The matching rows are fetched in full only to be counted: one row or several
		    // duplicates give true, and none gives false.
		    DataTable dt=SQLHelper.ExecuteDataTable(SQL_SELECT_NAME, prms);

		    return dt.Rows.Count>0;
		}


        /// <summary>
        /// 按入库药品ID和计划入库时间，查询入库药品信息。
        /// </summary>
        /// <param name="id">条形码</param>
        /// <param name="inDate">计划入库时间</param>
        /// <returns>存在：true；不存在：False。</returns>
        public bool IsPlanInStore(string id, DateTime inDate)
        {
            // Matches on the InDate column, which Insert fills from the model's InDate, and not on
            // InStorageDate as IsInStore does. The datetime must match exactly, time of day
            // included.
            SqlParameter prmChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            prmChsMdcID.Value = id;

            SqlParameter prmInDate = new SqlParameter("@InDate", SqlDbType.DateTime);
            prmInDate.Value = inDate;

            SqlParameter[] prms = { prmChsMdcID, prmInDate };
            DataTable dt = SQLHelper.ExecuteDataTable(SQL_SELECT_INSTORE_PLAN, prms);

            return dt.Rows.Count > 0;
        }

        /// <summary>
        /// 按入库药品ID和入库时间，查询入库药品信息。
        /// </summary>
        /// <param name="id">条形码</param>
        /// <param name="inDate">入库时间</param>
        /// <returns>存在：true；不存在：False。</returns>
        public bool IsInStore(string id, DateTime inDate)
        {
            // Keys on InStorageDate, the date that Delete(id, inDate), Update(MdcChsBatch) and
            // GetTrackChsBatch use to pick one receipt.
            SqlParameter prmChsMdcID = new SqlParameter("@ChsMdcID", SqlDbType.VarChar, 30);
            prmChsMdcID.Value = id;

            SqlParameter prmInStorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            prmInStorageDate.Value = inDate;

            SqlParameter[] prms = { prmChsMdcID, prmInStorageDate };
            DataTable dt = SQLHelper.ExecuteDataTable(SQL_SELECT_INSTORE, prms);

            return dt.Rows.Count > 0;
        }

		/// <summary>
		/// 备份当前批次的入库药品表。
		/// </summary>
		/// <returns>成功：大于0；失败：0。</returns>
		public int BackUpCurBatch()
		{   
			// SELECT INTO creates TempInChsStorageHistory and fills it with the history rows whose
			// ChsMdcID and InStorageDate appear together on an MdcChsBatch row. Rows with no such
			// batch are left out, and a row matching two batch rows is copied twice. SELECT INTO
			// fails when the table already exists, so DropCurBatch has to run first.
			return SQLHelper.ExecuteNonQuery(CommandType.Text,SQL_BACKUP_INSTORAGE_BATCH ,null);          
		}

		/// <summary>
		/// 从备份表还原入库药品表。
		/// </summary>
		/// <returns>成功：大于0；失败：0。</returns>
		public int RestoreCurBatch()
		{
			// Appends every row of TempInChsStorageHistory by column position, which lines up
			// because BackUpCurBatch builds the temp table from InChsStorageHistory.*. Existing
			// rows are not removed first, so restoring onto a table that still holds them
			// duplicates them. The temp table must exist, or the statement fails.
			return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_RESTORE_INSTORAGE_BATCH ,null);
		}

         
		/// <summary>
		/// 删除入库药品备份临时表。
		/// </summary>
		/// <returns>成功：大于0；失败：0。</returns>
		public int DropCurBatch()
		{
			// Drops TempInChsStorageHistory when sysobjects lists a name of that kind and does
			// nothing otherwise. This lets it run both before BackUpCurBatch and after
			// RestoreCurBatch without failing.
			return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DROP_INSTORAGE_BATCH, null);
		}
	}
}
