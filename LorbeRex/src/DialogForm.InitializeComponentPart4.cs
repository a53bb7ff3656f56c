namespace LorbeRex
{
    using System.Windows.Forms;

    public partial class DialogForm : Form
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            this.LabellingtextBox.Size = new System.Drawing.Size(297, 23);
            this.LabellingtextBox.TabIndex = 102;
            // 
            // Installerlabel_Des
            // 
            this.Installerlabel_Des.AutoSize = true;
            this.Installerlabel_Des.Location = new System.Drawing.Point(19, 126);
            this.Installerlabel_Des.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Installerlabel_Des.Name = "Installerlabel_Des";
            this.Installerlabel_Des.Size = new System.Drawing.Size(57, 17);
            this.Installerlabel_Des.TabIndex = 51;
            this.Installerlabel_Des.Text = "Installer";
            // 
            // LocationtextBox
            // 
            this.LocationtextBox.Location = new System.Drawing.Point(121, 89);
            this.LocationtextBox.Margin = new System.Windows.Forms.Padding(4);
            this.LocationtextBox.Name = "LocationtextBox";
            this.LocationtextBox.Size = new System.Drawing.Size(297, 23);
            this.LocationtextBox.TabIndex = 104;
            // 
            // LocationcheckBox
            // 
            this.LocationcheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.LocationcheckBox.Checked = true;
            this.LocationcheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.LocationcheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LocationcheckBox.FlatAppearance.BorderSize = 0;
            this.LocationcheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.LocationcheckBox.ImageKey = "Lock";
            this.LocationcheckBox.ImageList = this.IconsimageList;
            this.LocationcheckBox.Location = new System.Drawing.Point(428, 89);
            this.LocationcheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.LocationcheckBox.Name = "LocationcheckBox";
            this.LocationcheckBox.Size = new System.Drawing.Size(27, 25);
            this.LocationcheckBox.TabIndex = 105;
            this.LocationcheckBox.Text = "  ";
            this.LocationcheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LocationcheckBox.UseVisualStyleBackColor = false;
            this.LocationcheckBox.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
            // 
            // InstallertextBox_Des
            // 
            this.InstallertextBox_Des.Location = new System.Drawing.Point(121, 121);
            this.InstallertextBox_Des.Margin = new System.Windows.Forms.Padding(4);
            this.InstallertextBox_Des.Name = "InstallertextBox_Des";
            this.InstallertextBox_Des.Size = new System.Drawing.Size(297, 23);
            this.InstallertextBox_Des.TabIndex = 106;
            // 
            // DatecheckBox
            // 
            this.DatecheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.DatecheckBox.Checked = true;
            this.DatecheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DatecheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DatecheckBox.FlatAppearance.BorderSize = 0;
            this.DatecheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DatecheckBox.ImageKey = "Lock";
            this.DatecheckBox.ImageList = this.IconsimageList;
            this.DatecheckBox.Location = new System.Drawing.Point(428, 245);
            this.DatecheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.DatecheckBox.Name = "DatecheckBox";
            this.DatecheckBox.Size = new System.Drawing.Size(27, 25);
            this.DatecheckBox.TabIndex = 111;
            this.DatecheckBox.Text = "  ";
            this.DatecheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DatecheckBox.UseVisualStyleBackColor = false;
            this.DatecheckBox.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
            // 
            // EndCustomercheckBox
            // 
            this.EndCustomercheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.EndCustomercheckBox.Checked = true;
            this.EndCustomercheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EndCustomercheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EndCustomercheckBox.FlatAppearance.BorderSize = 0;
            this.EndCustomercheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.EndCustomercheckBox.ImageKey = "Lock";
            this.EndCustomercheckBox.ImageList = this.IconsimageList;
            this.EndCustomercheckBox.Location = new System.Drawing.Point(428, 25);
            this.EndCustomercheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.EndCustomercheckBox.Name = "EndCustomercheckBox";
            this.EndCustomercheckBox.Size = new System.Drawing.Size(27, 25);
            this.EndCustomercheckBox.TabIndex = 101;
            this.EndCustomercheckBox.Text = "  ";
            this.EndCustomercheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.EndCustomercheckBox.UseVisualStyleBackColor = false;
            this.EndCustomercheckBox.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
            // 
            // ConfigurationcheckBox
            // 
            this.ConfigurationcheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.ConfigurationcheckBox.Checked = true;
            this.ConfigurationcheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ConfigurationcheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ConfigurationcheckBox.FlatAppearance.BorderSize = 0;
            this.ConfigurationcheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ConfigurationcheckBox.ImageKey = "Lock";
            this.ConfigurationcheckBox.ImageList = this.IconsimageList;
            this.ConfigurationcheckBox.Location = new System.Drawing.Point(428, 213);
            this.ConfigurationcheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.ConfigurationcheckBox.Name = "ConfigurationcheckBox";
            this.ConfigurationcheckBox.Size = new System.Drawing.Size(27, 25);
            this.ConfigurationcheckBox.TabIndex = 109;
            this.ConfigurationcheckBox.Text = "  ";
            this.ConfigurationcheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ConfigurationcheckBox.UseVisualStyleBackColor = false;
            this.ConfigurationcheckBox.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
            // 
            // LabellingcheckBox
            // 
            this.LabellingcheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.LabellingcheckBox.Checked = true;
            this.LabellingcheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.LabellingcheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LabellingcheckBox.FlatAppearance.BorderSize = 0;
            this.LabellingcheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.LabellingcheckBox.ImageKey = "Lock";
            this.LabellingcheckBox.ImageList = this.IconsimageList;
            this.LabellingcheckBox.Location = new System.Drawing.Point(428, 57);
            this.LabellingcheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.LabellingcheckBox.Name = "LabellingcheckBox";
            this.LabellingcheckBox.Size = new System.Drawing.Size(27, 25);
            this.LabellingcheckBox.TabIndex = 103;
            this.LabellingcheckBox.Text = "  ";
            this.LabellingcheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LabellingcheckBox.UseVisualStyleBackColor = false;
            this.LabellingcheckBox.CheckStateChanged += new System.EventHandler(this.LockUnlockcheckBox_CheckStateChanged);
            // 
            // ParameterstabPage
            // 
            this.ParameterstabPage.BackColor = System.Drawing.SystemColors.Control;
            this.ParameterstabPage.Controls.Add(this.MainsplitContainer);
            this.ParameterstabPage.ImageKey = "Parameters";
            this.ParameterstabPage.Location = new System.Drawing.Point(50, 4);
            this.ParameterstabPage.Margin = new System.Windows.Forms.Padding(0);
            this.ParameterstabPage.Name = "ParameterstabPage";
            this.ParameterstabPage.Size = new System.Drawing.Size(1434, 623);
            this.ParameterstabPage.TabIndex = 0;
            this.ParameterstabPage.Text = "Parameters";
            this.ParameterstabPage.Leave += new System.EventHandler(this.ParameterstabPage_Leave);
            // 
            // MainsplitContainer
            // 
            this.MainsplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainsplitContainer.Location = new System.Drawing.Point(0, 0);
            this.MainsplitContainer.Margin = new System.Windows.Forms.Padding(4);
            this.MainsplitContainer.Name = "MainsplitContainer";
            // 
            // MainsplitContainer.Panel1
            // 
            this.MainsplitContainer.Panel1.Controls.Add(this.ParameterCounterlabel);
            this.MainsplitContainer.Panel1.Controls.Add(this.ElementstreeView);
            this.MainsplitContainer.Panel1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MainsplitContainer.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // MainsplitContainer.Panel2
            // 
            this.MainsplitContainer.Panel2.Controls.Add(this.ParametersdataGridView);
            this.MainsplitContainer.Panel2.Controls.Add(this.Configurationpanel);
            this.MainsplitContainer.Panel2.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MainsplitContainer.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MainsplitContainer.Size = new System.Drawing.Size(1434, 623);
            this.MainsplitContainer.SplitterDistance = 298;
            this.MainsplitContainer.TabIndex = 17;
            this.MainsplitContainer.TabStop = false;
            // 
            // ParameterCounterlabel
            // 
            this.ParameterCounterlabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ParameterCounterlabel.AutoSize = true;
            this.ParameterCounterlabel.Location = new System.Drawing.Point(8, 600);
            this.ParameterCounterlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ParameterCounterlabel.Name = "ParameterCounterlabel";
            this.ParameterCounterlabel.Size = new System.Drawing.Size(122, 17);
            this.ParameterCounterlabel.TabIndex = 3;
            this.ParameterCounterlabel.Text = "Parameters Count";
            // 
            // ElementstreeView
            // 
            this.ElementstreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ElementstreeView.HideSelection = false;
            this.ElementstreeView.ImageIndex = 0;
            this.ElementstreeView.ImageList = this.IconsimageList;
            this.ElementstreeView.Location = new System.Drawing.Point(3, 2);
            this.ElementstreeView.Margin = new System.Windows.Forms.Padding(4);
            this.ElementstreeView.Name = "ElementstreeView";
            this.ElementstreeView.SelectedImageKey = "Pointer";
            this.ElementstreeView.Size = new System.Drawing.Size(294, 593);
            this.ElementstreeView.TabIndex = 2;
            this.ElementstreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ElementstreeView_AfterSelect);
            // 
            // ParametersdataGridView
            // 
            this.ParametersdataGridView.AllowUserToAddRows = false;
            this.ParametersdataGridView.AllowUserToDeleteRows = false;
            this.ParametersdataGridView.AllowUserToResizeRows = false;
            this.ParametersdataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ParametersdataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ParametersdataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.ParametersdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ParametersdataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ActiveColumn,
            this.NameColumn,
            this.RengeFagColumn,
            this.ValColumn,
            this.MinColumn,
            this.MaxColumn,
            this.UnitColumn,
            this.DescriptionColumn});
            this.ParametersdataGridView.ContextMenuStrip = this.GridcontextMenuStrip;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.Yellow;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ParametersdataGridView.DefaultCellStyle = dataGridViewCellStyle17;
            this.ParametersdataGridView.Location = new System.Drawing.Point(4, 59);
            this.ParametersdataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.ParametersdataGridView.Name = "ParametersdataGridView";
            this.ParametersdataGridView.RowHeadersVisible = false;
            this.ParametersdataGridView.RowTemplate.Height = 24;
            this.ParametersdataGridView.Size = new System.Drawing.Size(1124, 560);
            this.ParametersdataGridView.TabIndex = 21;
            this.ParametersdataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ParametersdataGridView_CellDoubleClick);
            this.ParametersdataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.ParametersdataGridView_CellEndEdit);
            this.ParametersdataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.ParametersdataGridView_CurrentCellDirtyStateChanged);
            this.ParametersdataGridView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ParametersdataGridView_PreviewKeyDown);
            // 
            // ActiveColumn
            // 
            this.ActiveColumn.HeaderText = "Export";
            this.ActiveColumn.Name = "ActiveColumn";
            this.ActiveColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ActiveColumn.Width = 50;
            // 
            // NameColumn
            // 
            this.NameColumn.HeaderText = "Name";
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NameColumn.Width = 250;
            // 
            // RengeFagColumn
            // 
            this.RengeFagColumn.HeaderText = "RF";
            this.RengeFagColumn.Name = "RengeFagColumn";
            this.RengeFagColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RengeFagColumn.Visible = false;
            this.RengeFagColumn.Width = 30;
            // 
            // ValColumn
            // 
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ValColumn.DefaultCellStyle = dataGridViewCellStyle18;
            this.ValColumn.HeaderText = "Value";
            this.ValColumn.Name = "ValColumn";
            this.ValColumn.ReadOnly = true;
            this.ValColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MinColumn
            // 
            this.MinColumn.HeaderText = "Min";
            this.MinColumn.Name = "MinColumn";
            this.MinColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MaxColumn
            // 
            this.MaxColumn.HeaderText = "Max";
            this.MaxColumn.Name = "MaxColumn";
            this.MaxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UnitColumn
            // 
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UnitColumn.DefaultCellStyle = dataGridViewCellStyle19;
            this.UnitColumn.HeaderText = "Unit";
            this.UnitColumn.Name = "UnitColumn";
            this.UnitColumn.ReadOnly = true;
            this.UnitColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UnitColumn.Width = 60;
            // 
            // DescriptionColumn
            // 
            this.DescriptionColumn.HeaderText = "Description";
            this.DescriptionColumn.Name = "DescriptionColumn";
            this.DescriptionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DescriptionColumn.Width = 350;
            // 
            // Configurationpanel
            // 
            this.Configurationpanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Configurationpanel.BackColor = System.Drawing.Color.LightBlue;
            this.Configurationpanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Configurationpanel.Controls.Add(this.LockpictureBox);
            this.Configurationpanel.Controls.Add(this.Titlelabel);
            this.Configurationpanel.Controls.Add(this.ElementSymbolpictureBox);
            this.Configurationpanel.Controls.Add(this.CycleTimelabel);
            this.Configurationpanel.Location = new System.Drawing.Point(4, 6);
            this.Configurationpanel.Margin = new System.Windows.Forms.Padding(4);
            this.Configurationpanel.Name = "Configurationpanel";
            this.Configurationpanel.Size = new System.Drawing.Size(1126, 52);
            this.Configurationpanel.TabIndex = 25;
            // 
            // LockpictureBox
            // 
            this.LockpictureBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LockpictureBox.Image = ((System.Drawing.Image)(resources.GetObject("LockpictureBox.Image")));
            this.LockpictureBox.Location = new System.Drawing.Point(1064, 4);
            this.LockpictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.LockpictureBox.Name = "LockpictureBox";
            this.LockpictureBox.Size = new System.Drawing.Size(45, 39);
            this.LockpictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LockpictureBox.TabIndex = 14;
            this.LockpictureBox.TabStop = false;
            this.LockpictureBox.Visible = false;
            // 
            // Titlelabel
            // 
            this.Titlelabel.AutoSize = true;
            this.Titlelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Titlelabel.Location = new System.Drawing.Point(65, 12);
            this.Titlelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Titlelabel.Name = "Titlelabel";
            this.Titlelabel.Size = new System.Drawing.Size(0, 20);
            this.Titlelabel.TabIndex = 3;
            // 
            // ElementSymbolpictureBox
            // 
            this.ElementSymbolpictureBox.Location = new System.Drawing.Point(4, 4);
            this.ElementSymbolpictureBox.Margin = new System.Windows.Forms.Padding(4);
            this.ElementSymbolpictureBox.Name = "ElementSymbolpictureBox";
            this.ElementSymbolpictureBox.Size = new System.Drawing.Size(43, 39);
            this.ElementSymbolpictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ElementSymbolpictureBox.TabIndex = 2;
            this.ElementSymbolpictureBox.TabStop = false;
            // 
            // CycleTimelabel
            // 
            this.CycleTimelabel.AutoSize = true;
            this.CycleTimelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CycleTimelabel.Location = new System.Drawing.Point(507, 12);
            this.CycleTimelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CycleTimelabel.Name = "CycleTimelabel";
            this.CycleTimelabel.Size = new System.Drawing.Size(0, 17);
            this.CycleTimelabel.TabIndex = 1;
            this.CycleTimelabel.Visible = false;
            // 
            // DiagtabPage
            // 
            this.DiagtabPage.BackColor = System.Drawing.SystemColors.Control;
            this.DiagtabPage.ImageKey = "Diagnosis";
            this.DiagtabPage.Location = new System.Drawing.Point(50, 4);
            this.DiagtabPage.Margin = new System.Windows.Forms.Padding(4);
            this.DiagtabPage.Name = "DiagtabPage";
            this.DiagtabPage.Padding = new System.Windows.Forms.Padding(4);
            this.DiagtabPage.Size = new System.Drawing.Size(1434, 623);
            this.DiagtabPage.TabIndex = 1;
            this.DiagtabPage.Text = "Diagnosis";
            this.HookTabPageEnter(this.DiagtabPage, this.DiagtabPage_Enter);
            this.DiagtabPage.Leave += new System.EventHandler(this.DiagtabPage_Leave);
            // 
            // ScopetabPage
            // 
            this.ScopetabPage.BackColor = System.Drawing.SystemColors.Control;
            this.ScopetabPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScopetabPage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ScopetabPage.ImageKey = "Scope";
            this.ScopetabPage.Location = new System.Drawing.Point(50, 4);
            this.ScopetabPage.Margin = new System.Windows.Forms.Padding(0);
            this.ScopetabPage.Name = "ScopetabPage";
            this.ScopetabPage.Size = new System.Drawing.Size(1434, 623);
            this.ScopetabPage.TabIndex = 2;
            this.ScopetabPage.Text = "Scope";
            this.HookTabPageEnter(this.ScopetabPage, this.ScopetabPage_Enter);
            this.ScopetabPage.Leave += new System.EventHandler(this.ScopetabPage_Leave);
            // 
            // PrfSmftabPage
            // 
            this.PrfSmftabPage.BackColor = System.Drawing.SystemColors.Control;
            this.PrfSmftabPage.Controls.Add(this.ApplyGUItoSMFPRFbutton);
            this.PrfSmftabPage.Controls.Add(this.Exportbutton);
            this.PrfSmftabPage.Controls.Add(this.Importbutton);
            this.PrfSmftabPage.Controls.Add(this.Devicebutton);
            this.PrfSmftabPage.Controls.Add(this.Originalbutton);
            this.PrfSmftabPage.Controls.Add(this.YCountlabel);
            this.PrfSmftabPage.Controls.Add(this.XCountlabel);
            this.PrfSmftabPage.Controls.Add(this.SMFdataGridView);
            this.PrfSmftabPage.Controls.Add(this.PRFYdataGridView);
            this.PrfSmftabPage.Controls.Add(this.PRFXlabel);
            this.PrfSmftabPage.Controls.Add(this.PRFXdataGridView);
            this.PrfSmftabPage.Controls.Add(this.PRFYlabel);
            this.PrfSmftabPage.ImageKey = "PRFSMF";
            this.PrfSmftabPage.Location = new System.Drawing.Point(50, 4);
            this.PrfSmftabPage.Margin = new System.Windows.Forms.Padding(4);
            this.PrfSmftabPage.Name = "PrfSmftabPage";
            this.PrfSmftabPage.Padding = new System.Windows.Forms.Padding(4);
            this.PrfSmftabPage.Size = new System.Drawing.Size(1434, 623);
            this.PrfSmftabPage.TabIndex = 4;
            this.PrfSmftabPage.Text = "PRF SMF";
            this.HookTabPageEnter(this.PrfSmftabPage, this.PrfSmftabPage_Enter);
            this.PrfSmftabPage.Leave += new System.EventHandler(this.PrfSmftabPage_Leave);
            // 
            // ApplyGUItoSMFPRFbutton
            // 
            this.ApplyGUItoSMFPRFbutton.Location = new System.Drawing.Point(147, 7);
            this.ApplyGUItoSMFPRFbutton.Margin = new System.Windows.Forms.Padding(4);
            this.ApplyGUItoSMFPRFbutton.Name = "ApplyGUItoSMFPRFbutton";
            this.ApplyGUItoSMFPRFbutton.Size = new System.Drawing.Size(109, 59);
            this.ApplyGUItoSMFPRFbutton.TabIndex = 0;
            this.ApplyGUItoSMFPRFbutton.Text = "Apply Changes";
            this.ApplyGUItoSMFPRFbutton.UseVisualStyleBackColor = true;
            this.ApplyGUItoSMFPRFbutton.Click += new System.EventHandler(this.ApplyApplyGUItoSMFPRFbuttonbutton_Click);
            // 
            // Exportbutton
            // 
            this.Exportbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Exportbutton.Location = new System.Drawing.Point(1139, 38);
            this.Exportbutton.Margin = new System.Windows.Forms.Padding(4);
            this.Exportbutton.Name = "Exportbutton";
            this.Exportbutton.Size = new System.Drawing.Size(137, 28);
            this.Exportbutton.TabIndex = 4;
            this.Exportbutton.Text = "Export";
            this.Exportbutton.UseVisualStyleBackColor = true;
            this.Exportbutton.Click += new System.EventHandler(this.Exportbutton_Click);
            // 
            // Importbutton
            // 
            this.Importbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Importbutton.Location = new System.Drawing.Point(1139, 7);
            this.Importbutton.Margin = new System.Windows.Forms.Padding(4);
            this.Importbutton.Name = "Importbutton";
            this.Importbutton.Size = new System.Drawing.Size(137, 28);
            this.Importbutton.TabIndex = 3;
            this.Importbutton.Text = "Import";
            this.Importbutton.UseVisualStyleBackColor = true;
            this.Importbutton.Click += new System.EventHandler(this.Importbutton_Click);
            // 
            // Devicebutton
            // 
            this.Devicebutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Devicebutton.Location = new System.Drawing.Point(963, 38);
            this.Devicebutton.Margin = new System.Windows.Forms.Padding(4);
            this.Devicebutton.Name = "Devicebutton";
            this.Devicebutton.Size = new System.Drawing.Size(169, 28);
            this.Devicebutton.TabIndex = 2;
            this.Devicebutton.Text = "Load Device Values";
            this.Devicebutton.UseVisualStyleBackColor = true;
            this.Devicebutton.Click += new System.EventHandler(this.Devicebutton_Click);
            // 
            // Originalbutton
            // 
            this.Originalbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Originalbutton.Location = new System.Drawing.Point(963, 7);
            this.Originalbutton.Margin = new System.Windows.Forms.Padding(4);
            this.Originalbutton.Name = "Originalbutton";
            this.Originalbutton.Size = new System.Drawing.Size(169, 28);
            this.Originalbutton.TabIndex = 1;
            this.Originalbutton.Text = "Load Original Values";
            this.Originalbutton.UseVisualStyleBackColor = true;
            this.Originalbutton.Click += new System.EventHandler(this.Originalbutton_Click);
            // 
            // YCountlabel
            // 
            this.YCountlabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.YCountlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YCountlabel.Location = new System.Drawing.Point(53, 591);
            this.YCountlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.YCountlabel.Name = "YCountlabel";
            this.YCountlabel.Size = new System.Drawing.Size(77, 21);
            this.YCountlabel.TabIndex = 11;
            this.YCountlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // XCountlabel
            // 
            this.XCountlabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.XCountlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XCountlabel.Location = new System.Drawing.Point(1243, 80);
            this.XCountlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.XCountlabel.Name = "XCountlabel";
            this.XCountlabel.Size = new System.Drawing.Size(37, 30);
            this.XCountlabel.TabIndex = 10;
            this.XCountlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SMFdataGridView
            // 
            this.SMFdataGridView.AllowUserToAddRows = false;
            this.SMFdataGridView.AllowUserToDeleteRows = false;
            this.SMFdataGridView.AllowUserToResizeColumns = false;
            this.SMFdataGridView.AllowUserToResizeRows = false;
            this.SMFdataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SMFdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SMFdataGridView.ColumnHeadersVisible = false;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.SMFdataGridView.DefaultCellStyle = dataGridViewCellStyle20;
            this.SMFdataGridView.Location = new System.Drawing.Point(136, 149);
            this.SMFdataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.SMFdataGridView.MultiSelect = false;
            this.SMFdataGridView.Name = "SMFdataGridView";
            this.SMFdataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.SMFdataGridView.RowHeadersVisible = false;
            this.SMFdataGridView.RowHeadersWidth = 25;
            this.SMFdataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.SMFdataGridView.ShowCellToolTips = false;
            this.SMFdataGridView.ShowEditingIcon = false;
            this.SMFdataGridView.ShowRowErrors = false;
            this.SMFdataGridView.Size = new System.Drawing.Size(1124, 460);
            this.SMFdataGridView.StandardTab = true;
            this.SMFdataGridView.TabIndex = 7;
            this.SMFdataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SMFdataGridView_CellDoubleClick);
            this.SMFdataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.SMFdataGridView_CellValidating);
            this.SMFdataGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.SMFdataGridView_Scroll);
            this.SMFdataGridView.SelectionChanged += new System.EventHandler(this.SMFdataGridView_SelectionChanged);
            // 
            // PRFYdataGridView
            // 
            this.PRFYdataGridView.AllowUserToAddRows = false;
            this.PRFYdataGridView.AllowUserToDeleteRows = false;
            this.PRFYdataGridView.AllowUserToResizeColumns = false;
            this.PRFYdataGridView.AllowUserToResizeRows = false;
            this.PRFYdataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.PRFYdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PRFYdataGridView.ColumnHeadersVisible = false;
            this.PRFYdataGridView.Location = new System.Drawing.Point(41, 150);
            this.PRFYdataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.PRFYdataGridView.MultiSelect = false;
            this.PRFYdataGridView.Name = "PRFYdataGridView";
            this.PRFYdataGridView.RowHeadersVisible = false;
            this.PRFYdataGridView.RowHeadersWidth = 25;
            this.PRFYdataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.PRFYdataGridView.RowTemplate.Height = 20;
            this.PRFYdataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.PRFYdataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.PRFYdataGridView.Size = new System.Drawing.Size(89, 437);
            this.PRFYdataGridView.StandardTab = true;
            this.PRFYdataGridView.TabIndex = 6;
            this.PRFYdataGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PRFYdataGridView_Scroll);
            this.PRFYdataGridView.SelectionChanged += new System.EventHandler(this.PRFYdataGridView_SelectionChanged);
            // 
            // PRFXlabel
            // 
            this.PRFXlabel.AutoSize = true;
            this.PRFXlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PRFXlabel.Location = new System.Drawing.Point(97, 81);
            this.PRFXlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PRFXlabel.Name = "PRFXlabel";
            this.PRFXlabel.Size = new System.Drawing.Size(31, 29);
            this.PRFXlabel.TabIndex = 8;
            this.PRFXlabel.Text = "X";
            // 
            // PRFXdataGridView
            // 
            this.PRFXdataGridView.AllowUserToAddRows = false;
            this.PRFXdataGridView.AllowUserToDeleteRows = false;
            this.PRFXdataGridView.AllowUserToResizeColumns = false;
            this.PRFXdataGridView.AllowUserToResizeRows = false;
            this.PRFXdataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PRFXdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.PRFXdataGridView.ColumnHeadersVisible = false;
            this.PRFXdataGridView.Location = new System.Drawing.Point(136, 80);
            this.PRFXdataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.PRFXdataGridView.MultiSelect = false;
            this.PRFXdataGridView.Name = "PRFXdataGridView";
            this.PRFXdataGridView.RowHeadersVisible = false;
            this.PRFXdataGridView.RowTemplate.Height = 20;
            this.PRFXdataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.PRFXdataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.PRFXdataGridView.Size = new System.Drawing.Size(1099, 65);
            this.PRFXdataGridView.StandardTab = true;
            this.PRFXdataGridView.TabIndex = 5;
            this.PRFXdataGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PRFXdataGridView_Scroll);
            this.PRFXdataGridView.SelectionChanged += new System.EventHandler(this.PRFXdataGridView_SelectionChanged);
            // 
            // PRFYlabel
            // 
            this.PRFYlabel.AutoSize = true;
            this.PRFYlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PRFYlabel.Location = new System.Drawing.Point(41, 119);
            this.PRFYlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PRFYlabel.Name = "PRFYlabel";
            this.PRFYlabel.Size = new System.Drawing.Size(30, 29);
            this.PRFYlabel.TabIndex = 9;
            this.PRFYlabel.Text = "Y";
            // 
            // DialogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1485, 732);
            this.Controls.Add(this.LogopictureBox);
            this.Controls.Add(this.MaintoolStrip);
            this.Controls.Add(this.MainmenuStrip);
            this.Controls.Add(this.MainstatusStrip);
            this.Controls.Add(this.MaintabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DialogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Param Export";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Shown += new System.EventHandler(this.DialogForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DialogForm_KeyDown);
            this.GridcontextMenuStrip.ResumeLayout(false);
            this.MaintoolStrip.ResumeLayout(false);
            this.MaintoolStrip.PerformLayout();
            this.MainmenuStrip.ResumeLayout(false);
            this.MainmenuStrip.PerformLayout();
            this.MainstatusStrip.ResumeLayout(false);
            this.MainstatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogopictureBox)).EndInit();
            this.MaintabControl.ResumeLayout(false);
            this.ControltabPage.ResumeLayout(false);
            this.ControltabPage.PerformLayout();
            this.MIRENOSettingsgroupBox.ResumeLayout(false);
            this.MIRENOSettingsgroupBox.PerformLayout();
            this.Statuspanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.StatuspictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorpictureBox)).EndInit();
            this.PMTpanel.ResumeLayout(false);
            this.PMTpanel.PerformLayout();
            this.Exportpanel.ResumeLayout(false);
            this.Exportpanel.PerformLayout();
            this.DevicePanel.ResumeLayout(false);
            this.DevicePanel.PerformLayout();
            this.ProjecttabPage.ResumeLayout(false);
            this.ContactDetailsgroupBox.ResumeLayout(false);
            this.ContactDetailsgroupBox.PerformLayout();
            this.DescriptionsgroupBox.ResumeLayout(false);
            this.DescriptionsgroupBox.PerformLayout();
            this.ParameterstabPage.ResumeLayout(false);
            this.MainsplitContainer.Panel1.ResumeLayout(false);
            this.MainsplitContainer.Panel1.PerformLayout();
            this.MainsplitContainer.Panel2.ResumeLayout(false);
            this.MainsplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ParametersdataGridView)).EndInit();
            this.Configurationpanel.ResumeLayout(false);
            this.Configurationpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LockpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ElementSymbolpictureBox)).EndInit();
            this.PrfSmftabPage.ResumeLayout(false);
            this.PrfSmftabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SMFdataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PRFYdataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PRFXdataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
