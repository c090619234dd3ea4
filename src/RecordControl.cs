/*
 * Shows one record, fetched by primary key through the data client, as a generated form with one
 * labeled editor per column of the first table, plus one grid tab per child relation, and an XML
 * tab that shows the same DataSet as text. The constructor only stores the key, and the Load
 * handler reads the record and builds the editors. Toolbar buttons then go through NewRecord,
 * SaveRecord and ReadRecord, and leaving either tab copies data into the other view. The DataSet
 * and PrimaryKey fields are the shared state that each successful read or save replaces.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
namespace EvsaRel
{
	/// <summary>
	///  UserControl para exibição e edição de registros de uma entidade
	/// </summary>
	public class RecordControl : System.Windows.Forms.UserControl
	{
		private readonly DataClient DataClient;
		/// <summary>
		/// Key of the record on screen; refresh rereads with it and a successful save replaces it
		/// with the key the server returns.
		/// </summary>
		private object[] PrimaryKey;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton buttonNewRecord;
		private System.Windows.Forms.ToolStripButton buttonDeleteRecord;
		private System.Windows.Forms.ToolStripButton buttonSaveRecord;
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.TabControl tabControlDetail;
		private System.Windows.Forms.BindingSource bindingSourceMaster;
		private System.Windows.Forms.TableLayoutPanel panelRecord;
		private System.Windows.Forms.ToolStripButton buttonRefreshRecord;
		private System.Windows.Forms.TabControl tabControlRecord;
		private System.Windows.Forms.TabPage tabPageRecordData;
		private System.Windows.Forms.TabPage tabPageRecordXML;
		private System.Windows.Forms.TextBox textBoxViewXML;
		private System.Windows.Forms.ToolStripButton buttonExecFormula;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.CheckBox checkBoxIncludeSchema;
		private System.Windows.Forms.CheckBox checkBoxIncludeExtendedProps;
		private System.Windows.Forms.CheckBox checkBoxEncodeCDATA;
		/// <summary>
		/// Stays null until the first successful read, so handlers that touch it either check for
		/// null or run only after a read.
		/// </summary>
		private DataSet DataSet = null;
		private System.ComponentModel.IContainer components = null;
		/// <summary>Construtor</summary>
		/// <param name="dataClient">Acesso ao serviço de dados</param>
		/// <param name="pk">Chave primária</param>
		public RecordControl(DataClient dataClient, params object[] pk)
		{
			// Only stores the key; nothing is read until Load, when the form controls exist.
			this.DataClient = dataClient;
			PrimaryKey = pk;
			InitializeComponent();
		}
		/// <summary>Recupera o registro</summary>
		/// <param name="pk">Chave primária</param>
		private bool ReadRecord(params object[] pk)
		{
			// Binding is suspended while the data source is swapped, and the finally block resumes
			// it even when the read fails and returns early.
			bindingSourceMaster.SuspendBinding();
			try {
				string errMsg;
				DataSet dataSet = this.DataClient.ReadRecord(pk, out errMsg);
				// A null DataSet means failure, and the error text from the client is shown; the
				// fields keep the previous record.
				if ((dataSet == null)) {
					MessageBox.Show(errMsg);
					return false;
				}
				DataSet = dataSet;
				PrimaryKey = pk;
				bindingSourceMaster.DataSource = DataSet;
				// The first table is taken as the master; every editor built in Load binds to its
				// columns through this binding source.
				bindingSourceMaster.DataMember = DataSet.Tables[0].TableName;
				// The XML text is regenerated only when that tab is visible; otherwise
				// tabControlRecord_Deselecting fills it when the user leaves the data tab.
				if ((this.tabControlRecord.SelectedTab == this.tabPageRecordXML)) {
					this.textBoxViewXML.Text = Utils.GetDataSetXML(DataSet, this.checkBoxIncludeSchema.Checked,  !this.checkBoxIncludeExtendedProps.Checked, this.checkBoxEncodeCDATA.Checked);
				}
				return true;
			}
			finally {
				bindingSourceMaster.ResumeBinding();
			}
		}
		/// <summary> Grava o registro
		/// </summary>
		/// <returns>
		/// True se sucesso, False se falha
		/// </returns>
		private bool SaveRecord()
		{
			// Stays null if neither branch runs or the call throws, which makes the method return
			// false after any message is shown.
			string[] pk = null;
			try {
				// The XML tab saves the edited text, not the DataSet, so unsynced edits on that
				// tab go straight to the server.
				if ((this.tabControlRecord.SelectedTab == this.tabPageRecordXML)) {
					string recXML = this.textBoxViewXML.Text;
					if ((checkBoxEncodeCDATA.Checked)) {
						recXML = System.Web.HttpUtility.HtmlDecode(recXML);
					}
					pk = this.DataClient.SaveRecord(recXML);
				} else if ((this.DataSet != null)) {
					pk = this.DataClient.SaveRecord(this.DataSet, checkBoxIncludeSchema.Checked, !checkBoxIncludeExtendedProps.Checked);
				}
			}
			catch (Exception e) {
				MessageBox.Show(e.Message);
			}
			if (((pk == null)
						|| (pk.Length == 0))) {
				return false;
			}
			// The string keys returned by the server are copied into a fresh object array so that
			// a later refresh reads the saved record.
			PrimaryKey = new object[pk.Length];
			for (int i = 0; (i < pk.Length); i++) {
				PrimaryKey[i] = pk[i];
			}
			return true;
		}
		/// <summary>Apaga os dados e adiciona um registro para inserção</summary>
		private void NewRecord()
		{
			// Builds a key with one null per primary key column, so reading it is expected to give
			// an empty DataSet with the same schema. It needs DataSet to be already loaded.
			List<object> pk = new List<object>();
			foreach (DataColumn column in DataSet.Tables[0].PrimaryKey) {
				pk.Add(null);
			}
			if (ReadRecord(pk.ToArray())) {
				// Adds the blank row that the editors will fill; Delete stays disabled until that
				// row has been saved.
				bindingSourceMaster.AddNew();
				buttonDeleteRecord.Enabled = false;
			}
		}
		/// <summary>Evento de Load do controle</summary>
		/// <param name="sender">Objeto emissor do evento</param>
		/// <param name="e">Argumentos do evento</param>
		private void RecordControl_Load(object sender, System.EventArgs e)
		{
			// On a failed read the whole control is disabled, because the editors need the schema
			// of the first table.
			if (ReadRecord(PrimaryKey)) {
				DataTable master = DataSet.Tables[0];
				panelRecord.SuspendLayout();
				try {
					panelRecord.RowStyles.Clear();
					int row = 0;
					foreach (DataColumn col in master.Columns) {
						// One auto-sized row per column: label in column 0 and editor in column 1.
						panelRecord.RowStyles.Add(new RowStyle(SizeType.AutoSize));
						Label label = new Label();
						label.Anchor = (AnchorStyles.Top | (AnchorStyles.Bottom | AnchorStyles.Right));
						label.AutoSize = true;
						label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
						label.Text = ((!string.IsNullOrEmpty(col.Caption)) ? col.Caption : col.ColumnName) + ":";
						// Columns that do not allow nulls get a bold label.
						if ((col.AllowDBNull == false)) {
							label.Font = new System.Drawing.Font(label.Font, System.Drawing.FontStyle.Bold);
						}
						this.toolTip.SetToolTip(label, string.Format("{0}\r\nColuna: {1}\r\nTipo: {2}\r\nPermite Nulo: {3}", label.Text, col.ColumnName, col.DataType.Name, (col.AllowDBNull) ? "Sim" : "Não"));
						panelRecord.Controls.Add(label, 0, row);
						Control ctrl;
						if ((col.DataType == typeof(System.DateTime))) {
							MaskedTextBox maskedTextBox = new MaskedTextBox();
							// In the mask, 0 is a required digit and 9 an optional one, so the
							// date part must be complete and the time part may be left blank.
							maskedTextBox.Mask = "00/00/0000 99:99:99";
							Binding dateBinding = maskedTextBox.DataBindings.Add("Text", bindingSourceMaster, col.ColumnName, true, DataSourceUpdateMode.OnValidation, string.Empty, "dd/MM/yyyy HH:mm:ss");
							// When no mask position has been typed, the value written back is
							// DBNull instead of a parse error.
							dateBinding.Parse += delegate(object s, ConvertEventArgs ce) { if ((maskedTextBox.MaskedTextProvider.AssignedEditPositionCount == 0)) { ce.Value = DBNull.Value; } };
							ctrl = maskedTextBox;
						} else {
							// The column's extended properties choose the editor: "List" and
							// "Check" give a drop-down list and anything else gives a plain text
							// box.
							string controlType = (System.Convert.ToString(col.ExtendedProperties["$ControlType"]));
							if (((string.Compare(controlType, "List") == 0)
										|| (string.Compare(controlType, "Check") == 0))) {
								List<ListItem> items = new List<ListItem>();
								if ((string.Compare(controlType, "List") == 0)) {
									string[] itemText = (System.Convert.ToString(col.ExtendedProperties["$ListItems"])).Split(';');
									string[] itemValues = (System.Convert.ToString(col.ExtendedProperties["$ListValues"])).Split(';');
									// Text and value lists are paired by position and stop at the
									// shorter one; for example "A;B;C" with "1;2" gives two items,
									// and C is dropped.
									for (int i = 0; ((i < itemText.Length)
												&& (i < itemValues.Length)); i++) {
										items.Add(new ListItem(Utils.ConvertToType(itemValues[i], col.DataType), itemText[i]));
									}
								} else {
									// The two stored values are converted to the column type so
									// that SelectedValue matches the column value when bound.
									items.Add(new ListItem(Utils.ConvertToType(col.ExtendedProperties["$ValueChecked"], col.DataType), "Sim"));
									items.Add(new ListItem(Utils.ConvertToType(col.ExtendedProperties["$ValueUnChecked"], col.DataType), "Não"));
								}
								ComboBox cb = new ComboBox();
								cb.DropDownStyle = ComboBoxStyle.DropDownList;
								// Gives the combo box this control's binding context so that its
								// item list and SelectedValue binding work before it is added to
								// the panel.
								cb.BindingContext = this.BindingContext;
								cb.DataSource = items;
								cb.ValueMember = "Key";
								cb.DisplayMember = "Text";
								cb.DataBindings.Add("SelectedValue", bindingSourceMaster, col.ColumnName);
								ctrl = cb;
							} else {
								TextBox textBox = new TextBox();
								textBox.DataBindings.Add("Text", bindingSourceMaster, col.ColumnName);
								ctrl = textBox;
							}
						}
						ctrl.Anchor = (AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right));
						// row advances only after the editor is placed, keeping label and editor
						// on the same row.
						panelRecord.Controls.Add(ctrl, 1, row++);
					}
				}
				finally {
					panelRecord.ResumeLayout();
				}
				panelRecord.AutoSize = true;
				if ((master.ChildRelations.Count > 0)) {
					// The detail pane was collapsed in the designer and is shown only when the
					// master table has child relations.
					splitContainer.Panel2Collapsed = false;
					foreach (DataRelation relation in master.ChildRelations) {
						BindingSource bindingSource = new BindingSource();
						// Binding to the master binding source with the relation name as
						// DataMember makes each grid show only the children of the current master
						// row.
						bindingSource.DataSource = bindingSourceMaster;
						bindingSource.DataMember = relation.RelationName;
						DataGridView grid = new DataGridView();
						grid.BackgroundColor = System.Drawing.SystemColors.Window;
						grid.DataSource = bindingSource;
						grid.Dock = DockStyle.Fill;
						grid.ColumnAdded += OnGridColumnAdded;
						string caption = System.Convert.ToString(relation.ChildTable.ExtendedProperties["$Caption"]);
						if ((string.IsNullOrEmpty(caption))) {
							caption = relation.ChildTable.TableName;
						}
						System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage(caption);
						page.Controls.Add(grid);
						tabControlDetail.TabPages.Add(page);
					}
				}
			} else {
				this.Enabled = false;
			}
		}
		/// <summary>Evento ColumnAdded do Grid</summary>
		/// <param name="sender">Controle DataGridView emissor do evento</param>
		/// <param name="e">Argumentos do evento</param>
		private void OnGridColumnAdded(object sender, DataGridViewColumnEventArgs e)
		{
			DataGridView dataGridView = ((DataGridView)(sender));
			// Looks up the table behind the grid so that each generated column header can use the
			// DataColumn caption when one is set.
			DataTable table = DataUtils.GetDataTable(dataGridView.DataSource, dataGridView.DataMember);
			if ((table != null)) {
				DataColumn col = table.Columns[e.Column.DataPropertyName];
				if (((col != null)
							&& (!string.IsNullOrEmpty(col.Caption)))) {
					e.Column.HeaderText = col.Caption;
				}
			}
		}
		/// <summary>Evento Click do botão Novo</summary>
		/// <param name="sender">Objeto emissor do evento</param>
		/// <param name="e">Argumentos do evento</param>
		private void buttonNewRecord_Click(object sender, System.EventArgs e)
		{
			NewRecord();
		}
		/// <summary>Evento Click do botão Excluir</summary>
		/// <param name="sender">Objeto emissor do evento</param>
		/// <param name="e">Argumentos do evento</param>
		private void buttonDeleteRecord_Click(object sender, System.EventArgs e)
		{
			// Marks the first master row deleted and saves that change; only on success is a blank
			// record opened.
			if (((DataSet != null)
						&& (DataSet.Tables[0].Rows.Count > 0))) {
				DataSet.Tables[0].Rows[0].Delete();
				if (SaveRecord()) {
					NewRecord();
				}
			}
		}
		/// <summary>Evento Click do botão Salvar</summary>
		/// <param name="sender">Objeto emissor do evento</param>
		/// <param name="e">Argumentos do evento</param>
		private void buttonSaveRecord_Click(object sender, System.EventArgs e)
		{
			// Pending edits are pushed into the DataSet only on the data tab; on the XML tab
			// SaveRecord sends the text instead.
			if ((this.tabControlRecord.SelectedTab == this.tabPageRecordData)) {
				this.ValidateChildren();
				this.bindingSourceMaster.EndEdit();
			}
			if (SaveRecord()) {
				buttonDeleteRecord.Enabled = true;
			}
		}
		/// <summary>Evento Click do botão Atualizar</summary>
		/// <param name="sender">Objeto emissor do evento</param>
		/// <param name="e">Argumentos do evento</param>
		private void buttonRefreshRecord_Click(object sender, System.EventArgs e)
		{
			// Edits are committed before the reread so that the binding source is not left in an
			// open edit when its data source is replaced.
			this.ValidateChildren();
			this.bindingSourceMaster.EndEdit();
			ReadRecord(PrimaryKey);
		}
		/// <summary>Evento Deselecting das Tabs</summary>
		/// <param name="sender">Controle TabControl emissor do evento</param>
		/// <param name="e">Argumentos do evento</param>
		private void tabControlRecord_Deselecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
		{
			// Leaving the data tab rebuilds the XML from the DataSet, and leaving the XML tab
			// loads the text back into it, so whichever tab opens shows current data.
			if ((e.TabPage == this.tabPageRecordData)) {
				this.ValidateChildren();
				this.bindingSourceMaster.EndEdit();
				this.textBoxViewXML.Text = Utils.GetDataSetXML(this.DataSet, this.checkBoxIncludeSchema.Checked, !this.checkBoxIncludeExtendedProps.Checked, this.checkBoxEncodeCDATA.Checked);
			} else if ((e.TabPage == this.tabPageRecordXML)) {
				string recXML = this.textBoxViewXML.Text;
				if ((checkBoxEncodeCDATA.Checked)) {
					recXML = System.Web.HttpUtility.HtmlDecode(recXML);
				}
				Utils.LoadDataSet(this.DataSet, recXML);
			}
		}
		/// <summary>Evento Resize do SplitContainer</summary>
		/// <param name="sender">Objeto emissor do evento</param>
		/// <param name="e">Argumentos do evento</param>
		private void splitContainer_Resize(object sender, System.EventArgs e)
		{
			// Keeps the record editors at 70% of the height; for example, a height of 393 puts the
			// splitter at 275.
			splitContainer.SplitterDistance = ((int)((splitContainer.Height * 0.7)));
		}
		/// <summary>Evento Click do botão Executar Fórmula Visual</summary>
		/// <param name="sender">Objeto emissor do evento</param>
		/// <param name="e">Argumentos do evento</param>
		private void buttonExecFormula_Click(object sender, System.EventArgs e)
		{
			// A second client is opened with the same server and credentials as the data client.
			FormulaVisualClient client = new FormulaVisualClient(DataClient.ServerAddress, DataClient.UserName, DataClient.Password);
			
			string context = DataClient.Context;
			string recXML = null;
			if ((this.tabControlRecord.SelectedTab == this.tabPageRecordXML)) {
				recXML = this.textBoxViewXML.Text;
			} else if ((DataSet != null)) {
				// Outside the XML tab the DataSet is serialized directly, so the schema and
				// encoding check boxes do not apply and no decoding follows.
				recXML = GetDataSetXML(DataSet);
			}
			if ((checkBoxEncodeCDATA.Checked) && (this.tabControlRecord.SelectedTab == this.tabPageRecordXML)) {
				recXML = System.Web.HttpUtility.HtmlDecode(recXML);
			}
			FVControl.Execute(client, context, recXML);
		}
		private string GetDataSetXML(DataSet dataSet)
		{
			using (MemoryStream stream = new MemoryStream()) {
				// DiffGram writes both current and original row versions together with row states,
				// so changes not yet saved are kept in the XML.
				dataSet.WriteXml(stream, XmlWriteMode.DiffGram);
				stream.Position = 0;
				using (StreamReader reader = new StreamReader(stream)) {
					return reader.ReadToEnd();
				}
			}
		}
		/// <summary>Liberação dos componentes</summary>
		/// <param name="disposing">true se components deve ser liberado</param>
		protected override void Dispose(bool disposing)
		{
			if ((disposing
						&& (components != null))) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary> 
		/// Método necessário para suporte ao Designer - não modifique 
		/// o conteúdo deste método com o editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordControl));
			toolStrip = new System.Windows.Forms.ToolStrip();
			buttonNewRecord = new System.Windows.Forms.ToolStripButton();
			buttonDeleteRecord = new System.Windows.Forms.ToolStripButton();
			buttonSaveRecord = new System.Windows.Forms.ToolStripButton();
			buttonRefreshRecord = new System.Windows.Forms.ToolStripButton();
			buttonExecFormula = new System.Windows.Forms.ToolStripButton();
			splitContainer = new System.Windows.Forms.SplitContainer();
			panelRecord = new System.Windows.Forms.TableLayoutPanel();
			tabControlDetail = new System.Windows.Forms.TabControl();
			bindingSourceMaster = new System.Windows.Forms.BindingSource(this.components);
			tabControlRecord = new System.Windows.Forms.TabControl();
			tabPageRecordData = new System.Windows.Forms.TabPage();
			tabPageRecordXML = new System.Windows.Forms.TabPage();
			textBoxViewXML = new System.Windows.Forms.TextBox();
			tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			checkBoxIncludeSchema = new System.Windows.Forms.CheckBox();
			checkBoxIncludeExtendedProps = new System.Windows.Forms.CheckBox();
			toolTip = new System.Windows.Forms.ToolTip(this.components);
			checkBoxEncodeCDATA = new System.Windows.Forms.CheckBox();
			toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(splitContainer)).BeginInit();
			splitContainer.Panel1.SuspendLayout();
			splitContainer.Panel2.SuspendLayout();
			splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(bindingSourceMaster)).BeginInit();
			tabControlRecord.SuspendLayout();
			tabPageRecordData.SuspendLayout();
			tabPageRecordXML.SuspendLayout();
			tableLayoutPanel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			buttonNewRecord,
			buttonDeleteRecord,
			buttonSaveRecord,
			buttonRefreshRecord,
			buttonExecFormula});
			toolStrip.Location = new System.Drawing.Point(0, 0);
			toolStrip.Name = "toolStrip";
			toolStrip.RenderMode = ToolStripRenderMode.System;
			toolStrip.Size = new System.Drawing.Size(600, 25);
			toolStrip.TabIndex = 0;
			toolStrip.Text = "toolStrip1";
			// 
			// buttonNewRecord
			// 
			buttonNewRecord.Image = ((System.Drawing.Image)(resources.GetObject("buttonNewRecord.Image")));
			buttonNewRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
			buttonNewRecord.Name = "buttonNewRecord";
			buttonNewRecord.Size = new System.Drawing.Size(56, 22);
			buttonNewRecord.Text = "Novo";
			buttonNewRecord.Click += new System.EventHandler(this.buttonNewRecord_Click);
			// 
			// buttonDeleteRecord
			// 
			buttonDeleteRecord.Image = ((System.Drawing.Image)(resources.GetObject("buttonDeleteRecord.Image")));
			buttonDeleteRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
			buttonDeleteRecord.Name = "buttonDeleteRecord";
			buttonDeleteRecord.Size = new System.Drawing.Size(61, 22);
			buttonDeleteRecord.Text = "Excluir";
			buttonDeleteRecord.Click += new System.EventHandler(this.buttonDeleteRecord_Click);
			// 
			// buttonSaveRecord
			// 
			buttonSaveRecord.Image = ((System.Drawing.Image)(resources.GetObject("buttonSaveRecord.Image")));
			buttonSaveRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
			buttonSaveRecord.Name = "buttonSaveRecord";
			buttonSaveRecord.Size = new System.Drawing.Size(58, 22);
			buttonSaveRecord.Text = "Salvar";
			buttonSaveRecord.Click += new System.EventHandler(this.buttonSaveRecord_Click);
			// 
			// buttonRefreshRecord
			// 
			buttonRefreshRecord.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefreshRecord.Image")));
			buttonRefreshRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
			buttonRefreshRecord.Name = "buttonRefreshRecord";
			buttonRefreshRecord.Size = new System.Drawing.Size(73, 22);
			buttonRefreshRecord.Text = "Atualizar";
			buttonRefreshRecord.Click += new System.EventHandler(this.buttonRefreshRecord_Click);
			// 
			// buttonExecFormula
			// 
			buttonExecFormula.Image = ((System.Drawing.Image)(resources.GetObject("buttonExecFormula.Image")));
			buttonExecFormula.ImageTransparentColor = System.Drawing.Color.Magenta;
			buttonExecFormula.Name = "buttonExecFormula";
			buttonExecFormula.Size = new System.Drawing.Size(152, 22);
			buttonExecFormula.Text = "Executar Fórmula Visual";
			buttonExecFormula.Click += new System.EventHandler(this.buttonExecFormula_Click);
			// 
			// splitContainer
			// 
			splitContainer.Dock = DockStyle.Fill;
			splitContainer.Location = new System.Drawing.Point(3, 3);
			splitContainer.Name = "splitContainer";
			splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer.Panel1
			// 
			splitContainer.Panel1.AutoScroll = true;
			splitContainer.Panel1.Controls.Add(this.panelRecord);
			// 
			// splitContainer.Panel2
			// 
			splitContainer.Panel2.Controls.Add(this.tabControlDetail);
			splitContainer.Panel2Collapsed = true;
			splitContainer.Size = new System.Drawing.Size(586, 393);
			splitContainer.SplitterDistance = 208;
			splitContainer.TabIndex = 1;
			splitContainer.Resize += new System.EventHandler(this.splitContainer_Resize);
			// 
			// panelRecord
			// 
			panelRecord.ColumnCount = 2;
			panelRecord.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			panelRecord.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			panelRecord.Dock = DockStyle.Top;
			panelRecord.Location = new System.Drawing.Point(0, 0);
			panelRecord.Name = "panelRecord";
			panelRecord.RowCount = 1;
			panelRecord.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			panelRecord.Size = new System.Drawing.Size(586, 139);
			panelRecord.TabIndex = 0;
			// 
			// tabControlDetail
			// 
			tabControlDetail.Dock = DockStyle.Fill;
			tabControlDetail.Location = new System.Drawing.Point(0, 0);
			tabControlDetail.Name = "tabControlDetail";
			tabControlDetail.SelectedIndex = 0;
			tabControlDetail.Size = new System.Drawing.Size(150, 46);
			tabControlDetail.TabIndex = 0;
			// 
			// tabControlRecord
			// 
			tabControlRecord.Controls.Add(this.tabPageRecordData);
			tabControlRecord.Controls.Add(this.tabPageRecordXML);
			tabControlRecord.Dock = DockStyle.Fill;
			tabControlRecord.Location = new System.Drawing.Point(0, 25);
			tabControlRecord.Name = "tabControlRecord";
			tabControlRecord.SelectedIndex = 0;
			tabControlRecord.Size = new System.Drawing.Size(600, 425);
			tabControlRecord.TabIndex = 2;
			tabControlRecord.Deselecting += new TabControlCancelEventHandler(tabControlRecord_Deselecting);
			// 
			// tabPageRecordData
			// 
			tabPageRecordData.Controls.Add(this.splitContainer);
			tabPageRecordData.Location = new System.Drawing.Point(4, 22);
			tabPageRecordData.Name = "tabPageRecordData";
			tabPageRecordData.Padding = new System.Windows.Forms.Padding(3);
			tabPageRecordData.Size = new System.Drawing.Size(592, 399);
			tabPageRecordData.TabIndex = 0;
			tabPageRecordData.Text = "Dados";
			tabPageRecordData.UseVisualStyleBackColor = true;
			// 
			// tabPageRecordXML
			// 
			tabPageRecordXML.Controls.Add(this.textBoxViewXML);
			tabPageRecordXML.Controls.Add(this.tableLayoutPanel4);
			tabPageRecordXML.Location = new System.Drawing.Point(4, 22);
			tabPageRecordXML.Name = "tabPageRecordXML";
			tabPageRecordXML.Padding = new System.Windows.Forms.Padding(3);
			tabPageRecordXML.Size = new System.Drawing.Size(592, 399);
			tabPageRecordXML.TabIndex = 1;
			tabPageRecordXML.Text = "XML";
			tabPageRecordXML.UseVisualStyleBackColor = true;
			// 
			// textBoxViewXML
			// 
			textBoxViewXML.Dock = DockStyle.Fill;
			textBoxViewXML.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			textBoxViewXML.Location = new System.Drawing.Point(3, 26);
			textBoxViewXML.Multiline = true;
			textBoxViewXML.Name = "textBoxViewXML";
			textBoxViewXML.ScrollBars = ScrollBars.Both;
			textBoxViewXML.Size = new System.Drawing.Size(586, 370);
			textBoxViewXML.TabIndex = 1;
			// 
			// tableLayoutPanel4
			// 
			tableLayoutPanel4.AutoSize = true;
			tableLayoutPanel4.ColumnCount = 3;
			tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
			tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
			tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
			tableLayoutPanel4.Controls.Add(this.checkBoxEncodeCDATA, 2, 0);
			tableLayoutPanel4.Controls.Add(this.checkBoxIncludeSchema, 0, 0);
			tableLayoutPanel4.Controls.Add(this.checkBoxIncludeExtendedProps, 1, 0);
			tableLayoutPanel4.Dock = DockStyle.Top;
			tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
			tableLayoutPanel4.Name = "tableLayoutPanel4";
			tableLayoutPanel4.RowCount = 1;
			tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanel4.Size = new System.Drawing.Size(586, 23);
			tableLayoutPanel4.TabIndex = 2;
			// 
			// checkBoxIncludeSchema
			// 
			checkBoxIncludeSchema.AutoSize = true;
			checkBoxIncludeSchema.Location = new System.Drawing.Point(3, 3);
			checkBoxIncludeSchema.Name = "checkBoxIncludeSchema";
			checkBoxIncludeSchema.Size = new System.Drawing.Size(134, 17);
			checkBoxIncludeSchema.TabIndex = 11;
			checkBoxIncludeSchema.Text = "Incluir schema no XML";
			checkBoxIncludeSchema.UseVisualStyleBackColor = true;
			// 
			// checkBoxIncludeExtendedProps
			// 
			checkBoxIncludeExtendedProps.AutoSize = true;
			checkBoxIncludeExtendedProps.Location = new System.Drawing.Point(198, 3);
			checkBoxIncludeExtendedProps.Name = "checkBoxIncludeExtendedProps";
			checkBoxIncludeExtendedProps.Size = new System.Drawing.Size(172, 17);
			checkBoxIncludeExtendedProps.TabIndex = 12;
			checkBoxIncludeExtendedProps.Text = "Incluir propriedades extendidas";
			checkBoxIncludeExtendedProps.UseVisualStyleBackColor = true;
			// 
			// checkBoxEncodeCDATA
			// 
			checkBoxEncodeCDATA.AutoSize = true;
			checkBoxEncodeCDATA.Location = new System.Drawing.Point(393, 3);
			checkBoxEncodeCDATA.Name = "checkBoxEncodeCDATA";
			checkBoxEncodeCDATA.Size = new System.Drawing.Size(135, 17);
			checkBoxEncodeCDATA.TabIndex = 13;
			checkBoxEncodeCDATA.Text = "Codificar como CDATA";
			checkBoxEncodeCDATA.UseVisualStyleBackColor = true;
			// 
			// RecordControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControlRecord);
			this.Controls.Add(this.toolStrip);
			this.Name = "RecordControl";
			this.Size = new System.Drawing.Size(600, 450);
			this.Load += new System.EventHandler(this.RecordControl_Load);
			toolStrip.ResumeLayout(false);
			toolStrip.PerformLayout();
			splitContainer.Panel1.ResumeLayout(false);
			splitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(splitContainer)).EndInit();
			splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(bindingSourceMaster)).EndInit();
			tabControlRecord.ResumeLayout(false);
			tabPageRecordData.ResumeLayout(false);
			tabPageRecordXML.ResumeLayout(false);
			tabPageRecordXML.PerformLayout();
			tableLayoutPanel4.ResumeLayout(false);
			tableLayoutPanel4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
			
		}
	}
}
