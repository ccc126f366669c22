/*
 * Resets or trims the database by calling the business-logic objects held in the fields below, one
 * object per table group, in a fixed order. InitDataBase deletes their records and then inserts
 * one default user and one default role. ClearData deletes business records and calls AdjustData
 * on the two stock objects, with no backup step. AdjustData runs a similar set of deletes, but
 * first calls DropCurBatch and BackUpCurBatch on chosen objects, and afterwards calls
 * RestoreCurBatch and a final DropCurBatch on them. All three methods run synchronously, report
 * fixed percentages through PercentCompleting, and have no exception handling, so any failing call
 * ends the method there.
 */
using CalmeVik.BRIMETEC.BLL;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Model;
namespace CalmeVik.BRIMETEC.Facade
{
    //系统管理业务处理
   public class SysManageFCD
   {
       /// <summary>
       /// The handler receives a whole-number percentage. Each method below passes hand-picked
       /// milestones rising from 0, not a value computed from the work done.
       /// </summary>
       public delegate void PercentCompleteEventHandler(int Percent);//数据库处理完成百分比。
       /// <summary>
       /// Starting with an empty delegate means the event always has an invocation list, so raising
       /// it with no subscribers does not throw a NullReferenceException. Handlers run on the
       /// calling thread between database calls, so a slow handler delays the reset itself.
       /// </summary>
       public event PercentCompleteEventHandler PercentCompleting = delegate { };

       /// <summary>
       /// Each SysManageFCD instance creates its own set of business objects when it is
       /// constructed. The methods below share these objects rather than creating new ones per
       /// call.
       /// </summary>
       private BaseInfoBLL baseInfoBLL = new BaseInfoBLL();
       private ConsumptionBLL consumptionBLL = new ConsumptionBLL();
       private ConsumptionPayBLL consumptionPayBLL = new ConsumptionPayBLL();
       private InChsStorageBLL inChsStorageBLL = new InChsStorageBLL();
       private InChsStorageHistoryBLL inChsStorageHistoryBLL = new InChsStorageHistoryBLL();
       private InStorageHistoryBLL inStorageHistoryBLL = new InStorageHistoryBLL();
       private InStorageBLL inStorageBLL = new InStorageBLL();
       private InterChsPlanBLL interChsPlanBLL = new InterChsPlanBLL();
       private InterPlanBLL interPlanBLL = new InterPlanBLL();
       private MdcBatchBLL mdcBatchBLL = new MdcBatchBLL();
       private MdcChsBatchBLL mdcChsBatchBLL = new MdcChsBatchBLL();
       private MdcChsRoomBLL mdcChsRoomBLL = new MdcChsRoomBLL();
       private MdcRoomBLL mdcRoomBLL = new MdcRoomBLL();
       private MemberCardBLL memberCardBLL = new MemberCardBLL();
       private RetailChsBLL retailChsBLL = new RetailChsBLL();
       private RetailBLL retailBLL = new RetailBLL();
       private ReturnedMedicineBLL returnedMedicineBLL = new ReturnedMedicineBLL();
       private RoleBLL roleBLL = new RoleBLL();
       private UserBLL userBLL = new UserBLL();
       private OutContactShopBLL outContactShopBLL = new OutContactShopBLL();
       private RolePermissionBLL rolePermissionBLL = new RolePermissionBLL();
       private OutMdcStorageBLL outMdcStorageBLL = new OutMdcStorageBLL();
       private OutMdcChsStorageBLL outMdcChsStorageBLL = new OutMdcChsStorageBLL();
       private MdcChsPriceBLL mdcChsPriceBLL = new MdcChsPriceBLL();
       private MdcPriceBLL mdcPriceBLL = new MdcPriceBLL();
       private MdcInVouchersBLL mdcInVouchersBLL = new MdcInVouchersBLL();
       private MdcChsInVouchersBLL mdcChsInVouchersBLL = new MdcChsInVouchersBLL();
       private RegisterPrescribeBLL registerPrescribeBLL = new RegisterPrescribeBLL();
       private MdcMaintenanceBLL mdcMaintenanceBLL = new MdcMaintenanceBLL();
       private MdcChsMaintenanceBLL mdcChsMaintenanceBLL = new MdcChsMaintenanceBLL();
       private ItemFeesBLL itemFeesBLL = new ItemFeesBLL();
       private RetailFeesBLL retailFeesBLL = new RetailFeesBLL();
       private PatientInfoBLL patientInfoBLL = new PatientInfoBLL();
       private PrescriptionChineseMedicineBLL prescriptionChineseMedicineBLL = new PrescriptionChineseMedicineBLL();
       private PrescriptionInfoBLL prescriptionInfoBLL = new PrescriptionInfoBLL();
       private PrescriptionMedicineBLL prescriptionMedicineBLL = new PrescriptionMedicineBLL();

       /// <summary>
       /// 初始化数据库,清除的所有的信息,还原处理药房员工信息和权限信息为安装状态
       /// </summary>
       public void InitDataBase() 
       {
           // The first three reports are raised back to back with no work between them, so a
           // listener sees 0, 5 and 10 almost at once.
           PercentCompleting(0);
           PercentCompleting(5);
           PercentCompleting(10);
           consumptionBLL.Delete();//删除医嘱
           consumptionBLL.DeleteGuideRecord();//删除导诊单
           PercentCompleting(15);
           consumptionPayBLL.Delete();//删除门诊缴费信息
           inChsStorageBLL.Delete();//删除成药入库单信息
           PercentCompleting(20);
           inChsStorageHistoryBLL.Delete();//删除成药入库历史
           inStorageHistoryBLL.Delete();//删除收费入库历史
           PercentCompleting(25);
           inStorageBLL.Delete();//删除收费入库
           interChsPlanBLL.Delete();//删除成药计划单明细
           PercentCompleting(30);
           interPlanBLL.Delete();//删除计划单
           mdcBatchBLL.Delete();//删除中药批次
           PercentCompleting(35);
           mdcChsBatchBLL.Delete();//删除成药批次
           mdcChsRoomBLL.Delete();//删除成药库存
           PercentCompleting(40);
           mdcRoomBLL.Delete();//删除收费项目库存
           memberCardBLL.Delete();//删除会员卡
           PercentCompleting(50);
           outContactShopBLL.Delete();//删除往来单位
           outMdcChsStorageBLL.Delete();//删除成药出库单
           outMdcStorageBLL.Delete();//删除收费出库单
           memberCardBLL.DeleteMemberConsumption();//删除会员卡消费信息
           memberCardBLL.DeleteMemberFillCash();//删除会员卡充值信息
           PercentCompleting(60);
           retailChsBLL.Delete();//删除成药零售单
           retailBLL.Delete();//删除收费零售单
           registerPrescribeBLL.Delete();//删除挂号处方
           PercentCompleting(65);
           returnedMedicineBLL.Delete();//删除退药
           mdcChsPriceBLL.Delete();//删除成药价格
           mdcPriceBLL.Delete();//删除收费价格
           PercentCompleting(70);
           mdcMaintenanceBLL.Delete();//删除收费项目维护
           mdcChsMaintenanceBLL.Delete();//删除成药维护信息
           // Deleting the staff records before the insert below leaves the default account as the
           // only user written by this method.
           userBLL.Delete();//删除员工信息
           //默认创建一个窗口管理员
           UserInfo user = new UserInfo();
           // User ID 0 and RoleID 0 match the ID given to the default role further down, which
           // ties the default account to that role.
           user.ID = 0;
           user.IsEffective = true;
           user.Name = "Admin";
           user.RoleID = 0;
           // The password is passed through SecurityDES.ConvertSecString before it is stored, so
           // the user table receives the converted string rather than the literal.
           user.Password = SecurityDES.ConvertSecString("111111");
           // The user is inserted before roleBLL.Delete and roleBLL.Insert run. For a short time
           // the account refers to role ID 0 while that role may not yet exist.
           userBLL.Insert(user);//创建默认用户
           PercentCompleting(80);
           //默认创建超级管理员角色
           Role role = new Role();
           role.ID = 0;
           role.Name = "超级管理员";
           // Existing roles are deleted just before the insert, so the default role is the only
           // role this method writes.
           roleBLL.Delete();//删除角色
           roleBLL.Insert(role);//创建默认角色
           // Permissions are deleted after the role is created, and nothing here inserts new ones,
           // so the default role ends up with no permission rows from this method.
           rolePermissionBLL.Delete();//删除权限
           PercentCompleting(90);
           mdcInVouchersBLL.Delete();//删除收费项目入账记录
           mdcChsInVouchersBLL.Delete();//删除成药入库入账记录
           PercentCompleting(95);
           // These six deletes run after the last progress report of 95, so listeners get no
           // further report once they finish.
           itemFeesBLL.Delete();//删除收费明细
           retailFeesBLL.Delete();//删除零售明细
           patientInfoBLL.Delete();//删除病人信息表
           prescriptionChineseMedicineBLL.Delete();//删除成药处方
           prescriptionInfoBLL.Delete();//删除处方信息
           prescriptionMedicineBLL.Delete();//删除中药处方
            


       }
        /// <summary>
        /// Trims the business data while keeping chosen tables. It does this in five phases that
        /// must stay in order. First it clears any earlier batch with DropCurBatch. Next it calls
        /// BackUpCurBatch. Then it deletes records and adjusts stock. After that it calls
        /// RestoreCurBatch. Last, it drops the batch again. Moving a Delete ahead of its
        /// BackUpCurBatch, or a closing DropCurBatch ahead of its RestoreCurBatch, changes what the
        /// restore step has to work with.
        /// </summary>
        public void AdjustData() 
        {
            PercentCompleting(0);
            // These six tables are deleted outright, and none of them get a BackUpCurBatch or
            // RestoreCurBatch call in this method.
            itemFeesBLL.Delete();//清除收费明细   处方明细
            retailFeesBLL.Delete();//清除零售明细  处方明细
            patientInfoBLL.Delete();//清除病人信息表
            prescriptionChineseMedicineBLL.Delete();//清除成药处方
            prescriptionInfoBLL.Delete();//清除处方信息
            prescriptionMedicineBLL.Delete();//清除中药处方
            // This DropCurBatch pass runs before any BackUpCurBatch call, so each backup starts
            // from whatever state DropCurBatch leaves.
            inStorageHistoryBLL.DropCurBatch();//备份收费入库历史记录
            PercentCompleting(1);
            inChsStorageHistoryBLL.DropCurBatch();//备份成药入库历史记录
            PercentCompleting(2);
            retailBLL.DropCurBatch();//备份零售单单据
            PercentCompleting(3);
            retailChsBLL.DropCurBatch();//备份成药零售单单据
            PercentCompleting(4);
            consumptionBLL.DropCurBatch();//备份医嘱表
            consumptionBLL.DropCurBatchGuideRecord();//备份导诊单信息

            PercentCompleting(5);
            consumptionPayBLL.DropCurBatch();//备份门诊消费缴费记录
            PercentCompleting(6);
            returnedMedicineBLL.DropCurBatch();//备份退药记录
            PercentCompleting(7);
            outContactShopBLL.DropCurBatch();//备份往来单位
            PercentCompleting(8);
            mdcChsPriceBLL.DropCurBatch();//备份成药价格
            PercentCompleting(9);
            mdcPriceBLL.DropCurBatch();//备份收费价格
            registerPrescribeBLL.DropCurBatch();//备份挂号处方登记信息 
            mdcMaintenanceBLL.DropCurBatch();//备份收费项目维护信息
            mdcChsMaintenanceBLL.DropCurBatch();//备份成药项目维护信息
            PercentCompleting(10);
            mdcInVouchersBLL.DropCurBatch();//备份收费入账单
            mdcChsInVouchersBLL.DropCurBatch();//备份成药入库入账单
            // The backup phase covers the same objects that were just dropped, in nearly the same
            // order.
            inStorageHistoryBLL.BackUpCurBatch();//收费入库历史记录
            PercentCompleting(11);
            inChsStorageHistoryBLL.BackUpCurBatch();//成药入库历史记录
            PercentCompleting(12);
            retailBLL.BackUpCurBatch();//零售单单据
            PercentCompleting(13);
            retailChsBLL.BackUpCurBatch();//成药零售单单据
            PercentCompleting(14);

            // BackUpCurBatch is called twice on the same object, with true here and false after
            // the guide-record backup. Both calls are kept in this order between the drop and
            // delete phases.
            consumptionBLL.BackUpCurBatch(true);//医嘱表
            consumptionBLL.BackUpCurBatchGuideRecord();//导诊单信息
            PercentCompleting(15);
            consumptionBLL.BackUpCurBatch(false);//医嘱表
            PercentCompleting(16);
            consumptionPayBLL.BackUpCurBatch();//门诊消费缴费记录
            PercentCompleting(17);
            returnedMedicineBLL.BackUpCurBatch();//退药记录
            PercentCompleting(18);
            outContactShopBLL.BackUpCurBatch();//往来单位
            PercentCompleting(19);
            mdcChsPriceBLL.BackUpCurBatch();//成药价格
            PercentCompleting(20);
            mdcPriceBLL.BackUpCurBatch();//收费价格
            PercentCompleting(21);
            mdcInVouchersBLL.BackUpCurBatch();//收费入库入账单
            PercentCompleting(22);
            mdcChsInVouchersBLL.BackUpCurBatch();//成药入库入账单
            PercentCompleting(23);
            registerPrescribeBLL.BackUpCurBatch();//挂号处方登记信息 
            mdcMaintenanceBLL.BackUpCurBatch();//收费项目维护信息
            mdcChsMaintenanceBLL.BackUpCurBatch();//成药项目维护信息
            // Prices, orders, payments, stock-in and plan records are deleted only after every
            // BackUpCurBatch call above has returned.
            mdcChsPriceBLL.Delete();//删除成药价格
            mdcPriceBLL.Delete();//删除收费价格
            PercentCompleting(24);
            // The outbound stock records get no backup or restore call in this method, so they
            // stay deleted.
            outMdcChsStorageBLL.Delete();//删除成药出库单
            outMdcStorageBLL.Delete();//删除收费出库单
            PercentCompleting(27);
            consumptionBLL.Delete();//删除医嘱
            consumptionBLL.DeleteGuideRecord();//删除导诊单信息
            consumptionPayBLL.Delete();//删除门诊缴费信息
            PercentCompleting(30);
            inChsStorageBLL.Delete();//删除成药入库单信息
            inStorageBLL.Delete();//删除收费入库
            PercentCompleting(33);
            interChsPlanBLL.Delete();//删除成药计划单明细
            interPlanBLL.Delete();//删除计划单
            PercentCompleting(36);
            returnedMedicineBLL.Delete();//删除退药
            inChsStorageHistoryBLL.Delete();//删除成药入库历史
            PercentCompleting(39);
            inStorageHistoryBLL.Delete();//删除收费入库历史
            // The two stock objects are adjusted while the related records are deleted and before
            // any restore runs, so the adjustment works on the cleared tables.
            mdcChsRoomBLL.AdjustData();//调整成药库存
            PercentCompleting(42);
            mdcRoomBLL.AdjustData();//调整收费项目库存
            // Member cards are adjusted rather than deleted, and they get no backup or restore
            // call here.
            memberCardBLL.AdjustMember();//清除会员卡业务信息
            PercentCompleting(45);
            retailChsBLL.Delete();//删除成药零售单
            retailBLL.Delete();//删除收费零售单
            outContactShopBLL.Delete();//清空往来单位
            PercentCompleting(48);
            // Staff records are kept. Only Adjust is called on them, with no backup or restore.
            userBLL.Adjust();//清空员工信息中登记的电脑
            registerPrescribeBLL.Delete();//删除挂号处方登记信息 
            PercentCompleting(51);
            mdcInVouchersBLL.Delete();//删除收费入账单
            mdcChsInVouchersBLL.Delete();//删除成药入账单
            // The two maintenance deletes run without a progress report between them, just before
            // their restore calls further down.
            mdcChsMaintenanceBLL.Delete();
            mdcMaintenanceBLL.Delete();
            // Restores start only after all deletes and stock adjustments. Each restored object is
            // one that had a BackUpCurBatch call above.
            mdcChsPriceBLL.RestoreCurBatch();//恢复成药价格
            PercentCompleting(52);
            mdcPriceBLL.RestoreCurBatch();//恢复收费价格
            PercentCompleting(53);
            inStorageHistoryBLL.RestoreCurBatch();//收费入库历史记录
            PercentCompleting(54);
            inChsStorageHistoryBLL.RestoreCurBatch();//成药入库历史记录
            PercentCompleting(57);
            retailBLL.RestoreCurBatch();//零售单单据
            PercentCompleting(60);
            retailChsBLL.RestoreCurBatch();//成药零售单单据
            PercentCompleting(63);
            consumptionBLL.RestoreCurBatch();//医嘱表
            consumptionBLL.RestoreCurBatchGuideRecord();//导诊单表
            PercentCompleting(66);
            consumptionPayBLL.RestoreCurBatch();//门诊消费缴费记录
            PercentCompleting(68);
            returnedMedicineBLL.RestoreCurBatch();//退药记录
            PercentCompleting(70);
            outContactShopBLL.RestoreCurBatch();//往来单位
            PercentCompleting(71);
            mdcInVouchersBLL.RestoreCurBatch();//收费入库入账单
            PercentCompleting(72);
            mdcChsInVouchersBLL.RestoreCurBatch();//成药入库入账单
            registerPrescribeBLL.RestoreCurBatch();//挂号处方登记信息 
            mdcMaintenanceBLL.RestoreCurBatch();//收费项目维护信息
            mdcChsMaintenanceBLL.RestoreCurBatch();//成药项目维护信息
            PercentCompleting(73);
            // The closing DropCurBatch pass repeats the opening one on the same objects, after
            // each of them has been restored.
            mdcChsPriceBLL.DropCurBatch();//成药价格
            PercentCompleting(74);
            mdcPriceBLL.DropCurBatch();//收费价格
            PercentCompleting(75);
            inStorageHistoryBLL.DropCurBatch();//收费入库历史记录
            PercentCompleting(78);
            inChsStorageHistoryBLL.DropCurBatch();//成药入库历史记录
            PercentCompleting(81);
            retailBLL.DropCurBatch();//零售单单据
            PercentCompleting(84);
            retailChsBLL.DropCurBatch();//成药零售单单据
            PercentCompleting(87);
            consumptionBLL.DropCurBatch();//医嘱表
            consumptionBLL.DropCurBatchGuideRecord();//导诊单
            PercentCompleting(90);
            consumptionPayBLL.DropCurBatch();//门诊消费缴费记录
            PercentCompleting(93);
            returnedMedicineBLL.DropCurBatch();//退药记录
            PercentCompleting(96);
            outContactShopBLL.DropCurBatch();//往来单位
            PercentCompleting(97);
            mdcInVouchersBLL.DropCurBatch();//收费入库入账单
            PercentCompleting(98);
            mdcChsInVouchersBLL.DropCurBatch();//成药入库入账单
            PercentCompleting(99);
            registerPrescribeBLL.DropCurBatch();//挂号处方登记信息 

            // These two drops run after the last report of 99, and no 100 is raised, so listeners
            // see 99 as the final value.
            mdcMaintenanceBLL.DropCurBatch();//收费项目维护信息
            mdcChsMaintenanceBLL.DropCurBatch();//成药项目维护信息
           
        }
        /// <summary>
        /// 清理所有业务数据
        /// </summary>
        public void ClearData() 
        {
            // Deletes business records and adjusts stock like the middle phase of AdjustData, but
            // with no backup or restore around it, so nothing deleted here is written back.
            PercentCompleting(0);
            //删除门诊缴费和医嘱
            consumptionBLL.Delete();//删除医嘱
            // The guide-record delete used by the other two methods is not called here.
            consumptionPayBLL.Delete();//删除门诊缴费信息
            PercentCompleting(10);
            //删除入库单
            inChsStorageBLL.Delete();//删除成药入库单信息
            inStorageBLL.Delete();//删除收费入库
            PercentCompleting(20);
            //计划单
            interChsPlanBLL.Delete();//删除成药计划单明细
            interPlanBLL.Delete();//删除计划单
            PercentCompleting(30);
            // Returns and both stock-in histories are deleted before the stock objects are
            // adjusted.
            returnedMedicineBLL.Delete();//删除退药
            inChsStorageHistoryBLL.Delete();//删除成药入库历史
            PercentCompleting(40);
            inStorageHistoryBLL.Delete();//删除收费入库历史
            // The stock objects are adjusted after the related stock-in, plan and return records
            // are deleted, the same order AdjustData uses.
            mdcChsRoomBLL.AdjustData();//调整成药库存
            PercentCompleting(50);
            mdcRoomBLL.AdjustData();//调整收费项目库存
            memberCardBLL.AdjustMember();//清除会员卡业务信息
            PercentCompleting(60);
            //删除零售单
            retailChsBLL.Delete();//删除成药零售单
            retailBLL.Delete();//删除收费零售单
            outContactShopBLL.Delete();//清空往来单位
            PercentCompleting(70);
            // Staff records are adjusted rather than deleted, so user accounts and their roles
            // remain.
            userBLL.Adjust();//清空员工信息中登记的电脑
            outMdcChsStorageBLL.Delete();//删除成药出库单
            outMdcStorageBLL.Delete();//删除收费出库单
            // The final report is 75, and no higher value is raised once the outbound deletes
            // finish.
            PercentCompleting(75);

           
        }
    }
}
