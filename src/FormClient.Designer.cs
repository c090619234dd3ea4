namespace EvsaRel
{
	partial class FormClient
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormClient));
			this.panelSettings = new System.Windows.Forms.TableLayoutPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxUserName = new System.Windows.Forms.TextBox();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxServerAddress = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.gridContext = new System.Windows.Forms.DataGridView();
			this.columnContextName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnContextValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.checkBoxSavePassword = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.textBoxLibPath = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.labelContext = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBoxDataServer = new System.Windows.Forms.ComboBox();
			this.buttonSelectDataServer = new System.Windows.Forms.Button();
			this.buttonLoadDataServer = new System.Windows.Forms.Button();
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageDataServer = new System.Windows.Forms.TabPage();
			this.splitContainerView = new System.Windows.Forms.SplitContainer();
			this.gridFilter = new System.Windows.Forms.DataGridView();
			this.columnFilterColumnName = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.columnFilterOp = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.columnFilterValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnFilterRemove = new System.Windows.Forms.DataGridViewButtonColumn();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.buttonCloseRecord = new System.Windows.Forms.Button();
			this.tabControlView = new System.Windows.Forms.TabControl();
			this.tabPageViewData = new System.Windows.Forms.TabPage();
			this.gridView = new System.Windows.Forms.DataGridView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.textBoxFilter = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.tabPageViewXML = new System.Windows.Forms.TabPage();
			this.textBoxViewXML = new System.Windows.Forms.TextBox();
			this.tabPageViewXSD = new System.Windows.Forms.TabPage();
			this.textBoxViewXSD = new System.Windows.Forms.TextBox();
			this.tabPageHelp = new System.Windows.Forms.TabPage();
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.toolStripView = new System.Windows.Forms.ToolStrip();
			this.buttonReadView = new System.Windows.Forms.ToolStripButton();
			this.buttonExecFormula = new System.Windows.Forms.ToolStripButton();
			this.buttonGenerateFluig = new System.Windows.Forms.ToolStripButton();
			this.tabPageProcess = new System.Windows.Forms.TabPage();
			this.buttonCloseProcess = new System.Windows.Forms.Button();
			this.tabControlProcess = new System.Windows.Forms.TabControl();
			this.tabPageProcessHistory = new System.Windows.Forms.TabPage();
			this.gridProcessHistory = new System.Windows.Forms.DataGridView();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBoxProcess = new System.Windows.Forms.ComboBox();
			this.buttonSelectProcess = new System.Windows.Forms.Button();
			this.buttonLoadProcess = new System.Windows.Forms.Button();
			this.textBoxIDJob = new System.Windows.Forms.TextBox();
			this.tabPageConsSQL = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.tabControlConsSQL = new System.Windows.Forms.TabControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.gridConsSQL = new System.Windows.Forms.DataGridView();
			this.panel2 = new System.Windows.Forms.Panel();
			this.textBoxConsSQLParams = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.textBoxXMLConsSQL = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.gridParamsSQL = new System.Windows.Forms.DataGridView();
			this.columnSQLParamName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnSQLParamValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label9 = new System.Windows.Forms.Label();
			this.buttonLoadConsSQL = new System.Windows.Forms.Button();
			this.textBoxCodColigadaSQL = new System.Windows.Forms.TextBox();
			this.textBoxCodSistemaSQL = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.textBoxCodSentencaSQL = new System.Windows.Forms.TextBox();
			this.buttonRefreshConsSQL = new System.Windows.Forms.Button();
			this.images = new System.Windows.Forms.ImageList(this.components);
			this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.splitMain = new System.Windows.Forms.SplitContainer();
			this.panelSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridContext)).BeginInit();
			this.tabControlMain.SuspendLayout();
			this.tabPageDataServer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerView)).BeginInit();
			this.splitContainerView.Panel1.SuspendLayout();
			this.splitContainerView.Panel2.SuspendLayout();
			this.splitContainerView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridFilter)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.tabControlView.SuspendLayout();
			this.tabPageViewData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			this.panel1.SuspendLayout();
			this.tabPageViewXML.SuspendLayout();
			this.tabPageViewXSD.SuspendLayout();
			this.tabPageHelp.SuspendLayout();
			this.toolStripView.SuspendLayout();
			this.tabPageProcess.SuspendLayout();
			this.tabControlProcess.SuspendLayout();
			this.tabPageProcessHistory.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridProcessHistory)).BeginInit();
			this.tableLayoutPanel2.SuspendLayout();
			this.tabPageConsSQL.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.tabControlConsSQL.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridConsSQL)).BeginInit();
			this.panel2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridParamsSQL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
			this.splitMain.Panel1.SuspendLayout();
			this.splitMain.Panel2.SuspendLayout();
			this.splitMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelSettings
			// 
			this.panelSettings.ColumnCount = 2;
			this.panelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.panelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.panelSettings.Controls.Add(this.label2, 0, 3);
			this.panelSettings.Controls.Add(this.label3, 1, 3);
			this.panelSettings.Controls.Add(this.textBoxUserName, 0, 4);
			this.panelSettings.Controls.Add(this.textBoxPassword, 1, 4);
			this.panelSettings.Controls.Add(this.label1, 0, 1);
			this.panelSettings.Controls.Add(this.textBoxServerAddress, 0, 2);
			this.panelSettings.Controls.Add(this.label5, 0, 9);
			this.panelSettings.Controls.Add(this.gridContext, 0, 10);
			this.panelSettings.Controls.Add(this.checkBoxSavePassword, 0, 5);
			this.panelSettings.Controls.Add(this.label11, 0, 7);
			this.panelSettings.Controls.Add(this.textBoxLibPath, 0, 8);
			this.panelSettings.Controls.Add(this.label13, 0, 0);
			this.panelSettings.Controls.Add(this.labelContext, 0, 11);
			this.panelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSettings.Location = new System.Drawing.Point(0, 0);
			this.panelSettings.Name = "panelSettings";
			this.panelSettings.RowCount = 12;
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.panelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.panelSettings.Size = new System.Drawing.Size(228, 462);
			this.panelSettings.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(46, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Usuário:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(117, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Senha:";
			// 
			// textBoxUserName
			// 
			this.textBoxUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxUserName.Location = new System.Drawing.Point(3, 80);
			this.textBoxUserName.Name = "textBoxUserName";
			this.textBoxUserName.Size = new System.Drawing.Size(108, 20);
			this.textBoxUserName.TabIndex = 3;
			this.textBoxUserName.Text = "mestre";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPassword.Location = new System.Drawing.Point(117, 80);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.Size = new System.Drawing.Size(108, 20);
			this.textBoxPassword.TabIndex = 5;
			this.textBoxPassword.Text = "valrelin";
			this.textBoxPassword.UseSystemPasswordChar = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.panelSettings.SetColumnSpan(this.label1, 2);
			this.label1.Location = new System.Drawing.Point(3, 25);
			this.label1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(113, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Endereço do Servidor:";
			// 
			// textBoxServerAddress
			// 
			this.textBoxServerAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panelSettings.SetColumnSpan(this.textBoxServerAddress, 2);
			this.textBoxServerAddress.Location = new System.Drawing.Point(3, 41);
			this.textBoxServerAddress.Name = "textBoxServerAddress";
			this.textBoxServerAddress.Size = new System.Drawing.Size(222, 20);
			this.textBoxServerAddress.TabIndex = 1;
			this.textBoxServerAddress.Text = "http://localhost:8051";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 165);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(52, 13);
			this.label5.TabIndex = 9;
			this.label5.Text = "Contexto:";
			// 
			// gridContext
			// 
			this.gridContext.AllowUserToAddRows = false;
			this.gridContext.AllowUserToDeleteRows = false;
			this.gridContext.AllowUserToResizeColumns = false;
			this.gridContext.AllowUserToResizeRows = false;
			this.gridContext.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.gridContext.BackgroundColor = System.Drawing.SystemColors.Window;
			this.gridContext.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridContext.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridContext.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.columnContextName,
			this.columnContextValue});
			this.panelSettings.SetColumnSpan(this.gridContext, 2);
			this.gridContext.Location = new System.Drawing.Point(2, 180);
			this.gridContext.Margin = new System.Windows.Forms.Padding(2);
			this.gridContext.Name = "gridContext";
			this.gridContext.RowHeadersVisible = false;
			this.gridContext.Size = new System.Drawing.Size(224, 230);
			this.gridContext.TabIndex = 10;
			this.gridContext.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridContext_CellValueChanged);
			// 
			// columnContextName
			// 
			this.columnContextName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.columnContextName.HeaderText = "Propriedade";
			this.columnContextName.MinimumWidth = 100;
			this.columnContextName.Name = "columnContextName";
			this.columnContextName.ReadOnly = true;
			// 
			// columnContextValue
			// 
			this.columnContextValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.columnContextValue.HeaderText = "Valor";
			this.columnContextValue.Name = "columnContextValue";
			// 
			// checkBoxSavePassword
			// 
			this.checkBoxSavePassword.AutoSize = true;
			this.checkBoxSavePassword.Location = new System.Drawing.Point(3, 106);
			this.checkBoxSavePassword.Name = "checkBoxSavePassword";
			this.checkBoxSavePassword.Size = new System.Drawing.Size(88, 17);
			this.checkBoxSavePassword.TabIndex = 6;
			this.checkBoxSavePassword.Text = "Salvar senha";
			this.checkBoxSavePassword.UseVisualStyleBackColor = true;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(3, 126);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(71, 13);
			this.label11.TabIndex = 7;
			this.label11.Text = "Local do RM:";
			// 
			// textBoxLibPath
			// 
			this.textBoxLibPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panelSettings.SetColumnSpan(this.textBoxLibPath, 2);
			this.textBoxLibPath.Location = new System.Drawing.Point(3, 142);
			this.textBoxLibPath.Name = "textBoxLibPath";
			this.textBoxLibPath.Size = new System.Drawing.Size(222, 20);
			this.textBoxLibPath.TabIndex = 8;
			this.textBoxLibPath.Text = "C:\\RM\\Atual\\Release\\bin";
			this.textBoxLibPath.TextChanged += new System.EventHandler(this.textBoxLibPath_TextChanged);
			// 
			// label13
			// 
			this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label13.AutoSize = true;
			this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelSettings.SetColumnSpan(this.label13, 2);
			this.label13.Location = new System.Drawing.Point(0, 0);
			this.label13.Margin = new System.Windows.Forms.Padding(0);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(228, 22);
			this.label13.TabIndex = 11;
			this.label13.Text = "Configurações";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelContext
			// 
			this.labelContext.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.labelContext.AutoSize = true;
			this.labelContext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelSettings.SetColumnSpan(this.labelContext, 2);
			this.labelContext.Location = new System.Drawing.Point(2, 412);
			this.labelContext.Margin = new System.Windows.Forms.Padding(2, 0, 1, 1);
			this.labelContext.Name = "labelContext";
			this.labelContext.Size = new System.Drawing.Size(225, 49);
			this.labelContext.TabIndex = 12;
			this.labelContext.Text = "Contexto";
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(110, 28);
			this.label4.TabIndex = 9;
			this.label4.Text = "Nome do DataServer:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxDataServer
			// 
			this.comboBoxDataServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxDataServer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.comboBoxDataServer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBoxDataServer.FormattingEnabled = true;
			this.comboBoxDataServer.Location = new System.Drawing.Point(119, 3);
			this.comboBoxDataServer.Name = "comboBoxDataServer";
			this.comboBoxDataServer.Size = new System.Drawing.Size(191, 21);
			this.comboBoxDataServer.TabIndex = 10;
			// 
			// buttonSelectDataServer
			// 
			this.buttonSelectDataServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonSelectDataServer.Location = new System.Drawing.Point(313, 2);
			this.buttonSelectDataServer.Margin = new System.Windows.Forms.Padding(0, 2, 1, 3);
			this.buttonSelectDataServer.Name = "buttonSelectDataServer";
			this.buttonSelectDataServer.Size = new System.Drawing.Size(24, 23);
			this.buttonSelectDataServer.TabIndex = 11;
			this.buttonSelectDataServer.Text = "...";
			this.buttonSelectDataServer.UseVisualStyleBackColor = true;
			this.buttonSelectDataServer.Click += new System.EventHandler(this.buttonSelectDataServer_Click);
			// 
			// buttonLoadDataServer
			// 
			this.buttonLoadDataServer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonLoadDataServer.Location = new System.Drawing.Point(340, 2);
			this.buttonLoadDataServer.Margin = new System.Windows.Forms.Padding(2, 2, 2, 3);
			this.buttonLoadDataServer.Name = "buttonLoadDataServer";
			this.buttonLoadDataServer.Size = new System.Drawing.Size(96, 23);
			this.buttonLoadDataServer.TabIndex = 13;
			this.buttonLoadDataServer.Text = "Carregar";
			this.buttonLoadDataServer.UseVisualStyleBackColor = true;
			this.buttonLoadDataServer.Click += new System.EventHandler(this.buttonLoadDataServer_Click);
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageDataServer);
			this.tabControlMain.Controls.Add(this.tabPageProcess);
			this.tabControlMain.Controls.Add(this.tabPageConsSQL);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.ImageList = this.images;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(452, 462);
			this.tabControlMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabControlMain.TabIndex = 2;
			// 
			// tabPageDataServer
			// 
			this.tabPageDataServer.Controls.Add(this.splitContainerView);
			this.tabPageDataServer.ImageKey = "View16.png";
			this.tabPageDataServer.Location = new System.Drawing.Point(4, 23);
			this.tabPageDataServer.Name = "tabPageDataServer";
			this.tabPageDataServer.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDataServer.Size = new System.Drawing.Size(444, 435);
			this.tabPageDataServer.TabIndex = 0;
			this.tabPageDataServer.Text = "DataServer";
			this.tabPageDataServer.UseVisualStyleBackColor = true;
			// 
			// splitContainerView
			// 
			this.splitContainerView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerView.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainerView.Location = new System.Drawing.Point(3, 3);
			this.splitContainerView.Name = "splitContainerView";
			this.splitContainerView.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainerView.Panel1.Controls.Add(this.gridFilter);
			this.splitContainerView.Panel1.Controls.Add(this.tableLayoutPanel1);
			this.splitContainerView.Panel2.Controls.Add(this.buttonCloseRecord);
			this.splitContainerView.Panel2.Controls.Add(this.tabControlView);
			this.splitContainerView.Panel2.Controls.Add(this.toolStripView);
			this.splitContainerView.Size = new System.Drawing.Size(438, 429);
			this.splitContainerView.SplitterDistance = 140;
			this.splitContainerView.TabIndex = 0;
			// 
			// gridFilter
			// 
			this.gridFilter.AllowUserToResizeColumns = false;
			this.gridFilter.AllowUserToResizeRows = false;
			this.gridFilter.BackgroundColor = System.Drawing.SystemColors.Window;
			this.gridFilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridFilter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.columnFilterColumnName,
			this.columnFilterOp,
			this.columnFilterValue,
			this.columnFilterRemove});
			this.gridFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridFilter.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.gridFilter.Location = new System.Drawing.Point(0, 28);
			this.gridFilter.Name = "gridFilter";
			this.gridFilter.ReadOnly = true;
			this.gridFilter.RowHeadersVisible = false;
			this.gridFilter.Size = new System.Drawing.Size(438, 112);
			this.gridFilter.TabIndex = 0;
			this.gridFilter.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridFilter_CellContentClick);
			this.gridFilter.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.gridFilter_DefaultValuesNeeded);
			// 
			// columnFilterColumnName
			// 
			this.columnFilterColumnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.columnFilterColumnName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.columnFilterColumnName.HeaderText = "Campo";
			this.columnFilterColumnName.MinimumWidth = 150;
			this.columnFilterColumnName.Name = "columnFilterColumnName";
			this.columnFilterColumnName.Width = 150;
			// 
			// columnFilterOp
			// 
			this.columnFilterOp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.columnFilterOp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.columnFilterOp.HeaderText = "Operador";
			this.columnFilterOp.Items.AddRange(new object[] {
			"=",
			"LIKE",
			"NOT LIKE",
			"<>",
			">",
			">=",
			"<",
			"<="});
			this.columnFilterOp.Name = "columnFilterOp";
			// 
			// columnFilterValue
			// 
			this.columnFilterValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.columnFilterValue.HeaderText = "Valor";
			this.columnFilterValue.Name = "columnFilterValue";
			this.columnFilterValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// columnFilterRemove
			// 
			this.columnFilterRemove.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.columnFilterRemove.HeaderText = "Remover";
			this.columnFilterRemove.Name = "columnFilterRemove";
			this.columnFilterRemove.Text = "Remover";
			this.columnFilterRemove.UseColumnTextForButtonValue = true;
			this.columnFilterRemove.Width = 56;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.comboBoxDataServer, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.buttonSelectDataServer, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.buttonLoadDataServer, 3, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(438, 28);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// buttonCloseRecord
			// 
			this.buttonCloseRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCloseRecord.Location = new System.Drawing.Point(417, 25);
			this.buttonCloseRecord.Name = "buttonCloseRecord";
			this.buttonCloseRecord.Size = new System.Drawing.Size(19, 19);
			this.buttonCloseRecord.TabIndex = 1;
			this.buttonCloseRecord.Text = "X";
			this.buttonCloseRecord.UseVisualStyleBackColor = true;
			this.buttonCloseRecord.Visible = false;
			this.buttonCloseRecord.Click += new System.EventHandler(this.buttonCloseRecord_Click);
			// 
			// tabControlView
			// 
			this.tabControlView.Controls.Add(this.tabPageViewData);
			this.tabControlView.Controls.Add(this.tabPageViewXML);
			this.tabControlView.Controls.Add(this.tabPageViewXSD);
			this.tabControlView.Controls.Add(this.tabPageHelp);
			this.tabControlView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlView.Location = new System.Drawing.Point(0, 25);
			this.tabControlView.Name = "tabControlView";
			this.tabControlView.SelectedIndex = 0;
			this.tabControlView.Size = new System.Drawing.Size(438, 260);
			this.tabControlView.TabIndex = 2;
			this.tabControlView.SelectedIndexChanged += new System.EventHandler(this.tabControlView_SelectedIndexChanged);
			// 
			// tabPageViewData
			// 
			this.tabPageViewData.Controls.Add(this.gridView);
			this.tabPageViewData.Controls.Add(this.panel1);
			this.tabPageViewData.Location = new System.Drawing.Point(4, 22);
			this.tabPageViewData.Name = "tabPageViewData";
			this.tabPageViewData.Size = new System.Drawing.Size(430, 234);
			this.tabPageViewData.TabIndex = 0;
			this.tabPageViewData.Text = "Dados";
			this.tabPageViewData.UseVisualStyleBackColor = true;
			// 
			// gridView
			// 
			this.gridView.AllowUserToAddRows = false;
			this.gridView.AllowUserToDeleteRows = false;
			this.gridView.AllowUserToResizeRows = false;
			this.gridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.gridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridView.Location = new System.Drawing.Point(0, 50);
			this.gridView.Name = "gridView";
			this.gridView.ReadOnly = true;
			this.gridView.RowHeadersWidth = 25;
			this.gridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridView.Size = new System.Drawing.Size(430, 184);
			this.gridView.TabIndex = 0;
			this.gridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridView_CellDoubleClick);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.textBoxFilter);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(430, 50);
			this.panel1.TabIndex = 2;
			// 
			// textBoxFilter
			// 
			this.textBoxFilter.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxFilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxFilter.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxFilter.Location = new System.Drawing.Point(64, 0);
			this.textBoxFilter.Multiline = true;
			this.textBoxFilter.Name = "textBoxFilter";
			this.textBoxFilter.ReadOnly = true;
			this.textBoxFilter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxFilter.Size = new System.Drawing.Size(364, 48);
			this.textBoxFilter.TabIndex = 1;
			this.textBoxFilter.WordWrap = false;
			// 
			// label12
			// 
			this.label12.Dock = System.Windows.Forms.DockStyle.Left;
			this.label12.Location = new System.Drawing.Point(0, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(64, 48);
			this.label12.TabIndex = 2;
			this.label12.Text = "Filtro:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tabPageViewXML
			// 
			this.tabPageViewXML.Controls.Add(this.textBoxViewXML);
			this.tabPageViewXML.Location = new System.Drawing.Point(4, 22);
			this.tabPageViewXML.Name = "tabPageViewXML";
			this.tabPageViewXML.Size = new System.Drawing.Size(430, 234);
			this.tabPageViewXML.TabIndex = 1;
			this.tabPageViewXML.Text = "XML";
			this.tabPageViewXML.UseVisualStyleBackColor = true;
			// 
			// textBoxViewXML
			// 
			this.textBoxViewXML.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxViewXML.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxViewXML.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxViewXML.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxViewXML.Location = new System.Drawing.Point(0, 0);
			this.textBoxViewXML.Multiline = true;
			this.textBoxViewXML.Name = "textBoxViewXML";
			this.textBoxViewXML.ReadOnly = true;
			this.textBoxViewXML.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxViewXML.Size = new System.Drawing.Size(430, 234);
			this.textBoxViewXML.TabIndex = 0;
			this.textBoxViewXML.WordWrap = false;
			// 
			// tabPageViewXSD
			// 
			this.tabPageViewXSD.Controls.Add(this.textBoxViewXSD);
			this.tabPageViewXSD.Location = new System.Drawing.Point(4, 22);
			this.tabPageViewXSD.Name = "tabPageViewXSD";
			this.tabPageViewXSD.Size = new System.Drawing.Size(430, 234);
			this.tabPageViewXSD.TabIndex = 2;
			this.tabPageViewXSD.Text = "XSD";
			this.tabPageViewXSD.UseVisualStyleBackColor = true;
			// 
			// textBoxViewXSD
			// 
			this.textBoxViewXSD.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxViewXSD.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxViewXSD.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxViewXSD.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxViewXSD.Location = new System.Drawing.Point(0, 0);
			this.textBoxViewXSD.Multiline = true;
			this.textBoxViewXSD.Name = "textBoxViewXSD";
			this.textBoxViewXSD.ReadOnly = true;
			this.textBoxViewXSD.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxViewXSD.Size = new System.Drawing.Size(430, 234);
			this.textBoxViewXSD.TabIndex = 1;
			// 
			// tabPageHelp
			// 
			this.tabPageHelp.Controls.Add(this.webBrowser);
			this.tabPageHelp.Location = new System.Drawing.Point(4, 22);
			this.tabPageHelp.Name = "tabPageHelp";
			this.tabPageHelp.Size = new System.Drawing.Size(430, 234);
			this.tabPageHelp.TabIndex = 3;
			this.tabPageHelp.Text = "Help";
			this.tabPageHelp.UseVisualStyleBackColor = true;
			// 
			// webBrowser
			// 
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.Location = new System.Drawing.Point(0, 0);
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new System.Drawing.Size(430, 234);
			this.webBrowser.TabIndex = 0;
			// 
			// toolStripView
			// 
			this.toolStripView.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.buttonReadView,
			this.buttonExecFormula,
			this.buttonGenerateFluig});
			this.toolStripView.Location = new System.Drawing.Point(0, 0);
			this.toolStripView.Name = "toolStripView";
			this.toolStripView.Padding = new System.Windows.Forms.Padding(0);
			this.toolStripView.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStripView.Size = new System.Drawing.Size(438, 25);
			this.toolStripView.TabIndex = 1;
			this.toolStripView.Text = "Visão";
			// 
			// buttonReadView
			// 
			this.buttonReadView.Enabled = false;
			this.buttonReadView.Image = ((System.Drawing.Image)(resources.GetObject("buttonReadView.Image")));
			this.buttonReadView.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonReadView.Name = "buttonReadView";
			this.buttonReadView.Size = new System.Drawing.Size(73, 22);
			this.buttonReadView.Text = "Atualizar";
			this.buttonReadView.Click += new System.EventHandler(this.buttonReadView_Click);
			// 
			// buttonExecFormula
			// 
			this.buttonExecFormula.Enabled = false;
			this.buttonExecFormula.Image = ((System.Drawing.Image)(resources.GetObject("buttonExecFormula.Image")));
			this.buttonExecFormula.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonExecFormula.Name = "buttonExecFormula";
			this.buttonExecFormula.Size = new System.Drawing.Size(152, 22);
			this.buttonExecFormula.Text = "Executar Fórmula Visual";
			this.buttonExecFormula.Click += new System.EventHandler(this.buttonExecFormula_Click);
			// 
			// buttonGenerateFluig
			// 
			this.buttonGenerateFluig.Enabled = false;
			this.buttonGenerateFluig.Image = ((System.Drawing.Image)(resources.GetObject("buttonGenerateFluig.Image")));
			this.buttonGenerateFluig.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonGenerateFluig.Name = "buttonGenerateFluig";
			this.buttonGenerateFluig.Size = new System.Drawing.Size(124, 22);
			this.buttonGenerateFluig.Text = "Aceleradores Fluig";
			this.buttonGenerateFluig.Click += new System.EventHandler(this.buttonGenerateFluig_Click);
			// 
			// tabPageProcess
			// 
			this.tabPageProcess.Controls.Add(this.buttonCloseProcess);
			this.tabPageProcess.Controls.Add(this.tabControlProcess);
			this.tabPageProcess.Controls.Add(this.tableLayoutPanel2);
			this.tabPageProcess.ImageKey = "RMSProcess.png";
			this.tabPageProcess.Location = new System.Drawing.Point(4, 23);
			this.tabPageProcess.Name = "tabPageProcess";
			this.tabPageProcess.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageProcess.Size = new System.Drawing.Size(444, 435);
			this.tabPageProcess.TabIndex = 1;
			this.tabPageProcess.Text = "Processos";
			this.tabPageProcess.UseVisualStyleBackColor = true;
			// 
			// buttonCloseProcess
			// 
			this.buttonCloseProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCloseProcess.Location = new System.Drawing.Point(414, 32);
			this.buttonCloseProcess.Name = "buttonCloseProcess";
			this.buttonCloseProcess.Size = new System.Drawing.Size(19, 19);
			this.buttonCloseProcess.TabIndex = 4;
			this.buttonCloseProcess.Text = "X";
			this.buttonCloseProcess.UseVisualStyleBackColor = true;
			this.buttonCloseProcess.Visible = false;
			this.buttonCloseProcess.Click += new System.EventHandler(this.buttonCloseProcess_Click);
			// 
			// tabControlProcess
			// 
			this.tabControlProcess.Controls.Add(this.tabPageProcessHistory);
			this.tabControlProcess.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlProcess.Location = new System.Drawing.Point(3, 31);
			this.tabControlProcess.Name = "tabControlProcess";
			this.tabControlProcess.SelectedIndex = 0;
			this.tabControlProcess.Size = new System.Drawing.Size(438, 401);
			this.tabControlProcess.TabIndex = 3;
			this.tabControlProcess.SelectedIndexChanged += new System.EventHandler(this.tabControlProcess_SelectedIndexChanged);
			// 
			// tabPageProcessHistory
			// 
			this.tabPageProcessHistory.Controls.Add(this.gridProcessHistory);
			this.tabPageProcessHistory.Location = new System.Drawing.Point(4, 22);
			this.tabPageProcessHistory.Name = "tabPageProcessHistory";
			this.tabPageProcessHistory.Size = new System.Drawing.Size(430, 375);
			this.tabPageProcessHistory.TabIndex = 0;
			this.tabPageProcessHistory.Text = "Histórico";
			this.tabPageProcessHistory.UseVisualStyleBackColor = true;
			// 
			// gridProcessHistory
			// 
			this.gridProcessHistory.AllowUserToAddRows = false;
			this.gridProcessHistory.AllowUserToDeleteRows = false;
			this.gridProcessHistory.AllowUserToResizeRows = false;
			this.gridProcessHistory.BackgroundColor = System.Drawing.SystemColors.Window;
			this.gridProcessHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridProcessHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridProcessHistory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridProcessHistory.Location = new System.Drawing.Point(0, 0);
			this.gridProcessHistory.Name = "gridProcessHistory";
			this.gridProcessHistory.ReadOnly = true;
			this.gridProcessHistory.RowHeadersWidth = 25;
			this.gridProcessHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridProcessHistory.Size = new System.Drawing.Size(430, 375);
			this.gridProcessHistory.TabIndex = 0;
			this.gridProcessHistory.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridProcessHistory_CellDoubleClick);
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.ColumnCount = 6;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel2.Controls.Add(this.label7, 3, 0);
			this.tableLayoutPanel2.Controls.Add(this.label6, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.comboBoxProcess, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.buttonSelectProcess, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.buttonLoadProcess, 5, 0);
			this.tableLayoutPanel2.Controls.Add(this.textBoxIDJob, 4, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.Size = new System.Drawing.Size(438, 28);
			this.tableLayoutPanel2.TabIndex = 2;
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(214, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(41, 28);
			this.label7.TabIndex = 14;
			this.label7.Text = "ID Job:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(3, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 28);
			this.label6.TabIndex = 9;
			this.label6.Text = "Nome do Processo:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxProcess
			// 
			this.comboBoxProcess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxProcess.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.comboBoxProcess.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBoxProcess.FormattingEnabled = true;
			this.comboBoxProcess.Location = new System.Drawing.Point(109, 3);
			this.comboBoxProcess.Name = "comboBoxProcess";
			this.comboBoxProcess.Size = new System.Drawing.Size(74, 21);
			this.comboBoxProcess.TabIndex = 10;
			// 
			// buttonSelectProcess
			// 
			this.buttonSelectProcess.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonSelectProcess.Location = new System.Drawing.Point(186, 2);
			this.buttonSelectProcess.Margin = new System.Windows.Forms.Padding(0, 2, 1, 3);
			this.buttonSelectProcess.Name = "buttonSelectProcess";
			this.buttonSelectProcess.Size = new System.Drawing.Size(24, 23);
			this.buttonSelectProcess.TabIndex = 11;
			this.buttonSelectProcess.Text = "...";
			this.buttonSelectProcess.UseVisualStyleBackColor = true;
			this.buttonSelectProcess.Click += new System.EventHandler(this.buttonSelectProcess_Click);
			// 
			// buttonLoadProcess
			// 
			this.buttonLoadProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonLoadProcess.Location = new System.Drawing.Point(340, 2);
			this.buttonLoadProcess.Margin = new System.Windows.Forms.Padding(2, 2, 2, 3);
			this.buttonLoadProcess.Name = "buttonLoadProcess";
			this.buttonLoadProcess.Size = new System.Drawing.Size(96, 23);
			this.buttonLoadProcess.TabIndex = 13;
			this.buttonLoadProcess.Text = "Carregar";
			this.buttonLoadProcess.UseVisualStyleBackColor = true;
			this.buttonLoadProcess.Click += new System.EventHandler(this.buttonLoadProcess_Click);
			// 
			// textBoxIDJob
			// 
			this.textBoxIDJob.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxIDJob.Location = new System.Drawing.Point(261, 3);
			this.textBoxIDJob.Name = "textBoxIDJob";
			this.textBoxIDJob.Size = new System.Drawing.Size(74, 20);
			this.textBoxIDJob.TabIndex = 15;
			// 
			// tabPageConsSQL
			// 
			this.tabPageConsSQL.Controls.Add(this.tableLayoutPanel3);
			this.tabPageConsSQL.ImageKey = "ConsSQL24.png";
			this.tabPageConsSQL.Location = new System.Drawing.Point(4, 23);
			this.tabPageConsSQL.Name = "tabPageConsSQL";
			this.tabPageConsSQL.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageConsSQL.Size = new System.Drawing.Size(444, 435);
			this.tabPageConsSQL.TabIndex = 2;
			this.tabPageConsSQL.Text = "Consulta SQL";
			this.tabPageConsSQL.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.AutoSize = true;
			this.tableLayoutPanel3.ColumnCount = 8;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.Controls.Add(this.tabControlConsSQL, 0, 3);
			this.tableLayoutPanel3.Controls.Add(this.label8, 2, 0);
			this.tableLayoutPanel3.Controls.Add(this.gridParamsSQL, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.label9, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.buttonLoadConsSQL, 6, 0);
			this.tableLayoutPanel3.Controls.Add(this.textBoxCodColigadaSQL, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.textBoxCodSistemaSQL, 3, 0);
			this.tableLayoutPanel3.Controls.Add(this.label10, 4, 0);
			this.tableLayoutPanel3.Controls.Add(this.textBoxCodSentencaSQL, 5, 0);
			this.tableLayoutPanel3.Controls.Add(this.buttonRefreshConsSQL, 0, 2);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 4;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(438, 429);
			this.tableLayoutPanel3.TabIndex = 3;
			// 
			// tabControlConsSQL
			// 
			this.tabControlConsSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel3.SetColumnSpan(this.tabControlConsSQL, 8);
			this.tabControlConsSQL.Controls.Add(this.tabPage2);
			this.tabControlConsSQL.Controls.Add(this.tabPage3);
			this.tabControlConsSQL.Location = new System.Drawing.Point(3, 159);
			this.tabControlConsSQL.Name = "tabControlConsSQL";
			this.tabControlConsSQL.SelectedIndex = 0;
			this.tabControlConsSQL.Size = new System.Drawing.Size(432, 267);
			this.tabControlConsSQL.TabIndex = 6;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.gridConsSQL);
			this.tabPage2.Controls.Add(this.panel2);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(424, 241);
			this.tabPage2.TabIndex = 0;
			this.tabPage2.Text = "Dados";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// gridConsSQL
			// 
			this.gridConsSQL.AllowUserToAddRows = false;
			this.gridConsSQL.AllowUserToDeleteRows = false;
			this.gridConsSQL.AllowUserToResizeRows = false;
			this.gridConsSQL.BackgroundColor = System.Drawing.SystemColors.Window;
			this.gridConsSQL.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridConsSQL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridConsSQL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridConsSQL.Location = new System.Drawing.Point(0, 50);
			this.gridConsSQL.Name = "gridConsSQL";
			this.gridConsSQL.ReadOnly = true;
			this.gridConsSQL.RowHeadersWidth = 25;
			this.gridConsSQL.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridConsSQL.Size = new System.Drawing.Size(424, 191);
			this.gridConsSQL.TabIndex = 5;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.textBoxConsSQLParams);
			this.panel2.Controls.Add(this.label14);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(424, 50);
			this.panel2.TabIndex = 6;
			// 
			// textBoxConsSQLParams
			// 
			this.textBoxConsSQLParams.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxConsSQLParams.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxConsSQLParams.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxConsSQLParams.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxConsSQLParams.Location = new System.Drawing.Point(64, 0);
			this.textBoxConsSQLParams.Multiline = true;
			this.textBoxConsSQLParams.Name = "textBoxConsSQLParams";
			this.textBoxConsSQLParams.ReadOnly = true;
			this.textBoxConsSQLParams.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxConsSQLParams.Size = new System.Drawing.Size(358, 48);
			this.textBoxConsSQLParams.TabIndex = 1;
			this.textBoxConsSQLParams.WordWrap = false;
			// 
			// label14
			// 
			this.label14.Dock = System.Windows.Forms.DockStyle.Left;
			this.label14.Location = new System.Drawing.Point(0, 0);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(64, 48);
			this.label14.TabIndex = 2;
			this.label14.Text = "Parametros:";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.textBoxXMLConsSQL);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(424, 241);
			this.tabPage3.TabIndex = 1;
			this.tabPage3.Text = "XML";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// textBoxXMLConsSQL
			// 
			this.textBoxXMLConsSQL.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxXMLConsSQL.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxXMLConsSQL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxXMLConsSQL.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxXMLConsSQL.Location = new System.Drawing.Point(0, 0);
			this.textBoxXMLConsSQL.Multiline = true;
			this.textBoxXMLConsSQL.Name = "textBoxXMLConsSQL";
			this.textBoxXMLConsSQL.ReadOnly = true;
			this.textBoxXMLConsSQL.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxXMLConsSQL.Size = new System.Drawing.Size(424, 241);
			this.textBoxXMLConsSQL.TabIndex = 1;
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(103, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(47, 28);
			this.label8.TabIndex = 14;
			this.label8.Text = "Sistema:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gridParamsSQL
			// 
			this.gridParamsSQL.AllowUserToAddRows = false;
			this.gridParamsSQL.AllowUserToDeleteRows = false;
			this.gridParamsSQL.AllowUserToResizeColumns = false;
			this.gridParamsSQL.AllowUserToResizeRows = false;
			this.gridParamsSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.gridParamsSQL.BackgroundColor = System.Drawing.SystemColors.Window;
			this.gridParamsSQL.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridParamsSQL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridParamsSQL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.columnSQLParamName,
			this.columnSQLParamValue});
			this.tableLayoutPanel3.SetColumnSpan(this.gridParamsSQL, 8);
			this.gridParamsSQL.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.gridParamsSQL.Location = new System.Drawing.Point(3, 31);
			this.gridParamsSQL.Name = "gridParamsSQL";
			this.gridParamsSQL.RowHeadersVisible = false;
			this.gridParamsSQL.Size = new System.Drawing.Size(432, 94);
			this.gridParamsSQL.TabIndex = 4;
			// 
			// columnSQLParamName
			// 
			this.columnSQLParamName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.columnSQLParamName.HeaderText = "Parâmetro";
			this.columnSQLParamName.MinimumWidth = 150;
			this.columnSQLParamName.Name = "columnSQLParamName";
			this.columnSQLParamName.ReadOnly = true;
			this.columnSQLParamName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.columnSQLParamName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.columnSQLParamName.Width = 150;
			// 
			// columnSQLParamValue
			// 
			this.columnSQLParamValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.columnSQLParamValue.HeaderText = "Valor";
			this.columnSQLParamValue.Name = "columnSQLParamValue";
			// 
			// label9
			// 
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(51, 28);
			this.label9.TabIndex = 9;
			this.label9.Text = "Coligada:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonLoadConsSQL
			// 
			this.buttonLoadConsSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonLoadConsSQL.Location = new System.Drawing.Point(333, 2);
			this.buttonLoadConsSQL.Margin = new System.Windows.Forms.Padding(2, 2, 2, 3);
			this.buttonLoadConsSQL.Name = "buttonLoadConsSQL";
			this.buttonLoadConsSQL.Size = new System.Drawing.Size(96, 23);
			this.buttonLoadConsSQL.TabIndex = 13;
			this.buttonLoadConsSQL.Text = "Carregar";
			this.buttonLoadConsSQL.UseVisualStyleBackColor = true;
			this.buttonLoadConsSQL.Click += new System.EventHandler(this.buttonLoadConsSQL_Click);
			// 
			// textBoxCodColigadaSQL
			// 
			this.textBoxCodColigadaSQL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxCodColigadaSQL.Location = new System.Drawing.Point(63, 3);
			this.textBoxCodColigadaSQL.Name = "textBoxCodColigadaSQL";
			this.textBoxCodColigadaSQL.Size = new System.Drawing.Size(34, 20);
			this.textBoxCodColigadaSQL.TabIndex = 15;
			// 
			// textBoxCodSistemaSQL
			// 
			this.textBoxCodSistemaSQL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxCodSistemaSQL.Location = new System.Drawing.Point(156, 3);
			this.textBoxCodSistemaSQL.Name = "textBoxCodSistemaSQL";
			this.textBoxCodSistemaSQL.Size = new System.Drawing.Size(34, 20);
			this.textBoxCodSistemaSQL.TabIndex = 16;
			// 
			// label10
			// 
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(196, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(43, 28);
			this.label10.TabIndex = 17;
			this.label10.Text = "Código:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxCodSentencaSQL
			// 
			this.textBoxCodSentencaSQL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxCodSentencaSQL.Location = new System.Drawing.Point(245, 3);
			this.textBoxCodSentencaSQL.Name = "textBoxCodSentencaSQL";
			this.textBoxCodSentencaSQL.Size = new System.Drawing.Size(83, 20);
			this.textBoxCodSentencaSQL.TabIndex = 18;
			// 
			// buttonRefreshConsSQL
			// 
			this.buttonRefreshConsSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel3.SetColumnSpan(this.buttonRefreshConsSQL, 2);
			this.buttonRefreshConsSQL.Enabled = false;
			this.buttonRefreshConsSQL.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefreshConsSQL.Image")));
			this.buttonRefreshConsSQL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonRefreshConsSQL.Location = new System.Drawing.Point(2, 130);
			this.buttonRefreshConsSQL.Margin = new System.Windows.Forms.Padding(2, 2, 2, 3);
			this.buttonRefreshConsSQL.Name = "buttonRefreshConsSQL";
			this.buttonRefreshConsSQL.Size = new System.Drawing.Size(96, 23);
			this.buttonRefreshConsSQL.TabIndex = 19;
			this.buttonRefreshConsSQL.Text = "Atualizar";
			this.buttonRefreshConsSQL.UseVisualStyleBackColor = true;
			this.buttonRefreshConsSQL.Click += new System.EventHandler(this.buttonRefreshConsSQL_Click);
			// 
			// images
			// 
			this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
			this.images.TransparentColor = System.Drawing.Color.Transparent;
			this.images.Images.SetKeyName(0, "View16.png");
			this.images.Images.SetKeyName(1, "RMSProcess.png");
			this.images.Images.SetKeyName(2, "ConsSQL24.png");
			// 
			// folderDialog
			// 
			this.folderDialog.Description = "Selecione o local da pasta RM.NET";
			// 
			// splitMain
			// 
			this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitMain.Location = new System.Drawing.Point(0, 0);
			this.splitMain.Name = "splitMain";
			this.splitMain.Panel1.BackColor = System.Drawing.SystemColors.Window;
			this.splitMain.Panel1.Controls.Add(this.panelSettings);
			this.splitMain.Panel2.Controls.Add(this.tabControlMain);
			this.splitMain.Size = new System.Drawing.Size(684, 462);
			this.splitMain.SplitterDistance = 228;
			this.splitMain.TabIndex = 3;
			// 
			// FormClient
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(684, 462);
			this.Controls.Add(this.splitMain);
			this.Name = "FormClient";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "VALRELIN Web Service Client";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.FormClient_Load);
			this.panelSettings.ResumeLayout(false);
			this.panelSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridContext)).EndInit();
			this.tabControlMain.ResumeLayout(false);
			this.tabPageDataServer.ResumeLayout(false);
			this.splitContainerView.Panel1.ResumeLayout(false);
			this.splitContainerView.Panel1.PerformLayout();
			this.splitContainerView.Panel2.ResumeLayout(false);
			this.splitContainerView.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerView)).EndInit();
			this.splitContainerView.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridFilter)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tabControlView.ResumeLayout(false);
			this.tabPageViewData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tabPageViewXML.ResumeLayout(false);
			this.tabPageViewXML.PerformLayout();
			this.tabPageViewXSD.ResumeLayout(false);
			this.tabPageViewXSD.PerformLayout();
			this.tabPageHelp.ResumeLayout(false);
			this.toolStripView.ResumeLayout(false);
			this.toolStripView.PerformLayout();
			this.tabPageProcess.ResumeLayout(false);
			this.tabPageProcess.PerformLayout();
			this.tabControlProcess.ResumeLayout(false);
			this.tabPageProcessHistory.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridProcessHistory)).EndInit();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tabPageConsSQL.ResumeLayout(false);
			this.tabPageConsSQL.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.tabControlConsSQL.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridConsSQL)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridParamsSQL)).EndInit();
			this.splitMain.Panel1.ResumeLayout(false);
			this.splitMain.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
			this.splitMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel panelSettings;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxServerAddress;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxUserName;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.Button buttonLoadDataServer;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboBoxDataServer;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.DataGridView gridContext;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnContextName;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnContextValue;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageDataServer;
		private System.Windows.Forms.SplitContainer splitContainerView;
		private System.Windows.Forms.DataGridView gridFilter;
		private System.Windows.Forms.DataGridView gridView;
		private System.Windows.Forms.Button buttonCloseRecord;
		private System.Windows.Forms.ToolStrip toolStripView;
		private System.Windows.Forms.ToolStripButton buttonReadView;
		private System.Windows.Forms.TabControl tabControlView;
		private System.Windows.Forms.TabPage tabPageViewData;
		private System.Windows.Forms.TabPage tabPageViewXML;
		private System.Windows.Forms.TextBox textBoxViewXML;
		private System.Windows.Forms.Button buttonSelectDataServer;
		private System.Windows.Forms.FolderBrowserDialog folderDialog;
		private System.Windows.Forms.TabPage tabPageViewXSD;
		private System.Windows.Forms.TextBox textBoxViewXSD;
		private System.Windows.Forms.CheckBox checkBoxSavePassword;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TabPage tabPageProcess;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox comboBoxProcess;
		private System.Windows.Forms.Button buttonSelectProcess;
		private System.Windows.Forms.Button buttonLoadProcess;
		private System.Windows.Forms.TabControl tabControlProcess;
		private System.Windows.Forms.TabPage tabPageProcessHistory;
		private System.Windows.Forms.DataGridView gridProcessHistory;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox textBoxIDJob;
		private System.Windows.Forms.TabPage tabPageConsSQL;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button buttonLoadConsSQL;
		private System.Windows.Forms.TextBox textBoxCodColigadaSQL;
		private System.Windows.Forms.TextBox textBoxCodSistemaSQL;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox textBoxCodSentencaSQL;
		private System.Windows.Forms.DataGridView gridParamsSQL;
		private System.Windows.Forms.DataGridView gridConsSQL;
		private System.Windows.Forms.TabControl tabControlConsSQL;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TextBox textBoxXMLConsSQL;
		private System.Windows.Forms.ToolStripButton buttonExecFormula;
		private System.Windows.Forms.TabPage tabPageHelp;
		private System.Windows.Forms.WebBrowser webBrowser;
		private System.Windows.Forms.ToolStripButton buttonGenerateFluig;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox textBoxLibPath;
		private System.Windows.Forms.Button buttonRefreshConsSQL;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnSQLParamName;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnSQLParamValue;
		private System.Windows.Forms.Button buttonCloseProcess;
		private System.Windows.Forms.DataGridViewComboBoxColumn columnFilterColumnName;
		private System.Windows.Forms.DataGridViewComboBoxColumn columnFilterOp;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnFilterValue;
		private System.Windows.Forms.DataGridViewButtonColumn columnFilterRemove;
		private System.Windows.Forms.TextBox textBoxFilter;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ImageList images;
		private System.Windows.Forms.SplitContainer splitMain;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox textBoxConsSQLParams;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label labelContext;
	}
}
