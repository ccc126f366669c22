/*
 * Handles the input events of the medicine sales form: barcode and code lookups, member card
 * searches, quantity edits, tab switching, connection polling and toolbar actions. Each sale grid
 * has its own path. Items for dgvSellList go through FindBarCode and then ReCompute, and items for
 * dgvSellChsList go through FindChsMdcID and then ReChsCompute. Row removal and selection changes
 * keep the side text boxes in step with the grids. ctrlFouc records where focus returns after a
 * quantity is entered in nebSellCount, and the scanning handlers reset oneTime to false when they
 * fail. Most handlers catch any exception and show its message in a dialog instead of letting it
 * escape.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Data;
using System.Data.SqlClient;
using CalmeVik.BRIMETEC.Common;
using CalmeVik.BRIMETEC.DBUtility;
using CalmeVik.BRIMETEC.Model;
using CalmeVik.BRIMETEC.Facade;
using CalmeVik.BRIMETEC.Windows.BaseCommon;
using CalmeVik.BRIMETEC.Windows.Member;
using CalmeVik.BRIMETEC.Windows.Find;

namespace CalmeVik.BRIMETEC.Windows.POS
{
	/// <summary>
	/// SellMedicine 的摘要说明。
	/// </summary>
	public partial class SellMedicine : System.Windows.Forms.Form
	{
		#region 私有方法

		/// <summary>
		/// Appends one row to dgvSellChsList from curRow and fills the PriceName combo with that
		/// drug's price list. It then calls ComputeChsRow on the finished row. curRow must hold
		/// every named column or the DataRow indexer throws. SellCount and Amount are read from
		/// txtSellCount and nudAmount, so those inputs must be set before the call.
		/// </summary>
		private void AddChsRow(DataRow curRow)
		{
			// i is taken before RowCount grows, so it indexes the new last row. For example, with
			// 3 rows i is 3, RowCount becomes 4 and the ID cell shows 4 as a 1-based number.
			int i = dgvSellChsList.RowCount;
			dgvSellChsList.RowCount = dgvSellChsList.RowCount + 1;

			dgvSellChsList.Rows[i].Cells["ID"].Value = dgvSellChsList.RowCount;
			dgvSellChsList.Rows[i].Cells["ChsMdcID"].Value = curRow["ID"];
			dgvSellChsList.Rows[i].Cells["Name"].Value = curRow["Name"];
			dgvSellChsList.Rows[i].Cells["Standards"].Value = curRow["Standards"];
			dgvSellChsList.Rows[i].Cells["Unit"].Value = curRow["Unit"];
			dgvSellChsList.Rows[i].Cells["InPrice"].Value = curRow["InPrice"];
			dgvSellChsList.Rows[i].Cells["OutPrice"].Value = curRow["OutPrice"];
			// Price starts equal to OutPrice. Only ComputeChsRow, run at the end, works from the
			// fully filled row.
			dgvSellChsList.Rows[i].Cells["Price"].Value = curRow["OutPrice"];
			dgvSellChsList.Rows[i].Cells["Count"].Value = curRow["Count"];//总数在最后要判定是否大于库存数量
			dgvSellChsList.Rows[i].Cells["SellCount"].Value = txtSellCount.Text;
			dgvSellChsList.Rows[i].Cells["Amount"].Value = nudAmount.Value.ToString();
			dgvSellChsList.Rows[i].Cells["ProductionArea"].Value = curRow["ProductionArea"];
			dgvSellChsList.Rows[i].Cells["UnitCode"].Value = curRow["UnitCode"];
			dgvSellChsList.Rows[i].Cells["IsDiscount"].Value = curRow["IsDiscount"];
			dgvSellChsList.Rows[i].Cells["IsFraction"].Value = curRow["IsFraction"];
			dgvSellChsList.Rows[i].Cells["FractionBase"].Value = curRow["FractionBase"];
			dgvSellChsList.Rows[i].Cells["InStorageDate"].Value = curRow["InStorageDate"];
			dgvSellChsList.Rows[i].Cells["PriceCode"].Value = curRow["PriceCode"];
			dgvSellChsList.Rows[i].Cells["Location"].Value = curRow["Location"];
			// A DBNull discount prints as an empty string, so a missing value or "0" both become
			// "100". The single bar evaluates both comparisons before combining them.
			if ((curRow["Discount"].ToString() == "") | (curRow["Discount"].ToString() == "0"))
				dgvSellChsList.Rows[i].Cells["PeopleDiscount"].Value = "100";
			else
				dgvSellChsList.Rows[i].Cells["PeopleDiscount"].Value = curRow["Discount"];
			dgvSellChsList.Rows[i].Cells["MedicalInsuranceID"].Value = curRow["MedicalInsuranceID"];
			// The as cast gives null if the PriceName column is not a combo cell, and the next
			// line would then throw.
			DataGridViewComboBoxCell cboCell = dgvSellChsList.Rows[i].Cells["PriceName"] as DataGridViewComboBoxCell;
			cboCell.Style.BackColor = Color.LightGreen;
			cboCell.Style.ForeColor = Color.Black;
			// The price list is fetched from the facade for each added row. Its Bind items use Tag
			// as the value and Name as the display text, so cboCell.Value must be set to a Tag.
			Bind[] bindList = sellMedicineFCD.GetMdcChsPriceList(curRow["ID"].ToString());
			cboCell.ValueMember = "Tag";
			cboCell.DisplayMember = "Name";
			cboCell.Items.AddRange(bindList);
			// When no Bind matches the row's PriceCode, the combo is left with no selected value.
			Bind curbind = Bind.Find(curRow["PriceCode"].ToString(), bindList);
			if (curbind != null)
			{
				cboCell.Value = curbind.Tag;
			}
			// Runs last, once every cell including the price combo has been filled.
			ComputeChsRow(dgvSellChsList.Rows[i]);
			dgvSellChsList.Rows[i].Cells[0].Selected = true;
		}

		#endregion

		#region 页面事件

		private void SellMedicine_Load(object sender, EventArgs e)
		{
			// Only the column ordering of both grids runs at load, and a failure is shown rather
			// than rethrown, so the form still opens.
			try
			{
				ColumnSort();
				ColumnChsSort();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 选中行变化时出现的事件处理代码
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dgvSellList_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				// With no row selected, the quantity and payment inputs are disabled and the
				// method returns early. nebCount and nebPrice keep their previous text.
				if (dgvSellList.SelectedRows.Count <= 0)
				{
					nebSellCount.Enabled = false;
					cboPayWay.Enabled = false;
					return;
				}

				nebSellCount.Enabled = true;
				cboPayWay.Enabled = true;
				// Each cell is copied only when it is non-null, so an empty cell leaves the old
				// text in place.
				if (dgvSellList.SelectedRows[0].Cells["Count"].Value != null)
					nebCount.Text = dgvSellList.SelectedRows[0].Cells["Count"].Value.ToString();
				if (dgvSellList.SelectedRows[0].Cells["SellCount"].Value != null)
					nebSellCount.Text = dgvSellList.SelectedRows[0].Cells["SellCount"].Value.ToString();
				if (dgvSellList.SelectedRows[0].Cells["OutPrice"].Value != null)
					nebPrice.Text = dgvSellList.SelectedRows[0].Cells["OutPrice"].Value.ToString();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void txtBarCode_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					// An unknown barcode only clears the box. Totals are not recomputed and
					// ctrlFouc is not changed.
					if (FindBarCode(txtBarCode.Text) == false)
					{
						txtBarCode.Text = "";
						return;
					}

					ReCompute();

					// Setting ctrlFouc to txtBarCode makes Enter in nebSellCount send focus back
					// here for the next scan.
					ctrlFouc = txtBarCode;
					
					//扫描枪声音
					ScanSound();
					txtBarCode.Text = "";
				}
			}
			catch (Exception ex)
			{
				// Failures reset the shared oneTime flag, the same way the cboChsCode handlers do.
				oneTime = false;
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 销售数量读取，便于修改
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void nebSellCount_KeyDown(object sender, KeyEventArgs e)
		{
			// Any key clears the marks held by error, not just Enter.
			error.Clear();
			if (e.KeyCode == Keys.Enter)
			{
				//设置失去焦点，使在最后计算。防止出现DataGridView.CurrentRow为null
				ctrlFouc.Focus();
			}
		}

		/// <summary>
		/// 边删除边计算
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dgvSellList_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			try
			{
				// The selected row may be gone, so its count and price are blanked. Totals are
				// recomputed once for each RowsRemoved event.
				nebCount.Text = "";
				nebPrice.Text = "";
				ReCompute();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

		#region 公共方法

		/// <summary>
		/// 选择支付方式
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboPayWay_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// The code of the chosen payment Bind is kept in cboPayWay.Tag. If the item is not
				// a Bind, curBind is null and the resulting exception is caught below.
				if (cboPayWay.SelectedItem != null)
				{
					Bind curBind = cboPayWay.SelectedItem as Bind;
					cboPayWay.Tag = curBind.Code;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void rdbID_CheckedChanged(object sender, EventArgs e)
		{
			// Unchecking disables the box and clears it, so a stale ID is not left behind when
			// another search mode is picked.
			if (rdbID.Checked)
			{
				txtID.Enabled = true;
				txtID.Focus();
			}
			else
			{
				txtID.Enabled = false;
				txtID.Text = "";
			}
		}

		private void rdbIdentityCard_CheckedChanged(object sender, EventArgs e)
		{
			if (rdbIdentityCard.Checked)
			{
				txtIdentityCard.Enabled = true;
				txtIdentityCard.Focus();
			}
			else
			{
				txtIdentityCard.Enabled = false;
				txtIdentityCard.Text = "";
			}
		}

		/// <summary>
		/// 查询身份证号对于的病历号
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtIdentityCard_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Up and Down rotate through the three search radios. Here Up goes to ID and Down
				// to phone, and txtID_KeyDown uses the reverse order.
				if (e.KeyCode == Keys.Up)
				{
					rdbID.Checked = true;
				}
				if (e.KeyCode == Keys.Down)
				{
					rdoPhone.Checked = true;
				}
				if (e.KeyCode == Keys.Enter)
				{
					// The member is cleared before the query, so a failed search leaves no earlier
					// member on screen. Unlike txtID, an empty identity text is still queried.
					ClearMember();
					DataTable dt = sellMedicineFCD.GetMemberCardByIdentity(txtIdentityCard.Text);
					if (dt.Rows.Count > 0)
					{
						ShowMember(dt);
					}
					else
					{
						MessageBox.Show("未找到该诊疗卡！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 查询病历号
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtID_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Down)
				{
					rdbIdentityCard.Checked = true;
				}
				if (e.KeyCode == Keys.Up)
				{
					rdoPhone.Checked = true;
				}
				if (e.KeyCode == Keys.Enter)
				{
					// On the tabRHPS tab the fees are cleared instead of the member. A blank ID
					// then returns after this clearing.
					if (tabSellMdc.SelectedTab.Name == "tabRHPS")
					{
						ClearFees();
					}
					else
					{
						ClearMember();
					}
					if (txtID.Text.Trim() == "")
						return;

					DataTable dt = sellMedicineFCD.GetMemberCardByID(txtID.Text);
					if (dt.Rows.Count > 0)
					{
						ShowMember(dt);
					}
					else
					{
						MessageBox.Show("未找到该诊疗卡！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 选择药品条码
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboChsCode_Click(object sender, EventArgs e)
		{
			try
			{
				// Selecting with the mouse sends the Bind's Code to FindBarCode. The combo is
				// collapsed and reset whether or not the lookup succeeds. This path does not
				// change ctrlFouc.
				Bind curBind = cboChsCode.SelectedItem as Bind;

				if (curBind != null)
				{
					if (FindBarCode(curBind.Code))
					{
						ReCompute();
						EnterSound();
						nebSellCount.Focus();
					}
					cboChsCode.Height = 20;
					cboChsCode.Text = "";
					cboChsCode.SelectedItem = null;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void cboChsCode_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				Bind curBind = cboChsCode.SelectedItem as Bind;

				if (curBind != null)
				{
					// Acts only when the list is closed, so moving through an open dropdown, which
					// changes SelectedIndex, does not add a drug. Picks from the open list go
					// through Click and KeyDown instead.
					if (cboChsCode.DroppedDown == false)
					{
						if (FindBarCode(curBind.Code))
						{
							ReCompute();
							EnterSound();
							// Focus returns to the code search box after the quantity is confirmed
							// with Enter in nebSellCount.
							ctrlFouc = txtMdcChsCode;
							nebSellCount.Focus();
						}
						cboChsCode.Height = 20;
						// The search results are replaced by the single ITEM_DEFAULT placeholder,
						// ready for the next search.
						cboChsCode.Items.Clear();
						cboChsCode.Items.Add(ITEM_DEFAULT);
						cboChsCode.Text = "";
						txtMdcChsCode.Text = "";
					}
				}
			}
			catch (Exception ex)
			{
				oneTime = false;
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void cboChsCode_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Pending window messages are processed first, so SelectedItem reflects any
				// selection still being applied.
				Application.DoEvents();
				if (e.KeyCode == Keys.Enter)
				{
					Bind curBind = cboChsCode.SelectedItem as Bind;
					if (curBind != null)
					{
						if (FindBarCode(curBind.Code))
						{
							ReCompute();
							EnterSound();
							ctrlFouc = txtMdcChsCode;

							nebSellCount.Focus();
						}
						cboChsCode.Height = 20;
						cboChsCode.Items.Clear();
						cboChsCode.Items.Add(ITEM_DEFAULT);
						cboChsCode.Text = "";
						txtMdcChsCode.Text = "";
					}
					else if (cboChsCode.Text.Equals(ITEM_DEFAULT))
					{
						txtMdcChsCode.Text = "";
						txtMdcChsCode.Focus();
					}
				}
			}
			catch (Exception ex)
			{
				oneTime = false;
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void dgvSellChsList_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			try
			{
				// Mirrors dgvSellList_RowsRemoved for the second grid. The side fields are blanked
				// and ReChsCompute refreshes its totals.
				txtCount.Text = "";
				nebChsOutPrice.Text = "";
				ReChsCompute();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


		#endregion

		#region 西药页公共方法

		private void txtChsCode_Click(object sender, EventArgs e)
		{
			try
			{
				// Same flow as cboChsCode_Click, but for the second grid: FindChsMdcID, then
				// ReChsCompute, then focus moves to txtSellCount.
				Bind curBind = txtChsCode.SelectedItem as Bind;
				if (curBind != null)
				{
					if (FindChsMdcID(curBind.Code))
					{
						ReChsCompute();
						EnterSound();
						txtSellCount.Focus();
					}
					txtChsCode.Height = 20;
					txtChsCode.Text = "";
					txtChsCode.SelectedItem = null;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void txtChsCode_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				Bind curBind = txtChsCode.SelectedItem as Bind;

				if (curBind != null)
				{
					// Ignored while the list is open, as in cboChsCode_SelectedIndexChanged.
					// ctrlFouc is not used here, because Enter in txtSellCount always goes to
					// txtMdcChsChsCode.
					if (txtChsCode.DroppedDown == false)
					{
						if (FindChsMdcID(curBind.Code))
						{
							ReChsCompute();
							txtSellCount.Focus();

							EnterSound();
						}
						txtChsCode.Height = 20;
						txtChsCode.Items.Clear();
						txtChsCode.Items.Add(ITEM_DEFAULT);
						txtChsCode.Text = "";
						txtMdcChsChsCode.Text = "";
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void txtChsCode_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Pending messages are processed before SelectedItem is read, as in
				// cboChsCode_KeyDown.
				Application.DoEvents();
				if (e.KeyCode == Keys.Enter)
				{
					Bind curBind = txtChsCode.SelectedItem as Bind;
					if (curBind != null)
					{
						if (FindChsMdcID(curBind.Code))
						{
							ReChsCompute();
							txtSellCount.Focus();

							EnterSound();
						}
						txtChsCode.Height = 20;
						txtChsCode.Items.Clear();
						txtChsCode.Text = "";
						txtChsCode.Items.Add(ITEM_DEFAULT);
						txtMdcChsChsCode.Text = "";
					}
					else if (txtChsCode.Text.Equals(ITEM_DEFAULT))
					{
						txtMdcChsChsCode.Text = "";
						txtMdcChsChsCode.Focus();
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void dgvSellChsList_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				// cboPayWay is shared with the first grid, so a selection change in either grid
				// enables or disables it.
				if (dgvSellChsList.SelectedRows.Count <= 0)
				{
					txtSellCount.Enabled = false;
					nudAmount.Enabled = false;
					cboPayWay.Enabled = false;
					return;
				}

				txtSellCount.Enabled = true;
				nudAmount.Enabled = true;
				cboPayWay.Enabled = true;

				if (dgvSellChsList.SelectedRows[0].Cells["Count"].Value != null)
					txtCount.Text = dgvSellChsList.SelectedRows[0].Cells["Count"].Value.ToString();

				if (dgvSellChsList.SelectedRows[0].Cells["SellCount"].Value != null)
					txtSellCount.Text = dgvSellChsList.SelectedRows[0].Cells["SellCount"].Value.ToString();
				if (dgvSellChsList.SelectedRows[0].Cells["OutPrice"].Value != null)
					nebChsOutPrice.Text = dgvSellChsList.SelectedRows[0].Cells["OutPrice"].Value.ToString();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 检测数量，不允许为0，不允许输入负数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void nudAmount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Runs when focus leaves the control. A zero amount is raised to 1 before
				// SetAmount applies it, and then the totals are recomputed.
				if (nudAmount.Value == 0)
				{
					nudAmount.Value = 1;
				}
				SetAmount();
				ReChsCompute();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 销售数量读取，便于修改
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtSellCount_KeyDown(object sender, KeyEventArgs e)
		{
			error.Clear();
			if (e.KeyCode == Keys.Enter)
			{
				// Unlike nebSellCount_KeyDown, which returns to ctrlFouc, Enter here always moves
				// to txtMdcChsChsCode.
				txtMdcChsChsCode.Focus();
			}
		}

		private void nudAmount_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Enter applies the amount at once. Unlike Validating, it has no zero check.
				if (e.KeyCode == Keys.Enter)
				{
					SetAmount();
					ReChsCompute();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

		#region 总体公共方法

		private void tabSellMdc_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// A null tab is ignored. The three price fields are disabled on every switch,
				// whichever tab is chosen.
				if (tabSellMdc.SelectedTab == null)
					return;
				nebCurFraction.Enabled = false;
				nebPrice.Enabled = false;
				nebChsOutPrice.Enabled = false;

				switch (tabSellMdc.SelectedTab.Name)
				{
					case "tabMdcPage":
						// Each visit to a sales tab fetches a new consumption ID. The menus take
						// their enablement from that tab's permission object, and the discount
						// menu is hidden whenever IsPayDiscount is true.
						lblConsumptionID.Text = sellMedicineFCD.GetNewMdcConsumptionID();
						mnu_Find.Enabled = mdcSellPermission.Find;
						mnu_ScrapsMdc.Enabled = mdcSellPermission.ScarpsMdc;
						mnu_Discount.Enabled = mdcSellPermission.Discount;
						mnu_Discount.Visible = !SysDispositionFCD.IsPayDiscount;
						ReCompute();
						ctrlFouc.Focus();
						break;
					case "tabMdcChsPage":
						lblChsConsumptionID.Text = sellMedicineFCD.GetNewMdcChsConsumptionID();
						mnu_Find.Enabled = mdcChsSellPermission.Find;
						mnu_ScrapsMdc.Enabled = mdcChsSellPermission.ScarpsMdc;
						mnu_Discount.Enabled = mdcChsSellPermission.Discount;
						mnu_Discount.Visible = !SysDispositionFCD.IsPayDiscount;
						ReChsCompute();
						txtChsCode.Focus();
						break;
					// Any tab other than the two sales pages opens the prescription view for
					// states "11" or "12" and hides prescriptionPage otherwise. An 'X' anywhere in
					// lblRHPS_NO chooses ReComputeRHPSMdc; without one, ReComputeRHPSMdcChs runs.
					default:
						//1-待诊一体机自动申请  10-待接诊 11-待处方 12-待取药
						if (lblState.Text.Equals("11") | lblState.Text.Equals("12"))
						{
							OpenPatientPrescribe();
						}
						else
						{
							prescriptionPage.Visible = false;
						}
						//重新计算金额
						if (lblRHPS_NO.Text.IndexOf('X') >= 0)
						{
							ReComputeRHPSMdc();
						}
						else
						{
							ReComputeRHPSMdcChs();
						}
						break;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void txtChsID_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					// The typed ID is looked up directly. Both txtChsID and txtChsCode are cleared
					// whether or not it was found.
					if (FindChsMdcID(txtChsID.Text))
					{
						ReChsCompute();
						EnterSound();
						txtSellCount.Focus();
					}
					txtChsID.Text = "";
					txtChsCode.Text = "";
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

		#region 状态处理

		/// <summary>
		/// 更新时间状态
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tmrSell_Tick(object sender, EventArgs e)
		{
			try
			{
				// Each tick refreshes the clock and checks the database connection. On loss, the
				// timer and tabSellMdc are disabled and the reconnect item is shown. The timer
				// stays off until tsslReConnect_Click succeeds.
				tsslTime.Text = DateTime.Now.ToShortTimeString();

				if (DataBaseInfo.DatabaseInfo.IsConnect())
				{
					// While connected, every tick hides tsslMsg. This also clears the permission
					// messages set by the member menu handlers.
					tsslMsg.Text = "";
					tsslMsg.Visible = false;
				}
				else
				{
					tsslConnectState.ToolTipText = "数据库连接已经断开，需要重新连接！";
					tsslConnectState.Text = "断开";
					tsslConnectState.Image = CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.DisConnect;
					tmrSell.Enabled = false;
					tabSellMdc.Enabled = false;
					tsslReConnect.Visible = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 重新连接
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsslReConnect_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				// SQLHelper.ReConnect is tried only when IsConnect reports true. When ReConnect
				// returns false, the cursor is restored but no message is shown. Success also
				// re-enables pnlMemberInfo.
				if (DataBaseInfo.DatabaseInfo.IsConnect())
				{
					if (SQLHelper.ReConnect())
					{
						tmrSell.Enabled = true;
						tabSellMdc.Enabled = true;
						pnlMemberInfo.Enabled = true;
						tsslReConnect.Visible = false;
						tsslConnectState.Text = "连接";
						tsslConnectState.Image = CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.Connect;
					}
					Cursor = Cursors.Default;
				}
				else
				{
					Cursor = Cursors.Default;
					MessageBox.Show("连接失败！请检查网络是否正常或远程SQL Server服务器是否启动。", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 收款提醒声音状态
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsslSoundState_Click(object sender, EventArgs e)
		{
			try
			{
				//修改配置文件里面的提醒开关变量
				POSConfig.PaySound = !POSConfig.PaySound;

				// Refreshes the status icon and text from the flag that was just flipped.
				SoundState();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Maps POSConfig.PaySound to the sound icon and the text "开" or "关".
		/// </summary>
		private void SoundState()
		{
			if (POSConfig.PaySound)
			{
				tsslSoundState.Image = CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.Sound;
				tsslSoundState.Text = "开";
			}
			else
			{
				tsslSoundState.Image = CalmeVik.BRIMETEC.Windows.POS.Properties.Resources.UnSound;
				tsslSoundState.Text = "关";
			}
		}

		#endregion

		#region 工具栏按钮动作

		private void mnuPay_Click(object sender, EventArgs e)
		{
			try
			{
				// On tabRHPS the pay action is routed to its own handler with null arguments.
				// Otherwise SharedPay runs.
				if (tabSellMdc.SelectedTab.Name == "tabRHPS")
				{
					mnu_Pay_RHPS_Click(null, null);
					return;
				}
				SharedPay();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void mnuMemberPay_Click(object sender, EventArgs e)
		{
			try
			{
				if (tabSellMdc.SelectedTab.Name == "tabRHPS")
				{
					mnu_MemberPay_RHPS_Click(null, null);
					return;
				}
				// Presets the payment-way text from configuration and focuses the combo before
				// running the normal pay path. When the text matches an item, the combo selects
				// it, which stores that item's code in cboPayWay.Tag.
				cboPayWay.Text = POSConfig.PayWayShortCut;
				cboPayWay.Focus();
				mnuPay_Click(sender, e);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void mnuReturnMdc_Click(object sender, EventArgs e)
		{
			try
			{
				// Without the ReturnMdc permission nothing happens and no message is shown.
				// RunPaySum runs after the dialog closes.
				if (mdcSellPermission.ReturnMdc)
				{
					ReturnedMedicineFrm physicsReturn = new ReturnedMedicineFrm();
					physicsReturn.ShowDialog();

					RunPaySum();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void mnuSellCancel_Click(object sender, EventArgs e)
		{
			try
			{
				ClearFees();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void mnuMemberLogin_Click(object sender, EventArgs e)
		{
			try
			{
				// Without permission the message appears in the status bar, and the next timer
				// tick hides it while the database is connected.
				if (memberPermission.Login)
				{
					MemberCardLogin mEform = new MemberCardLogin();
					mEform.ShowDialog();
				}
				else
				{
					tsslMsg.Visible = true;
					tsslMsg.Text = "未设定诊疗卡申请的权限";
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void mnuMemberFill_Click(object sender, EventArgs e)
		{
			try
			{
				if (memberPermission.Fill)
				{
					MemberCardFill mEform;
					// An empty identity opens a blank form. Otherwise the form is prefilled, and
					// the member is reloaded afterwards so the refreshed card is shown.
					if (txtIdentity.Text == "")
					{
						mEform = new MemberCardFill();
						mEform.ShowDialog();
					}
					else
					{
						mEform = new MemberCardFill(txtIdentity.Text);
						mEform.ShowDialog();
						DataTable dt = sellMedicineFCD.GetMemberCardByIdentity(txtIdentity.Text);
						if (dt.Rows.Count > 0)
						{
							ShowMember(dt);
						}
						else
						{
							MessageBox.Show("未找到该诊疗卡！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
				}
				else
				{
					tsslMsg.Visible = true;
					tsslMsg.Text = "未设定诊疗卡充值的权限";
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void mnuMemberLost_Click(object sender, EventArgs e)
		{
			try
			{
				if (memberPermission.Lost)
				{
					MemberCardLog mEform;
					if (txtIdentity.Text == "")
					{
						mEform = new MemberCardLog(MemberCardLog.FormType.CardLost);
						mEform.ShowDialog();
					}
					else
					{
						mEform = new MemberCardLog(MemberCardLog.FormType.CardLost, txtIdentity.Text);
						mEform.ShowDialog();
						// The member is reloaded after the dialog. Unlike the fill action, nothing
						// is shown when no card is found.
						DataTable dt = sellMedicineFCD.GetMemberCardByIdentity(txtIdentity.Text);
						if (dt.Rows.Count > 0)
						{
							ShowMember(dt);
						}
					}
				}
				else
				{
					tsslMsg.Visible = true;
					tsslMsg.Text = "未设定诊疗卡挂失的权限";
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

	}
}
