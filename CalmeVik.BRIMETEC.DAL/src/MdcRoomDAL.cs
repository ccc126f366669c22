/*
 * Reads and writes the MdcRoom product table through SQLHelper, building each statement from the
 * string constants in the SQL region and binding values as SqlParameter objects where it has them.
 * Most reads return a DataTable in which the Type, Unit, ProductionFactory, DrugForm and
 * SupplyFactory columns are BaseInfo names looked up by code in correlated subqueries. Stock,
 * price and date columns come from the MdcBatch rows that share the product's BarCode. Many
 * methods splice caller text into a {0} or {1} slot with string.Format, so that text must fit its
 * place in the template. GetMdcMsgInfo returns eight summary counts, and the GetX methods list the
 * rows behind them one report at a time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{
	///<summary>
	///表MdcRoom的数据访问控制
	///</summary>
	public class	MdcRoomDAL
    {
        #region SQL              

        private const string SQL_MSG = "select (select count(*)   from (select MdcBatch.BarCode,MinStorage, sum([Count]) as CurStorage from MdcBatch,MdcRoom where MdcBatch.BarCode =MdcRoom.BarCode and IsUnSell=0 and MdcRoom.BarCode not like '%*'\r\n" +
                                               "group by MdcBatch.BarCode ,MinStorage having  sum([Count])<=MinStorage) as LittleStorage) as XLittleMdc,\r\n" +
                                            "(select count(*) from MdcInVouchers where IsIn=0) as XNotInStorage,\r\n" +
                                            "(select count( distinct MdcRoom.BarCode)  from MdcRoom, MdcBatch where MdcRoom.BarCode=MdcBatch.BarCode and  OutPrice=0 and IsUnSell=0) as XNoPrice,\r\n" +
                                            "(select count( distinct MdcRoom.BarCode)    from MdcRoom where MinStorage=0 and  IsUnSell=0 and MdcRoom.BarCode not like '%*' ) as XNoMinStorage,\r\n" +
                                            "(select count(*)  from MdcRoom, MdcBatch where MdcRoom.BarCode=MdcBatch.BarCode and  EffectiveDate <=@LateDate and EffectiveDate>=@NowDate  and Count>0 and IsUnSell=0)  as XEffecting,\r\n" +
                                            "(select count(*)  from MdcRoom, MdcBatch where MdcRoom.BarCode=MdcBatch.BarCode and  EffectiveDate <@NowDate and EffectiveDate >'1753-01-01'  and Count>0 and IsUnSell=0)  as XEffected,\r\n" +
                                            "(select count( distinct BarCode)    from MdcRoom where  IsUnSell=1 ) as XStop,\r\n" +
                                             "(select count(temp.BarCode)   from (select (select sum([Count]) from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode) as [Count],\r\n" +
                                                                                "(select  top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc) as InStorageDate,MdcRoom.*\r\n" +
                                        "from MdcRoom left join ( select distinct BarCode from Retail where RetailDate >@UnSellDate  and ConsumptionID like 'X%' ) as Retailed  on\r\n" +
                                        "MdcRoom.BarCode=Retailed.BarCode  where Retailed.BarCode is null and MdcRoom.IsUnSell=0) as temp where temp.[Count] >0 and  temp.InStorageDate<@UnSellDate) as XUnSelled\r\n" +
                                            "";


        /// <summary>
        /// Product rows with the four BaseInfo name lookups in front. The {0} slot comes right
        /// after FROM MdcRoom, so GetMdcRoom(string) must pass a whole clause that includes its
        /// WHERE keyword, or nothing to read every row. Rows are ordered by TypeCode.
        /// </summary>
        private const string SQL_SELECT_ALL = "SELECT " + @"  (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                                        (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,DrugFormCode,
                                                         BarCode,TypeCode ,ChsCode,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,FractionBase,Discount,WorkMoney,UseWay
                                                       FROM MdcRoom {0} order by TypeCode";

        /// <summary>
        /// Search template for GetMdcRoomByChsCode. {0} receives the bracketed match condition
        /// built there, and {1} receives the caller's extra text, which therefore has to begin with
        /// a connective such as and, or be empty. Count is the sum of the product's batch counts,
        /// and isnull turns it into 0 when the product has no batches. Ordering by len(Name) before
        /// Name puts shorter names first, so a two-letter name comes before a five-letter one even
        /// when it would sort later alphabetically.
        /// </summary>
        private const string SQL_SELECT_CHSCODE = "SELECT " + @"  (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                                        (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,DrugFormCode,
                                                        (select isnull(sum(Count),0) from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as Count
                                                     , BarCode,TypeCode ,ChsCode,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,FractionBase,Discount,WorkMoney,UseWay,MedicalInsuranceID
                                                       FROM MdcRoom where {0}  {1} order by len(Name), Name";

        private const string SQL_SELECT_ITEM = "SELECT " + @"  (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                                        (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,DrugFormCode,
                                                        BarCode,TypeCode ,ChsCode,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,FractionBase,Discount,WorkMoney,UseWay
                                                        FROM MdcRoom WHERE TypeCode=@TypeCode {0}";

        private const string SQL_EDIT_INFO = @"UPDATE  MdcRoom SET TypeCode=@TypeCode ,ChsCode=@ChsCode,UnitCode=@UnitCode,LicenseTitle=@LicenseTitle,
                                                    Standards=@Standards,ProductionFactoryCode=@ProductionFactoryCode,DrugFormCode=@DrugFormCode,Name=@Name
                                              WHERE (BarCode=@BarCode)";

       private const string SQL_EDIT = @"UPDATE  MdcRoom SET TypeCode=@TypeCode ,ChsCode=@ChsCode,FractionBase=@FractionBase,Discount=@Discount,
                                                UnitCode=@UnitCode,LicenseTitle=@LicenseTitle,Standards=@Standards,ProductionFactoryCode=@ProductionFactoryCode,MinStorage=@MinStorage,MaxStorage=@MaxStorage,IsFraction=@IsFraction,IsDiscount=@IsDiscount,IsUnSell=@IsUnSell,DrugFormCode=@DrugFormCode,WorkMoney=@WorkMoney,Name=@Name,UseWay=@UseWay
                                              WHERE (BarCode=@BarCode)";

       /// <summary>
       /// Inserts one product with the 18 columns GetParamArr fills. MedicalInsuranceID is read by
       /// the search and sale queries but is not written here, and no batch rows are created.
       /// </summary>
       private const string SQL_INSERT = @"INSERT INTO MdcRoom(BarCode,TypeCode ,ChsCode,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,FractionBase,Discount,DrugFormCode,WorkMoney,UseWay)
                                                              VALUES(@BarCode,@TypeCode ,@ChsCode,@Name,@UnitCode,@LicenseTitle,@Standards,@ProductionFactoryCode,@MinStorage,@MaxStorage,@IsFraction,@IsDiscount,@IsUnSell,@FractionBase,@Discount,@DrugFormCode,@WorkMoney,@UseWay)";

       /// <summary>
       /// Removes only the MdcRoom row with that code. The MdcBatch, Retail and other rows that
       /// UpdateBarCode renames alongside it are left untouched by this statement.
       /// </summary>
       private const string SQL_DELETE = @"DELETE MdcRoom  WHERE (BarCode=@BarCode)";

        /// <summary>
        /// Empties MdcRoom in one statement, with no condition and no parameters; Delete() runs it.
        /// </summary>
        private const string SQL_DELETE_ALL = "truncate table MdcRoom ";

        private const string SQL_SELECT_CODE = @"select (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                                        (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,DrugFormCode
                                                ,BarCode,TypeCode ,ChsCode,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,FractionBase,Discount,WorkMoney,UseWay
                                                FROM MdcRoom  WHERE (BarCode=@BarCode)";



        /// <summary>
        /// Restocking list over every product on sale whose code does not end in an asterisk,
        /// ordered by TypeCode. InPrice, SupplyFactoryCode, EffectiveDate and SupplyFactory each
        /// come from a separate top 1 subquery ordered by InStorageDate descending, so they
        /// describe the newest batch. Count sums all batches, and RetailDate is the latest sale
        /// date or NULL when there is none. EffectiveDate becomes text: the placeholder date turns
        /// into an empty string, and any other date into year-month-day without zero padding, so
        /// the fifth of March prints as YYYY-3-5.
        /// </summary>
        private const string SQL_SELECT_INPLAN = "SELECT" + @"(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory
                                                      ,(select top 1 InPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                       ,(select top 1 EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as Count
                                                      ,(select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,DrugFormCode                                                     
                                                      ,BarCode,Name,TypeCode,ChsCode,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage,
                                                      (select max(RetailDate) from Retail where BarCode=MdcRoom.BarCode) as RetailDate
                                              FROM MdcRoom where IsUnSell=0 and BarCode not like '%*' order by TypeCode";


        private const string SQL_SELECT_INPLAN_TYPE = "SELECT" +@"(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory
                                                      ,(select top 1 InPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as InPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode                                                         
                                                       ,(select top 1 EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as Count
                                                      ,(select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,DrugFormCode
                                                     ,BarCode,Name,TypeCode,ChsCode,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage, 
                                                      (select max(RetailDate) from Retail where BarCode=MdcRoom.BarCode) as RetailDate
                                              FROM MdcRoom where IsUnSell=0 and TypeCode =@TypeCode and BarCode not like '%*'";

        private const string SQL_SELECT_SELL = "SELECT" + @"(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory
                                                      ,(select top 1 BatchNumber from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate )  as BatchNumber
                                                      ,(select top 1 InPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate )  as InPrice
                                                      ,(select top 1 OutPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate )  as OutPrice
                                                      ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate )  as SupplyFactoryCode 
                                                      ,(select top 1 PriceCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate )  as PriceCode 
                                                       ,(select top 1 location from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate )  as location 
                                                       ,(select top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate )  as InStorageDate                                                                              
                                                       ,(select top 1 EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end  from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate)  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate))) as SupplyFactory
                                                      ,(select isnull(sum(Count),0) from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode)  as Count
                                                     , (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,DrugFormCode,UseWay
                                                    ,MedicalInsuranceID,BarCode,Name,TypeCode,ChsCode,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage,IsUnSell,Discount,IsFraction,FractionBase,IsDiscount,WorkMoney
                                              FROM MdcRoom where (BarCode=@BarCode) order by TypeCode";

        private const string SQL_SELECT_MAXSYSCODE = @"select max(BarCode) as MaxCode FROM MdcRoom where len(BarCode)={0} and BarCode like @PreHead + '%'";

        /// <summary>
        /// Applies one set of storage limits, flags, FractionBase, Discount and WorkMoney to every
        /// product with IsUnSell=0 at once. The statement has no BarCode condition, and stopped
        /// products keep their own values.
        /// </summary>
        private const string SQL_EDIT_BATCHMNG = @"UPDATE  MdcRoom SET FractionBase=@FractionBase,Discount=@Discount,
                                                MinStorage=@MinStorage,MaxStorage=@MaxStorage,IsFraction=@IsFraction,IsDiscount=@IsDiscount,WorkMoney=@WorkMoney
                                              WHERE ( IsUnSell=0 )";
        /// <summary>
        /// The caller supplies the whole SET list for {0}, for example
        /// MinStorage=10,MaxStorage=100. That list is applied to every product on sale.
        /// </summary>
        private const string SQL_EDIT_BATCHMNG_S = @"UPDATE  MdcRoom SET {0}
                                              WHERE ( IsUnSell=0 )";

        private const string SQL_SELECT_BATCH_SELL = "SELECT" + @"(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory
                                                      ,MdcBatch.InPrice ,MdcBatch.OutPrice ,MdcBatch.SupplyFactoryCode 
                                                       ,MdcBatch.InStorageDate  ,MdcBatch.EffectiveDate,PriceCode,MdcBatch.BatchNumber
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,DrugFormCode
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcBatch.SupplyFactoryCode)) as SupplyFactory
                                                      ,MdcBatch.Count ,MdcBatch.BarCode,Name,TypeCode,ChsCode,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage,IsUnSell,Discount,IsFraction,FractionBase,IsDiscount,Location
                                              FROM dbo.MdcBatch LEFT OUTER JOIN  dbo.MdcRoom ON dbo.MdcBatch.BarCode = dbo.MdcRoom.BarCode
                                              WHERE (MdcBatch.BarCode=@BarCode) and InStorageDate=@InStorageDate";


        private const string SQL_SELECT_INSTORAGE_CHS = "SELECT" + @"(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                        MdcRoom.TypeCode,MdcRoom.UnitCode,MdcRoom.ProductionFactoryCode,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory
                                                         ,(select top 1 InPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as Price                                                                                                           
                                                        ,(select top 1 Location from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as Location
                                                      ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode                                                           
                                                       ,(select  EffectiveDate='' )  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select Count=0)  as Count
                                                      ,(select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,DrugFormCode
                                                     ,BarCode,Name,TypeCode,ChsCode,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MdcRoom.BarCode,UseWay
                                              FROM MdcRoom where IsUnSell=0 and  BarCode not like '%*' and ( ChsCode like @ChsCode + '%' or MdcRoom.BarCode like @ChsCode + '%')  order by len(Name), Name";

        private const string SQL_SELECT_INSTORAGE_BARCODE = "SELECT" + @"(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                        MdcRoom.TypeCode,MdcRoom.UnitCode,MdcRoom.ProductionFactoryCode,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory
                                                      ,(select top 1 InPrice from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as Price
                                                      ,(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc)  as SupplyFactoryCode                                                           
                                                       ,(select  EffectiveDate='' )  as EffectiveDate
                                                       ,(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory
                                                      ,(select Count=0)  as Count
                                                      ,(select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,DrugFormCode
                                                     ,BarCode,Name,TypeCode,ChsCode,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MdcRoom.BarCode,UseWay
                                              FROM MdcRoom where IsUnSell=0 and  BarCode not like '%*' and  BarCode=@BarCode";

        /// <summary>
        /// Export query whose column aliases become the sheet headings. The LEFT OUTER JOIN starts
        /// from MdcRoom, so a product with three batches gives three rows, and a product with no
        /// batches gives one row with NULL batch columns. OutPrice is cast to decimal(9,2). The
        /// production and expiry dates use the same text form as elsewhere, with the placeholder
        /// date shown empty. {0} follows the join and must hold a whole WHERE clause or be empty.
        /// Rows are ordered by TypeCode, then bar code.
        /// </summary>
        private const string SQL_SELECT_TO_EXCEL = "SELECT" + @" (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as 分类,
                                                       MdcRoom.BarCode as 条形码,Name as 名称, LicenseTitle as 批准文号,Standards as 规格,
                                                      (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as  剂型,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as 单位,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as 生产厂商,  MinStorage 
                                                       as 最小库存,MaxStorage as 最大库存,FractionBase as 积分基数,Discount as 折扣, cast( MdcBatch.OutPrice as decimal(9,2) ) as  售价,MdcBatch.BatchNumber as 产品批号,
                                                         生产日期=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                         有效日期=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,  
                                                         MdcBatch.Count as 当前库存,(select Name from 
                                                       BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcBatch.SupplyFactoryCode)) as 供应厂商,InStorageDate as 入库时间
                                                    FROM MdcRoom  LEFT OUTER JOIN   MdcBatch ON  MdcRoom.BarCode=MdcBatch.BarCode {0} order by TypeCode, MdcRoom.BarCode";

        /// <summary>
        /// Stopped products (IsUnSell=1). {0} is appended to that condition, so it must begin with
        /// a connective or be empty.
        /// </summary>
        private const string SQL_SELECT_UNSELL = "SELECT " + @"  (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                                        (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,DrugFormCode,
                                                       BarCode,TypeCode ,ChsCode,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,FractionBase,Discount,WorkMoney,UseWay FROM MdcRoom where IsUnSell=1 {0} order by TypeCode";


        private const string SQL_SELECT_UNSELL_TYPE = "SELECT distinct " + @" (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                                        (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,DrugFormCode,
                                                        BarCode,TypeCode ,ChsCode,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,FractionBase,Discount,WorkMoney,UseWay
                                                      FROM MdcRoom where IsUnSell=1 and TypeCode=@TypeCode {0}";

        /// <summary>
        /// Shared by the overloads of GetNoOutPrice, GetNoFraction, GetNoStorageRange,
        /// GetEffectived, GetEffectiving and GetErrOutPrice that take no type code. Each puts its
        /// own condition into {0}, which is followed by and IsUnSell=0, so the text must be a
        /// complete condition. Every selected column is product-level, so DISTINCT collapses
        /// several matching view rows of one product into a single row.
        /// </summary>
        private const string SQL_SELECT_NOOUTPRICE_ALL = "SELECT distinct " + @" (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcBatchRoomView.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcBatchRoomView.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcBatchRoomView.ProductionFactoryCode)) as ProductionFactory,
                                                        (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcBatchRoomView.DrugFormCode)) as DrugForm,DrugFormCode,
                                                       BarCode,TypeCode ,ChsCode,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,FractionBase,Discount,WorkMoney,UseWay
                                                       FROM MdcBatchRoomView where {0} and IsUnSell=0 order by TypeCode";

        private const string SQL_SELECT_NOOUTPRICE_TYPE = "SELECT distinct " + @" (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcBatchRoomView.TypeCode)) as Type,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcBatchRoomView.UnitCode)) as Unit,
                                                       (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcBatchRoomView.ProductionFactoryCode)) as ProductionFactory,
                                                        (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcBatchRoomView.DrugFormCode)) as DrugForm,DrugFormCode,
                                                        BarCode,TypeCode ,ChsCode,Name,UnitCode,LicenseTitle,Standards,ProductionFactoryCode,MinStorage,MaxStorage,IsFraction,IsDiscount,IsUnSell,FractionBase,Discount,WorkMoney,UseWay
                                                       FROM MdcBatchRoomView where {0} and IsUnSell=0 and TypeCode=@TypeCode";


        /// <summary>
        /// Detail rows behind the XLittleMdc count. The derived table LittleStorage groups batches
        /// of products on sale by bar code and MinStorage and keeps the groups whose summed Count
        /// is at or below MinStorage. With MinStorage 20 and batches of 12 and 5, the sum 17
        /// qualifies. A product with no batch rows never appears, because the join needs at least
        /// one batch.
        /// </summary>
        private const string SQL_XLITTLEMDC = "select " + @" (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcRoom.BarCode=MdcBatch.BarCode) )) as SupplyFactory,
                                                   (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,
                                                    LicenseTitle,MdcRoom.BarCode,MdcRoom.Name,LittleStorage.MinStorage,LittleStorage.CurStorage as [Count],Standards from  MdcRoom, 
                                                   (select MdcBatch.BarCode,MinStorage, sum([Count]) as CurStorage from  MdcBatch,MdcRoom where MdcBatch.BarCode =MdcRoom.BarCode and IsUnSell=0  group by MdcBatch.BarCode ,MinStorage
                                         having  sum([Count])<=MinStorage) as LittleStorage  where MdcRoom.BarCode=LittleStorage.BarCode and MdcRoom.BarCode not like '%*'";

        /// <summary>
        /// Detail rows behind XNotInStorage. Each row holds every MdcInVouchers column with IsIn=0,
        /// plus the intake-type and supplier names and a text InStorageDate taken from
        /// InStorageHistory. This is the only lookup here that reads BaseInfo with MdsType 'C'.
        /// </summary>
        private const string SQL_XNOT_INSTORAGE = "select *," + @"
                                                 (select Name from BaseInfo Where (MdsType='C' and NodeType='RK' and Code=MdcInVouchers.InStorageTypeCode)) as InStorageType,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcInVouchers.SupplyFactoryCode)) as SupplyFactory,
                                                 (select top 1 InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end from InStorageHistory Where  InStorageHistory.InStorageID=ID) as InStorageDate
                                         from MdcInVouchers where IsIn=0";

        /// <summary>
        /// Detail rows behind XNoPrice, one for each batch with OutPrice 0 of a product on sale. A
        /// product with two such batches therefore appears twice, although the summary counts
        /// distinct bar codes.
        /// </summary>
        private const string SQL_XNO_PRICE = "select " + @" (select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                             (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                             (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                             (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcBatch.SupplyFactoryCode )) as SupplyFactory,
                                             (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,
                                             InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end,
                                             LicenseTitle,MdcRoom.BarCode,MdcRoom.Name,Standards 
                                      from MdcRoom, MdcBatch where MdcRoom.BarCode=MdcBatch.BarCode and  OutPrice=0 and  IsUnSell=0";

        /// <summary>
        /// Detail rows behind XNoMinStorage: products on sale with MinStorage 0 and a code that
        /// does not end in an asterisk. No batch table is joined, so there is one row per MdcRoom
        /// row.
        /// </summary>
        private const string SQL_XNO_MINSTORAGE = "select " + @"(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcRoom.BarCode=MdcBatch.BarCode) )) as SupplyFactory,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,  
                                                  LicenseTitle,MdcRoom.BarCode,MdcRoom.Name,Standards 
                                           from MdcRoom where   MinStorage=0 and  IsUnSell=0 and MdcRoom.BarCode not like '%*' ";


        /// <summary>
        /// Detail rows behind XStop. It lists every MdcRoom row with IsUnSell=1, while the summary
        /// counts distinct bar codes.
        /// </summary>
        private const string SQL_XSTOP = "select " + @"(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcRoom.BarCode=MdcBatch.BarCode) )) as SupplyFactory,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,  
                                                  LicenseTitle,MdcRoom.BarCode,MdcRoom.Name,Standards 
                                           from MdcRoom where  IsUnSell=1";

        private const string SQL_XEFFECTING = " select " + @"(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcBatch.SupplyFactoryCode) ) as SupplyFactory,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,  
                                                  ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                  EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                  InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end ,       
                                                  LicenseTitle,MdcRoom.BarCode,MdcRoom.Name,Standards ,BatchNumber,Count, datediff (day,@NowDate,EffectiveDate) as Days
                                           from MdcRoom,MdcBatch where MdcRoom.BarCode=MdcBatch.BarCode and   EffectiveDate <=@LaterDate and EffectiveDate>=@NowDate and Count>0 and IsUnSell=0";

        private const string SQL_XEFFECTED = " select " + @"(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=MdcBatch.SupplyFactoryCode) ) as SupplyFactory,
                                                 (select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,  
                                                  ProductionDate=case ProductionDate when '1753-01-01 00:00:00.000' then '' else cast( year(ProductionDate) as varchar (4) )+'-'+ cast( month(ProductionDate) as varchar (2))+ '-'+ cast( day(ProductionDate) as varchar (2))  end ,
                                                  EffectiveDate=case EffectiveDate when '1753-01-01 00:00:00.000' then '' else cast( year(EffectiveDate) as varchar (4) )+'-'+ cast( month(EffectiveDate) as varchar (2))+ '-'+ cast( day(EffectiveDate) as varchar (2))  end ,
                                                  InStorageDate=case InStorageDate when '1753-01-01 00:00:00.000' then '' else cast( year(InStorageDate) as varchar (4) )+'-'+ cast( month(InStorageDate) as varchar (2))+ '-'+ cast( day(InStorageDate) as varchar (2))  end ,       
                                                  LicenseTitle,MdcRoom.BarCode,MdcRoom.Name,Standards ,BatchNumber,Count
                                           from MdcRoom,MdcBatch where MdcRoom.BarCode=MdcBatch.BarCode and   EffectiveDate <@NowDate and EffectiveDate>'1753-01-01' and Count>0 and IsUnSell=0";

        private const string SQL_XUNSELLED_RETAIL= "select * from ( select MdcRoom.BarCode,TypeCode ,Name,LicenseTitle,Standards ,\r\n" +
                                                   "(select Name from BaseInfo Where (MdsType='X' and NodeType='FL' and Code=MdcRoom.TypeCode)) as Type,\r\n" +
                                              "(select Name from BaseInfo Where (MdsType='X' and NodeType='DW' and Code=MdcRoom.UnitCode)) as Unit,\r\n" +
                                                       "(select Name from BaseInfo Where (MdsType='X' and NodeType='SC' and Code=MdcRoom.ProductionFactoryCode)) as ProductionFactory,\r\n" +
                                              "(select Name from BaseInfo Where (MdsType='X' and NodeType='JX' and Code=MdcRoom.DrugFormCode)) as DrugForm,DrugFormCode,\r\n" +
                                              "(select Name from BaseInfo Where (MdsType='X' and NodeType='GY' and Code=(select top 1 SupplyFactoryCode from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc))) as SupplyFactory,\r\n" +
                                              "(select sum([Count]) from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode) as [Count],\r\n" +
                                              "(select  top 1 InStorageDate from MdcBatch where MdcBatch.BarCode=MdcRoom.BarCode order by InStorageDate desc) as InStorageDate,\r\n" +
                                              "(select max(RetailDate) from  Retail where Retail.BarCode=MdcRoom.BarCode and ConsumptionID like 'X%') as RetailDate\r\n" +
                                            "from MdcRoom left join ( select distinct BarCode from Retail where RetailDate >@RetailDate  and ConsumptionID like 'X%' ) as Retailed  on\r\n" +
                                           "MdcRoom.BarCode=Retailed.BarCode  where Retailed.BarCode is null and MdcRoom.IsUnSell=0) as temp where temp.[Count] >0 and temp.InStorageDate<@RetailDate order by temp.RetailDate,InStorageDate,temp.[Count] desc";
        #endregion SQL

        #region public Method

        /// <summary>
        /// 输出DataTable到Excel
        /// </summary>
        /// <param name="where">条件</param>
        /// <returns>DataTable</returns>
        public DataTable ToMdcRoomExcel(string where)
        {
            // where goes into the slot after the join. Pass a full clause that begins with WHERE,
            // or an empty string to export every product and batch.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_TO_EXCEL, where), null);
        }

        public DataTable GetMdcMsgInfo(string nowDate, string lateDate, string unSellDate)
        {
            // Each date is sent as a VarChar(30) string, and a null is replaced by an empty
            // string. SQL Server converts the string when comparing it with the date columns, so
            // callers must pass a form the server can parse.
            SqlParameter paramNowDate = new SqlParameter("@NowDate", SqlDbType.VarChar, 30);
            paramNowDate.Value = nowDate ?? string.Empty;
            // @LateDate is the upper end of the XEffecting window. @UnSellDate is the cutoff for
            // both the recent-sale check and the newest-batch check in XUnSelled.
            SqlParameter paramLateDate = new SqlParameter("@LateDate", SqlDbType.VarChar, 30);
            paramLateDate.Value = lateDate ?? string.Empty;
            SqlParameter paramUnSellDate = new SqlParameter("@UnSellDate", SqlDbType.VarChar, 30);
            paramUnSellDate.Value = unSellDate ?? string.Empty;
            // The parameters are matched by name, so their order in this call does not matter. The
            // result is one row with the eight count columns.
            return SQLHelper.ExecuteDataTable(SQL_MSG, paramNowDate, paramLateDate, paramUnSellDate);
        }

         /// <summary>
        /// 更新批量管理
        /// </summary>
        /// <param name="mdcRoom">对应的实体对象</param>
        /// <returns>true:成功,false：失败</returns>
        public int Update_BatchMng(MdcRoom mdcRoom)
        {
            // Binds the seven values from GetParamBatchMng and applies them to every product on
            // sale. The int from SQLHelper.ExecuteNonQuery is returned as it is, not turned into
            // true or false.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_BATCHMNG, GetParamBatchMng(mdcRoom));
        }

         /// <summary>
        /// 更新批量管理
        /// </summary>
        /// <param name="mdcRoom">对应的实体对象</param>
        /// <returns>true:成功,false：失败</returns>
        public int Update_BatchMng(string mdcRoom)
        {
            // The string goes verbatim into the SET list of SQL_EDIT_BATCHMNG_S with no
            // parameters, so every value it sets must be written into the text itself.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, string.Format(SQL_EDIT_BATCHMNG_S,mdcRoom), null);
        }

        /// <summary>
        /// 得到停用报表
        /// </summary>
        /// <param name="where">WHERE 子针</param>
        /// <returns></returns>
        public DataTable GetUnSell(string typeCode, string where)
        {
            // @TypeCode is VarChar(8). where goes after TypeCode=@TypeCode, so it must begin with
            // a connective or be empty.
            SqlParameter paramTypecode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            paramTypecode.Value = typeCode;
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_UNSELL_TYPE, where), paramTypecode);
        }

        /// <summary>
        /// 得到停用报表
        /// </summary>
        /// <param name="where">WHERE 子针</param>
        /// <returns></returns>
        public DataTable GetUnSell(string where)
        {
            // Binds no parameters; where is appended after IsUnSell=1.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_UNSELL, where), null);
        }

        /// <summary>
        /// 得到药品没设置售价信息
        /// </summary>
        /// <param name="where">WHERE 子针</param>
        /// <returns></returns>
        public DataTable GetNoOutPrice(string typeCode, string where)
        {
            // Puts OutPrice=0 in front of the caller's text. For example, where set to and Name
            // like 'A%' becomes OutPrice=0 and Name like 'A%', which the template then follows
            // with and IsUnSell=0 and TypeCode=@TypeCode.
            string _where = "OutPrice=0 " + where;
            SqlParameter paramTypecode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            paramTypecode.Value = typeCode;
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_NOOUTPRICE_TYPE, _where), paramTypecode);
        }

        /// <summary>
        /// 得到药品没设置售价信息
        /// </summary>
        /// <param name="where">WHERE 子针</param>
        /// <returns></returns>
        public DataTable GetNoOutPrice(string where)
        {
            // Same condition without the type filter; rows come back ordered by TypeCode.
            string _where = "OutPrice=0 " + where;
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_NOOUTPRICE_ALL, _where), null);
        }

        /// <summary>
        /// 得到药品积分不正确信息
        /// </summary>
        /// <param name="where">WHERE 子针</param>
        /// <returns></returns>
        public DataTable GetNoFraction(string typeCode, string where)
        {
            // Finds products whose FractionBase is 0 through the same view templates as
            // GetNoOutPrice; only the condition text differs.
            string _where = "FractionBase=0 " + where;
            SqlParameter paramTypecode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            paramTypecode.Value = typeCode;
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_NOOUTPRICE_TYPE, _where), paramTypecode);
        }

        /// <summary>
        /// 得到药品积分不正确信息
        /// </summary>
        /// <param name="where">WHERE 子针</param>
        /// <returns></returns>
        public DataTable GetNoFraction(string where)
        {
            // Same FractionBase=0 condition across all types.
            string _where = "FractionBase=0 " + where;
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_NOOUTPRICE_ALL, _where), null);
        }

        /// <summary>
        /// 得到药品没设置最小库存信息
        /// </summary>
        /// <param name="where">WHERE 子针</param>
        /// <returns></returns>
        public DataTable GetNoStorageRange(string typeCode, string where)
        {
            // A product qualifies when either limit is 0. So MinStorage 5 with MaxStorage 0 is
            // listed, and so is MinStorage 0 with MaxStorage 50.
            string _where = "(MinStorage=0 or MaxStorage=0) " + where;
            SqlParameter paramTypecode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            paramTypecode.Value = typeCode;
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_NOOUTPRICE_TYPE, _where), paramTypecode);
        }

        /// <summary>
        /// 得到药品没设置最小库存信息
        /// </summary>
        /// <param name="where">WHERE 子针</param>
        /// <returns></returns>
        public DataTable GetNoStorageRange(string where)
        {
            // Same either-limit condition across all types.
            string _where = "(MinStorage=0 or MaxStorage=0) " + where;
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_NOOUTPRICE_ALL, _where), null);
        }


        /// <summary>
        /// 得到药品有过期药品信息
        /// </summary>
        /// <param name="where">WHERE 子针</param>
        /// <returns></returns>
        public DataTable GetEffectived(string typeCode, string where)
        {
            // The cutoff is the current local time, written by DateTime.ToString() into a quoted
            // literal, so the server must be able to parse the machine's culture date format. A
            // batch that expired earlier today counts. Batches whose EffectiveDate is the
            // placeholder date, or whose Count is 0, are excluded.
            string _where = "EffectiveDate<='" + System.DateTime.Now.ToString() + "' and EffectiveDate<>'1753-01-01' and Count>0 " + where;
            SqlParameter paramTypecode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            paramTypecode.Value = typeCode;
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_NOOUTPRICE_TYPE, _where), paramTypecode);
        }

        /// <summary>
        /// 得到药品有过期药品信息
        /// </summary>
        /// <param name="where">WHERE 子针</param>
        /// <returns></returns>
        public DataTable GetEffectived(string where)
        {
            // Same expired condition across all types. A batch that expired earlier today also
            // falls inside GetEffectiving's window, so it can show in both reports.
            string _where = "EffectiveDate<='" + System.DateTime.Now.ToString() + "' and EffectiveDate<>'1753-01-01'  and Count>0 " + where;
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_NOOUTPRICE_ALL, _where), null);
        }

        /// <summary>
        /// 得到药品有将过期药品信息
        /// </summary>
        /// <param name="where">WHERE 子针</param>
        /// <returns></returns>
        public DataTable GetEffectiving(string typeCode, int day, string where)
        {
            // The window runs from just after midnight today up to the current time plus day days.
            // With day 30 and the clock at 14:00, a batch expiring exactly at midnight today is
            // excluded by the strict lower bound. One expiring at 13:00 thirty days later is
            // included, and one at 15:00 that day is not. A negative day ends the window before it
            // starts, so nothing is returned.
            string _where = "EffectiveDate>'" + DateTime.Now.Date.ToString() + "' and EffectiveDate<='" + System.DateTime.Now.AddDays(day).ToString() + "' and EffectiveDate<>'1753-01-01'  and Count>0 " + where;
            SqlParameter paramTypecode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            paramTypecode.Value = typeCode;
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_NOOUTPRICE_TYPE, _where), paramTypecode);
        }

        /// <summary>
        /// 得到药品有将过期药品信息
        /// </summary>
        /// <param name="where">WHERE 子针</param>
        /// <returns></returns>
        public DataTable GetEffectiving(int day, string where)
        {
            // Same window across all types, ordered by TypeCode through the template.
            string _where = "EffectiveDate>'" + DateTime.Now.Date.ToString() + "' and EffectiveDate<='" + System.DateTime.Now.AddDays(day).ToString() + "' and EffectiveDate<>'1753-01-01'  and Count>0 " + where;
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_NOOUTPRICE_ALL, _where), null);
        }

        /// <summary>
        /// 得到最大系统码
        /// </summary>
        /// <returns></returns>
        public DataTable GetMaxSysBarCode(int length, string preHead)
        {
            SqlParameter paramPreHead = new SqlParameter("@PreHead", SqlDbType.VarChar, 30);
            // A null preHead becomes an empty string. The prefix travels as a parameter, while
            // length is formatted into the text as an integer.
            paramPreHead.Value = preHead ?? string.Empty;
            // The result always has one row. Callers read MaxCode, which is DBNull when no code
            // has that length and prefix.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_MAXSYSCODE, length), paramPreHead);
        }

        /// <summary>
        /// 得到销售药品信息
        /// </summary>
        /// <param name="barCode">药品条码</param>
        /// <returns></returns>
        public DataTable GetSell(string barCode)
        {
            // barCode is bound as VarChar(30). The table has one row for each MdcRoom row with
            // that code, or no rows.
            SqlParameter paramBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            paramBarCode.Value = barCode;
            return SQLHelper.ExecuteDataTable(SQL_SELECT_SELL, paramBarCode);
        }

        /// <summary>
        /// 得到批次售卖
        /// </summary>
        /// <param name="barCode">条形码</param>
        /// <param name="inDate">入库时间</param>
        /// <returns></returns>
        public DataTable GetBatchSell(string barCode, System.DateTime inDate)
        {
            SqlParameter paramBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            paramBarCode.Value = barCode;
            // The DateTime parameter is compared for equality, so the match succeeds only when the
            // value equals a stored InStorageDate, such as one read back from SQL_SELECT_SELL.
            SqlParameter paramInStorageDate = new SqlParameter("@InStorageDate", SqlDbType.DateTime);
            paramInStorageDate.Value = inDate;
            // Both parameters are matched by name; the result can hold several rows if more than
            // one batch shares the code and time.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_BATCH_SELL, paramBarCode, paramInStorageDate);

        }

        /// <summary>
        /// 得到药品要货计划
        /// </summary>
        /// <param name="typeCode">类型编码</param>
        /// <returns></returns>
        public DataTable GetInPlanRoom(string typeCode)
        {
            SqlParameter paramTypecode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            paramTypecode.Value = typeCode;
            // Restocking rows of one type only, in no guaranteed order.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_INPLAN_TYPE, paramTypecode);
        }

        /// <summary>
        /// 得到药品要货计划
        /// </summary>
        /// <returns></returns>
        public DataTable GetInPlanRoom()
        {
            // Restocking rows for all types, ordered by TypeCode.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_INPLAN, null);
        }

        /// <summary>
        /// 得到所MdcRoom表信息
        /// </summary>
        /// <param name="where">WHERE 子针</param>
        /// <returns></returns>
        public DataTable GetMdcRoom(string where)
        {
            // Before the query runs, the stored MdcRoomTime setting is passed to
            // SQLHelper.SetOpenDBTime. The value is adjusted afterwards from the measured
            // duration.
            SQLHelper.SetOpenDBTime(Properties.Settings.Default.MdcRoomTime);
            DateTime time = DateTime.Now;
            DataTable dt= SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_ALL, where), null);
            TimeSpan ts = DateTime.Now - time;
            // Convert.ToInt32 rounds TotalSeconds to the nearest whole number, with halves going
            // to the even neighbour, so 2.5 s gives 2 and 3.5 s gives 4.
            int newTime = Convert.ToInt32(ts.TotalSeconds);
            // The setting is replaced only when it lies outside newTime to newTime+1. With a
            // stored 4, a 3.2 s query (newTime 3) leaves it alone, a 6.7 s query (7) raises it to
            // 7, and a 1.1 s query (1) lowers it to 1. The single | evaluates both comparisons,
            // which here gives the same result as ||.
            if((Properties.Settings.Default.MdcRoomTime<newTime)|(Properties.Settings.Default.MdcRoomTime >newTime+1))
            {
                Properties.Settings.Default.MdcRoomTime = newTime;
                // Saving keeps the new value for later runs, and SetOpenDBTime receives it again
                // straight away.
                Properties.Settings.Default.Save();
                SQLHelper.SetOpenDBTime(Properties.Settings.Default.MdcRoomTime);
            }
            // The table is returned whether or not the setting changed.
            return dt;
        }
        /// <summary>
        /// Matches the start of ChsCode, Name and, in most cases, BarCode, then appends where after
        /// the match condition. Results are sorted by name length and then by name.
        /// </summary>
        public DataTable GetMdcRoomByChsCode(string chsCode, string where)
        {
            string _chsCode;
            // Any % signs become spaces and the ends are trimmed before the code asks whether the
            // result is a substring of "SYS". Inputs such as S, SY, YS or SYS therefore leave
            // BarCode out of the condition, while any other input also matches BarCode prefixes. A
            // null chsCode throws at Replace.
            if ("SYS".IndexOf(chsCode.Replace('%', ' ').Trim()) > -1)
            {
                _chsCode = "(ChsCode like @ChsCode + '%' or  Name like @ChsCode + '%')";
            }
            else
            {
                _chsCode = "(ChsCode like @ChsCode + '%' or MdcRoom.BarCode like @ChsCode + '%' or Name like @ChsCode + '%')";
            }
            // The parameter keeps the original text, % signs included, so a % the user types still
            // works as a wildcard inside LIKE.
            SqlParameter paramChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar, 50);
            paramChsCode.Value = chsCode;
            
            // _chsCode fills {0} and where fills {1}, directly after the match condition.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_CHSCODE, _chsCode, where), paramChsCode);
        }

        /// <summary>
        /// 得到所MdcRoom表信息
        /// </summary>
        /// <param name="typeCode">类型编码</param>
        /// <param name="where">WHERE 子句</param>
        /// <returns>对应的实体对象</returns>
        public DataTable GetMdcRoom(string typeCode, string where)
        {
            // Passes the stored MdcRoomTime to SetOpenDBTime as GetMdcRoom(string) does, but does
            // not measure the query or update the setting.
            SQLHelper.SetOpenDBTime(Properties.Settings.Default.MdcRoomTime);
            SqlParameter paramTypecode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            paramTypecode.Value = typeCode;
            // where follows TypeCode=@TypeCode, so it must begin with a connective or be empty.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_ITEM, where), paramTypecode);
        }
		/// <summary>
		/// 得到参数数组，执行ADD 和UPDATE 用到
		/// </summary>
		/// <param name="mdcRoom">对应的实体对象</param>
		/// <returns>参数数组</returns>
		private SqlParameter[] GetParamArr(MdcRoom mdcRoom)
        {
            // Builds one parameter for each MdcRoom column that SQL_INSERT and SQL_EDIT write.
            // Each call creates new parameter objects, and Insert, Update and UpdateInfo each call
            // it once.
            SqlParameter paramTypecode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
			paramTypecode.Value = mdcRoom.TypeCode;

            SqlParameter paramChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar, 20);
			paramChsCode.Value = mdcRoom.ChsCode;

            SqlParameter paramName = new SqlParameter("@Name", SqlDbType.VarChar, 40);
			paramName.Value = mdcRoom.Name;

            SqlParameter paramUnitCode = new SqlParameter("@UnitCode", SqlDbType.VarChar, 8);
			paramUnitCode.Value = mdcRoom.UnitCode;

            SqlParameter paramLicenseTitle = new SqlParameter("@LicenseTitle", SqlDbType.VarChar, 60);
			paramLicenseTitle.Value = mdcRoom.LicenseTitle;

            SqlParameter paramStandards = new SqlParameter("@Standards", SqlDbType.VarChar, 40);
			paramStandards.Value = mdcRoom.Standards;

            SqlParameter paramProductionFactoryCode = new SqlParameter("@ProductionFactoryCode", SqlDbType.VarChar, 8);
			paramProductionFactoryCode.Value = mdcRoom.ProductionFactoryCode;

            // @BarCode is VarChar(30), the same size used by every other single-code lookup in
            // this class.
            SqlParameter paramBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            paramBarCode.Value = mdcRoom.BarCode;

            SqlParameter paramMinStorage = new SqlParameter("@MinStorage", SqlDbType.Int);
			paramMinStorage.Value = mdcRoom.MinStorage;

            SqlParameter paramMaxStorage = new SqlParameter("@MaxStorage", SqlDbType.Int);
			paramMaxStorage.Value = mdcRoom.MaxStorage;

            SqlParameter paramIsFraction = new SqlParameter("@IsFraction", SqlDbType.Bit);
			paramIsFraction.Value = mdcRoom.IsFraction;

            SqlParameter paramIsDiscount = new SqlParameter("@IsDiscount", SqlDbType.Bit);
			paramIsDiscount.Value = mdcRoom.IsDiscount;

            SqlParameter paramIsUnSell = new SqlParameter("@IsUnSell", SqlDbType.Bit);
			paramIsUnSell.Value = mdcRoom.IsUnSell;

            // FractionBase and WorkMoney go in as Float and Discount as SmallInt, so the entity
            // values must fit those SQL types.
            SqlParameter paramFractionBase = new SqlParameter("@FractionBase", SqlDbType.Float);
			paramFractionBase.Value = mdcRoom.FractionBase;

            SqlParameter paramDiscount = new SqlParameter("@Discount", SqlDbType.SmallInt);
			paramDiscount.Value = mdcRoom.Discount;

            SqlParameter paramDrugFormCode = new SqlParameter("@DrugFormCode", SqlDbType.VarChar, 20);
            paramDrugFormCode.Value = mdcRoom.DrugFormCode;

            SqlParameter paramWorkMoney = new SqlParameter("@WorkMoney", SqlDbType.Float);
            paramWorkMoney.Value = mdcRoom.WorkMoney;

            SqlParameter paramUseWay = new SqlParameter("@UseWay", SqlDbType.VarChar, 50);
            paramUseWay.Value = mdcRoom.UseWay;

            // Parameters are bound by name, so their order in this array need not follow the
            // column order in the SQL text.
            SqlParameter[] prams ={paramTypecode,paramChsCode,paramName,paramUnitCode,paramLicenseTitle,paramStandards,paramProductionFactoryCode,
                                   paramIsUnSell,paramBarCode,paramIsDiscount,paramIsFraction,paramMaxStorage,paramMinStorage,paramFractionBase,paramDiscount,paramDrugFormCode,
                                   paramWorkMoney,paramUseWay};
			return prams;
		}

        /// <summary>
        /// 得到批量管理参数数组，执行UPDATE 用到
        /// </summary>
        /// <param name="mdcRoom">对应的实体对象</param>
        /// <returns>参数数组</returns>
        private SqlParameter[] GetParamBatchMng(MdcRoom mdcRoom)
        {
            // Builds only the seven values that SQL_EDIT_BATCHMNG sets. There is no BarCode
            // parameter because that statement has no per-product condition.
            SqlParameter paramMinStorage = new SqlParameter("@MinStorage", SqlDbType.Int);
            paramMinStorage.Value = mdcRoom.MinStorage;

            SqlParameter paramMaxStorage = new SqlParameter("@MaxStorage", SqlDbType.Int);
            paramMaxStorage.Value = mdcRoom.MaxStorage;

            SqlParameter paramIsFraction = new SqlParameter("@IsFraction", SqlDbType.Bit);
            paramIsFraction.Value = mdcRoom.IsFraction;

            SqlParameter paramIsDiscount = new SqlParameter("@IsDiscount", SqlDbType.Bit);
            paramIsDiscount.Value = mdcRoom.IsDiscount;

            SqlParameter paramFractionBase = new SqlParameter("@FractionBase", SqlDbType.Float);
            paramFractionBase.Value = mdcRoom.FractionBase;

            SqlParameter paramDiscount = new SqlParameter("@Discount", SqlDbType.SmallInt);
            paramDiscount.Value = mdcRoom.Discount;

            SqlParameter paramWorkMoney = new SqlParameter("@WorkMoney", SqlDbType.Float);
            paramWorkMoney.Value = mdcRoom.WorkMoney;

            SqlParameter[] prams = { paramIsDiscount, paramIsFraction, paramMaxStorage, paramMinStorage, paramFractionBase, paramDiscount,
                                    paramWorkMoney};
            return prams;
        }

        /// <summary>
        /// 得到更新条形码的参数数组
        /// </summary>
        /// <param name="newBarCode">新代码</param>
        /// <param name="oldBarCode">旧代码</param>
        /// <returns>参数数组</returns>
        private SqlParameter[] GetParamBarCode(string newBarCode, string oldBarCode)
        {
            // Both codes are VarChar(31), one wider than the 30 used elsewhere, so that the
            // asterisk form UpdateBarCode also sends fits: a 30-character code plus * is 31
            // characters. A null becomes an empty string.
            SqlParameter paramNewBarCode = new SqlParameter("@NewBarCode", SqlDbType.VarChar, 31);
            paramNewBarCode.Value = newBarCode ?? string.Empty;

            SqlParameter paramOldBarCode = new SqlParameter("@OldBarCode", SqlDbType.VarChar, 31);
            paramOldBarCode.Value = oldBarCode ?? string.Empty;

            // The new code comes first and the old second, but the statements refer to them by
            // name.
            SqlParameter[] prams = { paramNewBarCode, paramOldBarCode };
            return prams;
        }
        
        /// <summary>
        /// 插入信息
        /// </summary>
        /// <param name="mdcRoom">对应的实体对象</param>
        /// <returns>true：成功；false：失败</returns>
		public int Insert(MdcRoom mdcRoom)
        {
            // Returns the int from SQLHelper.ExecuteNonQuery unchanged.
            return SQLHelper.ExecuteNonQuery(CommandType.Text,SQL_INSERT,GetParamArr(mdcRoom));
        }
		
        /// <summary>
        /// 更新信息
        /// </summary>
        /// <param name="mdcRoom">对应的实体对象</param>
        /// <returns>true：成功；false：失败</returns>
		public int Update(MdcRoom mdcRoom)
        {
            // The row is chosen by mdcRoom.BarCode, so an entity whose code is not stored changes
            // nothing.
            return SQLHelper.ExecuteNonQuery(CommandType.Text,SQL_EDIT,GetParamArr(mdcRoom));
        }

        /// <summary>
        /// 更新信息（有关联关系的字段）
        /// </summary>
        /// <param name="mdcRoom">对应的实体对象</param>
        /// <returns>true：成功；false：失败</returns>
        public int UpdateInfo(MdcRoom mdcRoom)
        {
            // Uses the same full parameter array as Update with the narrower SQL_EDIT_INFO
            // statement.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_INFO, GetParamArr(mdcRoom));
        }
		
        /// <summary>
        /// 删除信息
        /// </summary>
        /// <param name="barCode">条形码</param>
        /// <returns>true：成功；false：失败</returns>
		public int Delete(string barCode)
        {
            SqlParameter paramBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            paramBarCode.Value = barCode;
            // Deletes by exact code; a code ending in an asterisk is a separate row and is not
            // removed with its plain form.
            return SQLHelper.ExecuteNonQuery(CommandType.Text,SQL_DELETE,paramBarCode);
        }

        /// <summary>
        /// 删除所有信息
        /// </summary>
        /// <returns>true：成功；false：失败</returns>
        public int Delete()
        {
            // Runs SQL_DELETE_ALL with no parameters and returns SQLHelper's int.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ALL, null);
        }


        /// <summary>
        /// 得到MdcRoom表信息
        /// </summary>
        /// <param name="barCode">条形码</param>
        /// <returns>对应的实体对象</returns>
		public DataTable GetMdcRoomByCode(string barCode)
        {
            SqlParameter paramBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            paramBarCode.Value = barCode;
            // Exact-code lookup; the product's IsUnSell value does not filter the row out.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_CODE, paramBarCode);
        }

        /// <summary>
        /// 根据助记码得到入库单信息
        /// </summary>
        /// <param name="chsCode">助记码</param>
        /// <returns></returns>
        public DataTable GetInStorageByChsCode(string chsCode)
        {
            SqlParameter paramChsCode = new SqlParameter("@ChsCode", SqlDbType.VarChar, 50);
            // A null chsCode becomes an empty string before the prefix match.
            paramChsCode.Value = chsCode ?? string.Empty;
            return SQLHelper.ExecuteDataTable(SQL_SELECT_INSTORAGE_CHS, paramChsCode);
        }


        /// <summary>
        /// 根据条形码得到入库单信息
        /// </summary>
        /// <param name="barCode">条形码</param>
        /// <returns></returns>
        public DataTable GetInStorageByBarCode(string barCode)
        {
            SqlParameter paramBarCode = new SqlParameter("@BarCode", SqlDbType.VarChar, 30);
            paramBarCode.Value = barCode;
            // Exact-code intake lookup; stopped products and codes ending in an asterisk give no
            // rows.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_INSTORAGE_BARCODE, paramBarCode);
        }

        /// <summary>
        /// 得到药品进价大于售价信息
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable GetErrOutPrice(string typeCode, string where)
        {
            // Equality counts too, so a batch bought at 10 and sold at 10 is listed. The @ in
            // @where is C#'s verbatim-identifier prefix and refers to the same parameter.
            string _where = "InPrice>=OutPrice "+ @where;
            SqlParameter paramTypecode = new SqlParameter("@TypeCode", SqlDbType.VarChar, 8);
            paramTypecode.Value = typeCode;
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_NOOUTPRICE_TYPE, _where), paramTypecode);
        }

        /// <summary>
        /// 得到药品进价大于售价信息
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable GetErrOutPrice(string where)
        {
            // Same price condition across all types, ordered by TypeCode.
            string _where = "InPrice>=OutPrice " + @where;
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_NOOUTPRICE_ALL, _where), null);
        }

        /// <summary>
        /// 得到停售病历药品供应
        /// </summary>
        /// <param name="retailDate"></param>
        /// <returns></returns>
        public DataTable GetXUnSelledDetail(string retailDate)
        {
            SqlParameter paramRetailDate = new SqlParameter("@RetailDate", SqlDbType.VarChar, 30);
            // A null retailDate becomes an empty string; the single parameter serves both date
            // checks in SQL_XUNSELLED_RETAIL.
            paramRetailDate.Value = retailDate ?? string.Empty;
            return SQLHelper.ExecuteDataTable(SQL_XUNSELLED_RETAIL, paramRetailDate);
        }


        /// <summary>
        /// 得到小于最小库存药品
        /// </summary>
        /// <returns></returns>
        public DataTable GetXLittleMdc()
        {
            // Runs SQL_XLITTLEMDC with no parameters; the rows match what the XLittleMdc count
            // covers.
            return SQLHelper.ExecuteDataTable(SQL_XLITTLEMDC, null);
        }

        /// <summary>
        /// 得到未入库明细
        /// </summary>
        /// <returns></returns>
        public DataTable GetXNotInStorage()
        {
            // Lists the vouchers behind the XNotInStorage count.
            return SQLHelper.ExecuteDataTable(SQL_XNOT_INSTORAGE, null);
        }

        /// <summary>
        /// 停止使用药品
        /// </summary>
        /// <returns></returns>
        public DataTable GetXStop()
        {
            // Lists every stopped product, one row per MdcRoom row.
            return SQLHelper.ExecuteDataTable(SQL_XSTOP, null);
        }

        /// <summary>
        /// 得到未设置售价
        /// </summary>
        /// <returns></returns>
        public DataTable GetXNoPrice()
        {
            // Lists one row for each unpriced batch of a product on sale.
            return SQLHelper.ExecuteDataTable(SQL_XNO_PRICE, null);
        }


        /// <summary>
        /// 得到未设置最低库存
        /// </summary>
        /// <returns></returns>
        public DataTable GetXNoMinStorage()
        {
            // Lists products on sale whose MinStorage is 0.
            return SQLHelper.ExecuteDataTable(SQL_XNO_MINSTORAGE, null);
        }

        /// <summary>
        /// 得到将过期未过期药品
        /// </summary>
        /// <param name="nowDate">当前时间</param>
        /// <param name="laterDate">后续时间</param>
        /// <returns></returns>
        public DataTable GetXEffecting(string nowDate, string laterDate)
        {
            // Both ends of the window are inclusive. Passing the same strings used for
            // GetMdcMsgInfo's @NowDate and @LateDate gives rows that match the XEffecting count.
            SqlParameter paramNowDate = new SqlParameter("@NowDate", SqlDbType.VarChar, 30);
            paramNowDate.Value = nowDate ?? string.Empty;
            SqlParameter paramLaterDate = new SqlParameter("@LaterDate", SqlDbType.VarChar, 30);
            paramLaterDate.Value = laterDate ?? string.Empty;
            return SQLHelper.ExecuteDataTable(SQL_XEFFECTING, paramNowDate, paramLaterDate);
        }


        /// <summary>
        /// 得到已过期未处理药品
        /// </summary>
        /// <param name="nowDate">当前时间</param>
        /// <returns></returns>
        public DataTable GetXEffected(string nowDate)
        {
            SqlParameter paramNowDate = new SqlParameter("@NowDate", SqlDbType.VarChar, 30);
            // Lists stocked batches that expired before nowDate; a null nowDate becomes an empty
            // string.
            paramNowDate.Value = nowDate ?? string.Empty;
            return SQLHelper.ExecuteDataTable(SQL_XEFFECTED, paramNowDate);
        }

        /// <summary>
        /// 更新药品代码
        /// </summary>
        /// <param name="oldBarCode">旧代码</param>
        /// <param name="newBarCode">新代码</param>
        /// <returns></returns>
        public int UpdateBarCode(string oldBarCode,string newBarCode)
        {
            // UpdateCount starts at -12, the number of statements in mdcRoomSql, and rises by one
            // for each table whose two updates both finish. A full run returns 0, and a run in
            // which two tables throw returns -2.
            int UpdateCount = -12;
            // Each statement renames BarCode in one table. The same text runs twice per table,
            // once for the plain code and once for the code with a trailing asterisk.
            string[] mdcRoomSql = {" update  MdcRoom set BarCode=@NewBarCode  where BarCode=@OldBarCode",
" update  MdcBatch set BarCode=@NewBarCode  where BarCode=@OldBarCode",
" update  Retail set BarCode=@NewBarCode  where BarCode=@OldBarCode",
" update  InStorageHistory set BarCode=@NewBarCode  where BarCode=@OldBarCode",
" update  MdcMaintenance set BarCode=@NewBarCode  where BarCode=@OldBarCode",
" update  ReturnedMedicine set BarCode=@NewBarCode  where BarCode=@OldBarCode",
" update  InStorage set BarCode=@NewBarCode  where BarCode=@OldBarCode",
" update  InterPlan set BarCode=@NewBarCode  where BarCode=@OldBarCode",
" update  DictionaryMdc set BarCode=@NewBarCode  where BarCode=@OldBarCode",
" update  MdcPrice set BarCode=@NewBarCode  where BarCode=@OldBarCode",
" update  MdcPriceTag set BarCode=@NewBarCode  where BarCode=@OldBarCode",
" update  OutMdcStorage set BarCode=@NewBarCode  where BarCode=@OldBarCode",
                                   };
            // Tables are handled in array order, starting with MdcRoom. An exception is caught and
            // the loop moves on, so tables already renamed keep the new code; this method does not
            // undo them.
            for (int i = 0; i < mdcRoomSql.Length; i++)
            {
                try
                {
                    // ExecuteDataTable runs the UPDATE and its returned table is discarded.
                    // GetParamBarCode makes new parameter objects for each call.
                    SQLHelper.ExecuteDataTable(mdcRoomSql[i], GetParamBarCode(newBarCode, oldBarCode));
                    // Waits 100 ms between the plain and the asterisk update of the same table.
                    System.Threading.Thread.Sleep(100);
                    // If the plain rename succeeded but this one throws, the table keeps the plain
                    // rename and UpdateCount is not raised for it.
                    SQLHelper.ExecuteDataTable(mdcRoomSql[i], GetParamBarCode(newBarCode+"*", oldBarCode+"*"));
                    UpdateCount++;
                }
                catch
                {
                    // The same 100 ms pause follows a failure before the next table is tried.
                    System.Threading.Thread.Sleep(100);
                    continue;
                }
            }
            return UpdateCount;
        }


		#endregion public Method
        
	}
}
