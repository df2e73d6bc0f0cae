namespace GaltaRio.Sidebar
{
    partial class frmOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Map");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Graph");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Table");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("Gallery");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("RSS");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("Fact of the Week");
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("di Worldwide");
            this.chkAutoStart = new System.Windows.Forms.CheckBox();
            this.lblWidgetVisibility = new System.Windows.Forms.Label();
            this.lstWidgets = new System.Windows.Forms.ListView();
            this.Widgets = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblSkins = new System.Windows.Forms.Label();
            this.lblAdaptation = new System.Windows.Forms.Label();
            this.cmbAdaptation = new System.Windows.Forms.ComboBox();
            this.pnlBottoms = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.tabOptions = new GaltaRio.UC.DI_UCRTLControl.RTLTabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.cmbSkins = new System.Windows.Forms.ComboBox();
            this.tabTable = new System.Windows.Forms.TabPage();
            this.lstTable = new GaltaRio.UC.DI_UCRTLControl.RTLListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.pnlTableMenu = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.lnkTableDelete = new System.Windows.Forms.LinkLabel();
            this.tabMap = new System.Windows.Forms.TabPage();
            this.lstMaps = new GaltaRio.UC.DI_UCRTLControl.RTLListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.pnlMapMenu = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.linkMapDelete = new System.Windows.Forms.LinkLabel();
            this.tabGraph = new System.Windows.Forms.TabPage();
            this.lstGraph = new GaltaRio.UC.DI_UCRTLControl.RTLListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.pnlGraphMenu = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.lnkGraphDelete = new System.Windows.Forms.LinkLabel();
            this.tabRSS = new System.Windows.Forms.TabPage();
            this.lstRss = new GaltaRio.UC.DI_UCRTLControl.RTLListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.pnlRssMenu = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.lnlDeleteRss = new System.Windows.Forms.LinkLabel();
            this.lnkEdit = new System.Windows.Forms.LinkLabel();
            this.lnlAdd = new System.Windows.Forms.LinkLabel();
            this.pnlBottoms.SuspendLayout();
            this.tabOptions.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabTable.SuspendLayout();
            this.pnlTableMenu.SuspendLayout();
            this.tabMap.SuspendLayout();
            this.pnlMapMenu.SuspendLayout();
            this.tabGraph.SuspendLayout();
            this.pnlGraphMenu.SuspendLayout();
            this.tabRSS.SuspendLayout();
            this.pnlRssMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkAutoStart
            // 
            this.chkAutoStart.AutoSize = true;
            this.chkAutoStart.Location = new System.Drawing.Point(7, 58);
            this.chkAutoStart.Name = "chkAutoStart";
            this.chkAutoStart.Size = new System.Drawing.Size(177, 17);
            this.chkAutoStart.TabIndex = 2;
            this.chkAutoStart.Text = "Auto Start when Windows starts";
            this.chkAutoStart.UseVisualStyleBackColor = true;
            // 
            // lblWidgetVisibility
            // 
            this.lblWidgetVisibility.AutoSize = true;
            this.lblWidgetVisibility.Location = new System.Drawing.Point(8, 85);
            this.lblWidgetVisibility.Name = "lblWidgetVisibility";
            this.lblWidgetVisibility.Size = new System.Drawing.Size(46, 13);
            this.lblWidgetVisibility.TabIndex = 3;
            this.lblWidgetVisibility.Text = "Widgets";
            // 
            // lstWidgets
            // 
            this.lstWidgets.CheckBoxes = true;
            this.lstWidgets.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Widgets});
            listViewItem1.StateImageIndex = 0;
            listViewItem1.Tag = "Map";
            listViewItem2.StateImageIndex = 0;
            listViewItem2.Tag = "Graph";
            listViewItem3.StateImageIndex = 0;
            listViewItem3.Tag = "Table";
            listViewItem4.StateImageIndex = 0;
            listViewItem4.Tag = "Gallery";
            listViewItem5.StateImageIndex = 0;
            listViewItem5.Tag = "RSS";
            listViewItem6.StateImageIndex = 0;
            listViewItem7.StateImageIndex = 0;
            this.lstWidgets.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7});
            this.lstWidgets.Location = new System.Drawing.Point(7, 104);
            this.lstWidgets.Name = "lstWidgets";
            this.lstWidgets.Size = new System.Drawing.Size(160, 177);
            this.lstWidgets.TabIndex = 4;
            this.lstWidgets.UseCompatibleStateImageBehavior = false;
            this.lstWidgets.View = System.Windows.Forms.View.Details;
            // 
            // Widgets
            // 
            this.Widgets.Text = "Widgets";
            this.Widgets.Width = 148;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(206, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(287, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(368, 9);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 7;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // lblSkins
            // 
            this.lblSkins.AutoSize = true;
            this.lblSkins.Location = new System.Drawing.Point(8, 298);
            this.lblSkins.Name = "lblSkins";
            this.lblSkins.Size = new System.Drawing.Size(62, 13);
            this.lblSkins.TabIndex = 8;
            this.lblSkins.Text = "Apply Skins";
            // 
            // lblAdaptation
            // 
            this.lblAdaptation.AutoSize = true;
            this.lblAdaptation.Location = new System.Drawing.Point(8, 10);
            this.lblAdaptation.Name = "lblAdaptation";
            this.lblAdaptation.Size = new System.Drawing.Size(58, 13);
            this.lblAdaptation.TabIndex = 10;
            this.lblAdaptation.Text = "Adaptation";
            // 
            // cmbAdaptation
            // 
            this.cmbAdaptation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdaptation.FormattingEnabled = true;
            this.cmbAdaptation.Location = new System.Drawing.Point(7, 27);
            this.cmbAdaptation.Name = "cmbAdaptation";
            this.cmbAdaptation.Size = new System.Drawing.Size(160, 21);
            this.cmbAdaptation.TabIndex = 11;
            // 
            // pnlBottoms
            // 
            this.pnlBottoms.Controls.Add(this.btnCancel);
            this.pnlBottoms.Controls.Add(this.btnOK);
            this.pnlBottoms.Controls.Add(this.btnApply);
            this.pnlBottoms.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottoms.Location = new System.Drawing.Point(0, 374);
            this.pnlBottoms.Name = "pnlBottoms";
            this.pnlBottoms.Size = new System.Drawing.Size(453, 40);
            this.pnlBottoms.TabIndex = 12;
            // 
            // tabOptions
            // 
            this.tabOptions.Controls.Add(this.tabGeneral);
            this.tabOptions.Controls.Add(this.tabTable);
            this.tabOptions.Controls.Add(this.tabMap);
            this.tabOptions.Controls.Add(this.tabGraph);
            this.tabOptions.Controls.Add(this.tabRSS);
            this.tabOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOptions.Location = new System.Drawing.Point(0, 0);
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.SelectedIndex = 0;
            this.tabOptions.Size = new System.Drawing.Size(453, 374);
            this.tabOptions.TabIndex = 13;
            // 
            // tabGeneral
            // 
            this.tabGeneral.BackColor = System.Drawing.Color.Transparent;
            this.tabGeneral.Controls.Add(this.cmbSkins);
            this.tabGeneral.Controls.Add(this.lstWidgets);
            this.tabGeneral.Controls.Add(this.cmbAdaptation);
            this.tabGeneral.Controls.Add(this.lblAdaptation);
            this.tabGeneral.Controls.Add(this.chkAutoStart);
            this.tabGeneral.Controls.Add(this.lblWidgetVisibility);
            this.tabGeneral.Controls.Add(this.lblSkins);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(445, 348);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // cmbSkins
            // 
            this.cmbSkins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSkins.FormattingEnabled = true;
            this.cmbSkins.Location = new System.Drawing.Point(9, 314);
            this.cmbSkins.Name = "cmbSkins";
            this.cmbSkins.Size = new System.Drawing.Size(160, 21);
            this.cmbSkins.TabIndex = 12;
            this.cmbSkins.SelectedIndexChanged += new System.EventHandler(this.cmbSkins_SelectedIndexChanged);
            // 
            // tabTable
            // 
            this.tabTable.Controls.Add(this.lstTable);
            this.tabTable.Controls.Add(this.pnlTableMenu);
            this.tabTable.Location = new System.Drawing.Point(4, 22);
            this.tabTable.Name = "tabTable";
            this.tabTable.Size = new System.Drawing.Size(445, 348);
            this.tabTable.TabIndex = 3;
            this.tabTable.Text = "Table";
            this.tabTable.UseVisualStyleBackColor = true;
            // 
            // lstTable
            // 
            this.lstTable.CheckBoxes = true;
            this.lstTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.lstTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstTable.Location = new System.Drawing.Point(0, 25);
            this.lstTable.Name = "lstTable";
            this.lstTable.Size = new System.Drawing.Size(445, 323);
            this.lstTable.TabIndex = 6;
            this.lstTable.UseCompatibleStateImageBehavior = false;
            this.lstTable.View = System.Windows.Forms.View.Details;
            this.lstTable.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lst_DrawColumnHeader);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Table";
            this.columnHeader3.Width = 425;
            // 
            // pnlTableMenu
            // 
            this.pnlTableMenu.Controls.Add(this.lnkTableDelete);
            this.pnlTableMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTableMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlTableMenu.Name = "pnlTableMenu";
            this.pnlTableMenu.Size = new System.Drawing.Size(445, 25);
            this.pnlTableMenu.TabIndex = 7;
            // 
            // lnkTableDelete
            // 
            this.lnkTableDelete.AutoSize = true;
            this.lnkTableDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkTableDelete.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkTableDelete.LinkColor = System.Drawing.Color.Black;
            this.lnkTableDelete.Location = new System.Drawing.Point(3, 5);
            this.lnkTableDelete.Name = "lnkTableDelete";
            this.lnkTableDelete.Size = new System.Drawing.Size(44, 13);
            this.lnkTableDelete.TabIndex = 2;
            this.lnkTableDelete.TabStop = true;
            this.lnkTableDelete.Text = "Delete";
            this.lnkTableDelete.VisitedLinkColor = System.Drawing.Color.Black;
            this.lnkTableDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTableDelete_LinkClicked);
            // 
            // tabMap
            // 
            this.tabMap.Controls.Add(this.lstMaps);
            this.tabMap.Controls.Add(this.pnlMapMenu);
            this.tabMap.Location = new System.Drawing.Point(4, 22);
            this.tabMap.Name = "tabMap";
            this.tabMap.Size = new System.Drawing.Size(445, 348);
            this.tabMap.TabIndex = 1;
            this.tabMap.Text = "Map";
            this.tabMap.UseVisualStyleBackColor = true;
            // 
            // lstMaps
            // 
            this.lstMaps.CheckBoxes = true;
            this.lstMaps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstMaps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMaps.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstMaps.Location = new System.Drawing.Point(0, 25);
            this.lstMaps.Name = "lstMaps";
            this.lstMaps.Size = new System.Drawing.Size(445, 323);
            this.lstMaps.TabIndex = 5;
            this.lstMaps.UseCompatibleStateImageBehavior = false;
            this.lstMaps.View = System.Windows.Forms.View.Details;
            this.lstMaps.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lst_DrawColumnHeader);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Maps";
            this.columnHeader1.Width = 433;
            // 
            // pnlMapMenu
            // 
            this.pnlMapMenu.Controls.Add(this.linkMapDelete);
            this.pnlMapMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMapMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlMapMenu.Name = "pnlMapMenu";
            this.pnlMapMenu.Size = new System.Drawing.Size(445, 25);
            this.pnlMapMenu.TabIndex = 8;
            // 
            // linkMapDelete
            // 
            this.linkMapDelete.AutoSize = true;
            this.linkMapDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkMapDelete.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkMapDelete.LinkColor = System.Drawing.Color.Black;
            this.linkMapDelete.Location = new System.Drawing.Point(3, 5);
            this.linkMapDelete.Name = "linkMapDelete";
            this.linkMapDelete.Size = new System.Drawing.Size(44, 13);
            this.linkMapDelete.TabIndex = 2;
            this.linkMapDelete.TabStop = true;
            this.linkMapDelete.Text = "Delete";
            this.linkMapDelete.VisitedLinkColor = System.Drawing.Color.Black;
            this.linkMapDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMapDelete_LinkClicked);
            // 
            // tabGraph
            // 
            this.tabGraph.Controls.Add(this.lstGraph);
            this.tabGraph.Controls.Add(this.pnlGraphMenu);
            this.tabGraph.Location = new System.Drawing.Point(4, 22);
            this.tabGraph.Name = "tabGraph";
            this.tabGraph.Size = new System.Drawing.Size(445, 348);
            this.tabGraph.TabIndex = 2;
            this.tabGraph.Text = "Graph";
            this.tabGraph.UseVisualStyleBackColor = true;
            // 
            // lstGraph
            // 
            this.lstGraph.CheckBoxes = true;
            this.lstGraph.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lstGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstGraph.Location = new System.Drawing.Point(0, 25);
            this.lstGraph.Name = "lstGraph";
            this.lstGraph.Size = new System.Drawing.Size(445, 323);
            this.lstGraph.TabIndex = 6;
            this.lstGraph.UseCompatibleStateImageBehavior = false;
            this.lstGraph.View = System.Windows.Forms.View.Details;
            this.lstGraph.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lst_DrawColumnHeader);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Graph";
            this.columnHeader2.Width = 432;
            // 
            // pnlGraphMenu
            // 
            this.pnlGraphMenu.Controls.Add(this.lnkGraphDelete);
            this.pnlGraphMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGraphMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlGraphMenu.Name = "pnlGraphMenu";
            this.pnlGraphMenu.Size = new System.Drawing.Size(445, 25);
            this.pnlGraphMenu.TabIndex = 8;
            // 
            // lnkGraphDelete
            // 
            this.lnkGraphDelete.AutoSize = true;
            this.lnkGraphDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkGraphDelete.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkGraphDelete.LinkColor = System.Drawing.Color.Black;
            this.lnkGraphDelete.Location = new System.Drawing.Point(3, 5);
            this.lnkGraphDelete.Name = "lnkGraphDelete";
            this.lnkGraphDelete.Size = new System.Drawing.Size(44, 13);
            this.lnkGraphDelete.TabIndex = 2;
            this.lnkGraphDelete.TabStop = true;
            this.lnkGraphDelete.Text = "Delete";
            this.lnkGraphDelete.VisitedLinkColor = System.Drawing.Color.Black;
            this.lnkGraphDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkGraphDelete_LinkClicked);
            // 
            // tabRSS
            // 
            this.tabRSS.Controls.Add(this.lstRss);
            this.tabRSS.Controls.Add(this.pnlRssMenu);
            this.tabRSS.Location = new System.Drawing.Point(4, 22);
            this.tabRSS.Name = "tabRSS";
            this.tabRSS.Size = new System.Drawing.Size(445, 348);
            this.tabRSS.TabIndex = 4;
            this.tabRSS.Text = "RSS";
            this.tabRSS.UseVisualStyleBackColor = true;
            // 
            // lstRss
            // 
            this.lstRss.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5});
            this.lstRss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstRss.FullRowSelect = true;
            this.lstRss.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstRss.Location = new System.Drawing.Point(0, 25);
            this.lstRss.MultiSelect = false;
            this.lstRss.Name = "lstRss";
            this.lstRss.Size = new System.Drawing.Size(445, 323);
            this.lstRss.TabIndex = 6;
            this.lstRss.UseCompatibleStateImageBehavior = false;
            this.lstRss.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Name";
            this.columnHeader4.Width = 103;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "URL";
            this.columnHeader5.Width = 336;
            // 
            // pnlRssMenu
            // 
            this.pnlRssMenu.Controls.Add(this.lnlDeleteRss);
            this.pnlRssMenu.Controls.Add(this.lnkEdit);
            this.pnlRssMenu.Controls.Add(this.lnlAdd);
            this.pnlRssMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRssMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlRssMenu.Name = "pnlRssMenu";
            this.pnlRssMenu.Size = new System.Drawing.Size(445, 25);
            this.pnlRssMenu.TabIndex = 10;
            // 
            // lnlDeleteRss
            // 
            this.lnlDeleteRss.AutoSize = true;
            this.lnlDeleteRss.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnlDeleteRss.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnlDeleteRss.LinkColor = System.Drawing.Color.Black;
            this.lnlDeleteRss.Location = new System.Drawing.Point(97, 5);
            this.lnlDeleteRss.Name = "lnlDeleteRss";
            this.lnlDeleteRss.Size = new System.Drawing.Size(44, 13);
            this.lnlDeleteRss.TabIndex = 11;
            this.lnlDeleteRss.TabStop = true;
            this.lnlDeleteRss.Text = "Delete";
            this.lnlDeleteRss.VisitedLinkColor = System.Drawing.Color.Black;
            this.lnlDeleteRss.Click += new System.EventHandler(this.btnDeleteFeed_Click);
            // 
            // lnkEdit
            // 
            this.lnkEdit.AutoSize = true;
            this.lnkEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkEdit.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkEdit.LinkColor = System.Drawing.Color.Black;
            this.lnkEdit.Location = new System.Drawing.Point(49, 5);
            this.lnkEdit.Name = "lnkEdit";
            this.lnkEdit.Size = new System.Drawing.Size(29, 13);
            this.lnkEdit.TabIndex = 3;
            this.lnkEdit.TabStop = true;
            this.lnkEdit.Text = "Edit";
            this.lnkEdit.VisitedLinkColor = System.Drawing.Color.Black;
            this.lnkEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lnlAdd
            // 
            this.lnlAdd.AutoSize = true;
            this.lnlAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnlAdd.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnlAdd.LinkColor = System.Drawing.Color.Black;
            this.lnlAdd.Location = new System.Drawing.Point(3, 5);
            this.lnlAdd.Name = "lnlAdd";
            this.lnlAdd.Size = new System.Drawing.Size(29, 13);
            this.lnlAdd.TabIndex = 2;
            this.lnlAdd.TabStop = true;
            this.lnlAdd.Text = "Add";
            this.lnlAdd.VisitedLinkColor = System.Drawing.Color.Black;
            this.lnlAdd.Click += new System.EventHandler(this.btnAddFeed_Click);
            // 
            // frmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 414);
            this.ControlBox = false;
            this.Controls.Add(this.tabOptions);
            this.Controls.Add(this.pnlBottoms);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.pnlBottoms.ResumeLayout(false);
            this.tabOptions.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabTable.ResumeLayout(false);
            this.pnlTableMenu.ResumeLayout(false);
            this.pnlTableMenu.PerformLayout();
            this.tabMap.ResumeLayout(false);
            this.pnlMapMenu.ResumeLayout(false);
            this.pnlMapMenu.PerformLayout();
            this.tabGraph.ResumeLayout(false);
            this.pnlGraphMenu.ResumeLayout(false);
            this.pnlGraphMenu.PerformLayout();
            this.tabRSS.ResumeLayout(false);
            this.pnlRssMenu.ResumeLayout(false);
            this.pnlRssMenu.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox chkAutoStart;
        private System.Windows.Forms.Label lblWidgetVisibility;
        private System.Windows.Forms.ListView lstWidgets;
        private System.Windows.Forms.ColumnHeader Widgets;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblSkins;
        private System.Windows.Forms.Label lblAdaptation;
        private System.Windows.Forms.ComboBox cmbAdaptation;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlBottoms;
        private GaltaRio.UC.DI_UCRTLControl.RTLTabControl tabOptions;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabMap;
        private System.Windows.Forms.TabPage tabGraph;
        private System.Windows.Forms.TabPage tabTable;
        private System.Windows.Forms.TabPage tabRSS;
        private GaltaRio.UC.DI_UCRTLControl.RTLListView lstMaps;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private GaltaRio.UC.DI_UCRTLControl.RTLListView lstGraph;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private GaltaRio.UC.DI_UCRTLControl.RTLListView lstTable;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private GaltaRio.UC.DI_UCRTLControl.RTLListView lstRss;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ComboBox cmbSkins;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlTableMenu;
        private System.Windows.Forms.LinkLabel lnkTableDelete;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlMapMenu;
        private System.Windows.Forms.LinkLabel linkMapDelete;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlGraphMenu;
        private System.Windows.Forms.LinkLabel lnkGraphDelete;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlRssMenu;
        private System.Windows.Forms.LinkLabel lnlDeleteRss;
        private System.Windows.Forms.LinkLabel lnkEdit;
        private System.Windows.Forms.LinkLabel lnlAdd;
    }
}
