using System;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.DAL;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Model;

namespace CalmeVik.BRIMETEC.Windows.BaseCommon
{
    /// <summary>
    /// 中药拆零：同药品拆零，拆零中药的ID为原ID后加"*"。
    /// </summary>
    public partial class ScrapsMdcChsFrm : Form
    {
        private StorageManageFCD storageManageFCD = new StorageManageFCD();
        private MdcChsBatchDAL mdcChsBatchDAL = new MdcChsBatchDAL();
        private InChsStorageHistoryDAL inChsStorageHistoryDAL = new InChsStorageHistoryDAL();
        private MdcRoomPermission permission;
        private MdcChsRoomView mdcChsRoom;

        public ScrapsMdcChsFrm(MdcRoomPermission permission)
        {
            InitializeComponent();
            this.permission = permission;
            this.dgvBatch.DataBindingComplete += delegate { ScrapsGrid.Format(this.dgvBatch, this.permission); };
            this.cboUnit.Items.AddRange(CommonFCD.GetMdsChsUnit());
        }

        public ScrapsMdcChsFrm(string id, MdcRoomPermission permission)
            : this(permission)
        {
            this.txtCode.Text = id;
            ShowMdc(id);
        }

        private void ShowMdc(string id)
        {
            this.mdcChsRoom = storageManageFCD.GetMdcChsRoomByCode(id);
            if (this.mdcChsRoom.ID == null || id.EndsWith("*"))
            {
                this.lblMdc.Text = id.EndsWith("*") ? "拆零中药不能再拆零！" : "未找到该中药！";
                this.mdcChsRoom = null;
                this.dgvBatch.DataSource = null;
                return;
            }
            this.lblMdc.Text = string.Format("{0}  {1}  {2}", mdcChsRoom.Name, mdcChsRoom.Standards, mdcChsRoom.Unit);
            this.txtFractionBase.Text = mdcChsRoom.FractionBase.ToString();
            ScrapsGrid.Show(this.dgvBatch, mdcChsBatchDAL.GetOutSellGetMdcChsBatch(id));
        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                    ShowMdc(this.txtCode.Text.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                int count, pieces;
                float outPrice;
                DateTime inDate;
                Bind unit;
                if (mdcChsRoom == null || !ScrapsGrid.Check(this.dgvBatch, this.txtCount, this.txtFractionBase, this.txtOutPrice, this.cboUnit, this.error, out count, out pieces, out outPrice, out inDate, out unit))
                    return;
                string id = mdcChsRoom.ID;
                string scrapsID = id + "*";
                MdcChsBatch batch = storageManageFCD.GetMdcChsBatch(id, inDate);
                if (count > batch.Count)
                {
                    this.lblMdc.Text = "拆零数量大于批次库存！";
                    return;
                }
                float fractionBase = (float)pieces / count;
                mdcChsBatchDAL.Update(id, inDate, batch.Count - count);
                if (!storageManageFCD.IsMdcChsRoomExistID(scrapsID))
                {
                    MdcChsRoom room = mdcChsRoom;
                    room.ID = scrapsID;
                    room.UnitCode = unit.Code;
                    room.FractionBase = fractionBase;
                    storageManageFCD.InsertMdcChsRoom(room);
                }
                MdcChsBatch scrapsBatch = storageManageFCD.GetMdcChsBatch(scrapsID, inDate);
                if (scrapsBatch.ID != null)
                {
                    mdcChsBatchDAL.Update(scrapsID, inDate, scrapsBatch.Count + pieces);
                }
                else
                {
                    batch.ID = scrapsID;
                    batch.Count = batch.InCount = pieces;
                    batch.InPrice = batch.InPrice / fractionBase;
                    batch.OutPrice = outPrice;
                    batch.PriceCode = "";
                    mdcChsBatchDAL.Insert(batch);
                }
                InChsStorageHistory history = new InChsStorageHistory();
                history.ChsMdcID = scrapsID;
                history.TypeCode = mdcChsRoom.TypeCode;
                history.Name = mdcChsRoom.Name;
                history.ChsCode = mdcChsRoom.ChsCode;
                history.UnitCode = unit.Code;
                history.Standards = mdcChsRoom.Standards;
                history.ProductionAreaCode = mdcChsRoom.ProductionAreaCode;
                history.ProductionFactoryCode = mdcChsRoom.ProductionFactoryCode;
                history.SupplyFactoryCode = batch.SupplyFactoryCode;
                history.BatchNumber = batch.BatchNumber;
                history.ProductionDate = batch.ProductionDate;
                history.EffectiveDate = batch.EffectiveDate;
                history.Location = batch.Location;
                history.Price = batch.InPrice;
                history.Count = pieces;
                history.InDate = DateTime.Now;
                history.InStorageDate = inDate;
                history.Worker = UserLogin.UserName;
                history.InStorageID = "";
                inChsStorageHistoryDAL.Insert(history);
                ShowMdc(id);
                this.lblMdc.Text += string.Format("  已拆零{0}{1}", pieces, unit.Name);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
