/*
 * Edits one zone's channel list with two grids: dgv_available shows channels not yet in the zone,
 * and dgv_member shows the zone's members in order with a 1-based position. loadForm copies the
 * given channel list, drops members that are not in it, and removes the remaining members from
 * usable_channel. The add, remove, up and down handlers then change dataZone.ChannelInZone and
 * usable_channel directly and rewrite every grid cell from those lists. Rows whose first cell is
 * null are filler rows and are kept unselected. The zone name is kept in step across dataZone,
 * tb_zonename and bufForDat, which is bound to the text box.
 */
using CPS.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CPS
{
    public partial class FormZone : Form
    {
        /// <summary>
        /// Buffer bound to tb_zonename's Text in bingDingTheControls; its Zone_name is copied again
        /// from dataZone on each load and after each cell rewrite.
        /// </summary>
        DataZone                        bufForDat = new DataZone();
        /// <summary>
        /// Zone being edited; the buttons change its ChannelInZone list in place, and loadForm
        /// replaces that list with a filtered copy.
        /// </summary>
        public DataZone                 dataZone = null;
        /// <summary>
        /// Copy of the full channel list given to loadForm; used to drop stale members and to
        /// decide whether dgv_available must grow.
        /// </summary>
        private List<DataChannelInfo>   all_channel = null;
        /// <summary>
        /// Channels not in the zone, in grid order: row i of dgv_available shows usable_channel[i].
        /// </summary>
        private List<DataChannelInfo>   usable_channel = null;
        private bool                    Initflg = false;
        /// <summary>
        /// Zone name captured when the text box gains focus and compared on Leave to detect a
        /// rename.
        /// </summary>
        string                          bufname = "";
        private bool                    available_rowNullChange_flg = false;
        private bool                    member_rowNullChange_flg = false;
        private int                     available_actual_rowindex = 0;
        private int                     member_actual_rowindex = 0;
        
        //dataGridView's rows process
        private void dgvRows_Process()
        {
            // Grows dgv_available so there is a row for every usable channel; rows are never
            // removed. Example: 16 rows, 20 channels in all and 18 usable pass the test 16 < 20,
            // so 18 - 16 = 2 rows are added. With 15 usable the loop count is -1, nothing is
            // added, and one blank filler row remains.
            int         available_rows = dgv_available.Rows.Count;

            if (dgv_available.Rows.Count < all_channel.Count)
            {
                for (int i = 0; i < (usable_channel.Count - available_rows); i++)
                {
                    dgv_available.Rows.Add(new DataGridViewRow());  //add members
                }
            }
        }

        //Constructor
        public FormZone(DataZone data, List<DataChannelInfo> channellist)
        {
            InitializeComponent();

            // initialization_form reads dataZone.Zone_name, so dataZone must be set first.
            dataZone = data;                    //initialization of zone data

            initialization_form();              //form's initialization

            loadForm(data, channellist);

            // The binding is attached last, after loadForm has already set the text box from
            // dataZone.
            bingDingTheControls();
        }

        //data and controls bind
        private void bingDingTheControls()
        {
            // Binds Text to bufForDat.Zone_name with formatting off; OnPropertyChanged writes the
            // buffer on every text change rather than on validation.
            tb_zonename.DataBindings.Add("Text", bufForDat, "Zone_name", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        //form controls initialization function
        private void initialization_form()
        {
            //cell initialzation add
            if (dgv_available.Rows.Count == 0)
            {
                // Each grid gets sixteen blank rows. dgv_member stays at this size, matching the
                // 16-member cap in btn_add_Click, while dgv_available can grow later through
                // dgvRows_Process.
                for (int i = 0; i < 16; i++)
                {
                    dgv_available.Rows.Add(new DataGridViewRow());
                }
            }
            if (dgv_member.Rows.Count == 0)
            {
                for (int i = 0; i < 16; i++)
                {
                    dgv_member.Rows.Add(new DataGridViewRow());
                }
            }

            // Seeds the bound buffer with the current name before loadForm and the binding run.
            bufForDat.Zone_name = dataZone.Zone_name;
        }

        //FormZone Load function
        private void FormZone_Load(object sender, EventArgs e)
        {
            // Focus goes to lb_ClearFocus, so neither grid nor the text box has focus when the
            // form opens.
            this.ActiveControl = lb_ClearFocus;
            // An unfocused grid draws its selection in the plain Control colour, so a selected row
            // looks unselected until the grid's Enter handler switches to Highlight.
            dgv_available.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            dgv_available.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;

            dgv_member.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            dgv_member.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
        }

        //load data then bind device process
        private void loadData_adddev_scname_data_process()
        {
            if (usable_channel != null)
            {
                for (int i = 0; i < dgv_available.Rows.Count; i++)
                {
                    if (i < usable_channel.Count)
                    {
                        // Row i shows the ChannelID of usable_channel[i]. Rows past the end of the
                        // list get null, which is the marker the other handlers use for a blank
                        // row.
                        dgv_available.Rows[i].Cells[0].Value = usable_channel[i].ChannelID;
                    }
                    else
                    {
                        dgv_available.Rows[i].Cells[0].Value = null;
                    }
                }
            }
            if (dataZone != null)
            {
                for (int i = 0; i < dgv_member.Rows.Count; i++)
                {
                    if (i < dataZone.ChannelInZone.Count)
                    {
                        // Column 0 holds the 1-based position and column 1 the ChannelID. For a
                        // blank row both are null, and the RowStateChanged handler tests the null
                        // in column 0.
                        dgv_member.Rows[i].Cells[0].Value = i + 1;
                        dgv_member.Rows[i].Cells[1].Value = dataZone.ChannelInZone[i].ChannelID;
                    }
                    else
                    {
                        dgv_member.Rows[i].Cells[0].Value = null;
                        dgv_member.Rows[i].Cells[1].Value = null;
                    }
                }
            }

            // Keeps the bound buffer's name in step with dataZone after each add, remove or move.
            bufForDat.Zone_name = dataZone.Zone_name;
        }

        /// <summary>
        /// Does the same cell rewrite as loadData_adddev_scname_data_process but leaves bufForDat
        /// alone; loadForm, which uses it, copies the name itself.
        /// </summary>
        private void refresh_dgv_process()
        {
            if (usable_channel != null)
            {
                for (int i = 0; i < dgv_available.Rows.Count; i++)
                {
                    if (i < usable_channel.Count)
                    {
                        dgv_available.Rows[i].Cells[0].Value = usable_channel[i].ChannelID;
                    }
                    else
                    {
                        dgv_available.Rows[i].Cells[0].Value = null;
                    }
                }
            }
            if (dataZone != null)
            {
                for (int i = 0; i < dgv_member.Rows.Count; i++)
                {
                    if (i < dataZone.ChannelInZone.Count)
                    {
                        dgv_member.Rows[i].Cells[0].Value = i + 1;
                        dgv_member.Rows[i].Cells[1].Value = dataZone.ChannelInZone[i].ChannelID;
                    }
                    else
                    {
                        dgv_member.Rows[i].Cells[0].Value = null;
                        dgv_member.Rows[i].Cells[1].Value = null;
                    }
                }
            }
        }
        public void loadForm(DataZone data, List<DataChannelInfo> channellisit)
        {
            dataZone = data;

            // These are two separate copies, so removing items from usable_channel never changes
            // all_channel or the caller's list.
            all_channel = new List<DataChannelInfo>(channellisit);      //channel all list
            usable_channel = new List<DataChannelInfo>(channellisit);   //unused list

            List<DataChannelInfo>   list = new List<DataChannelInfo>();

            //exclude member channels that are not in the channel list
            for (int i = 0; i < dataZone.ChannelInZone.Count; i++)
            {
                // Membership is tested with List.Contains, so it depends on DataChannelInfo's
                // equality. Members not found in the given list are collected for removal.
                if (!all_channel.Contains(dataZone.ChannelInZone[i]))
                {
                    list.Add(dataZone.ChannelInZone[i]);
                }
            }
            // RemoveAllDataCh returns a new list, so the zone's ChannelInZone now refers to a
            // different list object.
            dataZone.ChannelInZone = RemoveAllDataCh(dataZone.ChannelInZone, list);

            list.Clear();
            //exculde a channel has comfirm member array
            if (usable_channel != null)
            {
                for (int i = 0; i < dataZone.ChannelInZone.Count; i++)
                {
                    if (usable_channel.Contains(dataZone.ChannelInZone[i]))
                    {
                        list.Add(dataZone.ChannelInZone[i]);
                    }
                }
            }
            // Channels already in the zone are removed, so a member channel is not also offered in
            // dgv_available.
            usable_channel = RemoveAllDataCh(usable_channel, list);

            // Setting Text raises TextChanged, which writes the same name back to dataZone while
            // Initflg is false.
            tb_zonename.Text = dataZone.Zone_name;
            // Rows are grown before the refresh so that every usable channel has a row to be
            // written into.
            dgvRows_Process();
            refresh_dgv_process();

            bufForDat.Zone_name = dataZone.Zone_name;

            if (usable_channel.Count == 0 || usable_channel == null)
            {
                dgv_available.ClearSelection();
                btn_add.Enabled = false;
            }
            else
            {
                // Selects the first available channel and enables Add; when no channels remain,
                // Add is disabled instead.
                dgv_available.CurrentCell = dgv_available.Rows[0].Cells[0];
                dgv_available.CurrentCell.Selected = true;
                btn_add.Enabled = true;
            }

            if (dataZone.ChannelInZone.Count == 0 || dataZone.ChannelInZone == null)
            {
                dgv_member.ClearSelection();
                btn_remove.Enabled = false;
            }
            else
            {
                dgv_member.CurrentCell = dgv_member.Rows[0].Cells[0];
                dgv_member.CurrentCell.Selected = true;
                btn_remove.Enabled = true;
            }

            // Up is enabled only when the current member row is below the first row, and down only
            // when it is above the last member. Example: with 3 members and current row 0, up is
            // off and down is on because 0 < 2.
            if (dgv_member.CurrentCell == null || dgv_member.CurrentCell.RowIndex <= 0)
            {
                btn_up.Enabled = false;
            }
            else
            {
                btn_up.Enabled = true;
            }

            if (dgv_member.CurrentCell == null || dgv_member.CurrentCell.RowIndex >= dataZone.ChannelInZone.Count - 1)
            {
                btn_down.Enabled = false;
            }
            else
            {
                btn_down.Enabled = true;
            }
        }

        //add button click event
        private void btn_add_Click(object sender, EventArgs e)
        {
            int actual_index = 0;

            // A current cell on a blank filler row counts as no selection, so the add below is
            // skipped.
            if (dgv_available.CurrentCell != null && dgv_available.CurrentCell.Value == null)
            {
                dgv_available.CurrentCell = null;
            }

            // The 16-member cap matches the 16 fixed rows of dgv_member, which keeps the new
            // member's row index inside that grid.
            if (dataZone.ChannelInZone.Count < 16 && dgv_available.CurrentCell != null && usable_channel.Count > 0)
            {
                actual_index = dgv_available.CurrentCell.RowIndex;

                // The grid row index equals the usable_channel index, so the selected row's
                // channel moves to the end of the zone list.
                dataZone.ChannelInZone.Add(usable_channel[dgv_available.CurrentCell.RowIndex]);
                usable_channel.RemoveAt(dgv_available.CurrentCell.RowIndex);
                dgvRows_Process();
                loadData_adddev_scname_data_process();
                // If the moved channel was last in the list, its row is now blank and the
                // selection steps up one row. Example: with 3 usable channels, adding row 2 leaves
                // 2, row 2 becomes null, and row 1 is selected. Otherwise the same row now shows
                // the next channel and stays selected.
                if (dgv_available.CurrentCell.Value == null && usable_channel.Count != 0)
                {
                    dgv_available.CurrentCell = dgv_available.Rows[actual_index - 1].Cells[0];
                }
                else if (usable_channel.Count == 0)
                {
                    dgv_available.ClearSelection();
                }
                else
                {
                    dgv_available.CurrentCell.Selected = true;
                }
                // The new member is last, so its row is selected. Down is therefore off, and up is
                // on unless it is the only member.
                dgv_member.CurrentCell = dgv_member.Rows[dataZone.ChannelInZone.Count - 1].Cells[0];
                dgv_member.CurrentCell.Selected = true;
                btn_remove.Enabled = true;
                if (usable_channel.Count == 0)
                {
                    btn_add.Enabled = false;
                }
                if (dgv_member.CurrentCell.RowIndex <= 0)
                {
                    btn_up.Enabled = false;
                }
                else
                {
                    btn_up.Enabled = true;
                }
                if (dgv_member.CurrentCell.RowIndex >= dataZone.ChannelInZone.Count - 1)
                {
                    btn_down.Enabled = false;
                }
                else
                {
                    btn_down.Enabled = true;
                }
                // Moving focus to the member grid fires its Enter handler, so the new selection is
                // drawn highlighted.
                this.ActiveControl = dgv_member;
            }
        }

        //remove button click event
        private void btn_remove_Click(object sender, EventArgs e)
        {
            int     actual_index = 0;

            // A blank member row counts as no selection, so nothing is removed.
            if (dgv_member.CurrentCell != null && dgv_member.CurrentCell.Value == null)
            {
                dgv_member.CurrentCell = null;
            }

            if (dgv_member.CurrentCell != null && dataZone.ChannelInZone.Count > 0)
            {
                actual_index = dgv_member.CurrentCell.RowIndex;
                // Kept so the channel can be found again in usable_channel after sorting.
                DataChannelInfo moved = dataZone.ChannelInZone[actual_index];

                usable_channel.Add(dataZone.ChannelInZone[dgv_member.CurrentCell.RowIndex]);
                dataZone.ChannelInZone.RemoveAt(dgv_member.CurrentCell.RowIndex);
                // Sort uses DataChannelInfo's default ordering, so the returned channel goes to
                // its sorted place rather than to the end.
                usable_channel.Sort();
                dgvRows_Process();
                loadData_adddev_scname_data_process();
                // Removing the last member leaves its row blank, so the selection steps up one
                // row. Example: with members A,B,C and row 2 removed, row 1 (B) is selected.
                if (dgv_member.CurrentCell.Value == null && dataZone.ChannelInZone.Count != 0)
                {
                    dgv_member.CurrentCell = dgv_member.Rows[actual_index - 1].Cells[0];
                }
                else if (dataZone.ChannelInZone.Count == 0)
                {
                    dgv_member.ClearSelection();
                }
                else
                {
                    dgv_member.CurrentCell.Selected = true;
                }
                // IndexOf finds the returned channel's sorted position, which is also its grid
                // row, so that row is selected in dgv_available.
                dgv_available.CurrentCell = dgv_available.Rows[usable_channel.IndexOf(moved)].Cells[0];
                dgv_available.CurrentCell.Selected = true;
                btn_add.Enabled = true;
                if (dataZone.ChannelInZone.Count == 0)
                {
                    btn_remove.Enabled = false;
                }
                // When the zone becomes empty the current row stays 0, so 0 <= 0 turns up off and
                // 0 >= -1 turns down off.
                if (dgv_member.CurrentCell.RowIndex <= 0)
                {
                    btn_up.Enabled = false;
                }
                else
                {
                    btn_up.Enabled = true;
                }
                if (dgv_member.CurrentCell.RowIndex >= dataZone.ChannelInZone.Count - 1)
                {
                    btn_down.Enabled = false;
                }
                else
                {
                    btn_down.Enabled = true;
                }
                // Moving focus to the available grid shows the returned channel highlighted.
                this.ActiveControl = dgv_available;
            }
        }

        //up button click event
        private void btn_up_Click(object sender, EventArgs e)
        {
            if (dgv_member.CurrentCell != null && dgv_member.CurrentCell.Value == null)
            {
                dgv_member.CurrentCell = null;
            }

            if (dgv_member.CurrentCell != null)
            {
                int         current_pos = dgv_member.CurrentCell.RowIndex;
                
                DataChannelInfo     data_bk = new DataChannelInfo();

                if (dgv_member.CurrentCell != null)
                {
                    if (current_pos > 0)
                    {
                        // Swaps the member with the one above it, then moves the current cell up
                        // so the selection follows the channel. Example: A,B,C with row 2 current
                        // becomes A,C,B with row 1 current, which leaves both up and down enabled.
                        data_bk = dataZone.ChannelInZone[current_pos];
                        dataZone.ChannelInZone[current_pos] = dataZone.ChannelInZone[current_pos - 1];
                        dataZone.ChannelInZone[current_pos - 1] = data_bk;
                        dgv_member.CurrentCell = dgv_member.Rows[current_pos - 1].Cells[1];//select correct row when change order by button.
                    }
                    if (dgv_member.CurrentCell.RowIndex <= 0)
                    {
                        btn_up.Enabled = false;
                    }
                    else
                    {
                        btn_up.Enabled = true;
                    }
                    if (dgv_member.CurrentCell.RowIndex >= dataZone.ChannelInZone.Count - 1)
                    {
                        btn_down.Enabled = false;
                    }
                    else
                    {
                        btn_down.Enabled = true;
                    }
                }
                this.ActiveControl = dgv_member;
                
                // Grid cells are rewritten only after the swap, so the new order and positions
                // appear at this point.
                loadData_adddev_scname_data_process();
            }
        }

        //down button click event
        private void btn_down_Click(object sender, EventArgs e)
        {
            if (dgv_member.CurrentCell != null && dgv_member.CurrentCell.Value == null)
            {
                dgv_member.CurrentCell = null;
            }

            if (dgv_member.CurrentCell != null)
            {
                int                 current_pos = dgv_member.CurrentCell.RowIndex;
                DataChannelInfo     data_bk = new DataChannelInfo();

                if (dataZone != null && dataZone.ChannelInZone.Count != 0)
                {
                    // Swaps with the member below unless the current row is already the last
                    // member. Example: A,B,C with row 0 current becomes B,A,C with row 1 current.
                    if (current_pos < dataZone.ChannelInZone.Count - 1)
                    {
                        data_bk = dataZone.ChannelInZone[current_pos];
                        dataZone.ChannelInZone[current_pos] = dataZone.ChannelInZone[current_pos + 1];
                        dataZone.ChannelInZone[current_pos + 1] = data_bk;
                        dgv_member.CurrentCell = dgv_member.Rows[current_pos + 1].Cells[1];
                    }
                    if (dgv_member.CurrentCell.RowIndex <= 0)
                    {
                        btn_up.Enabled = false;
                    }
                    else
                    {
                        btn_up.Enabled = true;
                    }
                    if (dgv_member.CurrentCell.RowIndex >= dataZone.ChannelInZone.Count - 1)
                    {
                        btn_down.Enabled = false;
                    }
                    else
                    {
                        btn_down.Enabled = true;
                    }
                }
                this.ActiveControl = dgv_member;

                loadData_adddev_scname_data_process();
            }
        }

        //tb_name text changed event
        private void tb_zonename_TextChanged(object sender, EventArgs e)
        {
            // While Initflg is false, every text change is copied to dataZone.Zone_name. The
            // designer makes the box read-only, so changes come from code or from the bufForDat
            // binding.
            if (Initflg == true)
            {
            }
            else
                dataZone.Zone_name = tb_zonename.Text;
        }

        private void tb_zonename_Leave(object sender, EventArgs e)
        {
            // FormMain.frm.changetext is called only when the text differs from the name captured
            // on Enter.
            if (bufname != tb_zonename.Text)
                FormMain.frm.changetext(tb_zonename.Text);
        }

        private void tb_zonename_Enter(object sender, EventArgs e)
        {
            bufname = dataZone.Zone_name;
        }

        private void dgv_available_Enter(object sender, EventArgs e)
        {
            // The selection is drawn in Highlight and white only while this grid has focus; Leave
            // restores the muted colours set in FormZone_Load.
            dgv_available.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dgv_available.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
        }

        private void dgv_available_Leave(object sender, EventArgs e)
        {
            dgv_available.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            dgv_available.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
        }

        private void dgv_member_Enter(object sender, EventArgs e)
        {
            dgv_member.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dgv_member.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
        }

        private void dgv_member_Leave(object sender, EventArgs e)
        {
            dgv_member.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            dgv_member.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
        }

        private void dgv_member_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on blank rows leave the up and down buttons as they were.
            if (dgv_member.CurrentCell == null || dgv_member.CurrentCell.Value == null)
            {
                return;
            }

            if (dgv_member.CurrentCell.RowIndex <= 0)
            {
                btn_up.Enabled = false;
            }
            else
            {
                btn_up.Enabled = true;
            }

            if (dgv_member.CurrentCell.RowIndex >= dataZone.ChannelInZone.Count - 1)
            {
                btn_down.Enabled = false;
            }
            else
            {
                btn_down.Enabled = true;
            }
        }

        private void FormZone_Enter(object sender, EventArgs e)
        {
            // Clears any selection on a missing or blank current cell, so no filler row appears
            // selected when focus enters the form.
            if (dgv_available.CurrentCell == null || dgv_available.CurrentCell.Value == null)
            {
                dgv_available.ClearSelection();
            }
            if (dgv_member.CurrentCell == null || dgv_member.CurrentCell.Value == null)
            {
                dgv_member.ClearSelection();
            }
        }

        private void dgv_available_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv_available.CurrentCell == null || dgv_available.CurrentCell.Value == null)
            {
            }
        }

        private void dgv_available_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Any row whose first cell is null is deselected as soon as its state changes, so
            // filler rows cannot stay selected in either grid.
            if (e.Row.Cells[0].Value == null)
            {
                e.Row.Selected = false;
            }
        }

        private void dgv_member_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (e.Row.Cells[0].Value == null)
            {
                e.Row.Selected = false;
            }
        }

        /// <summary>
        /// Returns a new list of the source items that are not in destination, keeping source
        /// order; neither input is modified. The HashSet test uses DataChannelInfo's Equals and
        /// GetHashCode. Example: source A,B,C,B with destination B gives A,C, and an empty
        /// destination gives a copy of source.
        /// </summary>
        public static List<DataChannelInfo> RemoveAllDataCh(List<DataChannelInfo> source, List<DataChannelInfo> destination)
        {
            List<DataChannelInfo>           result = new List<DataChannelInfo>();

            HashSet<DataChannelInfo>        set = new HashSet<DataChannelInfo>(destination);

            for(int i=0;i<source.Count;i++)
            {
                DataChannelInfo     obj = source[i];

                if (!set.Contains(obj))
                {
                    result.Add(obj);
                }
            }

            return result;
        }

        public void dgvCurrentRowTo0()
        {
            // Needs at least one row in each grid, which the sixteen blank rows from
            // initialization_form provide.
            dgv_available.CurrentCell = dgv_available.Rows[0].Cells[0];
            dgv_member.CurrentCell = dgv_member.Rows[0].Cells[0];
        }

    }
}
