/*
 * Reads and changes rows of the MdcChsRoom item table through SQL Server text held in string
 * constants. Most queries join each item to BaseInfo for the display names behind its type, unit,
 * area and factory codes, and to MdcChsBatch for batch prices, suppliers and summed counts. Each
 * public method either binds SqlParameter values and passes a constant to the static SQLHelper, or
 * first puts a caller-built fragment into a {0} slot with string.Format, so that caller must
 * supply SQL text whose leading keyword fits the slot. Insert, Update and UpdateInfo share one
 * parameter array from GetParamArr, while the batch-settings update uses GetParamBatchMng.
 * GetMdcChsMsgInfo returns five counts in one row, and each count has a GetZ method that lists the
 * rows behind it.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

using CalmeVik.BRIMETEC.DAL.Properties;

namespace CalmeVik.BRIMETEC.DAL
{
    /// <summary>
    /// The class has no instance fields, so every method depends only on its arguments, the
    /// constants, SQLHelper and Settings.Default. Many queries skip rows whose ID ends in an
    /// asterisk (not like '%*'). The plain listing, the name or code search, the lookup by ID and
    /// the export keep those rows.
    /// </summary>
    public class MdcChsRoomDAL
    {

         #region 需要验证的信息查询
           //Z信息验证
           private const string SQL_MSG = @"select (select count(*)  from (select MdcChsBatch.ID,MinStorage, sum([Count]) as CurStorage from  MdcChsBatch,MdcChsRoom where MdcChsBatch.ID =MdcChsRoom.ID and  IsUnSell=0 and MdcChsRoom.ID not like '%*'
                                              group by MdcChsBatch.ID ,MinStorage having  sum([Count])<=MinStorage) as LittleStorage) as ZLittleMdc,
                                          (select count(*) from MdcChsInVouchers where IsIn=0) as ZNotInStorage,
                                          (select count( distinct MdcChsRoom.ID)   from MdcChsRoom, MdcChsBatch where MdcChsRoom.ID=MdcChsBatch.ID and  OutPrice=0 and  IsUnSell=0) as ZNoPrice,
                                          (select count( distinct ID)    from MdcChsRoom where MinStorage=0 and  IsUnSell=0 and MdcChsRoom.ID not like '%*') as ZNoMinStorage,
                                          (select count(*) from MdcChsRoom where IsUnSell=1) as ZStop";
       #endregion 

         #region  MdsCHSRoom查询
            //查询全部库房
            private const string SQL_SELECT_ALL = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea,
                                                           (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcChsRoom.ProductionFactoryCode)) as ProductionFactory,ProductionFactoryCode,                                                         
                                                        ID,TypeCode ,ChsCode,Name,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,FractionBase,Discount
                                                       FROM MdcChsRoom {0} order by TypeCode";
            
            //按中文名称或简码查询
            private const string SQL_SELECT_CHSCODE = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea,
                                                          (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcChsRoom.ProductionFactoryCode)) as ProductionFactory,ProductionFactoryCode,                                                         
                                                        (select isnull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as Count
                                                     , ID,TypeCode ,ChsCode,Name,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,FractionBase,Discount,MedicalInsuranceID
                                                       FROM MdcChsRoom where ChsCode like @ChsCode+'%' or Name like @ChsCode+'%'  order by len(Name), Name";
                         //按中条件查询
            private const string SQL_SELECT_ITEM = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcChsRoom.ProductionFactoryCode)) as ProductionFactory,ProductionFactoryCode,                                                         
                                                         ID,TypeCode ,ChsCode,Name,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,FractionBase,Discount
                                                        FROM MdcChsRoom WHERE TypeCode=@TypeCode {0} order by TypeCode";
            //修改基本信息
            private const string SQL_EDIT_INFO = @"UPDATE  MdcChsRoom SET TypeCode=@TypeCode ,ChsCode=@ChsCode,UnitCode=@UnitCode,
                                                    Standards=@Standards,ProductionAreaCode=@ProductionAreaCode,ProductionFactoryCode=@ProductionFactoryCode,Name=@Name
                                              WHERE (ID=@ID)";
            //修改信息
            private const string SQL_EDIT = @"UPDATE  MdcChsRoom SET TypeCode=@TypeCode ,ChsCode=@ChsCode,FractionBase=@FractionBase,Discount=@Discount,
                                                UnitCode=@UnitCode,Standards=@Standards,ProductionAreaCode=@ProductionAreaCode,MinStorage=@MinStorage,MaxStorage=@MaxStorage,IsFraction=@IsFraction,IsDiscount=@IsDiscount,IsUnSell=@IsUnSell,ProductionFactoryCode=@ProductionFactoryCode,Name=@Name
                                              WHERE (ID=@ID)";
            //添加信息
            private const string SQL_INSERT = @"INSERT INTO MdcChsRoom(ID,TypeCode ,ChsCode,Name,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,ProductionFactoryCode,FractionBase,Discount)
                                                              VALUES(@ID,@TypeCode ,@ChsCode,@Name,@UnitCode,@Standards,@ProductionAreaCode,@MinStorage,@MaxStorage,@IsFraction,@IsDiscount,@IsUnSell,@ProductionFactoryCode,@FractionBase,@Discount)";
            //删除
            private const string SQL_DELETE = @"DELETE MdcChsRoom  WHERE (ID=@ID)";
            //删除全部库房
            private const string SQL_DELETE_ALL = @"truncate table MdcChsRoom ";
            //查询库存
            private const string SQL_SELECT_CODE = @"select (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcChsRoom.ProductionFactoryCode)) as ProductionFactory,ProductionFactoryCode,                                                         
                                                         ID,TypeCode ,ChsCode,Name,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,FractionBase,Discount
                                                FROM MdcChsRoom  WHERE (ID=@ID)";
            //查询库存计划书信息
            private const string SQL_SELECT_INPLAN = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                       ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as Count
                                                     ,ID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage
                                              FROM MdcChsRoom where IsUnSell=0 and ID not like '%*' order by TypeCode";

            //库存计划书化学药按药典分类查询
            private const string SQL_SELECT_INPLAN_TYPE = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as Count
                                                     ,ID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage
                                              FROM MdcChsRoom where IsUnSell=0 and TypeCode =@TypeCode  and ID not like '%*' order by TypeCode";
            //库存台账信息查询
            private const string SQL_SELECT_SELL = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate )  as InPrice
                                                      ,(select top 1 OutPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate )  as OutPrice
                                                      ,(select top 1 Location from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate )  as Location
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate )  as SupplyFactoryCode     
                                                      ,(select top 1 PriceCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate )  as PriceCode  
                                                      ,(select top 1  EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate )  as EffectiveDate        
                                                       ,(select top 1 InStorageDate from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate )  as InStorageDate                                                      
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID)  as Count
                                                     , (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcChsRoom.ProductionFactoryCode)) as ProductionFactory,ProductionFactoryCode,                                                         
                                                       MedicalInsuranceID, ID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage,IsUnSell,Discount,IsFraction,FractionBase,IsDiscount
                                              FROM MdcChsRoom where (ID=@ID) order by TypeCode";

            //查询自带库房ID
            private const string SQL_SELECT_MAXID = @"SELECT Max(ID)   as MaxID     FROM MdcChsRoom where ID not Like '%*' and ID like @PreHead+'%'";
        #endregion
         #region 批号管理
            //修改批号管理
            private const string SQL_EDIT_BATCHMNG = @"UPDATE  MdcChsRoom SET FractionBase=@FractionBase,Discount=@Discount,
                                                MinStorage=@MinStorage,MaxStorage=@MaxStorage,IsFraction=@IsFraction,IsDiscount=@IsDiscount
                                              WHERE IsUnSell=0 ";
            //修改批号管理部分字段
            private const string SQL_EDIT_BATCHMNG_S = @"UPDATE  MdcChsRoom SET {0}
                                              WHERE IsUnSell=0 ";
            //查询出库明细入库时间
            private const string SQL_SELECT_BATCH_SELL = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,MdcChsBatch.InPrice,MdcChsBatch.OutPrice ,MdcChsBatch.SupplyFactoryCode,MdcChsBatch.InStorageDate ,PriceCode                                                     
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=MdcChsBatch.SupplyFactoryCode)) as SupplyFactory
                                                      , (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcChsRoom.ProductionFactoryCode)) as ProductionFactory,ProductionFactoryCode,                                                         
                                                        MdcChsBatch.Count,MdcChsBatch.ID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage,IsUnSell,Discount,IsFraction,FractionBase,IsDiscount,Location
                                              FROM dbo.MdcChsRoom RIGHT OUTER JOIN dbo.MdcChsBatch ON dbo.MdcChsRoom.ID = dbo.MdcChsBatch.ID
                                               where (MdcChsBatch.ID=@ID) and InStorageDate=@InStorageDate";
        #endregion
         #region 入库库房查询

            //通过简码查询库房
            private const string SQL_SELECT_INSTORAGE_CHS = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as Price
                                                       ,(select top 1 Location from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as Location
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                         , (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcChsRoom.ProductionFactoryCode)) as ProductionFactory,ProductionFactoryCode                                                         
                                                        ,(select Count=0)  as Count
                                                      ,ID as ChsMdcID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MdcChsRoom.UnitCode
                                              FROM MdcChsRoom where IsUnSell=0  and ID not like '%*' and  ChsCode like @ChsCode+'%' order by  len (Name),Name";
            //通过代码查询库房
            private const string SQL_SELECT_INSTORAGE_ID = @"SELECT(select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea
                                                      ,(select top 1 InPrice from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as Price
                                                      ,(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                      ,(select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where MdcChsBatch.ID=MdcChsRoom.ID order by InStorageDate desc))) as SupplyFactory
                                                      ,(select Count=0)  as Count
                                                         , (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcChsRoom.ProductionFactoryCode)) as ProductionFactory,ProductionFactoryCode,                                                         
                                                        ID as ChsMdcID,Name,TypeCode,ChsCode,UnitCode,Standards,ProductionAreaCode,MdcChsRoom.UnitCode
                                              FROM MdcChsRoom where IsUnSell=0  and ID not like '%*' and  ID=@ID order by TypeCode";
           #endregion 
         #region 售价信息库房查询
            //查询Excel信息
            private const string SQL_SELECT_TO_EXCEL = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as 分类,MdcChsRoom.ID,Name as 名称,Standards as 规格,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as 单位,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as 产地,
                                                        (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcChsRoom.ProductionFactoryCode)) as ProductionFactory,ProductionFactoryCode,                                                         
                                                         MinStorage as 最小库存,MaxStorage as 最大库存,FractionBase as 积分基数 ,Discount as 折扣,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=MdcChsBatch.SupplyFactoryCode)) as 供应厂商,
                                                         BatchNumber as 批号,                                                        
                                                       生产日期=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                       有效日期=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,                                                
                                                           cast( OutPrice as decimal(9,4) )  as 售价,[Count] as 当前库存,InStorageDate as 入库时间
                                                      FROM MdcChsRoom  LEFT OUTER JOIN   MdcChsBatch ON  MdcChsRoom.ID=MdcChsBatch.ID {0} order by TypeCode, MdcChsRoom.ID";
            #region 停用库房查询

            //停用库房查询
            private const string SQL_SELECT_UNSELL = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcChsRoom.ProductionFactoryCode)) as ProductionFactory,ProductionFactoryCode,                                                         
                                                       ID,TypeCode ,ChsCode,Name,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,FractionBase,Discount
                                                       FROM MdcChsRoom where IsUnSell=1 {0} order by TypeCode";
            //停用库房用药典分类查询
            private const string SQL_SELECT_UNSELL_TYPE = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea,
                                                         (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcChsRoom.ProductionFactoryCode)) as ProductionFactory,ProductionFactoryCode,                                                         
                                                       ID,TypeCode ,ChsCode,Name,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,FractionBase,Discount
                                                       FROM MdcChsRoom where IsUnSell=1 and TypeCode=@TypeCode {0} order by TypeCode";

        #endregion
         #region 自动库房维护检测查询
            //查询售价为差错的 去除停用药品
            private const string SQL_SELECT_CASE_ALL = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsBatchRoomView.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsBatchRoomView.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsBatchRoomView.ProductionAreaCode)) as ProductionArea,
                                                        ProductionFactory,ProductionFactoryCode, ID,TypeCode ,ChsCode,Name,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,FractionBase,Discount
                                                       from MdcChsBatchRoomView  where {0} and IsUnSell=0 order by TypeCode";
            //按药典分类查询
            private const string SQL_SELECT_CASE_TYPE = @"SELECT (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsBatchRoomView.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsBatchRoomView.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsBatchRoomView.ProductionAreaCode)) as ProductionArea,
                                                        ProductionFactory,ProductionFactoryCode, ID,TypeCode ,ChsCode,Name,UnitCode,Standards,ProductionAreaCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,FractionBase,Discount
                                                       from MdcChsBatchRoomView  where {0} and IsUnSell=0 and TypeCode=@TypeCode order by TypeCode";
            //库存预警
            private const string SQL_ZLITTLEMDC = @"select  (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                      (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                      (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea,
                                                      (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcChsBatch where 
                                                       MdcChsRoom.ID=MdcChsBatch.ID) )) as SupplyFactory,MdcChsRoom.ID,MdcChsRoom.Name,Standards, LittleStorage.CurStorage as [Count],LittleStorage.MinStorage
                                                       from  MdcChsRoom,(select MdcChsBatch.ID,MinStorage, sum([Count]) as CurStorage  from  MdcChsBatch,MdcChsRoom where MdcChsBatch.ID =MdcChsRoom.ID  and MdcChsRoom.ID not like '%*'
                                             group by MdcChsBatch.ID ,MinStorage having  sum([Count])<=MinStorage) as LittleStorage  where MdcChsRoom.ID=LittleStorage.ID and IsUnSell=0";

            //未入库查询
            private const string SQL_ZNOT_INSTORAGE = @"select  *,
                                                         (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcChsInVouchers.InStorageTypeCode)) as InStorageType,
                                                         (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=MdcChsInVouchers.SupplyFactoryCode)) as SupplyFactory,
                                                         (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate
                                                  from MdcChsInVouchers where IsIn=0";
            //停用库房查询
            private const string SQL_ZSTOP = @"select   (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                         (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                         (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea,
                                                         (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from 
                                                         MdcChsBatch where MdcChsRoom.ID=MdcChsBatch.ID) )) as SupplyFactory,   
                                                   MdcChsRoom.ID,MdcChsRoom.Name,Standards  from MdcChsRoom where  IsUnSell=1";
            //未定价查询
            private const string SQL_ZNO_PRICE = @"select (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                           (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                           (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea,
                                           (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=MdcChsBatch.SupplyFactoryCode )) as SupplyFactory,   
                                            InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar(4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end,
                                            MdcChsRoom.ID,MdcChsRoom.Name,Standards 
                                         from MdcChsRoom, MdcChsBatch where MdcChsRoom.ID=MdcChsBatch.ID and  OutPrice=0 and IsUnSell=0";

            //未设置最小库存
            private const string SQL_ZNOMINSTORAGE = @"select   (select Name from BaseInfo Where (MdsType='Z' and NodeType='FL' and Code=MdcChsRoom.TypeCode)) as Type,
                                                         (select Name from BaseInfo Where (MdsType='Z' and NodeType='DW' and Code=MdcChsRoom.UnitCode)) as Unit,
                                                         (select Name from BaseInfo Where (MdsType='Z' and NodeType='CD' and Code=MdcChsRoom.ProductionAreaCode)) as ProductionArea,
                                                         (select Name from BaseInfo Where (MdsType='Z' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from 
                                                         MdcChsBatch where MdcChsRoom.ID=MdcChsBatch.ID) )) as SupplyFactory,   
                                                   MdcChsRoom.ID,MdcChsRoom.Name,Standards  from MdcChsRoom where   MinStorage=0 and IsUnSell=0 and MdcChsRoom.ID not like '%*'";
        #endregion

         #endregion
             /// <summary>
            /// 查询所有库房
            /// </summary>
            /// <returns>Excel输出表信息</returns>
            public DataTable ToMdcRoomExcel(string where)
            {
                // The where text goes between the join and the order by clause of the export
                // query, so a non-empty value must start with its own WHERE keyword, and an empty
                // string exports every row. The query left-joins MdcChsBatch. That gives one row
                // per batch, plus one row with empty batch columns for an item that has no batch.
                // The Chinese aliases become the column headers of the returned table.
                SqlParameter[] paramArr = null;
                // Production and effective dates equal to the SQL Server minimum datetime come out
                // as empty strings. Other dates become year-month-day text without zero padding,
                // so a month of 3 prints as 3, not 03. The sale price is cast to decimal(9,4),
                // four decimal places. No parameters are bound, so the null array goes straight to
                // SQLHelper.
                return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_TO_EXCEL, where), paramArr);
            }
        #region 检验库存各参数是否为0(z验证)
            /// <summary>
            /// 检验库存各参数是否为0
            /// </summary>
            /// <returns>查询信息</returns>
            public DataTable GetMdcChsMsgInfo()
            {
                // The summary query takes no parameters and returns one row of five counts.
                // ZLittleMdc counts unstopped items whose ID does not end in an asterisk and whose
                // batch counts, summed per item, are at or below MinStorage. For example,
                // MinStorage 10 with batches of 4 and 5 sums to 9, so that item is counted. An
                // item with no batch rows never enters the join and is not counted.
                SqlParameter[] paramArr = null;
                // ZNotInStorage counts vouchers with IsIn=0. ZNoPrice counts distinct unstopped
                // items with at least one batch whose OutPrice is 0. ZNoMinStorage counts
                // unstopped items with MinStorage 0 whose ID does not end in an asterisk. ZStop
                // counts items with IsUnSell=1. ZNoPrice counts items, while GetZNoPrice lists one
                // row per matching batch, so that list can be longer than the count.
                return SQLHelper.ExecuteDataTable(SQL_MSG, paramArr);
            }
        #endregion


             #region 入库主要方法

            /// <summary>
            /// 根据化学药的连接码查询库房
            /// </summary>
            /// <param name="chsCode">查询条件</param>
            /// <returns>信息</returns>
            public DataTable GetInStorageByChsCode(string chsCode)
            {
                // The VarChar parameter has no declared size, so its length follows the value.
                SqlParameter paramChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar);
                // A null code is sent as an empty string. That turns the pattern @ChsCode+'%' into
                // a bare '%', which matches every ChsCode that is not null. A code of ab matches
                // every code starting with ab.
                paramChsCode.Value = chsCode ?? string.Empty;
                SqlParameter[] paramArr ={ paramChsCode };
                // Only unstopped items whose ID does not end in an asterisk are searched, and only
                // by ChsCode, not by Name. Results are ordered by name length and then by name, so
                // shorter names sharing the prefix come first. Price, Location and supplier come
                // from the batch with the latest InStorageDate. Count is the constant 0, not the
                // stock on hand, and ID is returned under the column name ChsMdcID.
                return SQLHelper.ExecuteDataTable(SQL_SELECT_INSTORAGE_CHS, paramArr);
            }
            /// <summary>
            /// 根据编码查询库房
            /// </summary>
            /// <param name="id">编码</param>
            /// <returns>信息</returns>
            public DataTable GetInStorageByID(string id)
            {
                // @ID is declared VarChar of size 30, the same size used for @ID in every method
                // of this class.
                SqlParameter paramID = new SqlParameter("@ID", SqlDbType.VarChar, 30);
                paramID.Value = id;
                SqlParameter[] paramArr ={paramID };
                // Same shape as GetInStorageByChsCode, but with an exact ID match ordered by
                // TypeCode. A stopped item, or an ID ending in an asterisk, returns no row. Price
                // and supplier come from the latest batch, Count is the constant 0, and the ID
                // column is named ChsMdcID. Unlike the code search, this query has no Location
                // column.
                return SQLHelper.ExecuteDataTable(SQL_SELECT_INSTORAGE_ID,paramArr);
            }
            #endregion

             #region 批号管理


           /// <summary>
            /// 修改批号管理
            /// </summary>
            /// <param name="mdcRoom">实体</param>
            /// <returns>数据库返回值int</returns>
            public int Update_BatchMng(MdcChsRoom mdcRoom)
            {
                

                // SQL_EDIT_BATCHMNG has no ID condition. It writes the same MinStorage,
                // MaxStorage, FractionBase, Discount, IsFraction and IsDiscount from mdcRoom onto
                // every row with IsUnSell=0, and stopped items keep their own values. The method
                // returns SQLHelper.ExecuteNonQuery's result unchanged.
                return SQLHelper.ExecuteNonQuery(System.Data.CommandType.Text, SQL_EDIT_BATCHMNG, GetParamBatchMng(mdcRoom));
            }
            /// <summary>
            /// 修改部分批号管理
            /// </summary>
            /// <param name="mdcRoom">修改的字段</param>
            /// <returns>数据库返回值int</returns>
            public int Update_BatchMng(string mdcRoom)
            {


                // The string is not an entity but the body of a SET clause placed into
                // SQL_EDIT_BATCHMNG_S, for example MinStorage=5,MaxStorage=50. Only the columns it
                // names change, again on every row with IsUnSell=0. No parameters are bound, so
                // the values must already be written into the text.
                return SQLHelper.ExecuteNonQuery(System.Data.CommandType.Text, string.Format( SQL_EDIT_BATCHMNG_S,mdcRoom), null);
            }
             /// <summary>
            /// 查询售价为差错的库房查询
            /// </summary>
            /// <param name="typeCode">分类</param>
            /// <param name="where">查询条件</param>
            /// <returns>按药典分类信息</returns>
            public DataTable GetErrOutPrice(string typeCode,string where)
            {
                // The fixed condition sits straight after WHERE in SQL_SELECT_CASE_TYPE, and the
                // caller's where text follows after one space. The where text must therefore be
                // empty or start with a connector such as and. With where empty, the final
                // condition reads InPrice>=OutPrice and IsUnSell=0 and TypeCode=@TypeCode. Because
                // the test is >=, a sale price equal to the purchase price is reported too.
                string s = "InPrice>=OutPrice " + where;
                // @TypeCode is declared VarChar of size 8, the same size used for it in every
                // method of the class.
                SqlParameter param = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
                param.Value = typeCode;
                SqlParameter[] paramArr ={param };
                // These checks read MdcChsBatchRoomView instead of the item table.
                // ProductionFactory comes straight from the view, while the type, unit and area
                // names are still looked up in BaseInfo, and each view row that meets the
                // condition gives one result row.
                return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_CASE_TYPE,s), paramArr);
            }
            /// <summary>
            /// 查询售价为差错的库房查询
            /// </summary>
            /// <param name="where">查询条件</param>
            /// <returns></returns>
            public DataTable GetErrOutPrice(string where)
            {
                SqlParameter[] paramArr = null;

                 // Same condition as the TypeCode overload, run through SQL_SELECT_CASE_ALL. That
                 // template has no TypeCode filter, so no parameter is needed. With where empty,
                 // the condition reads InPrice>=OutPrice and IsUnSell=0.
                 string s= "InPrice>=OutPrice " + where;
                return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_CASE_ALL, s), paramArr);
            }
             /// <summary>
            /// 按药典分类查询未进行售价设置
            /// </summary>
            /// <param name="typeCode">分类</param>
            /// <param name="where">查询条件</param>
            /// <returns></returns>
            public DataTable GetNoOutPrice(string typeCode, string where)
            {
                // OutPrice=0 selects view rows whose sale price is zero. The appended where text
                // follows the same rule as in GetErrOutPrice: empty, or starting with and.
                string s = "OutPrice=0 " + where;

                SqlParameter param = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
                param.Value = typeCode;
                SqlParameter[] paramArr ={param };
                // The template adds IsUnSell=0 and TypeCode=@TypeCode after the combined
                // condition, so stopped items and other types are left out whatever the where text
                // says, unless it contains an or that escapes them.
                return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_CASE_TYPE,s), paramArr);
            }
            /// <summary>
            /// 未进行售价设置查询
            /// </summary>
            /// <param name="where">查询条件</param>
            /// <returns>信息</returns>
            public DataTable GetNoOutPrice(string where)
            {
                 SqlParameter[] paramArr = null;
                 // Unfiltered by type, but stopped items are still excluded by the template's
                 // IsUnSell=0.
                 string s = "OutPrice=0 " + where;
                return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_CASE_ALL, s), paramArr);
            }
            /// <summary>
            /// 按药典分类查询药品积分基数为0的药品
            /// </summary>
            /// <param name="typeCode">分类</param>
            /// <param name="where">查询条件</param>
            /// <returns>信息</returns>
            public DataTable GetNoFraction(string typeCode,string where)
            {
                // FractionBase=0 selects view rows whose fraction base is zero. The appended where
                // text must be empty or start with and.
                string s = "FractionBase=0 " + where;
                SqlParameter param = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
                param.Value = typeCode;
                SqlParameter[] paramArr ={param };
                // The result columns match those of GetErrOutPrice and GetNoOutPrice, so the same
                // display code can show any of these checks.
                return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_CASE_TYPE,s), paramArr);
            }
            /// <summary>
            /// 药品积分基数为0的药品查询
            /// </summary>
            /// <param name="where">查询条件</param>
            /// <returns>信息</returns>
            public DataTable GetNoFraction(string where)
            {
                 SqlParameter[] paramArr = null;
                 // Same FractionBase=0 check across all types, still limited to unstopped items by
                 // the template.
                 string s = "FractionBase=0 " + where;
                return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_CASE_ALL,s), paramArr);
            }
             /// <summary>
             /// 按药典分类查询进行最大或最小库存未设置药品
            /// </summary>
            /// <param name="typeCode">分类</param>
            /// <param name="where">查询条件</param>
            /// <returns>信息</returns>
             public DataTable GetNoStorageRange(string typeCode,string where)
            {
                 // The OR pair is wrapped in parentheses because the appended where text and the
                 // template's and IsUnSell=0 follow it, and AND binds tighter than OR. Without
                 // them, MinStorage=0 or MaxStorage=0 and IsUnSell=0 would also return stopped
                 // items whose MinStorage is 0.
                 string s = "(MinStorage=0 or MaxStorage=0) " + where;

                SqlParameter param = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
                param.Value = typeCode;
                SqlParameter[] paramArr ={param };
                return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_CASE_TYPE,s), paramArr);
            }
             /// <summary>
            /// 进行最大或最小库存未设置药品查询
            /// </summary>
            /// <param name="where">查询条件</param>
            /// <returns>信息</returns>
             public DataTable GetNoStorageRange(string where)
            {
                SqlParameter[] paramArr = null;
                 // Kept in parentheses for the same precedence reason as in the TypeCode overload.
                 string s = "(MinStorage=0 or MaxStorage=0) " + where;

                return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_CASE_ALL,s), paramArr);
            }
            #endregion

             #region 停用库房
           
            /// <summary>
            /// 按药典分类查询停用库房
            /// </summary>
            /// <param name="typeCode">分类</param>
            /// <returns>按药典分类信息</returns>
            public DataTable GetUnSell(string typeCode,string where)
            {
                

                // The where text is appended after TypeCode=@TypeCode in SQL_SELECT_UNSELL_TYPE,
                // so it must be empty or start with and. Only items with IsUnSell=1 are returned.
                SqlParameter param = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
                param.Value = typeCode;
                SqlParameter[] paramArr ={param };
                return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_UNSELL_TYPE, where), paramArr);
            }
                 /// <summary>
            /// 停用库房查询
            /// </summary>
            /// <returns>信息</returns>
            public DataTable GetUnSell(string where)
            {
                SqlParameter[] paramArr = null;
                // Here the where text follows IsUnSell=1 directly, so it must also start with and
                // when not empty. It is not a full WHERE clause like the one GetMdcChsRoom(string)
                // expects.
                return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_UNSELL, where), paramArr);
            }

            #endregion 

             /// <summary>
             /// Returns a one-row table whose MaxID column holds the largest ID that starts with
             /// preHead and does not end in an asterisk, compared by the database's ordering for
             /// the ID column. When nothing matches, the aggregate still yields that single row,
             /// with MaxID null. Callers reading the value must handle DBNull.
             /// </summary>
             public DataTable GetMaxID(string preHead)
            {
                SqlParameter paramPreHead = new SqlParameter("@PreHead", SqlDbType.VarChar);
                // A null prefix becomes an empty string, so the pattern is just '%' and the
                // maximum over every ID not ending in an asterisk is returned.
                paramPreHead.Value = preHead ?? string.Empty;
                SqlParameter[] paramArr ={ paramPreHead };
                return SQLHelper.ExecuteDataTable(SQL_SELECT_MAXID, paramArr);
            }

             #region 明细查询
             /// <summary>
            /// 查询库房明细
            /// </summary>
            /// <param name="barCode">编码</param>
            /// <returns>信息</returns>
            public DataTable GetSell(string barCode)
            {
                // barCode is matched against ID. The result has one row for each MdcChsRoom row
                // with that ID, whether stopped or not.
                SqlParameter paramCode = new SqlParameter("@ID", SqlDbType.VarChar, 30);
                paramCode.Value = barCode;
                SqlParameter[] paramArr ={ paramCode };
                // Unlike the planning and stock-in queries, every batch column here (InPrice,
                // OutPrice, Location, SupplyFactoryCode, PriceCode, EffectiveDate, InStorageDate)
                // comes from the batch with the earliest InStorageDate. Each column is picked by
                // its own top 1 subquery. Count is the sum over all batches, and 0 when there are
                // none. A minimum-datetime EffectiveDate becomes an empty string.
                return SQLHelper.ExecuteDataTable(SQL_SELECT_SELL, paramArr);

            }
           /// <summary>
            /// 出库查询出库明细库房
            /// </summary>
            /// <param name="barCode">编码</param>
            /// <param name="inDate">入库时间</param>
            /// <returns>库房信息</returns>
            public DataTable GetBatchSell(string barCode,DateTime inDate)
            {
                SqlParameter paramCode = new SqlParameter("@ID", SqlDbType.VarChar, 30);
                paramCode.Value = barCode;

                // InStorageDate is matched by equality, so inDate must carry the exact stored date
                // and time, or no row comes back.
                SqlParameter paramInDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
                paramInDate.Value = inDate;
                SqlParameter[] paramArr ={ paramCode,paramInDate };
                // The query starts from MdcChsBatch and right-joins the item table. A batch whose
                // ID has no MdcChsRoom row is therefore still returned, with the item columns
                // empty, and the ID column returned is the batch's. Each batch with that ID and
                // time gives its own row, with its own prices, supplier, location and Count.
                return SQLHelper.ExecuteDataTable(SQL_SELECT_BATCH_SELL, paramArr);

            }
             #endregion 

              #region 库存计划书查询

            /// <summary>
             /// 查询库房
             /// </summary>
             /// <param name="typeCode">分类</param>
             /// <returns>库房信息</returns>
            public DataTable GetInPlanRoom(string typeCode)
            {
                // Planning list for one type: unstopped items whose ID does not end in an
                // asterisk. InPrice and supplier come from the most recent batch, and Count is
                // summed over all batches, 0 when the item has none.
                SqlParameter param = new SqlParameter("@TypeCode", SqlDbType.VarChar,8);
                param.Value = typeCode;
                SqlParameter[] paramArr ={ param };

                // An item with no batches still appears, with InPrice, SupplyFactoryCode and
                // SupplyFactory null and Count 0, because those values come from subqueries rather
                // than a join.
                return SQLHelper.ExecuteDataTable(SQL_SELECT_INPLAN_TYPE, paramArr);

            }
            /// <summary>
            /// 库房查询
            /// </summary>
            /// <returns></returns>
            public DataTable GetInPlanRoom()
            {
                // Same columns and filters as the TypeCode overload, for all types. Passing null
                // means no parameters are bound.
                return SQLHelper.ExecuteDataTable(SQL_SELECT_INPLAN, null);

            }
            #endregion 
            #region 库房信息主要方法
            /// <summary>
            /// 库房查询
            /// </summary>
            /// <param name="where">查询条件</param>
            /// <returns>信息</returns>
            public DataTable GetMdcChsRoom(string where)
            {
                //打开SQL计时器

                SQLHelper.SetOpenDBTime(Settings.Default.MdcChsRoomTime);

                // The start time is taken after SetOpenDBTime and just before the query, so the
                // measurement covers only ExecuteDataTable.
                DateTime startTime = System.DateTime.Now;


                // The where text sits between FROM MdcChsRoom and order by, so a non-empty value
                // must be a complete clause beginning with WHERE. Stopped items and IDs ending in
                // an asterisk are included unless that clause filters them.
                DataTable dt = SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_ALL, where), null);

                System.TimeSpan ts = System.DateTime.Now - startTime;
                // Convert.ToInt32 rounds to the nearest whole second, with halves going to the
                // even number. So 2.4 s gives 2, 2.5 s gives 2, and 3.5 s gives 4.
                int sec = Convert.ToInt32(ts.TotalSeconds);
                //如果SQL更新时间大于预计时间，及预计时间小于实际时间1秒，则重新设置预计时间
                if (Settings.Default.MdcChsRoomTime < (sec) | Settings.Default.MdcChsRoomTime > sec + 1)
                {
                    // The stored value is replaced when it is below the measured seconds, or more
                    // than one second above them. With a stored 5 and a measured 2, 5 > 3, so 2 is
                    // stored. With a stored 3 and a measured 2, neither side holds and 3 is kept.
                    // With a stored 1 and a measured 2, the value rises to 2. The single |
                    // evaluates both comparisons; they have no side effects, so the result is the
                    // same as with ||.
                    Settings.Default.MdcChsRoomTime = sec;
                    // Save writes the changed settings, so the new value survives a restart of the
                    // program.
                    Settings.Default.Save();


                    // SQLHelper receives the updated value immediately, not only at the next call
                    // of this method.
                    SQLHelper.SetOpenDBTime(Settings.Default.MdcChsRoomTime);
                }
                // The table is returned whether or not the stored timing changed.
                return dt;
            }
              /// <summary>
             /// 按中成药查询库房
             /// </summary>
             /// <param name="chsCode">条件参数</param>
            /// <returns>库房信息</returns>
            public DataTable GetMdcChsRoomByChsCode(string chsCode)
            {
                SqlParameter paramChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar);
                // A null code becomes an empty string, so the pattern matches every item.
                // Otherwise both ChsCode and Name are matched by prefix, so a code can find an
                // item through either column.
                paramChsCode.Value = chsCode ?? string.Empty;
                SqlParameter[] paramArr ={ paramChsCode };

             
                // This search includes stopped items and IDs ending in an asterisk. It adds Count,
                // summed over batches, and MedicalInsuranceID. It orders by name length and then
                // name, so a short exact name comes before longer names that share the prefix.
                return SQLHelper.ExecuteDataTable(SQL_SELECT_CHSCODE, paramArr);
            }
            /// <summary>
             /// 按药典分类查询库房
             /// </summary>
             /// <param name="typeCode">分类</param>
             /// <returns>库房信息</returns>
            public DataTable GetMdcChsRoom(string typeCode,string where)
            {
                //打开SQL计时器
                SQLHelper.SetOpenDBTime(Settings.Default.MdcChsRoomTime);

                // The stored timing has already been passed to SQLHelper, as in the other
                // overload, but this overload neither measures nor updates it.
                SqlParameter param = new SqlParameter("@TypeCode", SqlDbType.VarChar,8);
                param.Value = typeCode;
                SqlParameter[] paramArr ={ param };

                // The where text follows TypeCode=@TypeCode, so here it must be empty or start
                // with and, not with WHERE as in the one-argument overload.
                return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_ITEM,where), paramArr);

            }
            /// <summary>
            /// 批号管理参数
            /// </summary>
            /// <param name="mdcRoom">实体</param>
            /// <returns>参数数组</returns>
            private SqlParameter[] GetParamBatchMng(MdcChsRoom mdcRoom)
            {
                // Builds the six parameters named in SQL_EDIT_BATCHMNG: MinStorage, MaxStorage,
                // IsFraction, IsDiscount, FractionBase and Discount. No @ID is included because
                // that statement targets every unstopped row.
                SqlParameter paramMinStorage = new SqlParameter("@MinStorage", SqlDbType.Int);
                paramMinStorage.Value = mdcRoom.MinStorage;

                SqlParameter paramMaxStorage = new SqlParameter("@MaxStorage", SqlDbType.Int );
                paramMaxStorage.Value = mdcRoom.MaxStorage;

                SqlParameter paramIsFraction = new SqlParameter("@IsFraction", SqlDbType.Bit );
                paramIsFraction.Value = mdcRoom.IsFraction;


                SqlParameter paramIsDiscount = new SqlParameter("@IsDiscount", SqlDbType.Bit);
                paramIsDiscount.Value = mdcRoom.IsDiscount;

                // FractionBase is sent as Float and Discount as SmallInt, the same types
                // GetParamArr uses for these columns.
                SqlParameter paramFractionBase = new SqlParameter("@FractionBase", SqlDbType.Float);
                paramFractionBase.Value = mdcRoom.FractionBase;

                SqlParameter paramDiscount = new SqlParameter("@Discount", SqlDbType.SmallInt);
                paramDiscount.Value = mdcRoom.Discount;

      

                // The array order differs from the SET clause, but that has no effect because
                // SqlClient matches text-command parameters by name.
                SqlParameter[] paramArr ={paramIsDiscount,paramIsFraction,paramMaxStorage,paramMinStorage,
                 paramFractionBase,paramDiscount};


                return paramArr;

            }
            /// <summary>
            /// 公共参数
            /// </summary>
            /// <param name="mdcRoom">实体类</param>
            /// <returns>参数数组</returns>
            private SqlParameter[] GetParamArr(MdcChsRoom mdcRoom)
            {
                // Builds one parameter for each of the fifteen columns of SQL_INSERT. The same
                // array serves Insert, Update and UpdateInfo, so a column added to one of those
                // statements needs its parameter added here.
                SqlParameter paramTypeCode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
                paramTypeCode.Value = mdcRoom.TypeCode;

                SqlParameter paramChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar,20);
                paramChsCode.Value = mdcRoom.ChsCode;

                // Declared sizes are 40 for Name and Standards, 20 for ChsCode, 30 for ID, and 8
                // for TypeCode, UnitCode, ProductionAreaCode and ProductionFactoryCode.
                SqlParameter paramName = new SqlParameter("@Name", SqlDbType.VarChar,40);
                paramName.Value = mdcRoom.Name;

                SqlParameter paramUnitCode = new SqlParameter("@UnitCode", SqlDbType.VarChar, 8);
                paramUnitCode.Value = mdcRoom.UnitCode;

                SqlParameter paramStandards = new SqlParameter("@Standards", SqlDbType.VarChar,40);
                paramStandards.Value = mdcRoom.Standards;

                SqlParameter paramProductionAreaCode = new SqlParameter("@ProductionAreaCode", SqlDbType.VarChar, 8);
                paramProductionAreaCode.Value = mdcRoom.ProductionAreaCode;

                // @ID is the key in the WHERE clause of both update statements and the first
                // column of the insert. An Update or UpdateInfo whose ID matches no row changes
                // nothing.
                SqlParameter paramID = new SqlParameter("@ID", SqlDbType.VarChar, 30);
                paramID.Value = mdcRoom.ID;

                SqlParameter paramMinStorage = new SqlParameter("@MinStorage", SqlDbType.Int);
                paramMinStorage.Value = mdcRoom.MinStorage;

                SqlParameter paramMaxStorage = new SqlParameter("@MaxStorage", SqlDbType.Int );
                paramMaxStorage.Value = mdcRoom.MaxStorage;

                SqlParameter paramIsFraction = new SqlParameter("@IsFraction", SqlDbType.Bit );
                paramIsFraction.Value = mdcRoom.IsFraction;


                SqlParameter paramIsDiscount = new SqlParameter("@IsDiscount", SqlDbType.Bit);
                paramIsDiscount.Value = mdcRoom.IsDiscount;

                // IsUnSell is used by SQL_EDIT and SQL_INSERT. SQL_EDIT_INFO does not reference
                // it.
                SqlParameter paramIsUnSell = new SqlParameter("@IsUnSell", SqlDbType.Bit);
                paramIsUnSell.Value = mdcRoom.IsUnSell;

                SqlParameter paramFractionBase = new SqlParameter("@FractionBase", SqlDbType.Float);
                paramFractionBase.Value = mdcRoom.FractionBase;

                SqlParameter paramDiscount = new SqlParameter("@Discount", SqlDbType.SmallInt);
                paramDiscount.Value = mdcRoom.Discount;


                SqlParameter paramProductionFactoryCode = new SqlParameter("@ProductionFactoryCode", SqlDbType.VarChar, 8);
                paramProductionFactoryCode.Value = mdcRoom.ProductionFactoryCode;
                // As with GetParamBatchMng, the order of this array does not matter, because the
                // command text refers to each parameter by name.
                SqlParameter[] paramArr ={paramTypeCode,paramChsCode,paramName,paramUnitCode,paramStandards,
                paramProductionAreaCode,paramIsUnSell,paramID,paramIsDiscount,paramIsFraction,paramMaxStorage,
                paramMinStorage,paramFractionBase,paramDiscount,paramProductionFactoryCode};


                return paramArr;

            }

            //添加库房
            public int Insert(MdcChsRoom mdcRoom)
            {
             
                // The ID is not generated here. The new row takes every value from mdcRoom,
                // including its ID.
                return SQLHelper.ExecuteNonQuery(System.Data.CommandType.Text, SQL_INSERT, GetParamArr(mdcRoom));
            }
            /// <summary>
            /// 修改所有选定库房
            /// </summary>
            /// <param name="mdcRoom">库房实体</param>
            /// <returns>数据库返回信息</returns>
            public int Update(MdcChsRoom mdcRoom)
            {
                // SQL_EDIT overwrites all fourteen non-key columns of the row with the given ID,
                // including IsUnSell, MinStorage and MaxStorage. The entity must therefore carry
                // the intended value for every one of them.
                return SQLHelper.ExecuteNonQuery(System.Data.CommandType.Text, SQL_EDIT,GetParamArr(mdcRoom));
            }
            /// <summary>
            /// 修改选定的基本信息
            /// </summary>
            /// <param name="mdcRoom">库房实体</param>
            /// <returns>数据库返回信息</returns>
            public int UpdateInfo(MdcChsRoom mdcRoom)
            {
                // SQL_EDIT_INFO changes only TypeCode, ChsCode, UnitCode, Standards,
                // ProductionAreaCode, ProductionFactoryCode and Name for the row with the given
                // ID. The stock-limit, discount, fraction and IsUnSell parameters in the shared
                // array are sent but not referenced, so those columns keep their stored values.
                return SQLHelper.ExecuteNonQuery(System.Data.CommandType.Text, SQL_EDIT_INFO, GetParamArr(mdcRoom));
            }
            /// <summary>
            /// 删除选中的库房
            /// </summary>
            /// <param name="barCode">药品代码</param>
            /// <returns>数据库返回信息</returns>
            public int Delete(string barCode)
            {
                // Removes only the item rows with that ID. This statement does not touch
                // MdcChsBatch rows with the same ID.
                SqlParameter paramID = new SqlParameter("@ID", SqlDbType.VarChar, 30);
                paramID.Value = barCode;
                SqlParameter[] paramArr ={paramID};

                return SQLHelper.ExecuteNonQuery(System.Data.CommandType.Text, SQL_DELETE, paramArr);
            }
            /// <summary>
            /// 删除库房所有
            /// </summary>
            /// <returns>数据库返回信息</returns>
            public int Delete()
            {
                // Runs TRUNCATE TABLE on MdcChsRoom, removing every item row at once, with no
                // filter and no parameters.
                return SQLHelper.ExecuteNonQuery(System.Data.CommandType.Text, SQL_DELETE_ALL, null);
            }
            /// <summary>
            /// 按编码查询库存
            /// </summary>
            /// <param name="barCode">药品代码</param>
            /// <returns>信息</returns>
            public DataTable GetMdcChsRoomByCode(string barCode)
            {
                SqlParameter paramCode = new SqlParameter("@ID", SqlDbType.VarChar, 30);
                paramCode.Value = barCode;
                SqlParameter[] paramArr ={ paramCode };
                // Returns the item row with that ID, stopped or not, with display names but no
                // batch figures.
                return SQLHelper.ExecuteDataTable(SQL_SELECT_CODE, paramArr);
            
            }
         

            #endregion 

            #region 库存信息查询
            /// <summary>
            /// 查询库存警告
            /// </summary>
            /// <returns></returns>
            public DataTable GetZLittleMdc()
            {
                SqlParameter[] paramArr = null;

                // Lists unstopped items whose summed batch Count is at or below MinStorage, giving
                // that sum as Count. This is the same set that ZLittleMdc counts. The supplier
                // name comes from a top 1 batch picked without an order, so which batch supplies
                // it is not fixed.
                return SQLHelper.ExecuteDataTable(SQL_ZLITTLEMDC, paramArr);
            }
            /// <summary>
            /// 查询停用药品
            /// </summary>
            /// <returns></returns>
            public DataTable GetZStop()
            {
                SqlParameter[] paramArr = null;

                // Lists every item with IsUnSell=1, including IDs ending in an asterisk, matching
                // the ZStop count. The supplier name comes from an unordered top 1 batch.
                return SQLHelper.ExecuteDataTable(SQL_ZSTOP, paramArr);
            }
            /// <summary>
            /// 查询未入库
            /// </summary>
            /// <returns></returns>
            public DataTable GetZNotInStorage()
            {
                SqlParameter[] paramArr = null;

                // Returns every column of each voucher with IsIn=0, plus the stock-in type and
                // supplier names. InStorageDate comes as text from a top 1 InStorageHistory row:
                // empty for the minimum datetime, and null when no history row matches.
                return SQLHelper.ExecuteDataTable(SQL_ZNOT_INSTORAGE, paramArr);
            }
            /// <summary>
            /// 查询未定价库房
            /// </summary>
            /// <returns></returns>
            public DataTable GetZNoPrice()
            {
                SqlParameter[] paramArr = null;

                // Gives one row per batch with OutPrice 0 on an unstopped item, with that batch's
                // supplier and stock-in date as text. An item with two such batches therefore
                // appears twice.
                return SQLHelper.ExecuteDataTable(SQL_ZNO_PRICE, paramArr);

            }
             /// <summary>
            /// 查询未定义最小库存
            /// </summary>
            /// <returns></returns>
            public DataTable GetZNoMinStorage()
            {
                SqlParameter[] paramArr = null;

                // Lists unstopped items with MinStorage 0 whose ID does not end in an asterisk,
                // the same set that ZNoMinStorage counts. The supplier name comes from an
                // unordered top 1 batch and is null for an item without batches.
                return SQLHelper.ExecuteDataTable(SQL_ZNOMINSTORAGE, paramArr);

            }
            #endregion
    }
}
