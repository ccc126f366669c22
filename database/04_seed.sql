-- Rows a fresh installation needs.
-- BaseInfo fixed codes: the four rows of BaseInfoDal.Init (现金 000001 and 诊疗卡 000002 are the POS's fixed pay ways,
-- 000000 未分类 the blank category) and the price type 000001 零售价 (the batch's default PriceCode, hidden by SQL_SELECT_JG).
INSERT INTO BaseInfo(MdsType,NodeType,Code,Name,ChsCode) VALUES('C','JS','000001','现金','XJ')
INSERT INTO BaseInfo(MdsType,NodeType,Code,Name,ChsCode) VALUES('C','JS','000002','诊疗卡','HYK')
INSERT INTO BaseInfo(MdsType,NodeType,Code,Name,ChsCode) VALUES('X','FL','000000','未分类','WFL')
INSERT INTO BaseInfo(MdsType,NodeType,Code,Name,ChsCode) VALUES('Z','FL','000000','未分类','WFL')
INSERT INTO BaseInfo(MdsType,NodeType,Code,Name,ChsCode) VALUES('C','JG','000001','零售价','LSJ')
GO
-- Default account and role, as SysManageFCD.InitDataBase makes them: Admin / 111111 (stored as SecurityDES.ConvertSecString), role 0 has every right in code.
INSERT INTO UserInfo(ID,Name,Password,RoleID,IsEffective,UserType,SubjectTypeCode) VALUES(0,'Admin','cGakD0J3acxDNHqpa3KTGg==',0,1,0,NULL)
INSERT INTO Role(ID,Name) VALUES(0,'超级管理员')
GO
-- Settings read by SysDispositionFCD: KeyCode = the property name, Value as text.
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(1,'DBVersion','数据库版本','1.00')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(2,'DBType','数据库类型','Computers')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(3,'IsSysDB','系统演示数据库','false')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(4,'RHPS_MinVer','最低程序版本','0.00')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(5,'ReportPrinter','报表打印机','默认打印机')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(6,'A4_RawKind','报表纸张类型','-1')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(7,'OutStorageSellReport','出库计入销售统计','false')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(8,'IsPayDiscount','结算时打折','false')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(9,'IsFillCash','会员卡充值消费','false')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(10,'IsSellerTogether','收银员合并','false')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(11,'InCountTogether','入库数量合并','false')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(12,'ChsCodeLike','简码模糊查询','false')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(13,'BackUpPathIs','自动备份','false')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(14,'BackUpTimeIs','定时备份','false')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(15,'BackUpPath','备份路径','')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(16,'BackUpTime','备份时间','02:00')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(17,'BackUpLastTime','上次备份时间','2000-01-01 00:00')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(18,'BackUpPerDay','备份间隔天数','1')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(19,'BackUpFileMax','备份文件数','30')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(20,'EffectiveDay','近效期天数','90')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(21,'UnSelledDay','滞销天数','90')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(22,'ReturnBase','积分返款基数','100')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(23,'MdcInCome','西药利润系数','1.00')
INSERT INTO SysDisposition(ID,KeyCode,Name,Value) VALUES(24,'MdcChsInCome','中药利润系数','1.00')
GO
-- Permission tree. [Key] = the PermissionConst property. A root (group) code has 2 digits; a right is its root + 2 digits.
-- In the two groups split by medicine kind (11 库存管理, 14 销售) a right is stored once per kind with the prefix X (西药)
-- or Z (中药) before the 4 digits: callers read them with GetRolePermissionSubCode(role,"X11"/"Z11"/"X14"/"Z14") and
-- compare Code.Substring(1,4) with PermissionConst. So the sub items of root R are the codes longer than 2 whose last 4
-- characters begin with R.
-- 01 系统管理 (SysManage.cs: sub codes "01", compared whole)
INSERT INTO Permission(Code,Name,[Key]) VALUES('01','系统管理','SysManage')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0101','初始化数据','SysManage_Init')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0102','整理数据','SysManage_Adjust')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0103','数据备份','SysManage_BackUp')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0104','数据库优化','SysManage_Optimize')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0105','数据还原','SysManage_Restore')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0106','清理数据','SysManage_Clear')
-- 02 会员管理 (MemberCardFrm, SellMedicine: sub codes "02", compared whole)
INSERT INTO Permission(Code,Name,[Key]) VALUES('02','会员管理','Member')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0201','查看','Member_View')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0202','修改','Member_Edit')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0203','删除','Member_Delete')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0204','启用','Member_Effective')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0205','充值','Member_Fill')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0206','办卡','Member_Login')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0207','注销','Member_Logout')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0208','挂失','Member_Lost')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0209','返款','Member_ReturnMoney')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0210','导出Excel','Member_ToExcel')
-- 03 基础信息
INSERT INTO Permission(Code,Name,[Key]) VALUES('03','基础信息','BaseInfo')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0301','查看','BaseInfo_View')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0302','添加','BaseInfo_Add')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0303','修改','BaseInfo_Edit')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0304','删除','BaseInfo_Delete')
-- 04 进货计划
INSERT INTO Permission(Code,Name,[Key]) VALUES('04','进货计划','InterPlan')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0401','查看','InterPlan_View')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0402','添加','InterPlan_Add')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0403','修改','InterPlan_Edit')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0404','删除','InterPlan_Delete')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0405','导出Excel','InterPlan_Excel')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0406','报表','InterPlan_Report')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0407','系统生成计划','InterPlan_Sys')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0408','查询','InterPlan_Find')
-- 05 药品入库
INSERT INTO Permission(Code,Name,[Key]) VALUES('05','药品入库','InStorage')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0501','查看','InStorage_View')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0502','添加','InStorage_Add')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0503','修改','InStorage_Edit')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0504','删除','InStorage_Delete')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0505','导出Excel','InStorage_Excel')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0506','入库','InStorage_Item')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0507','导入计划','InStorage_Load')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0508','生成药品库','InStorage_CreateDB')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0509','查询','InStorage_Find')
-- 06 库存盘点
INSERT INTO Permission(Code,Name,[Key]) VALUES('06','库存盘点','CheckStorage')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0601','盘点','CheckStorage_Check')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0602','导出Excel','CheckStorage_Excel')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0603','查询','CheckStorage_Find')
-- 07 药品养护
INSERT INTO Permission(Code,Name,[Key]) VALUES('07','药品养护','Maintenance')
-- 08 药品出库
INSERT INTO Permission(Code,Name,[Key]) VALUES('08','药品出库','OutStorage')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0801','查询','OutStorage_Find')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0802','出库','OutStorage_Out')
-- 09 统计报表
INSERT INTO Permission(Code,Name,[Key]) VALUES('09','统计报表','Report')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0901','查看','Report_View')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0902','常用报表','Report_Common')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0903','GSP报表','Report_GSP')
INSERT INTO Permission(Code,Name,[Key]) VALUES('0904','门诊报表','Report_Hospital')
-- 10 发药, 12 药品发药
INSERT INTO Permission(Code,Name,[Key]) VALUES('10','发药','Take')
INSERT INTO Permission(Code,Name,[Key]) VALUES('12','药品发药','TakeMdc')
-- 11 库存管理 (StorageManage / StorageChsManage: sub codes "X11"/"Z11"; PermissionConst holds the 4 digits)
INSERT INTO Permission(Code,Name,[Key]) VALUES('11','库存管理','MdcRoom')
INSERT INTO Permission(Code,Name,[Key]) SELECT K.P+R.Code, K.N+R.Name, R.[Key] FROM
 (SELECT 'X' AS P,'西药' AS N UNION ALL SELECT 'Z','中药') AS K,
 (SELECT '1101' AS Code,'查看' AS Name,'MdcRoom_View' AS [Key] UNION ALL SELECT '1102','添加','MdcRoom_Add'
  UNION ALL SELECT '1103','修改','MdcRoom_Edit' UNION ALL SELECT '1104','删除','MdcRoom_Delete'
  UNION ALL SELECT '1105','报表','MdcRoom_Report' UNION ALL SELECT '1106','导出Excel','MdcRoom_Excel'
  UNION ALL SELECT '1107','报损','MdcRoom_Scarps' UNION ALL SELECT '1108','查询','MdcRoom_Find'
  UNION ALL SELECT '1109','盘点','MdcRoom_Check' UNION ALL SELECT '1110','出库','MdcRoom_Out'
  UNION ALL SELECT '1111','批次管理','MdcRoom_BatchMng' UNION ALL SELECT '1112','查看进价','MdcRoom_InPrice'
  UNION ALL SELECT '1113','查看售价','MdcRoom_OutPrice' UNION ALL SELECT '1114','购销存登记卡','MdcRoom_InOutCard'
  UNION ALL SELECT '1115','入库报表','MdcRoom_InStgReport' UNION ALL SELECT '1116','价格标签','MdcRoom_PriceTag') AS R
-- 14 销售 (SellMedicine: sub codes "X14"/"Z14"; any row grants Sell; PermissionConst holds the 4 digits)
INSERT INTO Permission(Code,Name,[Key]) VALUES('14','销售','SellOut')
INSERT INTO Permission(Code,Name,[Key]) SELECT K.P+R.Code, K.N+R.Name, R.[Key] FROM
 (SELECT 'X' AS P,'西药' AS N UNION ALL SELECT 'Z','中药') AS K,
 (SELECT '1400' AS Code,'销售' AS Name,'Sell' AS [Key] UNION ALL SELECT '1401','退药','SellOut_Return'
  UNION ALL SELECT '1402','查询','Sell_Find' UNION ALL SELECT '1403','修改价格','Sell_EditPrice'
  UNION ALL SELECT '1404','拆零','Sell_EditFraction' UNION ALL SELECT '1405','报损','Sell_Scarps'
  UNION ALL SELECT '1406','打折','Sell_Discount') AS R
GO
