/*
 * Handles the medicine sale grid dgvSellList and the member and consumption records tied to it.
 * AddRow copies a stock DataRow into a new grid row, fills the price-name and batch combo cells
 * from sellMedicineFCD, then hands the row to ComputeRow for discount, subtotal, cost and fraction
 * values. UpdateRow and ReCompute call ComputeRow again; ReCompute also rebuilds ticketMdcData,
 * fills the total boxes, and when IsMember is set merges in ticketMdcChsData. ShowMember and
 * ClearMember set IsMember, which ComputeRow and ReCompute read, so a member must be loaded before
 * recomputing for member pricing to apply.
 */
using System;
using System.Windows.Forms;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Ctrl;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.Windows.POS.PrintBase;
using System.Drawing;
using System.Data;

namespace CalmeVik.BRIMETEC.Windows.POS
{
	public partial class SellMedicine : System.Windows.Forms.Form
	{
		private void AddRow(DataRow curRow)																															
		{																															
			//追加新行																															
			int intCurRow = dgvSellList.RowCount;																															
			dgvSellList.RowCount++;																															
			//赋值					
			dgvSellList.Rows[intCurRow].Cells["ID"].Value			= dgvSellList.RowCount;
			dgvSellList.Rows[intCurRow].Cells["BarCode"].Value	= curRow["BarCode"];
			dgvSellList.Rows[intCurRow].Cells["Name"].Value				= curRow["Name"];
			dgvSellList.Rows[intCurRow].Cells["Standards"].Value		= curRow["Standards"];
			dgvSellList.Rows[intCurRow].Cells["Unit"].Value				= curRow["Unit"];
			dgvSellList.Rows[intCurRow].Cells["InPrice"].Value			= curRow["InPrice"];
			dgvSellList.Rows[intCurRow].Cells["OutPrice"].Value			= curRow["OutPrice"];
			dgvSellList.Rows[intCurRow].Cells["Count"].Value			= curRow["Count"];
			// The sold quantity comes from the cashier's nebSellCount box, not from the stock row,
			// so that box must be set before AddRow is called.
			dgvSellList.Rows[intCurRow].Cells["SellCount"].Value		= nebSellCount.Text;			
			dgvSellList.Rows[intCurRow].Cells["LicenseTitle"].Value	= curRow["LicenseTitle"];
			dgvSellList.Rows[intCurRow].Cells["ProductionFactory"].Value	= curRow["ProductionFactory"];
			dgvSellList.Rows[intCurRow].Cells["UnitCode"].Value			= curRow["UnitCode"];
			dgvSellList.Rows[intCurRow].Cells["IsDiscount"].Value		= curRow["IsDiscount"];
			dgvSellList.Rows[intCurRow].Cells["IsFraction"].Value		= curRow["IsFraction"];
			dgvSellList.Rows[intCurRow].Cells["FractionBase"].Value		= curRow["FractionBase"];
			dgvSellList.Rows[intCurRow].Cells["InStorageDate"].Value	= curRow["InStorageDate"];
			dgvSellList.Rows[intCurRow].Cells["BatchNumber"].Value		= curRow["BatchNumber"];
			dgvSellList.Rows[intCurRow].Cells["PriceCode"].Value		= curRow["PriceCode"];
			dgvSellList.Rows[intCurRow].Cells["EffectiveDate"].Value	= curRow["EffectiveDate"];
			dgvSellList.Rows[intCurRow].Cells["Location"].Value			= curRow["Location"];
			dgvSellList.Rows[intCurRow].Cells["MedicalInsuranceID"].Value = curRow["MedicalInsuranceID"];
			// An empty or "0" discount becomes "100", a percentage that ComputeRow divides by 100,
			// so the item sells at full price.
			if (curRow["Discount"].ToString() == "" || curRow["Discount"].ToString() == "0")
				dgvSellList.Rows[intCurRow].Cells["PeopleDiscount"].Value = "100";
			else
				dgvSellList.Rows[intCurRow].Cells["PeopleDiscount"].Value	= curRow["Discount"];
			//下拉列表要单独赋值
			DataGridViewComboBoxCell cboPriceNameCol=dgvSellList.Rows[intCurRow].Cells["PriceName"] as DataGridViewComboBoxCell;
			cboPriceNameCol.Style.BackColor=Color.LightGreen;
			cboPriceNameCol.Style.ForeColor=Color.Black;
			// Each combo cell gets its own item list for this barcode, shown by Name and stored by
			// Tag; if Bind.Find finds nothing for the row's PriceCode, the cell is left with no
			// value.
			Bind[] binds=sellMedicineFCD.GetMdcPriceList(curRow["BarCode"].ToString());
			cboPriceNameCol.ValueMember="Tag";
			cboPriceNameCol.DisplayMember="Name";
			cboPriceNameCol.Items.AddRange(binds);
			Bind bind=Bind.Find (curRow["PriceCode"].ToString() ,binds);
			if(bind != null){
				cboPriceNameCol.Value=bind.Tag;
			}

			DataGridViewComboBoxCell cboBatchCol=dgvSellList.Rows[intCurRow].Cells["BatchInfo"] as DataGridViewComboBoxCell;
			cboBatchCol.Style.BackColor=Color.LightGreen;
			cboBatchCol.Style.ForeColor=Color.Black;			
			binds=sellMedicineFCD.GetMdcBatchList(curRow["BarCode"].ToString());
			cboBatchCol.ValueMember="Tag";
			cboBatchCol.DisplayMember="Name";
			cboBatchCol.Items.AddRange(binds);
			// The batch is matched on InStorageDate turned into a short date string, so the match
			// follows the current culture's date format; text that is not a date makes
			// Convert.ToDateTime throw before the row is finished.
			bind=Bind.Find (Convert.ToDateTime(curRow["InStorageDate"].ToString()).ToShortDateString() ,binds);
			if(bind != null){
				cboBatchCol.Value=bind.Tag;
			}
			
			//小计				
			ComputeRow(dgvSellList.Rows[intCurRow]);
			dgvSellList.Rows[intCurRow].Cells[0].Selected = true;
		}
		
		/// <summary>
		/// 【计算本行金额】
		/// </summary>
		/// <param name="curRow"></param>
		private void ComputeRow(DataGridViewRow curRow)
		{
			// Empty price or count text counts as 0, but a null OutPrice ends the method at once
			// and leaves SUM, Cost, EndPrice and Fraction as they were.
			float flPrice = 0;
			if(curRow.Cells["OutPrice"].Value == null) return;
			if(curRow.Cells["OutPrice"].Value.ToString() != "")
				flPrice = float.Parse(curRow.Cells["OutPrice"].Value.ToString());
			float flInPrice = 0;
			if(curRow.Cells["InPrice"].Value.ToString() != "")
				flInPrice = float.Parse(curRow.Cells["InPrice"].Value.ToString());
			float flCount = 0;		
			if(curRow.Cells["SellCount"].Value.ToString() != "")
				flCount = float.Parse(curRow.Cells["SellCount"].Value.ToString());

			// Members get the card discount from nebDiscount only on items flagged IsDiscount, and
			// only while isCanDistinct is false; otherwise that Discount cell is left unchanged.
			// Items not flagged use PeopleDiscount. In both cases "0" becomes "100".
			if (IsMember)
			{   
				if (bool.Parse(curRow.Cells["IsDiscount"].Value.ToString()) == true)
				{
					if (!isCanDistinct)
					{
                        if (nebDiscount.Text == "0")
                            curRow.Cells["Discount"].Value = "100";
                        else
							curRow.Cells["Discount"].Value = nebDiscount.Text;
					}
				}
				else
				{
                    if (curRow.Cells["PeopleDiscount"].Value.ToString() == "0" || curRow.Cells["PeopleDiscount"].Value.ToString() == "")
                        curRow.Cells["Discount"].Value = "100";
                    else
						curRow.Cells["Discount"].Value = curRow.Cells["PeopleDiscount"].Value;
				}
				if (bool.Parse(curRow.Cells["IsFraction"].Value.ToString()) == true)
				{
					if (curRow.Cells["FractionBase"].Value.ToString() == "") curRow.Cells["FractionBase"].Value = "0";
				}
			}
			else
			{
				// Non-members take PeopleDiscount as it is; AddRow never leaves it empty, so the
				// parse below has a number.
				curRow.Cells["Discount"].Value = curRow.Cells["PeopleDiscount"].Value;
			}

			// Example: OutPrice 12.5, SellCount 2, Discount 90 and InPrice 8 give a factor of 0.9,
			// SUM 22.5, Cost 16 and EndPrice 11.25.
			float flDiscount = float.Parse(curRow.Cells["Discount"].Value.ToString()) / 100;
			curRow.Cells["SUM"].Value = flPrice * flCount * flDiscount;
			curRow.Cells["Cost"].Value = flInPrice * flCount;
			curRow.Cells["EndPrice"].Value = flPrice * flDiscount;

			// Fraction is SUM divided by FractionBase, cut to a whole number: SUM 22.5 with base
			// 10 gives 2.25, stored as 2. A base that formats as "0.00" leaves Fraction untouched,
			// while non-fraction items always get 0.
			if (bool.Parse(curRow.Cells["IsFraction"].Value.ToString()) == true)
			{
				float FractionBase = 0;
				if (curRow.Cells["FractionBase"].Value != null && curRow.Cells["FractionBase"].Value.ToString() != "")	FractionBase = float.Parse(curRow.Cells["FractionBase"].Value.ToString());
				if (FractionBase.ToString("0.00") != "0.00")
					curRow.Cells["Fraction"].Value = System.Math.Truncate(Convert.ToDecimal(float.Parse(curRow.Cells["SUM"].Value.ToString()) / FractionBase));
			}
			else curRow.Cells["Fraction"].Value=0; 
		}

		private void UpdateRow()
		{
			// Needs at least one selected row, or SelectedRows[0] throws. It adds 1 to that row's
			// quantity (2 becomes 3), mirrors it into nebSellCount, and recomputes only that row.
			float curCount = float.Parse(dgvSellList.SelectedRows[0].Cells["SellCount"].Value.ToString());
			curCount++;
			nebSellCount.Text = curCount.ToString();
			dgvSellList.SelectedRows[0].Cells["SellCount"].Value = curCount;
			ComputeRow(dgvSellList.SelectedRows[0]);
		}


		//重新计算
		private void ReCompute()
		{
			// IDs are rewritten from each row's position, so after rows are removed the numbering
			// runs 1, 2, 3 again before every row is recomputed.
			foreach(DataGridViewRow curRow in dgvSellList.Rows)
			{
				int intRowId = dgvSellList.Rows.IndexOf(curRow) + 1;
				curRow.Cells["ID"].Value = intRowId;
				ComputeRow(curRow);
			}
			// A fresh TicketData is built on each call; its Data points at the grid itself, and
			// Sum is the grid total rounded through decimal to two places.
			ticketMdcData = new TicketData();
			ticketMdcData.ConsumptionID = lblConsumptionID.Text;
			ticketMdcData.Data = this.dgvSellList;
			ticketMdcData.Sum = System.Math.Round((decimal)CommonFCD.GetSum(dgvSellList),2).ToString("0.00");
			nebAllSum.Text = ticketMdcData.Sum;
			nebCost.Text = CommonFCD.GetCost(dgvSellList).ToString();

			if (IsMember)
			{
				ticketMdcData.Fraction = CommonFCD.GetFraction(dgvSellList).ToString();
				// The member totals add the other ticket's Sum and Fraction, so ticketMdcChsData
				// must hold numeric text here or float.Parse throws.
				float total = float.Parse(ticketMdcData.Sum) + float.Parse(ticketMdcChsData.Sum);
				nebCurPay.Text = total.ToString("0.00");										//本次应付 
				float Fraction = float.Parse(ticketMdcData.Fraction) + float.Parse(ticketMdcChsData.Fraction);
				nebCurFraction.Text = Fraction.ToString("0.00");								//本次应付折价

				// The balance is card cash minus this payment: Cash 100 with CurPay 35.5 leaves
				// 64.5. Fraction points are added to the card's existing points.
				nebAllCash.Text = Convert.ToString(float.Parse(nebCash.Text) - float.Parse(nebCurPay.Text));//合计实付
				nebAllFraction.Text = Convert.ToString(float.Parse(nebFraction.Text) + float.Parse(nebCurFraction.Text));//合计折价

				// The fraction columns are shown only for members; this overrides the hiding done
				// in ColumnSort each time ReCompute runs.
				dgvSellList.Columns["Fraction"].Visible = true;
				dgvSellList.Columns["FractionBase"].Visible = true;
			}
			else
			{
				dgvSellList.Columns["Fraction"].Visible = false;
				dgvSellList.Columns["FractionBase"].Visible = false;
			}
			dgvSellList_SelectionChanged(null,null);       //小计时重新计算“销售--零库存”的总成本

			RePMCompute();
		}

		//排序
		private void ColumnSort()
		{
			// Sets the fixed column display order and widths, then hides the columns used only for
			// calculation and saving. The price-name column is shown only when the seller's
			// permission allows price editing.
			dgvSellList.Columns["ID"].DisplayIndex = 0;
			dgvSellList.Columns["Name"].DisplayIndex = 1;
			dgvSellList.Columns["Location"].DisplayIndex = 2;
			dgvSellList.Columns["Standards"].DisplayIndex = 3;
			dgvSellList.Columns["Unit"].DisplayIndex = 4;
			dgvSellList.Columns["BatchInfo"].DisplayIndex = 5;
			dgvSellList.Columns["PriceName"].DisplayIndex = 6;
			dgvSellList.Columns["OutPrice"].DisplayIndex = 7;
			dgvSellList.Columns["Count"].DisplayIndex = 8;
			dgvSellList.Columns["SellCount"].DisplayIndex = 9;						
			dgvSellList.Columns["Discount"].DisplayIndex = 10;
			dgvSellList.Columns["SUM"].DisplayIndex = 11;
			dgvSellList.Columns["LicenseTitle"].DisplayIndex = 12;
			dgvSellList.Columns["ProductionFactory"].DisplayIndex = 13;
			dgvSellList.Columns["Cost"].DisplayIndex = 14;
			dgvSellList.Columns["UnitCode"].DisplayIndex = 15;
			dgvSellList.Columns["Fraction"].DisplayIndex = 16;
			dgvSellList.Columns["PeopleDiscount"].DisplayIndex = 17;
			dgvSellList.Columns["FractionBase"].DisplayIndex = 18;
			dgvSellList.Columns["IsFraction"].DisplayIndex = 19;
			dgvSellList.Columns["IsDiscount"].DisplayIndex = 20;
			dgvSellList.Columns["InPrice"].DisplayIndex = 21;
			
			dgvSellList.Columns["ID"].Width = 40;
			dgvSellList.Columns["Name"].Width = 120;
			dgvSellList.Columns["Standards"].Width = 80;
			dgvSellList.Columns["Unit"].Width = 40;
			dgvSellList.Columns["Discount"].Width = 40;
			dgvSellList.Columns["OutPrice"].Width = 60;			
			dgvSellList.Columns["Location"].Width = 60;
			dgvSellList.Columns["InPrice"].Width = 60;
			dgvSellList.Columns["SellCount"].Width = 40;
			dgvSellList.Columns["Cost"].Width = 70;
			dgvSellList.Columns["SUM"].Width = 70;			
			dgvSellList.Columns["PeopleDiscount"].Width = 50;			
			dgvSellList.Columns["FractionBase"].Width = 60;
			dgvSellList.Columns["Fraction"].Width = 50;
			dgvSellList.Columns["IsFraction"].Width = 50;
			dgvSellList.Columns["IsDiscount"].Width = 50;
			dgvSellList.Columns["BatchNumber"].Width = 70;			
			dgvSellList.RowHeadersWidth = 25;

			dgvSellList.Columns["BatchNumber"].Visible = false;
			dgvSellList.Columns["Location"].Visible = false;
			dgvSellList.Columns["EffectiveDate"].Visible = false;
			dgvSellList.Columns["BarCode"].Visible = false;			
			dgvSellList.Columns["UnitCode"].Visible = false;
			dgvSellList.Columns["PriceCode"].Visible = false;
			dgvSellList.Columns["Count"].Visible = false;
			dgvSellList.Columns["LicenseTitle"].Visible = false;
			dgvSellList.Columns["ProductionFactory"].Visible = false;
			dgvSellList.Columns["InStorageDate"].Visible = false;
			dgvSellList.Columns["InPrice"].Visible = false;
			dgvSellList.Columns["Cost"].Visible = false;
			dgvSellList.Columns["PeopleDiscount"].Visible = false;
			dgvSellList.Columns["FractionBase"].Visible = false;
			dgvSellList.Columns["Fraction"].Visible = false;
			dgvSellList.Columns["IsFraction"].Visible = false;
			dgvSellList.Columns["IsDiscount"].Visible = false;
			dgvSellList.Columns["Location"].Width = 60;
			dgvSellList.Columns["BatchNumber"].Visible = false;
			dgvSellList.Columns["PriceName"].Visible = this.mdcSellPermission.EditPrice;

		}

		//保存消费明细
		private void SaveConsumption(string id)
		{
			// Builds the consumption header from the medicine grid totals; Amount is the row count
			// and PayDate keeps only the date part.
			Consumption consumption = new Consumption();
			consumption.ID = id;
			consumption.Amount = Convert.ToInt16(dgvSellList.Rows.Count);
			consumption.Cost = float.Parse(nebCost.Text);
			consumption.PayDate = DateTime.Now.Date;
			consumption.RealPay = float.Parse(nebAllSum.Text);
			consumption.Worker = UserLogin.UserName;
			consumption.IsPrescribe = false;
			//处方药
			if(id.IndexOf("XR")>-1)
			{
				consumption.Cost = float.Parse(numRHPSCost.Text);
				consumption.RealPay = float.Parse(numRHPSSum.Text);
				consumption.Amount =Convert.ToInt16( dgvRHPSMdc.Rows.Count);
			}

			sellMedicineFCD.InsertConsumption(consumption);
		}
		//保存消费明细支付方式
		private void ConsmPayWay(string id, string payWay)
		{
			// Any "R" after the first character selects the prescription sum and the pay way
			// stored in cboPayWay.Tag; otherwise the grid total and the payWay argument are saved.
			if(id.IndexOf("R")>0)
			{
				sellMedicineFCD.SaveConsmPayWay(id,Convert.ToSingle(numRHPSSum.Text),cboPayWay.Tag as string);
			}
			else
			{
				sellMedicineFCD.SaveConsmPayWay(id,Convert.ToSingle(nebAllSum.Text),payWay);
			}
		}
		/// <summary>
		/// Reads only the first row of tblMember, so the table must have at least one row.
		/// </summary>
		private void ShowMember(DataTable tblMember)
		{			
			// Off the prescription page the old member is cleared first, so IsMember is false
			// until the card state check below sets it.
			if (!prescriptionPage.Visible)
			{
				ClearMember();　//如不是处方售药，则清除会员
			}

			DataRow curRow = tblMember.Rows[0];
			txtCardState.Text = curRow["CardState"].ToString();
			txtUserID.Text = curRow["ID"].ToString();
			txtName.Text = curRow["Name"].ToString();
			// Any sex value other than "女" checks the man button.
			if (curRow["Sex"].ToString() == "女") rdbWoman.Checked = true; else rdbMan.Checked = true;			
			// The birthday is left unchanged when it is empty or equals DEFALT_DATE.
			if (!curRow["Birthday"].ToString().Equals(DEFALT_DATE) && (!curRow["Birthday"].ToString().Equals("")))
				dtpBirthday.Value = DateTime.Parse(curRow["Birthday"].ToString()).ToString("yyyy-MM-dd");
			txtIdentity.Text = curRow["IdentityCard"].ToString();
			nebFraction.Text = curRow["Fraction"].ToString();			
			nebCash.Text = curRow["Cash"].ToString();
			nebDiscount.Text = curRow["Discount"].ToString();
			txtPatientName.Text = txtName.Text;
			
			string lblPatientIDText = "";
			DateTime datTime = DateTime.Parse("2000-01-01");

			// An identity card that matches existing patient info reuses that patient's ID;
			// otherwise a new patient ID is issued, and its state code is shown if a record
			// exists.
			if (sellMedicineFCD.IsPatientInfoMember(txtIdentity.Text,DateTime.Now.Date, out lblPatientIDText, out datTime))
			{
				lblPatientID.Text = lblPatientIDText;
			}
			else
			{
				lblPatientID.Text = sellMedicineFCD.GetPatientInfoNewID();
			}

			DataTable dt = sellMedicineFCD.GetPatientInfoByID(lblPatientID.Text);
			if (dt.Rows.Count > 0)
			{
				lblState.Text = dt.Rows[0]["StateCode"].ToString();                
			}

			// A card whose state is not CARD_STATE only gets a message; IsMember is not set, so
			// member discounts stay off.
			if (txtCardState.Text != CARD_STATE)
			{
				MessageBox.Show(string.Format("该卡已经 {0}！", txtCardState.Text), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				IsMember = true;
				//如果是处方药销售，将制作西药、中药上的积分折扣
				if (tabSellMdc.SelectedTab.Name == "tabRHPS")
				{
					if (dgvRHPSMdc.Rows.Count > 0)
					{
						if (lblRHPS_NO.Text.IndexOf("X") > -1)
						{
							ReComputeRHPSMdc();
						}
						else
						{
							ReComputeRHPSMdcChs();
						}
					}
					txtMPChsCode.Focus();
				}
				//正常销售，将重新制作西药、中药上的积分折扣
				else
				{
					// When both sale grids have rows, both are recomputed; otherwise only the grid
					// of the selected tab is.
					if (dgvSellChsList.RowCount > 0 && dgvSellList.RowCount > 0)
					{
						ReCompute();
						ReChsCompute();
						txtMPChsCode.Focus();
					}
					else
					{
						if (tabSellMdc.SelectedTab.Name == "tabMdcPage")
						{
							ReCompute();
						}
						else
						{
							ReChsCompute();
						}
					}
				}
			}
			txtMPChsCode.Focus();
		}

		/// <summary>
		/// Copies the ticket's total, ID and fraction into a member record; the ticket's Fraction
		/// must be numeric text or float.Parse throws.
		/// </summary>
		private MemberConsumption ToMemberConsumption(FeesTicket ticket, bool IsMdc)
		{
			MemberConsumption mConsumption = new MemberConsumption();	//保存会员是消费记录
			mConsumption.CardID = txtUserID.Text;
			mConsumption.Consumption = Convert.ToSingle(ticket.TotalSum);
			mConsumption.ConsumptionID = ticket.ID;
			mConsumption.Fraction = float.Parse(ticket.Fraction);
			mConsumption.IdentityCard = txtIdentity.Text;
			return mConsumption;
		}

		//清空中药
		private void ClearChs()
		{
			// Both ticket objects are reset here, not only the one for dgvSellChsList, and a new
			// consumption ID is fetched for the next sale.
			ticketMdcChsData = new TicketData();
			ticketMdcData = new TicketData();
			txtCount.Text = "";
			txtChsCode.Text = "";
			txtSellCount.Text = "";
			nudAmount.Value = 1;
			cboPayWay.Text = "现金";
			nebChsCost.Text = "";
			nebChsAllSum.Text = "";
			dgvSellChsList.RowCount = 0;
			lblChsConsumptionID.Text = sellMedicineFCD.GetNewMdcChsConsumptionID();
			nebChsOutPrice.Text = "0";
			nebChsOutPrice.Enabled = false;
			nebCurFraction.Enabled = false;
			ClearMember();　//如不是处方售药，则清除会员
		}
		//清空
		private void  Clear()
		{
			// Resets the medicine sale and fetches a new consumption ID. When IsSellerTogether is
			// set, the doctor box ends up holding the logged-in user instead of "无".
			ticketMdcChsData = new TicketData();
			ticketMdcData = new TicketData();
			nebCount.Text = "";
			dgvSellList.RowCount = 0;
			txtBarCode.Text="";
			cboChsCode.Text = "";
			nebSellCount.Text = "";
			ClearMember();　//如不是处方售药，则清除会员
			cboPayWay.SelectedItem = null;
			cboPayWay.Text = "现金";
			cboDoctor.Text = "无";
			lblConsumptionID.Text = sellMedicineFCD.GetNewMdcConsumptionID();
			nebPrice.Text = "0";
			nebPrice.Enabled = false;
			nebCurFraction.Enabled = false;
			if(SysDispositionFCD.IsSellerTogether)
			{
				cboDoctor.Text=UserLogin.UserName;
			}
			
		}

		//清空会员
		private void ClearMember()
		{
			//处方药销售，不允许清除会员
			if (prescriptionPage.Visible)
			{
				// On the prescription page the member is not cleared but reloaded from name and
				// identity card, and nothing is done when no identity is shown.
				if (!string.IsNullOrEmpty(txtIdentity.Text))
				{
					LoadMemberCard(txtName.Text, txtIdentity.Text);
				}
			}
			else
			{
				// Off the prescription page every member field is blanked and IsMember is reset,
				// so later ComputeRow calls use PeopleDiscount.
				txtUserID.Text = "";
				txtCardState.Text = "";
				txtName.Text = "";
				rdbWoman.Checked = false;
				rdbMan.Checked = false;
				dtpBirthday.Value = "";
				txtIdentity.Text = "";
				nebFraction.Text = "";
				nebCash.Text = "";

				IsMember = false;
				nebCurPay.Text = "";
				nebAllCash.Text = "";
				nebCurFraction.Text = "";
				nebAllFraction.Text = "";
				nebDiscount.Text = "";
			}
		}

		//保存消费明细
		private void SaveChsConsumption(string id)
		{
			Consumption consumption = new Consumption();
			consumption.ID = id;
			// The count comes from nudAmount; Convert.ToInt16 rounds a fractional decimal and
			// throws above 32767.
			consumption.Amount = Convert.ToInt16(nudAmount.Value);
			consumption.Cost = float.Parse(nebChsCost.Text);
			consumption.PayDate = DateTime.Now.Date;
			consumption.RealPay = float.Parse(nebChsAllSum.Text);
			consumption.Worker = UserLogin.UserName;
			consumption.IsPrescribe = false;
			//处方药
			if (id.IndexOf("ZR") > -1)
			{
				consumption.IsPrescribe = false;
				consumption.Cost = float.Parse(numRHPSCost.Text);
				consumption.RealPay = float.Parse(numRHPSSum.Text);
				consumption.Amount =Convert.ToInt16( lblRHPSAmount.Text);
			}

			sellMedicineFCD.InsertConsumption(consumption);
		}

		//保存消费明细支付方式
		private void ConsmChsPayWay(string id, string payWay)
		{
			// Same rule as ConsmPayWay, but the id is checked for "ZR" anywhere in it, and the
			// normal case uses the total for dgvSellChsList.
			if (id.IndexOf("ZR") > -1)
				sellMedicineFCD.SaveConsmPayWay(id, Convert.ToSingle(numRHPSSum.Text), cboPayWay.Tag as string);
			else
				sellMedicineFCD.SaveConsmPayWay(id, Convert.ToSingle(nebChsAllSum.Text), payWay);
		}

		/// <summary>
		/// 是否存在
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		private bool IsExistID(string id)
		{
			string medicalID;
			// Scans dgvSellChsList in order and selects the first row whose ChsMdcID equals id;
			// every row must have a ChsMdcID value or ToString throws.
			foreach(DataGridViewRow dr in dgvSellChsList.Rows)
			{
				medicalID=dr.Cells["ChsMdcID"].Value.ToString();
				if (id == medicalID)
				{
					dr.Cells[0].Selected = true;
					return true;
				}
			}
			return false;
		}
	}
}
