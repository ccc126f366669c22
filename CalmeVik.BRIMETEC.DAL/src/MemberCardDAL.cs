/*
 * Runs the SQL Server reads and writes for member cards and their top-up and consumption records
 * through SQLHelper. Each statement is held as a string constant, and a fresh SqlParameter array
 * is built per call. Most card reads share one column list. It renders the three dates as unpadded
 * year-month-day text, left blank for the DATETIME minimum, and turns the Sex and CardState codes
 * into text labels. Writes return SQLHelper's affected-row count and reads return DataTables. Rows
 * in MemberCard, MemberFillCash, MemberConsumption and PatientInfo share the identity card value,
 * so UpdateIdentityCard rewrites it in all four tables once the card row has changed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.DAL
{	
	/// <summary>
	/// 2013-06-16 11:28:08

    /// 会员数据库操作
    /// </summary>
	public class MemberCardDAL
	{
        #region 会员卡操作

        #region SQL语句

        /// <summary>
        /// Each date column whose value equals the DATETIME minimum comes back as an empty string.
        /// Any other value is built from YEAR, MONTH and DAY without zero padding, so a date in
        /// month 6, day 5 reads as "year-6-5". The dates therefore reach callers as text, not
        /// DateTime. Sex 0 gets one label and any other value gets the second. CardState 1 and '2'
        /// each get their own label, and every other value falls to a third.
        /// </summary>
        private const string SQL_SELECT_ALL = @"SELECT  Birthday=case Birthday when '1753-01-01 00:00:00.000' then '' else cast( year(Birthday) as varchar (4) )+'-'+ cast( month(Birthday) as varchar (2))+ '-'+ cast( day(Birthday) as varchar (2))  end ,
                                                     LoginDate=case LoginDate when '1753-01-01 00:00:00.000' then '' else cast( year(LoginDate) as varchar (4) )+'-'+ cast( month(LoginDate) as varchar (2))+ '-'+ cast( day(LoginDate) as varchar (2))  end ,
                                                     StateChangeDate=case StateChangeDate when '1753-01-01 00:00:00.000' then '' else cast( year(StateChangeDate) as varchar (4) )+'-'+ cast( month(StateChangeDate) as varchar (2))+ '-'+ cast( day(StateChangeDate) as varchar (2))  end ,
                                                     Sex=case Sex when 0 then '女' else '男'  end,
                                                      CardState=case CardState when 1 then '挂失' when '2' then '注销' else '正常'  end,
                                                     ID,Name,IdentityCard,Telephone,Mobilephone,Address,IsEffective,Cash,Fraction,Discount,Remarks,Worker
                                                FROM MemberCard";

        /// <summary>
        /// The {0} slot is filled verbatim by GetMemberCard(string). The caller's text must
        /// therefore carry the WHERE keyword itself, for example "WHERE Cash &gt; 0". An empty
        /// string returns the same rows as SQL_SELECT_ALL.
        /// </summary>
        private const string SQL_SELECT_WHERE = @"SELECT  Birthday=case Birthday when '1753-01-01 00:00:00.000' then '' else cast( year(Birthday) as varchar (4) )+'-'+ cast( month(Birthday) as varchar (2))+ '-'+ cast( day(Birthday) as varchar (2))  end ,
                                                     LoginDate=case LoginDate when '1753-01-01 00:00:00.000' then '' else cast( year(LoginDate) as varchar (4) )+'-'+ cast( month(LoginDate) as varchar (2))+ '-'+ cast( day(LoginDate) as varchar (2))  end ,
                                                     StateChangeDate=case StateChangeDate when '1753-01-01 00:00:00.000' then '' else cast( year(StateChangeDate) as varchar (4) )+'-'+ cast( month(StateChangeDate) as varchar (2))+ '-'+ cast( day(StateChangeDate) as varchar (2))  end ,
                                                     Sex=case Sex when 0 then '女' else '男'  end,
                                                      CardState=case CardState when 1 then '挂失' when '2' then '注销' else '正常'  end,
                                                     ID,Name,IdentityCard,Telephone,Mobilephone,Address,IsEffective,Cash,Fraction,Discount,Remarks,Worker
                                                FROM MemberCard {0}";


        /// <summary>
        /// Uses the same display column list, filtered to exact equality on ID. When no card has
        /// that ID the result is an empty table.
        /// </summary>
        private const string SQL_SELECT_ID = @"SELECT Birthday=case Birthday when '1753-01-01 00:00:00.000' then '' else cast( year(Birthday) as varchar (4) )+'-'+ cast( month(Birthday) as varchar (2))+ '-'+ cast( day(Birthday) as varchar (2))  end ,
                                                     LoginDate=case LoginDate when '1753-01-01 00:00:00.000' then '' else cast( year(LoginDate) as varchar (4) )+'-'+ cast( month(LoginDate) as varchar (2))+ '-'+ cast( day(LoginDate) as varchar (2))  end ,
                                                     StateChangeDate=case StateChangeDate when '1753-01-01 00:00:00.000' then '' else cast( year(StateChangeDate) as varchar (4) )+'-'+ cast( month(StateChangeDate) as varchar (2))+ '-'+ cast( day(StateChangeDate) as varchar (2))  end ,
                                                     Sex=case Sex when 0 then '女' else '男'  end,
                                                      CardState=case CardState when 1 then '挂失' when '2' then '注销' else '正常'  end,
                                                     ID,Name,IdentityCard,Telephone,Mobilephone,Address,IsEffective,Cash,Fraction,Discount,Remarks,Worker
                                           FROM MemberCard WHERE ID=@ID";

        /// <summary>
        /// The same column list, matched exactly on IdentityCard. GetMemberCardByIdentity reads it.
        /// </summary>
        private const string SQL_SELECT_IDENTITYCARD = @"SELECT Birthday=case Birthday when '1753-01-01 00:00:00.000' then '' else cast( year(Birthday) as varchar (4) )+'-'+ cast( month(Birthday) as varchar (2))+ '-'+ cast( day(Birthday) as varchar (2))  end ,
                                                             LoginDate=case LoginDate when '1753-01-01 00:00:00.000' then '' else cast( year(LoginDate) as varchar (4) )+'-'+ cast( month(LoginDate) as varchar (2))+ '-'+ cast( day(LoginDate) as varchar (2))  end ,
                                                             StateChangeDate=case StateChangeDate when '1753-01-01 00:00:00.000' then '' else cast( year(StateChangeDate) as varchar (4) )+'-'+ cast( month(StateChangeDate) as varchar (2))+ '-'+ cast( day(StateChangeDate) as varchar (2))  end ,
                                                             Sex=case Sex when 0 then '女' else '男'  end,
                                                              CardState=case CardState when 1 then '挂失' when '2' then '注销' else '正常'  end,
                                                             ID,Name,IdentityCard,Telephone,Mobilephone,Address,IsEffective,Cash,Fraction,Discount,Remarks,Worker 
                                                     FROM MemberCard WHERE IdentityCard=@IdentityCard";

        private const string SQL_SELECT_NAME = @"SELECT Birthday=case Birthday when '1753-01-01 00:00:00.000' then '' else cast( year(Birthday) as varchar (4) )+'-'+ cast( month(Birthday) as varchar (2))+ '-'+ cast( day(Birthday) as varchar (2))  end ,
                                                     LoginDate=case LoginDate when '1753-01-01 00:00:00.000' then '' else cast( year(LoginDate) as varchar (4) )+'-'+ cast( month(LoginDate) as varchar (2))+ '-'+ cast( day(LoginDate) as varchar (2))  end ,
                                                     StateChangeDate=case StateChangeDate when '1753-01-01 00:00:00.000' then '' else cast( year(StateChangeDate) as varchar (4) )+'-'+ cast( month(StateChangeDate) as varchar (2))+ '-'+ cast( day(StateChangeDate) as varchar (2))  end ,
                                                     Sex=case Sex when 0 then '女' else '男'  end,
                                                      CardState=case CardState when 1 then '挂失' when '2' then '注销' else '正常'  end,
                                                     ID,Name,IdentityCard,Telephone,Mobilephone,Address,IsEffective,Cash,Fraction,Discount,Remarks,Worker
                                            FROM MemberCard WHERE Name like @Name + '%'";
        /// <summary>
        /// Returns only ID and IdentityCard, with no label mapping, for cards whose raw CardState
        /// is '2'. Update(identityCard, isEffective, cardState, ...) can write that value.
        /// </summary>
        private const string SQL_SELECT_LOGOUT = @"SELECT ID,IdentityCard  FROM MemberCard where CardState='2'";

        private const string SQL_INSERT = @"INSERT INTO MemberCard(ID,Name,Sex,Birthday,IdentityCard,Telephone,Mobilephone,Address,IsEffective,Cash,Fraction,Discount,LoginDate,StateChangeDate,Remarks,Worker,CardState) 
                                                         VALUES(@ID,@Name,@Sex,@Birthday,@IdentityCard,@Telephone,@Mobilephone,@Address,@IsEffective,@Cash,@Fraction,@Discount,@LoginDate,@StateChangeDate,@Remarks,@Worker,@CardState)";

        /// <summary>
        /// The WHERE key is IdentityCard, and IdentityCard is also set to its own parameter value.
        /// This statement therefore cannot move a card to a new identity card; UpdateIdentityCard
        /// does that. ID and every other column are overwritten from the model.
        /// </summary>
        private const string SQL_EDIT = @"UPDATE  MemberCard  SET ID=@ID,Name=@Name,Sex=@Sex,Birthday=@Birthday,IdentityCard=@IdentityCard,Telephone=@Telephone,Mobilephone=@Mobilephone,Address=@Address,IsEffective=@IsEffective,Cash=@Cash,Fraction=@Fraction,Discount=@Discount,LoginDate=@LoginDate,StateChangeDate=@StateChangeDate,Remarks=@Remarks,Worker=@Worker,CardState=@CardState
                                       where  IdentityCard=@IdentityCard";
        /// <summary>
        /// Writes absolute values, not deltas. A card at Cash 100 that spends 20 needs a caller to
        /// pass 80. Only a row matching both IdentityCard and ID is changed.
        /// </summary>
        private const string SQL_EDIT_CONSUM = @"UPDATE  MemberCard  SET Cash=@Cash,Fraction=@Fraction
                                              where  IdentityCard=@IdentityCard and ID=@ID";


        /// <summary>
        /// Touches MemberCard only. DeleteMemberFillCash and DeleteMemberConsumption remove the
        /// rows that share the identity card in the other tables.
        /// </summary>
        private const string SQL_DELETE = @"DELETE MemberCard  WHERE (IdentityCard=@IdentityCard)";
        /// <summary>
        /// There is no WHERE clause, so every card row is removed.
        /// </summary>
        private const string SQL_DELETE_ALL = @"DELETE MemberCard";

        /// <summary>
        /// 充值、消费使用
        /// </summary>
        private const string SQL_EDIT_CASH = @"UPDATE  MemberCard  SET Cash=@Cash where  IdentityCard=@IdentityCard";

        /// <summary>
        /// 修改卡片状态
        /// </summary>
        private const string SQL_EDIT_STATE = @"UPDATE  MemberCard  SET  IsEffective=@IsEffective,CardState=@CardState,StateChangeDate=@StateChangeDate,Worker=@Worker where  IdentityCard=@IdentityCard";

        /// <summary>
        /// 查询指定积分用户
        /// </summary>
        private const string SQL_SELECT_FRACTION = @"SELECT Birthday=case Birthday when '1753-01-01 00:00:00.000' then '' else cast( year(Birthday) as varchar (4) )+'-'+ cast( month(Birthday) as varchar (2))+ '-'+ cast( day(Birthday) as varchar (2))  end ,
                                                     LoginDate=case LoginDate when '1753-01-01 00:00:00.000' then '' else cast( year(LoginDate) as varchar (4) )+'-'+ cast( month(LoginDate) as varchar (2))+ '-'+ cast( day(LoginDate) as varchar (2))  end ,
                                                     StateChangeDate=case StateChangeDate when '1753-01-01 00:00:00.000' then '' else cast( year(StateChangeDate) as varchar (4) )+'-'+ cast( month(StateChangeDate) as varchar (2))+ '-'+ cast( day(StateChangeDate) as varchar (2))  end ,
                                                     Sex=case Sex when 0 then '女' else '男'  end,
                                                      CardState=case CardState when 1 then '挂失' when '2' then '注销' else '正常'  end,
                                                     ID,Name,IdentityCard,Telephone,Mobilephone,Address,IsEffective,Cash,Fraction,Discount,Remarks,Worker
                                            FROM MemberCard WHERE Fraction>=@Fraction";

        /// <summary>
        /// 会员卡统计
        /// </summary>
        private const string SQL_SELECT_MEMBER_INFO = @"select count(IdentityCard) as MemberCount, CardState=case CardState when 1 then '挂失' when '2' then '注销' else '正常'  end from MemberCard group by  CardState";

        #endregion

        #endregion

        #region 会员充值操作
        #region SQL语句
        /// <summary>
        /// 插入会员充值记录
        /// </summary>
        private const string SQL_INSERT_MFC = @"INSERT INTO MemberFillCash(CardID,IdentityCard,Cash,Surplus,FillDate,Worker) VALUES(@CardID,@IdentityCard,@Cash,@Surplus,@FillDate,@Worker)";

        /// <summary>
        /// A Worker of 'SS' is shown as 'SysAuto'. Any other Worker is looked up in UserInfo by
        /// characters 2 to 5, so 'C0012' looks up ID '0012'. If no user matches, the subquery
        /// yields NULL. Rows come newest first by FillDate.
        /// </summary>
        private const string SQL_SELECT_MFC_IDENTITYCARD = @"SELECT  CardID, IdentityCard, Cash,Surplus, FillDate,Worker=case Worker  when 'SS' then 'SysAuto'  
                                                                 else (select Name from UserInfo where ID= SUBSTRING ( Worker , 2 ,4 ) )  end 
                                                                FROM MemberFillCash where IdentityCard=@IdentityCard order by FillDate desc";

        /// <summary>
        /// The same worker mapping and ordering, filtered on the MemberFillCash ID column instead
        /// of the identity card.
        /// </summary>
        private const string SQL_SELECT_MFC_ID = @"SELECT  CardID, IdentityCard, Cash,Surplus, FillDate,Worker=case Worker  when 'SS' then 'SysAuto'  
                                                        else (select Name from UserInfo where ID= SUBSTRING ( Worker , 2 ,4 ) )  end 
                                                FROM MemberFillCash where ID=@ID order by FillDate desc";

        /// <summary>
        /// 删除会员充值
        /// </summary>
        private const string SQL_DELETE_MFC = @"DELETE MemberFillCash  WHERE (IdentityCard=@IdentityCard)";
        /// <summary>
        /// There is no WHERE clause, so every top-up row is removed.
        /// </summary>
        private const string SQL_DELETE_MFC_ALL = @"DELETE MemberFillCash ";


        /// <summary>
        /// 统计用户充值金额
        /// </summary>
        private const string SQL_SUM_MFC = @"SELECT isnull(SUM(Cash) ,0) AS FillCash FROM MemberFillCash WHERE (Worker = @Worker) AND (YEAR(FillDate) =@Year) AND (MONTH(FillDate) = @Month) AND 
                                           (DAY(FillDate) = @Day)";

        private const string SQL_USER_FILL_MFC = @"SELECT Birthday=case Birthday when '1753-01-01 00:00:00.000' then '' else cast( year(Birthday) as varchar (4) )+'-'+ cast( month(Birthday) as varchar (2))+ '-'+ cast( day(Birthday) as varchar (2))  end ,
                                                     LoginDate=case LoginDate when '1753-01-01 00:00:00.000' then '' else cast( year(LoginDate) as varchar (4) )+'-'+ cast( month(LoginDate) as varchar (2))+ '-'+ cast( day(LoginDate) as varchar (2))  end ,
                                                     StateChangeDate=case StateChangeDate when '1753-01-01 00:00:00.000' then '' else cast( year(StateChangeDate) as varchar (4) )+'-'+ cast( month(StateChangeDate) as varchar (2))+ '-'+ cast( day(StateChangeDate) as varchar (2))  end ,
                                                     Sex=case Sex when 0 then '女' else '男'  end,
                                                      CardState=case CardState when 1 then '挂失' when '2' then '注销' else '正常'  end,
                                                     MemberCard.ID,Name,MemberCard.IdentityCard,Telephone,Mobilephone,Address,IsEffective,MemberCard.Cash,Fraction,Discount,Remarks, MemberFillCash.Cash AS FillCash,FillDate
                                            FROM MemberFillCash INNER JOIN      MemberCard ON MemberFillCash.IdentityCard = MemberCard.IdentityCard  WHERE (MemberFillCash.Worker = 'C' + @Worker) AND (YEAR(FillDate) =@Year) AND (MONTH(FillDate) = @Month) AND  (DAY(FillDate) = @Day)";


        #endregion

        #region 方法

        /// <summary>
        /// 删除会员消费记录（全部）
        /// </summary>
        /// <returns></returns>
        public int DeleteMemberConsumption()
        {
            // SQL_DELETE_MC_ALL is declared further down the class; C# constants can be used
            // before their textual declaration. The statement has no WHERE clause, so it clears
            // MemberConsumption and returns the deleted-row count.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_MC_ALL);
        }

        /// <summary>
        /// 删除会员消费记录（一个）
        /// </summary>
        /// <returns></returns>
        public int DeleteMemberConsumption(string identityCard)
        {
            #region 定义参数

            // Size is 18 here. ADO.NET sends at most that many characters of a variable-length
            // value, so only the first 18 characters of identityCard reach the WHERE clause.
            SqlParameter paramIdentityCard = new SqlParameter("@IdentityCard", SqlDbType.VarChar, 18);
            // 设置参数值
            paramIdentityCard.Value = identityCard;

            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[]{ paramIdentityCard };

            #endregion

            // 执行删除操作并返回影响行数
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_MC, paramArr);
        }
        #endregion
        #endregion

        #region 会员消费操作
        #region SQL语句
        #region 会员消费

        /// <summary>
        /// 删除会员消费表中全部
        /// </summary>
        private const string SQL_DELETE_MC_ALL = @"DELETE MemberConsumption";

        /// <summary>
        /// 删除一个会员消费表
        /// </summary>
        private const string SQL_DELETE_MC = @"DELETE MemberConsumption WHERE (IdentityCard=@IdentityCard)";

        /// <summary>
        /// 获取会员消费记录
        /// </summary>
        private const string SQL_SELECT_MC = @"SELECT dbo.MemberConsumption.CardID, dbo.MemberConsumption.IdentityCard, 
      dbo.MemberConsumption.Fraction, dbo.MemberConsumption.ConsumptionID, dbo.MemberConsumption.Consumption, dbo.Consumption.PayDate 
      FROM dbo.Consumption RIGHT OUTER JOIN    dbo.MemberConsumption ON  dbo.Consumption.ID = dbo.MemberConsumption.ConsumptionID 
       WHERE (IdentityCard=@IdentityCard and CardID=@CardID) order by dbo.Consumption.PayDate desc ";

        /// <summary>
        /// 按日期范围获取会员消费记录
        /// </summary>
        private const string SQL_SELECT_MC_DATE = @"SELECT      (select  top 1 Name from BaseInfo where BaseInfo.Code=ItemFees.PayWay and BaseInfo.NodeType = 'JS' ) as PayWayName,
                                                      MemberConsumption.CardID, MemberConsumption.IdentityCard, 
                                                      MemberConsumption.Fraction, MemberConsumption.ConsumptionID, MemberConsumption.Consumption, ItemFees.PayDate 
                                                      FROM ItemFees RIGHT OUTER JOIN    MemberConsumption ON  ItemFees.ID = MemberConsumption.ConsumptionID 
                                           WHERE (IdentityCard=@IdentityCard and CardID=@CardID and ItemFees.PayDate >='{0}' and ItemFees.PayDate <='{1}') order by ItemFees.PayDate desc ";

        /// <summary>
        /// 会员消费详细
        /// </summary>
        private const string SQL_SELECT_MC_CON = @"SELECT * FROM MemberConsumption WHERE (ConsumptionID=@ConsumptionID)";

        /// <summary>
        /// 插入会员消费记录
        /// </summary>
        private const string SQL_INSERT_MC = @"INSERT INTO MemberConsumption(CardID,IdentityCard,Fraction,ConsumptionID,Consumption) VALUES(@CardID,@IdentityCard,@Fraction,@ConsumptionID,@Consumption)";

        /// <summary>
        /// 退货使用
        /// </summary>
        private const string SQL_EDIT_MC = @"UPDATE  MemberConsumption  SET Fraction=Fraction-@Fraction,Consumption=Consumption-@Consumption where  ConsumptionID=@ConsumptionID";

        #endregion
        #endregion
        #endregion

        #region 会员卡操作


        #region 方法
        /// <summary>
        /// 查询固定电话
        /// </summary>
        private const string SQL_SELECT_PHONE = @"SELECT Birthday=case Birthday when '1753-01-01 00:00:00.000' then '' else cast( year(Birthday) as varchar (4) )+'-'+ cast( month(Birthday) as varchar (2))+ '-'+ cast( day(Birthday) as varchar (2))  end ,
                                                             LoginDate=case LoginDate when '1753-01-01 00:00:00.000' then '' else cast( year(LoginDate) as varchar (4) )+'-'+ cast( month(LoginDate) as varchar (2))+ '-'+ cast( day(LoginDate) as varchar (2))  end ,
                                                             StateChangeDate=case StateChangeDate when '1753-01-01 00:00:00.000' then '' else cast( year(StateChangeDate) as varchar (4) )+'-'+ cast( month(StateChangeDate) as varchar (2))+ '-'+ cast( day(StateChangeDate) as varchar (2))  end ,
                                                             Sex=case Sex when 0 then '女' else '男'  end,
                                                              CardState=case CardState when 1 then '挂失' when '2' then '注销' else '正常'  end,
                                                             ID,Name,IdentityCard,Telephone,Mobilephone,Address,IsEffective,Cash,Fraction,Discount,Remarks,Worker 
                                                     FROM MemberCard WHERE Telephone=@Telephone ";
        /// <summary>
        /// 查询移动电话
        /// </summary>
        private const string SQL_SELECT_MOBILEPHONE = @"SELECT Birthday=case Birthday when '1753-01-01 00:00:00.000' then '' else cast( year(Birthday) as varchar (4) )+'-'+ cast( month(Birthday) as varchar (2))+ '-'+ cast( day(Birthday) as varchar (2))  end ,
                                                             LoginDate=case LoginDate when '1753-01-01 00:00:00.000' then '' else cast( year(LoginDate) as varchar (4) )+'-'+ cast( month(LoginDate) as varchar (2))+ '-'+ cast( day(LoginDate) as varchar (2))  end ,
                                                             StateChangeDate=case StateChangeDate when '1753-01-01 00:00:00.000' then '' else cast( year(StateChangeDate) as varchar (4) )+'-'+ cast( month(StateChangeDate) as varchar (2))+ '-'+ cast( day(StateChangeDate) as varchar (2))  end ,
                                                             Sex=case Sex when 0 then '女' else '男'  end,
                                                              CardState=case CardState when 1 then '挂失' when '2' then '注销' else '正常'  end,
                                                             ID,Name,IdentityCard,Telephone,Mobilephone,Address,IsEffective,Cash,Fraction,Discount,Remarks,Worker 
                                                     FROM MemberCard WHERE Mobilephone=@Mobilephone ";

        /// <summary>
        /// 查询会员卡
        /// </summary>
        private const string SQL_FIND_NAME = @"SELECT Birthday=case Birthday when '1753-01-01 00:00:00.000' then '' else cast( year(Birthday) as varchar (4) )+'-'+ cast( month(Birthday) as varchar (2))+ '-'+ cast( day(Birthday) as varchar (2))  end ,
                                                             LoginDate=case LoginDate when '1753-01-01 00:00:00.000' then '' else cast( year(LoginDate) as varchar (4) )+'-'+ cast( month(LoginDate) as varchar (2))+ '-'+ cast( day(LoginDate) as varchar (2))  end ,
                                                             StateChangeDate=case StateChangeDate when '1753-01-01 00:00:00.000' then '' else cast( year(StateChangeDate) as varchar (4) )+'-'+ cast( month(StateChangeDate) as varchar (2))+ '-'+ cast( day(StateChangeDate) as varchar (2))  end ,
                                                             Sex=case Sex when 0 then '女' else '男'  end,
                                                              CardState=case CardState when 1 then '挂失' when '2' then '注销' else '正常'  end,
                                                             ID,Name,IdentityCard,Telephone,Mobilephone,Address,IsEffective,Cash,Fraction,Discount,Remarks,Worker 
                                                     FROM MemberCard WHERE Name like '%' + @Name + '%' ";

        /// <summary>
        /// 会员卡积分归零
        /// </summary>
        private const string SQL_CLEAR_FUNCTION = @"UPDATE  MemberCard  SET Fraction=0";
        #endregion

        /// <summary>
        /// 获取身份证编号最大的会员
        /// </summary>
        private const string SQL_SELECT_MAX_ICID = @"SELECT top 1 IdentityCard FROM MemberCard where IdentityCard like @Pres + '%' order by IdentityCard desc";

        /// <summary>
        /// 修改会员身份证
        /// </summary>
        /// <param name="curIdentityID"></param>
        /// <param name="newIdentityID"></param>
        /// <returns></returns>
        public int UpdateIdentityCard(string curIdentityID, string newIdentityID)
        {
            // retV keeps the MemberCard row count, and it is the only count this method returns.
            int retV = 0;
            // The card row is changed first because its result decides whether the other tables
            // are touched at all. The match is exact equality on the current value.
            string curSql = @"update MemberCard set IdentityCard=@NewIdentityID where IdentityCard=@CurIdentityID";

            // Each statement gets a fresh parameter array from GetIdentityParamArr, because
            // ADO.NET lets a SqlParameter sit in only one command's collection at a time.
            retV = SQLHelper.ExecuteNonQuery(CommandType.Text, curSql, GetIdentityParamArr(curIdentityID, newIdentityID));

            // If no card had curIdentityID, retV is 0 and none of the related tables change. This
            // keeps consumption, top-up and patient rows from being moved to an identity card no
            // card owns.
            if (retV > 0)
            {
                // Moves the consumption rows to the new value so that the lookups by identity card
                // and CardID keep finding them.
                curSql = @"update MemberConsumption set IdentityCard=@NewIdentityID where IdentityCard=@CurIdentityID";
                SQLHelper.ExecuteNonQuery(CommandType.Text, curSql, GetIdentityParamArr(curIdentityID, newIdentityID));

                // Moves the top-up history so that GetMemberFillCashByIdentity and the join in
                // SQL_USER_FILL_MFC still link it to the card.
                curSql = @"update MemberFillCash set IdentityCard=@NewIdentityID where IdentityCard=@CurIdentityID";
                SQLHelper.ExecuteNonQuery(CommandType.Text, curSql, GetIdentityParamArr(curIdentityID, newIdentityID));

                // PatientInfo stores the same value in its PersonID column, so patient rows are
                // matched and rewritten through that column.
                curSql = @"update PatientInfo set PersonID=@NewIdentityID where PersonID=@CurIdentityID";
                // The counts from the three follow-up updates are not checked or added to retV.
                SQLHelper.ExecuteNonQuery(CommandType.Text, curSql, GetIdentityParamArr(curIdentityID, newIdentityID));
            }

            // A return of 1 only means the card row changed. It stays 1 even when no consumption,
            // top-up or patient rows existed.
            return retV;
        }

        /// <summary>
        /// 构造修改身份证使用的参数数组
        /// </summary>
        /// <param name="curIdentityID"></param>
        /// <param name="newIdentityID"></param>
        /// <returns></returns>
        private SqlParameter[] GetIdentityParamArr(string curIdentityID, string newIdentityID)
        {
            // Both values are sent as VarChar(20), and null becomes an empty string. Each call
            // creates new objects, which is what lets UpdateIdentityCard run four statements with
            // them.
            SqlParameter paramNew = new SqlParameter("@NewIdentityID", SqlDbType.VarChar, 20);
            paramNew.Value = newIdentityID ?? string.Empty;

            SqlParameter paramCur = new SqlParameter("@CurIdentityID", SqlDbType.VarChar, 20);
            paramCur.Value = curIdentityID ?? string.Empty;

            // The statements bind by name, so the order of the two parameters in the array does
            // not matter.
            return new SqlParameter[] { paramNew, paramCur };
        }

        /// <summary>
        /// 获取身份证编号最大的会员
        /// </summary>
        /// <returns></returns>
        public DataTable GetMemberIdentityCardMaxID(string pres)
        {
            // Picks the largest IdentityCard by string order among the codes starting with pres.
            // With 'A0009' and 'A0010', prefix 'A' returns 'A0010'. String order matches numeric
            // order only for equal-length codes; 'A9' sorts above 'A10'. The result has zero or
            // one row, and a null pres becomes '' so it matches every card.
            SqlParameter paramPres = new SqlParameter("@Pres", SqlDbType.VarChar, 20);

            // 设置参数值
            paramPres.Value = pres ?? string.Empty;

            // Runs SQL_SELECT_MAX_ICID with the prefix parameter and returns its DataTable.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_MAX_ICID, new SqlParameter[] { paramPres });
        }


        /// <summary>
        /// 会员卡积分归零
        /// </summary>
        /// <returns></returns>
        public DataTable MemberCardClearFraction()
        {
            // SQL_CLEAR_FUNCTION has no WHERE clause, so every card's Fraction becomes 0. The
            // statement runs through ExecuteDataTable, so the caller gets no affected-row count.
            return SQLHelper.ExecuteDataTable(SQL_CLEAR_FUNCTION);
        }

        /// <summary>
        /// 按姓名模糊查询会员卡
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataTable GetMemberCardByDrugName(string name)
        {
            // SQL_FIND_NAME wraps the value in '%' on both sides, so this is a contains match: "b"
            // finds "abc". A null or empty name matches every non-null Name. The value is sent as
            // VarChar(20).
            SqlParameter paramName = new SqlParameter("@Name", SqlDbType.VarChar, 20);

            // 设置参数值
            paramName.Value = name ?? string.Empty;

            // Runs SQL_FIND_NAME and returns every matching card with the shared display columns.
            return SQLHelper.ExecuteDataTable(SQL_FIND_NAME, new SqlParameter[] { paramName });
        }

        /// <summary>
        /// 通过固定电话获得会员卡
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public DataTable GetMemberCardByPhone(string phone)
        {
            #region 定义参数

            // The value is sent as VarChar(16) and matched exactly against Telephone, so no
            // partial or pattern matching happens.
            SqlParameter paramTelephone = new SqlParameter("@Telephone", SqlDbType.VarChar, 16);

            // 设置参数值
            paramTelephone.Value = phone;

            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[] { paramTelephone };

            #endregion

            // 执行查询并返回结果
            return SQLHelper.ExecuteDataTable(SQL_SELECT_PHONE, paramArr);
        }

        /// <summary>
        /// 通过移动电话获得会员卡
        /// </summary>
        /// <param name="mobilephone"></param>
        /// <returns></returns>
        public DataTable GetMemberCardByMobilephone(string mobilephone)
        {
            #region 定义参数

            // The value is sent as VarChar(16) and matched exactly against Mobilephone.
            SqlParameter paramMobilephone = new SqlParameter("@Mobilephone", SqlDbType.VarChar, 16);

            // 设置参数值
            paramMobilephone.Value = mobilephone;

            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[] { paramMobilephone };

            #endregion

            // 执行查询并返回结果
            return SQLHelper.ExecuteDataTable(SQL_SELECT_MOBILEPHONE, paramArr);
        }

        /// <summary>
        /// 会员卡统计
        /// </summary>
        /// <returns></returns>
        public DataTable GetMemberCardsStateInfo()
        {
            // Groups on the raw CardState and only then computes the label. Several raw codes that
            // fall to the fallback label therefore come back as separate rows with the same label,
            // each carrying its own count. count(IdentityCard) leaves out cards whose IdentityCard
            // is NULL.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_MEMBER_INFO);
        }

        /// <summary>
        /// 查询指定积分用户
        /// </summary>
        /// <param name="fraction"></param>
        /// <returns></returns>
        public DataTable GetMemberAutoFraction(float fraction)
        {
            #region 定义参数

            // SqlDbType.Float is SQL Server's 8-byte float, so the C# float is widened. The
            // comparison is inclusive: 100 returns cards with Fraction 100 and 250 but not 99.5.
            SqlParameter paramFraction = new SqlParameter("@Fraction", SqlDbType.Float);

            // 设置参数值
            paramFraction.Value = fraction;

            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[] { paramFraction };

            #endregion

            // 执行查询并返回结果
            return SQLHelper.ExecuteDataTable(SQL_SELECT_FRACTION, paramArr);
        }

        /// <summary>
        /// 获取已注销的会员卡
        /// </summary>
        /// <returns></returns>
        public DataTable GetMemberCardLogout()
        {
            // Runs SQL_SELECT_LOGOUT, which takes no parameters.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_LOGOUT);
        }

        /// <summary>
        /// 修改会员卡余额和积分
        /// </summary>
        /// <param name="id"></param>
        /// <param name="identityCard"></param>
        /// <param name="cash"></param>
        /// <param name="fraction"></param>
        /// <returns></returns>
        public int Update(string id, string identityCard, float cash, float fraction)
        {
            #region 定义参数

            // This overload writes the final Cash and Fraction given by the caller into
            // SQL_EDIT_CONSUM. Both id and identityCard must match the same row, or nothing
            // changes and 0 is returned.
            SqlParameter paramID = new SqlParameter("@ID", SqlDbType.VarChar, 20);

            // 设置参数值
            paramID.Value = id;

            // The identity card is sent as VarChar(20) for the second half of the WHERE clause.
            SqlParameter paramIdentityCard = new SqlParameter("@IdentityCard", SqlDbType.VarChar, 20);

            // 设置参数值
            paramIdentityCard.Value = identityCard;

            // The new balance is stored as given; no arithmetic on the old value happens in SQL.
            SqlParameter paramCash = new SqlParameter("@Cash", SqlDbType.Float);

            // 设置参数值
            paramCash.Value = cash;

            // The new points total is stored as given, replacing the old Fraction.
            SqlParameter paramFraction = new SqlParameter("@Fraction", SqlDbType.Float);

            // 设置参数值
            paramFraction.Value = fraction;

            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[] { paramID, paramIdentityCard, paramCash, paramFraction };

            #endregion

            // 执行修改操作并返回影响行数
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_CONSUM, paramArr);
        }

        /// <summary>
        /// 获取全部会员卡
        /// </summary>
        /// <returns></returns>
        public DataTable GetMemberCard()
        {
            // Returns every card with the shared display columns, unfiltered.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ALL);
        }

        /// <summary>
        /// 按条件获取会员卡
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable GetMemberCard(string where)
        {
            // The where text is placed into the statement by string.Format and is not a parameter,
            // so it must be complete SQL syntax as it stands.
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_WHERE, where));
        }

        /// <summary>
        /// 通过ID获得会员卡
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetMemberCardByID(string id)
        {
            #region 定义参数

            // The value is sent as VarChar(20) and matched exactly against ID.
            SqlParameter paramID = new SqlParameter("@ID", SqlDbType.VarChar, 20);

            // 设置参数值
            paramID.Value = id;

            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[] { paramID };

            #endregion

            // 执行查询并返回结果
            return SQLHelper.ExecuteDataTable(SQL_SELECT_ID, paramArr);
        }

        /// <summary>
        /// 通过身份证获得会员卡
        /// </summary>
        /// <param name="identityCard"></param>
        /// <returns></returns>
        public DataTable GetMemberCardByIdentity(string identityCard)
        {
            #region 定义参数

            // The value is sent as VarChar(20) and matched exactly against IdentityCard.
            SqlParameter paramIdentityCard = new SqlParameter("@IdentityCard", SqlDbType.VarChar, 20);

            // 设置参数值
            paramIdentityCard.Value = identityCard;

            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[] { paramIdentityCard };

            #endregion

            // 执行查询并返回结果
            return SQLHelper.ExecuteDataTable(SQL_SELECT_IDENTITYCARD, paramArr);
        }

        /// <summary>
        /// 通过姓名获得会员卡
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataTable GetMemberCardByName(string name)
        {
            // A null name becomes '', which turns the prefix pattern into '%' and returns every
            // card with a non-null Name.
            SqlParameter paramName = new SqlParameter("@Name", SqlDbType.VarChar, 20);

            // 设置参数值
            paramName.Value = name ?? string.Empty;

            // Runs SQL_SELECT_NAME, the starts-with variant. GetMemberCardByDrugName is the
            // contains variant.
            return SQLHelper.ExecuteDataTable(SQL_SELECT_NAME, new SqlParameter[] { paramName });
        }

        /// <summary>
        /// 添加会员卡
        /// </summary>
        /// <param name="memberCard"></param>
        /// <returns></returns>
        public int Insert(MemberCard memberCard)
        {
            // 执行增加操作并返回是否成功
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT, GetParamArr(memberCard));
        }

        /// <summary>
        /// 修改会员卡
        /// </summary>
        /// <param name="memberCard"></param>
        /// <returns></returns>
        public int Update(MemberCard memberCard)
        {
            // 执行修改操作并返回影响行数
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT, GetParamArr(memberCard));
        }

        /// <summary>
        /// 修改会员卡余额（充值、消费使用）
        /// </summary>
        /// <param name="identityCard"></param>
        /// <param name="cash"></param>
        /// <returns></returns>
        public int Update(string identityCard, float cash)
        {
            #region 定义参数

            // Sets Cash to this absolute value on every card with the identity card. Top-up and
            // consumption callers must pass the already computed balance, for example 150 after
            // adding 50 to 100.
            SqlParameter paramCash = new SqlParameter("@Cash", SqlDbType.Float);

            // 设置参数值
            paramCash.Value = cash;

            // Cash is listed first here, but binding is by name, so the order does not matter.
            SqlParameter paramIdentityCard = new SqlParameter("@IdentityCard", SqlDbType.VarChar, 20);

            // 设置参数值
            paramIdentityCard.Value = identityCard;

            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[] { paramCash, paramIdentityCard };

            #endregion

            // 执行修改操作并返回影响行数
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_CASH, paramArr);
        }

        /// <summary>
        /// 修改卡片状态
        /// </summary>
        /// <param name="identityCard"></param>
        /// <param name="isEffective"></param>
        /// <param name="cardState"></param>
        /// <param name="stateChangeDate"></param>
        /// <param name="worker"></param>
        /// <returns></returns>
        public int Update(string identityCard, bool isEffective, char cardState, DateTime stateChangeDate, string worker)
        {
            #region 定义参数

            // The C# bool is sent as a Bit, so true stores 1 and false stores 0 in IsEffective.
            SqlParameter paramIsEffective = new SqlParameter("@IsEffective", SqlDbType.Bit);

            // 设置参数值
            paramIsEffective.Value = isEffective;

            // The identity card is the only key in SQL_EDIT_STATE, so every card row with that
            // value gets the new state.
            SqlParameter paramIdentityCard = new SqlParameter("@IdentityCard", SqlDbType.VarChar, 20);

            // 设置参数值
            paramIdentityCard.Value = identityCard;

            // The char is sent as SqlDbType.Char. Passing '2' makes the card appear in
            // GetMemberCardLogout and gives it the label that SQL_SELECT_ALL reserves for '2'.
            SqlParameter paramCardState = new SqlParameter("@CardState", SqlDbType.Char);

            // 设置参数值
            paramCardState.Value = cardState;

            // Stored as given. The read queries show this date as blank only if it equals the
            // DATETIME minimum.
            SqlParameter paramStateChangeDate = new SqlParameter("@StateChangeDate", SqlDbType.DateTime);

            // 设置参数值
            paramStateChangeDate.Value = stateChangeDate;

            // Records who changed the state; it is sent as VarChar(20).
            SqlParameter paramWorker = new SqlParameter("@Worker", SqlDbType.VarChar, 20);

            // 设置参数值
            paramWorker.Value = worker;

            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[] { paramIsEffective, paramIdentityCard, paramCardState, paramStateChangeDate, paramWorker };

            #endregion

            // 执行修改操作并返回影响行数
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_STATE, paramArr);
        }

        /// <summary>
        /// 删除会员卡（一个）
        /// </summary>
        /// <param name="identityCard"></param>
        /// <returns></returns>
        public int Delete(string identityCard)
        {
            #region 定义参数

            // Like the consumption and top-up deletes, this uses Size 18, so at most 18 characters
            // of identityCard are compared.
            SqlParameter paramIdentityCard = new SqlParameter("@IdentityCard", SqlDbType.VarChar, 18);
            // 设置参数值
            paramIdentityCard.Value = identityCard;

            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[] { paramIdentityCard };

            #endregion

            // 执行删除操作并返回影响行数
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE, paramArr);
        }

        /// <summary>
        /// 删除会员卡（全部）
        /// </summary>
        /// <returns></returns>
        public int Delete()
        {
            // Clears MemberCard only. Top-up and consumption rows stay until their own delete
            // methods run.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_ALL);
        }

        #region 会员充值操作

        /// <summary>
        /// 添加充值记录
        /// </summary>
        /// <param name="memberFillCash"></param>
        /// <returns></returns>
        public int InsertMemberFillCash(Model.MemberFillCash memberFillCash)
        {
            #region 定义参数

            // Each column is copied straight from the model. Surplus is stored as the caller
            // computed it and is not derived from Cash here.
            SqlParameter paramCardID = new SqlParameter("@CardID", SqlDbType.VarChar, 20);

            // 设置参数值
            paramCardID.Value = memberFillCash.CardID;

            SqlParameter paramIdentityCard = new SqlParameter("@IdentityCard", SqlDbType.VarChar, 20);

            // 设置参数值
            paramIdentityCard.Value = memberFillCash.IdentityCard;

            SqlParameter paramCash = new SqlParameter("@Cash", SqlDbType.Float);

            // 设置参数值
            paramCash.Value = memberFillCash.Cash;

            SqlParameter paramSurplus = new SqlParameter("@Surplus", SqlDbType.Float);

            // 设置参数值
            paramSurplus.Value = memberFillCash.Surplus;

            // The model's Date fills FillDate. SQL_SUM_MFC and SQL_USER_FILL_MFC later select rows
            // by its year, month and day.
            SqlParameter paramDate = new SqlParameter("@FillDate", SqlDbType.DateTime);

            // 设置参数值
            paramDate.Value = memberFillCash.Date;

            // The read queries expect Worker to be 'SS' or a one-character prefix followed by a
            // UserInfo ID of up to four characters. Otherwise the name lookup and the 'C' +
            // @Worker filter find nothing.
            SqlParameter paramWorker = new SqlParameter("@Worker", SqlDbType.VarChar, 20);

            // 设置参数值
            paramWorker.Value = memberFillCash.Worker;


            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[]{ paramCardID,paramIdentityCard,paramCash,paramSurplus,paramDate,paramWorker};

            #endregion

            // 执行增加操作并返回是否成功
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT_MFC, paramArr);
        }

        /// <summary>
        /// 通过ID获得会员充值记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetMemberFillCashByID(string id)
        {
            #region 定义参数

            // The value is matched exactly against MemberFillCash.ID, not CardID, and rows come
            // newest first.
            SqlParameter paramID = new SqlParameter("@ID", SqlDbType.VarChar, 20);

            // 设置参数值
            paramID.Value = id;

            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[] { paramID };

            #endregion

            // 执行查询并返回结果
            return SQLHelper.ExecuteDataTable(SQL_SELECT_MFC_ID, paramArr);
        }

        /// <summary>
        /// 获取用户充值金额
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataTable GetUserMemberFillCash(string userid, DateTime date)
        {
            // Sums Cash for rows whose Worker equals userid as given, on the calendar day of date.
            // isnull(..., 0) makes the result a single row with FillCash 0 when nothing matches.
            return SQLHelper.ExecuteDataTable(SQL_SUM_MFC, GetUserDateParamArr(userid, date));
        }

        /// <summary>
        /// 获取用户充值的会员记录
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataTable GetUserFillMemberCash(string userid, DateTime date)
        {
            // Uses the same parameters as GetUserMemberFillCash, but SQL_USER_FILL_MFC compares
            // Worker with 'C' + @Worker.
            return SQLHelper.ExecuteDataTable(SQL_USER_FILL_MFC, GetUserDateParamArr(userid, date));
        }

        /// <summary>
        /// 构造用户和日期参数数组
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        private SqlParameter[] GetUserDateParamArr(string userid, DateTime date)
        {
            // A null userid becomes an empty string, sent as VarChar(20).
            SqlParameter paramWorker = new SqlParameter("@Worker", SqlDbType.VarChar, 20);
            paramWorker.Value = userid ?? string.Empty;

            // The date is split into integer parts so that the queries can compare YEAR, MONTH and
            // DAY of FillDate. Any time of day on date selects the same whole day.
            SqlParameter paramYear = new SqlParameter("@Year", SqlDbType.Int);
            paramYear.Value = date.Year;

            // Month runs from 1 to 12, as returned by DateTime.Month and SQL's MONTH().
            SqlParameter paramMonth = new SqlParameter("@Month", SqlDbType.Int);
            paramMonth.Value = date.Month;

            // Day of the month runs from 1 to 31 and matches DAY(FillDate).
            SqlParameter paramDay = new SqlParameter("@Day", SqlDbType.Int);
            paramDay.Value = date.Day;

            // The four names cover every placeholder in both SQL_SUM_MFC and SQL_USER_FILL_MFC, so
            // both can share this array.
            return new SqlParameter[] { paramWorker, paramYear, paramMonth, paramDay };
        }

        /// <summary>
        /// 通过身份证获得会员充值记录
        /// </summary>
        /// <param name="identityCard"></param>
        /// <returns></returns>
        public DataTable GetMemberFillCashByIdentity(string identityCard)
        {
            #region 定义参数

            // Returns the card's top-ups newest first, with the worker replaced by a display name.
            SqlParameter paramIdentityCard = new SqlParameter("@IdentityCard", SqlDbType.VarChar, 20);

            // 设置参数值
            paramIdentityCard.Value = identityCard;

            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[] { paramIdentityCard };

            #endregion

            // 执行查询并返回结果
            return SQLHelper.ExecuteDataTable(SQL_SELECT_MFC_IDENTITYCARD, paramArr);
        }

        /// <summary>
        /// 删除会员充值记录（一个）
        /// </summary>
        /// <param name="identityCard"></param>
        /// <returns></returns>
        public int DeleteMemberFillCash(string identityCard)
        {
            #region 定义参数

            // Size 18 caps the compared identity card at 18 characters, the same as in the other
            // deletes.
            SqlParameter paramIdentityCard = new SqlParameter("@IdentityCard", SqlDbType.VarChar, 18);
            // 设置参数值
            paramIdentityCard.Value = identityCard;

            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[]{ paramIdentityCard };

            #endregion

            // 执行删除操作并返回影响行数
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_MFC, paramArr);
        }

        /// <summary>
        /// 删除会员充值记录（全部）
        /// </summary>
        /// <returns></returns>
        public int DeleteMemberFillCash()
        {
            // There is no WHERE clause, so every top-up row for every card is removed.
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_DELETE_MFC_ALL);
        }

        #endregion
        #endregion

        #region 会员消费操作

        /// <summary>
        /// 获取会员消费记录
        /// </summary>
        /// <returns></returns>
        public DataTable GetMemberConsumption(string id, string identityCard, DateTime start, DateTime end)
        {
            #region 定义参数

            // start and end go into the SQL text through string.Format, using DateTime's default
            // ToString under the current culture; only CardID and IdentityCard are parameters.
            // Both bounds are inclusive. A row whose ConsumptionID has no ItemFees match has a
            // NULL PayDate and fails the range test. PayWayName comes from the first BaseInfo row
            // with that code and NodeType 'JS'.
            SqlParameter paramID = new SqlParameter("@CardID", SqlDbType.VarChar, 20);
            // 设置参数值
            paramID.Value = id;


            // The parameter array lists IdentityCard before CardID, but binding is by name.
            SqlParameter paramIdentityCard = new SqlParameter("@IdentityCard", SqlDbType.VarChar, 20);
            // 设置参数值
            paramIdentityCard.Value = identityCard;


            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[] { paramIdentityCard, paramID };

            #endregion

            // 执行查询并返回结果
            return SQLHelper.ExecuteDataTable(string.Format(SQL_SELECT_MC_DATE, start, end),paramArr);
        }

        /// <summary>
        /// 获取会员消费记录
        /// </summary>
        /// <returns></returns>
        public DataTable GetMemberConsumption(string id, string identityCard)
        {
            #region 定义参数

            // SQL_SELECT_MC right-joins Consumption, so member consumption rows with no matching
            // Consumption row still return, with a NULL PayDate. SQL Server sorts NULL lowest, so
            // those rows come last under DESC.
            SqlParameter paramID = new SqlParameter("@CardID", SqlDbType.VarChar, 20);
            // 设置参数值
            paramID.Value = id;


            // Both the identity card and the card ID must match for a row to be returned.
            SqlParameter paramIdentityCard = new SqlParameter("@IdentityCard", SqlDbType.VarChar, 20);
            // 设置参数值
            paramIdentityCard.Value = identityCard;


            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[] { paramID, paramIdentityCard };

            #endregion

            // 执行查询并返回结果
            return SQLHelper.ExecuteDataTable(SQL_SELECT_MC,paramArr);
        }

        /// <summary>
        /// 通过消费ID，获取会员消费记录
        /// </summary>
        /// <returns></returns>
        public DataTable GetMemberConsumption(string consumptionID)
        {
            #region 定义参数

            // Returns every column of every MemberConsumption row for this consumption ID.
            // ConsumptionID is sent as VarChar(18).
            SqlParameter paramConsumptionID = new SqlParameter("@ConsumptionID", SqlDbType.VarChar, 18);

            // 设置参数值
            paramConsumptionID.Value = consumptionID;


            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[] { paramConsumptionID };

            #endregion

            // 执行查询并返回结果
            return SQLHelper.ExecuteDataTable(SQL_SELECT_MC_CON, paramArr);
        }

        /// <summary>
        /// 添加消费记录
        /// </summary>
        /// <param name="memberConsumption"></param>
        /// <returns></returns>
        public int Insert(MemberConsumption memberConsumption)
        {
            // 执行增加操作并返回是否成功
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_INSERT_MC, GetParamArr(memberConsumption));
        }

        /// <summary>
        /// 退货使用
        /// </summary>
        /// <param name="consumption"></param>
        /// <returns></returns>
        public int ReturnMemberConsumption(string consumptionID, float fraction, float consumption)
        {
            #region 定义参数

            // SQL_EDIT_MC subtracts from the stored values instead of overwriting them. A row with
            // Fraction 50 and Consumption 200 returned with 10 and 40 becomes 40 and 160, and a
            // second call subtracts again.
            SqlParameter paramFraction = new SqlParameter("@Fraction", SqlDbType.Float);

            // 设置参数值
            paramFraction.Value = fraction;

            // Every MemberConsumption row with this ConsumptionID is reduced, not just one.
            SqlParameter paramConsumptionID = new SqlParameter("@ConsumptionID", SqlDbType.VarChar, 18);

            // 设置参数值
            paramConsumptionID.Value = consumptionID;

            // The amount is sent as an 8-byte SQL float and subtracted from Consumption.
            SqlParameter paramConsumption = new SqlParameter("@Consumption", SqlDbType.Float);

            // 设置参数值
            paramConsumption.Value = consumption;


            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[] { paramFraction, paramConsumptionID, paramConsumption };

            #endregion

            // 执行修改操作并返回影响行数
            return SQLHelper.ExecuteNonQuery(CommandType.Text, SQL_EDIT_MC, paramArr);
        }

        #endregion

        #region 参数赋值
        /// <summary>
        /// 构造参数数组
        /// </summary>
        /// <param name="memberCard"></param>
        /// <returns></returns>
        private SqlParameter[] GetParamArr(MemberCard memberCard)
        {
            #region 定义参数

            // Builds the parameters shared by Insert(MemberCard) and Update(MemberCard). The names
            // must cover every placeholder in both SQL_INSERT and SQL_EDIT.
            SqlParameter paramID = new SqlParameter("@ID", SqlDbType.VarChar, 20);

            // 设置参数值
            paramID.Value = memberCard.Id;

            SqlParameter paramName = new SqlParameter("@Name", SqlDbType.VarChar, 20);

            // 设置参数值
            paramName.Value = memberCard.Name;

            // Sent as a Bit. The read queries show 0 with one label and any other value with the
            // second.
            SqlParameter paramSex = new SqlParameter("@Sex", SqlDbType.Bit);

            // 设置参数值
            paramSex.Value = memberCard.Sex;

            // A Birthday equal to the DATETIME minimum is stored as is and shown as an empty
            // string by the read queries.
            SqlParameter paramBirthday = new SqlParameter("@Birthday", SqlDbType.DateTime);

            // 设置参数值
            paramBirthday.Value = memberCard.Birthday;

            // Besides being written, this value is the WHERE key of SQL_EDIT, so
            // Update(MemberCard) changes the row whose identity card equals the model's.
            SqlParameter paramIdentityCard = new SqlParameter("@IdentityCard", SqlDbType.VarChar, 20);

            // 设置参数值
            paramIdentityCard.Value = memberCard.IdentityCard;

            // Telephone is sent as VarChar(16), the same size GetMemberCardByPhone uses for its
            // exact match.
            SqlParameter paramTelephone = new SqlParameter("@Telephone", SqlDbType.VarChar, 16);

            // 设置参数值
            paramTelephone.Value = memberCard.Telephone;

            // Mobilephone is sent as VarChar(16), matching the size in GetMemberCardByMobilephone.
            SqlParameter paramMobilephone = new SqlParameter("@Mobilephone", SqlDbType.VarChar, 16);

            // 设置参数值
            paramMobilephone.Value = memberCard.Mobilephone;

            // Address is sent as VarChar(30), so at most 30 characters are sent.
            SqlParameter paramAddress = new SqlParameter("@Address", SqlDbType.VarChar, 30);

            // 设置参数值
            paramAddress.Value = memberCard.Address;

            // IsEffective is sent as a Bit; Update(identityCard, isEffective, ...) writes the same
            // column.
            SqlParameter paramIsEffective = new SqlParameter("@IsEffective", SqlDbType.Bit);

            // 设置参数值
            paramIsEffective.Value = memberCard.IsEffective;

            // The balance is stored as the model holds it; it is not derived here.
            SqlParameter paramCash = new SqlParameter("@Cash", SqlDbType.Float);

            // 设置参数值
            paramCash.Value = memberCard.Cash;

            // The points total is stored as the model holds it.
            SqlParameter paramFraction = new SqlParameter("@Fraction", SqlDbType.Float);

            // 设置参数值
            paramFraction.Value = memberCard.Fraction;

            // Discount is sent as SmallInt and is read back untouched in the display columns.
            SqlParameter paramDiscount = new SqlParameter("@Discount", SqlDbType.SmallInt);

            // 设置参数值
            paramDiscount.Value = memberCard.Discount;

            // A LoginDate equal to the DATETIME minimum is shown blank by the read queries.
            SqlParameter paramLoginDate = new SqlParameter("@LoginDate", SqlDbType.DateTime);

            // 设置参数值
            paramLoginDate.Value = memberCard.LoginDate;

            // The same blank rendering applies to StateChangeDate.
            SqlParameter paramStateChangeDate = new SqlParameter("@StateChangeDate", SqlDbType.DateTime);

            // 设置参数值
            paramStateChangeDate.Value = memberCard.StateChangeDate;

            // Remarks is sent as VarChar(100), so at most 100 characters are sent.
            SqlParameter paramRemarks = new SqlParameter("@Remarks", SqlDbType.VarChar, 100);

            // 设置参数值
            paramRemarks.Value = memberCard.Remarks;

            // Worker is sent as VarChar(20) and recorded with the card.
            SqlParameter paramWorker = new SqlParameter("@Worker", SqlDbType.VarChar, 20);

            // 设置参数值
            paramWorker.Value = memberCard.Worker;

            // Sent as Char. The read queries map 1 and '2' to their own labels and any other value
            // to the third.
            SqlParameter paramCardState = new SqlParameter("@CardState", SqlDbType.Char);

            // 设置参数值
            paramCardState.Value = memberCard.CardState;

            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[]{ paramID, paramName, paramSex, paramBirthday, paramIdentityCard, paramTelephone, paramMobilephone, paramAddress, 
                                                         paramIsEffective, paramCash, paramFraction, paramDiscount, paramLoginDate, paramStateChangeDate, paramRemarks,
                                                         paramWorker,paramCardState};

            #endregion
            // The array order follows the INSERT column list, but binding is by name.
            return paramArr;
        }

        /// <summary>
        /// 构造参数数组
        /// </summary>
        /// <param name="memberConsumption"></param>
        /// <returns></returns>
        private SqlParameter[] GetParamArr(MemberConsumption memberConsumption)
        {
            #region 定义参数

            // Builds the five parameters named in SQL_INSERT_MC; each value is taken from the
            // model unchanged.
            SqlParameter paramCardID = new SqlParameter("@CardID", SqlDbType.VarChar, 20);

            // 设置参数值
            paramCardID.Value = memberConsumption.CardID;

            // The identity card is stored in the consumption row, so UpdateIdentityCard can later
            // rewrite it there.
            SqlParameter paramIdentityCard = new SqlParameter("@IdentityCard", SqlDbType.VarChar, 20);

            // 设置参数值
            paramIdentityCard.Value = memberConsumption.IdentityCard;

            // The points amount is stored as given, and ReturnMemberConsumption later subtracts
            // from it.
            SqlParameter paramFraction = new SqlParameter("@Fraction", SqlDbType.Float);

            // 设置参数值
            paramFraction.Value = memberConsumption.Fraction;

            // Sent as VarChar(18), the same size used when the row is later looked up or reduced
            // by ConsumptionID.
            SqlParameter paramConsumptionID = new SqlParameter("@ConsumptionID", SqlDbType.VarChar, 18);

            // 设置参数值
            paramConsumptionID.Value = memberConsumption.ConsumptionID;

            // The consumption amount is stored as given, and returns subtract from it later.
            SqlParameter paramConsumption = new SqlParameter("@Consumption", SqlDbType.Float);

            // 设置参数值
            paramConsumption.Value = memberConsumption.Consumption;
            // 定义一个SqlParameter集合以便于使用编程方式添加参数
            SqlParameter[] paramArr = new SqlParameter[] { paramCardID, paramIdentityCard, paramFraction, paramConsumptionID, paramConsumption };

            #endregion
            // The order here follows SQL_INSERT_MC's column list, but binding is by name.
            return paramArr;
        }
        #endregion
    }
}
