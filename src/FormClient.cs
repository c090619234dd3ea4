/*
 * Windows Forms client window for a remote web service, with connection settings and an editable
 * context grid on the left and three work tabs on the right. The DataServer tab loads a schema
 * into SchemaDataSet and builds a SQL-like filter from the filter grid to read rows.
 * Double-clicking a row opens that record in its own tab, found by its primary key. The process
 * tab reads the job table by job id or process class and opens executions in tabs, and the SQL tab
 * reads a stored query, lists its ":name" parameters and runs it. Field values are restored from
 * the executable's appSettings on Load and written back after each successful DataServer or
 * process load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace EvsaRel
{
	public partial class FormClient : Form
	{
		/// <summary>
		/// Keys under appSettings in the executable's config file, read by LoadConfiguration and
		/// written by SaveConfiguration.
		/// </summary>
		private const string Config_Version = "WS-Version";
		private const string Config_Server = "WS-Server";
		private const string Config_UserName = "WS-UserName";
		private const string Config_Password = "WS-Password";
		private const string Config_LibPath = "WS-LibPath";
		private const string Config_DataServerName = "WS-DataServerName";
		private const string Config_ProcessName = "WS-ProcessName";
		private const string Config_JOBIdName = "WS-JobId";

		/// <summary>
		/// Keys for the three code fields of the SQL query tab.
		/// </summary>
		private const string Config_ConsSQLColigada = "WS-CodColigadaSQL";
		private const string Config_ConsSQLSistema = "WS-CodSistemaSQL";
		private const string Config_ConsSQLCodigo = "WS-CodSentencaSQL";

		/// <summary>
		/// True once help HTML has been generated for the currently loaded DataServer; each schema
		/// load resets it so the next visit to the help tab regenerates the page.
		/// </summary>
		private bool DocumentationLoaded = false;
		/// <summary>
		/// Structure built from the loaded DataServer's schema XML, null while none is loaded;
		/// columns of table 0 feed the filter combo, CreateViewFilter and GetRowPrimaryKey.
		/// </summary>
		private DataSet SchemaDataSet = null;

		public FormClient()
		{
			this.InitializeComponent();

			// Exceptions that escape a UI-thread event handler are shown in an error box instead
			// of ending the application.
			System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
			// Lets assemblies that the runtime can't find be loaded from the folder typed in
			// textBoxLibPath.
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
		}

		private void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			MessageBox.Show(e.Exception.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			// args.Name is a full display name such as "RM.Lib, Version=..., Culture=neutral";
			// after the combine and the cut at the first comma, a LibPath of "C:\bin" gives
			// "C:\bin\RM.Lib" and then "C:\bin\RM.Lib.dll".
			string fileName = Path.Combine(Utils.LibPath, args.Name);
			if (fileName.Contains(","))
				fileName = fileName.Substring(0, fileName.IndexOf(","));
			fileName += ".dll";

			// Returning null tells the runtime this handler has no match, so the load fails as it
			// would without the handler.
			if (File.Exists(fileName))
				return System.Reflection.Assembly.LoadFrom(fileName);
			else
				return null;
		}

		static Dictionary<string, string> _context = null;
		/// <summary>
		/// Default context properties, built on first access and shared by every instance for the
		/// life of the process; empty values are left out of the context string by
		/// GetContextString.
		/// </summary>
		static Dictionary<string, string> Context
		{
			get
			{
				if (_context == null)
				{
					_context = new Dictionary<string, string>();
					_context.Add("CodUsuario", "mestre");
					_context.Add("CodColigada", "1");
					_context.Add("CodSistema", "G");
					_context.Add("DataSistema", "");
					_context.Add("CodUsuarioServico", "");
					_context.Add("CodFilial", "");
					_context.Add("IdPrj", "");
					_context.Add("CodTipoCurso", "");
					_context.Add("CodUnidadeBib", "");
					_context.Add("CodLocPrt", "");
					_context.Add("EduTipoUsr", "");
					_context.Add("RhTipoUsr", "");
					_context.Add("ChapaFuncionario", "");
					_context.Add("CodigoExterno", "");
					_context.Add("ExercicioFiscal", "");
				}
				return _context;
			}
		}

		/// <summary>
		/// Joins "name=value" pairs from the context grid, separated by ";", for rows whose value
		/// (column 1) is not empty; with the unedited defaults added in order the result is
		/// "CodUsuario=mestre;CodColigada=1;CodSistema=G".
		/// </summary>
		private string GetContextString()
		{
			StringBuilder str = new StringBuilder();

			string s;
			foreach (DataGridViewRow row in gridContext.Rows)
			{
				// Convert.ToString turns a null cell into an empty string, so untouched empty
				// values are skipped rather than sent as "Name=".
				s = Convert.ToString(row.Cells[1].Value);
				if (!string.IsNullOrEmpty(s))
				{
					// The separator goes only between pairs, so the string never starts or ends
					// with ";".
					if (str.Length > 0)
						str.Append(";");
					str.Append(Convert.ToString(row.Cells[0].Value));
					str.Append("=");
					str.Append(s);
				}
			}
			return str.ToString();
		}

		/// <summary>
		/// Appends one grid row per context entry without clearing, so each call adds another full
		/// set of rows.
		/// </summary>
		private void LoadContextGrid()
		{
			foreach (KeyValuePair<string, string> item in Context)
			{
				gridContext.Rows.Add(new object[] { item.Key, item.Value });
			}
		}

		/// <summary>
		/// The same server name list fills both the DataServer and the process combo boxes.
		/// </summary>
		private void LoadServerList()
		{
			string[] values = RMSBrokerFile.GetServerNames();
			comboBoxDataServer.BeginUpdate();
			comboBoxProcess.BeginUpdate();
			try
			{
				comboBoxDataServer.Items.Clear();
				comboBoxDataServer.Items.AddRange(values);
				comboBoxProcess.Items.Clear();
				comboBoxProcess.Items.AddRange(values);
			}
			finally
			{
				// EndUpdate sits in finally so repainting resumes even if filling a list throws.
				comboBoxDataServer.EndUpdate();
				comboBoxProcess.EndUpdate();
			}
		}

		/// <summary>
		/// Each stored value replaces the designer default only when the key exists and is not
		/// empty; any exception stops the rest of the loading silently, leaving later fields at
		/// their defaults.
		/// </summary>
		private void LoadConfiguration()
		{
			try
			{
				System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Windows.Forms.Application.ExecutablePath);
				string valFromConfig;

				//Server
				valFromConfig = GetConfigValue(config, Config_Server);
				if (!string.IsNullOrEmpty(valFromConfig))
					textBoxServerAddress.Text = valFromConfig;

				//UserName
				valFromConfig = GetConfigValue(config, Config_UserName);
				if (!string.IsNullOrEmpty(valFromConfig))
					textBoxUserName.Text = valFromConfig;

				//Password
				valFromConfig = GetConfigValue(config, Config_Password);
				if (!string.IsNullOrEmpty(valFromConfig))
					textBoxPassword.Text = valFromConfig;

				//RM.Lib Path
				valFromConfig = GetConfigValue(config, Config_LibPath);
				// Assigning a new path raises textBoxLibPath_TextChanged, which copies it to
				// Utils.LibPath; with no stored path the text box is left as is, so the default is
				// copied here directly.
				if (!string.IsNullOrEmpty(valFromConfig))
					textBoxLibPath.Text = valFromConfig;
				else Utils.LibPath = textBoxLibPath.Text;

				//Data Server name
				valFromConfig = GetConfigValue(config, Config_DataServerName);
				if (!string.IsNullOrEmpty(valFromConfig))
					comboBoxDataServer.Text = valFromConfig;

				//Process name
				valFromConfig = GetConfigValue(config, Config_ProcessName);
				if (!string.IsNullOrEmpty(valFromConfig))
					comboBoxProcess.Text = valFromConfig;

				//JOB Id name
				valFromConfig = GetConfigValue(config, Config_JOBIdName);
				if (!string.IsNullOrEmpty(valFromConfig))
					textBoxIDJob.Text = valFromConfig;

				//Código de Coligada da Consulta SQL
				valFromConfig = GetConfigValue(config, Config_ConsSQLColigada);
				if (!string.IsNullOrEmpty(valFromConfig))
					textBoxCodColigadaSQL.Text = valFromConfig;

				//Código de Sistema da Consulta SQL
				valFromConfig = GetConfigValue(config, Config_ConsSQLSistema);
				if (!string.IsNullOrEmpty(valFromConfig))
					textBoxCodSistemaSQL.Text = valFromConfig;

				//Código de Consulta SQL
				valFromConfig = GetConfigValue(config, Config_ConsSQLCodigo);
				if (!string.IsNullOrEmpty(valFromConfig))
					textBoxCodSentencaSQL.Text = valFromConfig;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns null for an absent key, so callers treat missing and empty values alike through
		/// string.IsNullOrEmpty.
		/// </summary>
		private string GetConfigValue(System.Configuration.Configuration config, string key)
		{
			if (config.AppSettings.Settings[key] != null)
				return config.AppSettings.Settings[key].Value;
			else
				return null;
		}

		/// <summary>
		/// Writes every field back to appSettings and saves only modified entries; any failure,
		/// such as a read-only config file, is ignored.
		/// </summary>
		private void SaveConfiguration()
		{
			try
			{
				System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Windows.Forms.Application.ExecutablePath);

				SaveConfigValue(config, Config_Server, textBoxServerAddress.Text);
				SaveConfigValue(config, Config_UserName, textBoxUserName.Text);

				// The password is stored only while the checkbox is ticked; unticking removes any
				// stored value on the next save.
				if (checkBoxSavePassword.Checked)
					SaveConfigValue(config, Config_Password, textBoxPassword.Text);
				else
				{
					if (config.AppSettings.Settings[Config_Password] != null)
						config.AppSettings.Settings.Remove(Config_Password);
				}

				SaveConfigValue(config, Config_LibPath, textBoxLibPath.Text);
				SaveConfigValue(config, Config_DataServerName, comboBoxDataServer.Text);
				SaveConfigValue(config, Config_ProcessName, comboBoxProcess.Text);
				SaveConfigValue(config, Config_JOBIdName, textBoxIDJob.Text);
				SaveConfigValue(config, Config_ConsSQLColigada, textBoxCodColigadaSQL.Text);
				SaveConfigValue(config, Config_ConsSQLSistema, textBoxCodSistemaSQL.Text);
				SaveConfigValue(config, Config_ConsSQLCodigo, textBoxCodSentencaSQL.Text);

				config.Save(System.Configuration.ConfigurationSaveMode.Modified);
			}
			catch
			{
			}
		}

		/// <summary>
		/// The settings indexer returns null for an absent key, so the key is added with an empty
		/// value before its Value is set.
		/// </summary>
		private void SaveConfigValue(System.Configuration.Configuration config, string key, string value)
		{
			if (config.AppSettings.Settings[key] == null)
				config.AppSettings.Settings.Add(key, "");
			config.AppSettings.Settings[key].Value = value;
		}

		/// <summary>
		/// Each call builds a new client from the current text of the settings fields and the
		/// current context grid, so edits apply to the next request.
		/// </summary>
		private DataClient CreateDataClient(string dataServerName)
		{
			return new DataClient(textBoxServerAddress.Text, dataServerName, GetContextString(), textBoxUserName.Text, textBoxPassword.Text);
		}

		/// <summary>
		/// The context grid is filled before labelContext is computed, since GetContextString reads
		/// its rows.
		/// </summary>
		private void FormClient_Load(object sender, EventArgs e)
		{
			LoadContextGrid();
			LoadServerList();
			LoadConfiguration();
			labelContext.Text = GetContextString();
		}

		/// <summary>
		/// Toggles on the button text: "Carregar" loads the typed DataServer and locks the
		/// selection, "Alterar" unlocks it; both modes first clear data, filters, schema, record
		/// tabs and the toolbar buttons.
		/// </summary>
		private void buttonLoadDataServer_Click(object sender, EventArgs e)
		{
			gridView.DataSource = null;
			gridFilter.Rows.Clear();
			columnFilterColumnName.Items.Clear();
			if (SchemaDataSet != null)
			{
				SchemaDataSet.Dispose();
				SchemaDataSet = null;
			}
			// Walks backwards so RemoveAt doesn't shift pages not yet checked; only record tabs
			// opened by gridView_CellDoubleClick carry a Tag, so the four designer tabs stay.
			for (int i = tabControlView.TabCount - 1; i >= 0; i--)
				if (tabControlView.TabPages[i].Tag != null)
					tabControlView.TabPages.RemoveAt(i);
			buttonReadView.Enabled = false;
			buttonExecFormula.Enabled = false;
			buttonGenerateFluig.Enabled = false;
			gridFilter.ReadOnly = true;

			if (string.Compare(buttonLoadDataServer.Text, "Alterar") == 0)
			{
				buttonSelectDataServer.Enabled = true;
				comboBoxDataServer.Enabled = true;
				textBoxViewXSD.Clear();
				webBrowser.Navigate("about:blank");
				buttonLoadDataServer.Text = "Carregar";
			}
			else
			{
				// All four fields must be filled; otherwise the click does nothing beyond the
				// reset above.
				if (!string.IsNullOrEmpty(textBoxServerAddress.Text) && !string.IsNullOrEmpty(comboBoxDataServer.Text) &&
					!string.IsNullOrEmpty(textBoxUserName.Text) && !string.IsNullOrEmpty(textBoxPassword.Text))
				{
					DataClient client = CreateDataClient(comboBoxDataServer.Text);
					string xmlSchema;
					try
					{
						// A failed schema read shows the message and returns, leaving the tab in
						// its unloaded "Carregar" state.
						xmlSchema = client.ReadSchema();
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message);
						return;
					}
					// An empty schema only clears the XSD text; the button keeps "Carregar" and
					// nothing is locked.
					if (string.IsNullOrEmpty(xmlSchema))
						textBoxViewXSD.Clear();
					else
					{
						SchemaDataSet = Utils.LoadDataSet(xmlSchema);
						// The field list and XSD text are filled only when table 0 has columns;
						// the selection is still locked below even when it has none.
						if (SchemaDataSet.Tables.Count > 0 && SchemaDataSet.Tables[0].Columns.Count > 0)
						{
							//Preenche combo com campos do DataServer
							foreach (DataColumn dc in SchemaDataSet.Tables[0].Columns)
								columnFilterColumnName.Items.Add(dc.ColumnName);

							//Mostra esquema
							StringBuilder sb = new StringBuilder();
							using (System.IO.StringWriter writer = new StringWriter(sb))
							{
								using (DataSet ds = SchemaDataSet.Clone())
								{
									ds.WriteXmlSchema(writer);
									writer.Flush();
								}
							}
							textBoxViewXSD.Text = sb.ToString();
						}
						// Documentation is generated now only if the help tab is showing;
						// otherwise tabControlView_SelectedIndexChanged generates it on the next
						// visit.
						DocumentationLoaded = false;
						if (tabControlView.SelectedTab == tabPageHelp)
							LoadDocumentation(client);

						comboBoxDataServer.Enabled = false;
						buttonSelectDataServer.Enabled = false;
						buttonReadView.Enabled = true;
						buttonExecFormula.Enabled = true;
						buttonGenerateFluig.Enabled = true;
						gridFilter.ReadOnly = false;
						buttonLoadDataServer.Text = "Alterar";
						// Settings are saved only after a schema was loaded successfully.
						SaveConfiguration();
					}
				}
			}
		}

		/// <summary>
		/// Generates an HTML page named after the DataServer in a WebServiceDoc folder beside the
		/// executable and shows it; the flag is set only on success, so after an error the next
		/// visit tries again.
		/// </summary>
		private void LoadDocumentation(DataClient dataClient)
		{
			if (!DocumentationLoaded)
			{
				try
				{
					string fileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "WebServiceDoc");
					if (!Directory.Exists(fileName))
						Directory.CreateDirectory(fileName);
					fileName = Path.Combine(fileName, dataClient.DataServerName + ".html");
					DocumentGenerator.Generate(dataClient, fileName);
					webBrowser.Navigate(fileName);
					DocumentationLoaded = true;
				}
				catch (Exception ex)
				{
					MessageBox.Show("Ocorreu um erro gerando a documentação:\r\n\r\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void buttonReadView_Click(object sender, EventArgs e)
		{
			// EndEdit commits the cell being edited, so a value still being typed is part of the
			// filter.
			gridFilter.EndEdit();
			string filter = CreateViewFilter();
			// A grid with no row naming a field gives an empty filter, and the read is refused.
			if (string.IsNullOrEmpty(filter))
				MessageBox.Show("O filtro deve ser informado!");
			else
			{
				string DataServerName = comboBoxDataServer.Text;
				try
				{
					DataClient client = CreateDataClient(DataServerName);
					textBoxFilter.Text = filter;
					string xmlData;
					DataSet ds = client.ReadView(filter, out xmlData);
					// With no XML or no tables the grid is emptied, but whatever XML came back is
					// still shown.
					if (string.IsNullOrEmpty(xmlData) || ds.Tables.Count == 0)
					{
						gridView.DataSource = null;
						textBoxViewXML.Text = xmlData;
					}
					else
					{
						gridView.DataSource = ds.Tables[0];
						gridView.AutoResizeColumns();
						textBoxViewXML.Text = xmlData;
					}
				}
				catch (Exception readViewEx)
				{
					MessageBox.Show(readViewEx.Message);
				}
			}
		}

		/// <summary>
		/// Builds the filter by joining one "(column op value)" clause per row that names a field
		/// with " AND "; rows are taken in grid order and rows with no field are skipped.
		/// </summary>
		private string CreateViewFilter()
		{
			StringBuilder builder = new StringBuilder();
			string columnName, filterOp, filterValue;
			DataColumn dataColumn;

			foreach (DataGridViewRow viewRow in gridFilter.Rows)
			{
				columnName = Convert.ToString(viewRow.Cells[0].Value);
				if (!string.IsNullOrEmpty(columnName))
				{
					// Field names come only from the schema's table 0 via the combo, so the lookup
					// expects SchemaDataSet to be loaded, as it is whenever buttonReadView is
					// enabled.
					dataColumn = SchemaDataSet.Tables[0].Columns[columnName];
					// A non-empty "$Origin" extended property on the schema column replaces the
					// grid name in the clause.
					string origin = Convert.ToString(dataColumn.ExtendedProperties["$Origin"]);
					if (!string.IsNullOrEmpty(origin))
						columnName = origin;
					filterOp = Convert.ToString(viewRow.Cells[1].Value);
					if (string.IsNullOrEmpty(filterOp))
						filterOp = "=";
					filterValue = Convert.ToString(viewRow.Cells[2].Value);
					if (builder.Length > 0)
						builder.Append(" AND ");
					builder.Append("(");
					builder.Append(columnName);
					// An empty value turns "=" into "IS NULL" and any other operator into "IS NOT
					// NULL", and no value is written after it; an int column "VALOR" with no value
					// and no operator gives "(VALOR IS NULL )".
					if (string.IsNullOrEmpty(filterValue))
					{
						if (filterOp == "=")
							filterOp = "IS NULL";
						else
							filterOp = "IS NOT NULL";
					}
					builder.Append(' ');
					builder.Append(filterOp);
					builder.Append(' ');
					if (string.Compare(filterOp, "IS NULL", true) != 0 &&
						string.Compare(filterOp, "IS NOT NULL", true) != 0)
					{
						Type dataType = dataColumn.DataType;
						// Object, string and DateTime values are wrapped in single quotes with
						// inner quotes doubled, so a string field "NOME" with LIKE and "A'B" gives
						// "(NOME LIKE 'A''B')"; other types are written as typed.
						bool useQuotes = ((dataType == typeof(object)) || (dataType == typeof(string)) || (dataType == typeof(DateTime)));

						if (useQuotes)
							builder.Append("'");
						builder.Append(useQuotes ? filterValue.Replace("'", "''") : filterValue);
						if (useQuotes)
							builder.Append("'");
					}
					builder.Append(")");
				}
			}
			return builder.ToString();
		}

		/// <summary>
		/// Reads the record's key from the grid row by the schema's primary key column names, in
		/// PrimaryKey order; gives an empty array when the table has no primary key and null when
		/// no schema is loaded.
		/// </summary>
		private object[] GetRowPrimaryKey(DataGridViewRow row)
		{
			DataTable table = (SchemaDataSet != null) ? SchemaDataSet.Tables[0] : null;
			if (table != null)
			{
				object[] values = new object[table.PrimaryKey.Length];
				for (int i = 0; i < values.Length; i++)
				{
					string columnName = table.PrimaryKey[i].ColumnName;
					// Cells are looked up by name, so the columns bound from ReadView must carry
					// the same names as the schema key columns.
					values[i] = row.Cells[columnName].Value;
				}
				return values;
			}
			else
				return null;
		}

		/// <summary>
		/// Opens the double-clicked row as a record tab, or reselects the one already open; clicks
		/// on the header row (index -1) are ignored.
		/// </summary>
		private void gridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			//Abre registro
			if (e.RowIndex >= 0)
			{
				DataGridViewRow row = gridView.Rows[e.RowIndex];
				object[] recordId = GetRowPrimaryKey(row);

				System.Text.StringBuilder recordCaption = new System.Text.StringBuilder();
				// The caption joins key values with "; ", so a key of (1, "A") gives "1; A"; it is
				// also the tab Name, which is how an open record is found again.
				for (int j = 0; j < recordId.Length; j++)
				{
					if (j > 0)
						recordCaption.Append("; ");
					recordCaption.Append(recordId[j]);
				}

				TabPage viewPage = tabControlView.TabPages[recordCaption.ToString()];
				if (viewPage == null)
				{
					RecordControl control = new RecordControl(CreateDataClient(comboBoxDataServer.Text), recordId);
					control.Dock = DockStyle.Fill;
					viewPage = new TabPage(recordCaption.ToString());
					viewPage.Name = recordCaption.ToString();
					viewPage.Controls.Add(control);
					// A non-null Tag marks the page as a record tab: it shows the close button and
					// is removed when the DataServer is reloaded.
					viewPage.Tag = row;
					tabControlView.TabPages.Add(viewPage);
				}
				tabControlView.SelectedTab = viewPage;
			}
		}

		/// <summary>
		/// Selects the previous page and then removes the current one; record tabs are only added
		/// after the four fixed pages, so with one selected the index is at least 4 and the
		/// previous index is valid.
		/// </summary>
		private void buttonCloseRecord_Click(object sender, EventArgs e)
		{
			int pageIndex = tabControlView.SelectedIndex;
			tabControlView.SelectedIndex = pageIndex - 1;
			tabControlView.TabPages.RemoveAt(pageIndex);
		}

		private void tabControlView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The close button appears only for record tabs, which are the only pages with a Tag.
			buttonCloseRecord.Visible = tabControlView.SelectedTab != null && tabControlView.SelectedTab.Tag != null;
			// Help is generated only once a schema is loaded; LoadDocumentation returns at once if
			// it was already generated, though a new client is still built here.
			if (tabControlView.SelectedTab == tabPageHelp && SchemaDataSet != null)
			{
				DataClient client = CreateDataClient(comboBoxDataServer.Text);
				LoadDocumentation(client);
			}
		}

		private void buttonSelectDataServer_Click(object sender, EventArgs e)
		{
			// Looks up a data-view action through the RM library and fills the combo with its
			// DataServerName; null or empty results leave the combo unchanged.
			string serverName = FindServer("Type = 'A' And SubType Like '%V%'", "DataServerName");
			if (!string.IsNullOrEmpty(serverName))
				comboBoxDataServer.Text = serverName;
		}

		/// <summary>
		/// Through reflection, loads RM.Lib, sets the session's CodSistema to "G" and CodColigada
		/// to 1, loads the broker configuration, runs the lookup action with actionFilter, resolves
		/// the chosen action's type and reads propertyName from a new instance; any missing type or
		/// member along the way yields null without a message.
		/// </summary>
		private string FindServer(string actionFilter, string propertyName)
		{
			try
			{
				System.Reflection.Assembly LibAssembly = Utils.LoadAssembly("RM.Lib");
				if (LibAssembly == null)
					MessageBox.Show("Não foi possível carregar o arquivo RM.Lib.dll.", "Erro");
				else
				{
					Type rmsSessionType = LibAssembly.GetType("RM.Lib.Client.RMSSession");
					if (rmsSessionType != null)
					{
						System.Reflection.PropertyInfo contextProperty = rmsSessionType.GetProperty("Context");
						object context = contextProperty.GetValue(null, null);
						if (context != null)
						{
							context.GetType().GetProperty("CodSistema").SetValue(context, "G", null);
							context.GetType().GetProperty("CodColigada").SetValue(context, 1, null);
						}
					}

					Type brokerType = LibAssembly.GetType("RM.Lib.RMSBroker");
					if (brokerType != null)
					{
						System.Reflection.PropertyInfo paramsProperty = brokerType.GetProperty("Params");
						if (paramsProperty != null)
						{
							object values = paramsProperty.GetValue(null, null);
							if (values != null)
							{
								System.Reflection.MethodInfo loadConfigMethod = values.GetType().GetMethod("LoadConfig");
								if (loadConfigMethod != null)
									loadConfigMethod.Invoke(values, null);
							}
						}

						System.Reflection.MethodInfo createActionMethod = brokerType.GetMethod("CreateAction");
						if (createActionMethod != null)
						{
							object lookupAction = createActionMethod.Invoke(null, new object[] { "RMSActionExecutionAction" });
							if (lookupAction != null)
							{
								// The ExecuteLookup overload is picked by its (string, bool)
								// signature; its result is the name of the chosen action, empty
								// when nothing was chosen.
								System.Reflection.MethodInfo executeLookupMethod = lookupAction.GetType().GetMethod("ExecuteLookup", new Type[] { typeof(string), typeof(bool) });
								if (executeLookupMethod != null)
								{
									string actionName = Convert.ToString(executeLookupMethod.Invoke(lookupAction, new object[] { actionFilter, false }));
									if (!string.IsNullOrEmpty(actionName))
									{
										System.Reflection.MethodInfo getObjectTypeMethod = brokerType.GetMethod("GetObjectType", new Type[] { typeof(string) });
										Type actionType = (Type)getObjectTypeMethod.Invoke(null, new object[] { actionName });
										if (actionType != null)
										{
											System.Reflection.PropertyInfo dataServerProperty = actionType.GetProperty(propertyName);
											if (dataServerProperty != null)
											{
												// The action is created with its parameterless
												// constructor only to read the property value.
												object action = Activator.CreateInstance(actionType);
												return Convert.ToString(dataServerProperty.GetValue(action, null));
											}
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Reflection Invoke wraps errors in TargetInvocationException, so the inner
				// exception is shown to give the real message.
				if (ex is System.Reflection.TargetInvocationException)
					ex = ex.InnerException;
				MessageBox.Show(ex.Message, "Erro conectar com o servidor da Linha RM.");
			}
			return null;
		}

		/// <summary>
		/// Using the same RM library setup as FindServer, builds a table of process actions (broker
		/// rows whose SubType contains "P") with the server name and caption of each; the table is
		/// written beside the executable only when it has at least one row.
		/// </summary>
		private void GenerateProcessList()
		{
			DataTable processData = new DataTable("ProcessData");
			processData.Columns.Add("ActionName", typeof(string));
			processData.Columns.Add("ProcessName", typeof(string));
			processData.Columns.Add("Caption", typeof(string));

			try
			{
				// LoadFrom with a bare file name resolves it against the current directory, not
				// Utils.LibPath.
				System.Reflection.Assembly LibAssembly = System.Reflection.Assembly.LoadFrom("RM.Lib.dll");
				if (LibAssembly == null)
				{
					MessageBox.Show("Não foi possível carregar o arquivo RM.Lib.dll.", "Erro");
				}
				else
				{
					Type rmsSessionType = LibAssembly.GetType("RM.Lib.Client.RMSSession");
					if (rmsSessionType != null)
					{
						System.Reflection.PropertyInfo contextProperty = rmsSessionType.GetProperty("Context");
						object context = contextProperty.GetValue(null, null);
						if (context != null)
						{
							context.GetType().GetProperty("CodSistema").SetValue(context, "G", null);
							context.GetType().GetProperty("CodColigada").SetValue(context, 1, null);
						}
					}

					Type brokerType = LibAssembly.GetType("RM.Lib.RMSBroker");
					if (brokerType != null)
					{
						System.Reflection.PropertyInfo paramsProperty = brokerType.GetProperty("Params");
						if (paramsProperty != null)
						{
							object values = paramsProperty.GetValue(null, null);
							if (values != null)
							{
								System.Reflection.MethodInfo loadConfigMethod = values.GetType().GetMethod("LoadConfig");
								if (loadConfigMethod != null)
									loadConfigMethod.Invoke(values, null);
							}
						}

						System.Reflection.MethodInfo createActionMethod = brokerType.GetMethod("CreateAction");
						if (createActionMethod != null)
						{
							DataSet brokerData = RMSBrokerFile.LoadBrokerData();
							if (brokerData != null && brokerData.Tables.Count > 0)
							{
								DataRow[] actions = brokerData.Tables[0].Select("Type = 'A' And SubType Like '%P%'");
								foreach (DataRow action in actions)
								{
									string editId = Convert.ToString(action["Id"]);
									string serverName = null;
									string caption = null;
									// A failure creating or reading one action is ignored, so the
									// remaining actions are still listed.
									try
									{
										object ActionObject = createActionMethod.Invoke(null, new object[] { editId });

										System.Reflection.PropertyInfo dataServerProperty = ActionObject.GetType().GetProperty("ServerName");
										if (dataServerProperty != null)
											serverName = Convert.ToString(dataServerProperty.GetValue(ActionObject, null));

										System.Reflection.PropertyInfo p = ActionObject.GetType().GetProperty("Caption");
										if (p != null)
											caption = Convert.ToString(p.GetValue(ActionObject, null));
									}
									catch
									{
									}

									// Actions without a server name are left out.
									if (!string.IsNullOrEmpty(serverName))
										processData.Rows.Add(new object[] { editId, serverName, caption });
								}

								if (processData.Rows.Count > 0)
								{
									processData.AcceptChanges();
									// For "C:\App\Client.exe" this writes
									// "C:\App\Client.Process.xml".
									processData.WriteXml(Path.ChangeExtension(Application.ExecutablePath, ".Process.xml"));
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (ex is System.Reflection.TargetInvocationException)
					ex = ex.InnerException;
				MessageBox.Show(ex.Message, "Erro conectar com o servidor da Linha RM.");
			}
		}

		private void buttonSelectProcess_Click(object sender, EventArgs e)
		{
			// Same lookup as the DataServer button, restricted to process actions and reading
			// their ServerName.
			string serverName = FindServer("Type = 'A' And SubType Like '%P%'", "ServerName");
			if (!string.IsNullOrEmpty(serverName))
				comboBoxProcess.Text = serverName;
		}

		/// <summary>
		/// Toggles on the button text like the DataServer tab; open execution tabs are removed in
		/// both modes.
		/// </summary>
		private void buttonLoadProcess_Click(object sender, EventArgs e)
		{
			for (int i = tabControlProcess.TabCount - 1; i >= 0; i--)
				if (tabControlProcess.TabPages[i].Tag != null)
					tabControlProcess.TabPages.RemoveAt(i);

			if (string.Compare(buttonLoadProcess.Text, "Alterar") == 0)
			{
				buttonSelectProcess.Enabled = true;
				comboBoxProcess.Enabled = true;
				gridProcessHistory.DataSource = null;
				buttonLoadProcess.Text = "Carregar";
			}
			else
			{
				// Needs the server address, user name and password, plus either a process name or
				// a job id.
				if (!string.IsNullOrEmpty(textBoxServerAddress.Text) &&
					!string.IsNullOrEmpty(textBoxUserName.Text) && !string.IsNullOrEmpty(textBoxPassword.Text) &&
					(!string.IsNullOrEmpty(comboBoxProcess.Text) || !string.IsNullOrEmpty(textBoxIDJob.Text)))
				{
					DataClient client = CreateDataClient("RMSJobData");
					string xmlData, filter;
					// A job id takes precedence over the process name; job id "12" gives the
					// filter "GJOBX.IDJOB = '12'", with any single quote doubled.
					if (!string.IsNullOrEmpty(textBoxIDJob.Text))
						filter = string.Format("GJOBX.IDJOB = '{0}'", textBoxIDJob.Text.Replace("'", "''"));
					else
						filter = string.Format("GJOBX.CLASSEPROCESSO = '{0}'", comboBoxProcess.Text.Replace("'", "''"));
					// Exceptions from this read are not caught here.
					DataSet ds = client.ReadView(filter, out xmlData);
					// Only when a table comes back is the selection locked, the button switched to
					// "Alterar" and the settings saved.
					if (ds.Tables.Count > 0)
					{
						gridProcessHistory.DataSource = ds.Tables[0];
						comboBoxProcess.Enabled = false;
						buttonSelectProcess.Enabled = false;
						buttonLoadProcess.Text = "Alterar";
						SaveConfiguration();
					}
				}
			}
		}

		/// <summary>
		/// Opens a job execution in its own tab; the bound table must have IDJOB and IDEXECUCAO
		/// columns, and job 7, execution 3 gives the caption and tab name "7; 3".
		/// </summary>
		private void gridProcessHistory_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			//Abre registro
			if (e.RowIndex >= 0)
			{
				DataGridViewRow row = gridProcessHistory.Rows[e.RowIndex];
				DataRowView record = (DataRowView)row.DataBoundItem;
				string recordCaption = string.Format("{0}; {1}", record["IDJOB"], record["IDEXECUCAO"]);
				// Unlike record tabs on the DataServer page, a tab that is already open is not
				// reselected.
				if (tabControlProcess.TabPages[recordCaption] == null)
				{
					// The process client uses the process combo text and no context string.
					ProcessClient client = new ProcessClient(textBoxServerAddress.Text, comboBoxProcess.Text, textBoxUserName.Text, textBoxPassword.Text);
					ProcessControl control = new ProcessControl(client, record.Row);
					control.Dock = DockStyle.Fill;
					TabPage viewPage = new TabPage(recordCaption);
					viewPage.Name = recordCaption;
					viewPage.Tag = row;
					viewPage.Controls.Add(control);
					tabControlProcess.TabPages.Add(viewPage);
					tabControlProcess.SelectedTab = viewPage;
				}
			}
		}

		/// <summary>
		/// Toggles on whether the code fields are enabled rather than on the button text; unlocking
		/// also disables the refresh button and clears the parameters.
		/// </summary>
		private void buttonLoadConsSQL_Click(object sender, EventArgs e)
		{
			if (!textBoxCodColigadaSQL.Enabled)
			{
				buttonLoadConsSQL.Text = "Carregar";
				textBoxCodColigadaSQL.Enabled = true;
				textBoxCodSentencaSQL.Enabled = true;
				textBoxCodSistemaSQL.Enabled = true;
				buttonRefreshConsSQL.Enabled = false;
				gridParamsSQL.Rows.Clear();
			}
			else
			{
				DataClient client = CreateDataClient("GlbConsSqlData");
				string errMsg;
				// The record is read by the (coligada, sistema, codigo) key as typed; a null
				// result means the read failed and errMsg explains why.
				DataSet ds = client.ReadRecord(new object[] { textBoxCodColigadaSQL.Text, textBoxCodSistemaSQL.Text, textBoxCodSentencaSQL.Text }, out errMsg);
				if (ds == null)
				{
					MessageBox.Show(errMsg);
					return;
				}
				gridParamsSQL.Rows.Clear();
				buttonRefreshConsSQL.Enabled = ds.Tables[0].Rows.Count > 0;
				// When no record is found the fields stay editable, so the user can correct the
				// codes.
				if (ds.Tables[0].Rows.Count == 0)
					MessageBox.Show("Consulta SQL não encontrada!");
				else
				{
					//Cria parametros
					buttonLoadConsSQL.Text = "Alterar";
					textBoxCodColigadaSQL.Enabled = false;
					textBoxCodSentencaSQL.Enabled = false;
					textBoxCodSistemaSQL.Enabled = false;

					string Sql = Convert.ToString(ds.Tables[0].Rows[0]["SENTENCA"]);

					// Every ":" followed by letters, digits or underscores becomes a parameter
					// row, so "WHERE A = :COD AND B = :COD2" gives rows "COD" and "COD2"; a name
					// used twice in the query gives two rows.
					System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(":([A-Za-z0-9_]+)", System.Text.RegularExpressions.RegexOptions.Singleline);
					System.Text.RegularExpressions.MatchCollection matches = regex.Matches(Sql);
					foreach (System.Text.RegularExpressions.Match m in matches)
					{
						gridParamsSQL.Rows.Add(new object[] { m.Groups[1].Value, string.Empty });
					}
				}
			}
		}

		/// <summary>
		/// Sends the XML shown on the XML tab, which is the last ReadView result and empty if no
		/// read has been done yet.
		/// </summary>
		private void buttonExecFormula_Click(object sender, EventArgs e)
		{
			FormulaVisualClient client = new FormulaVisualClient(textBoxServerAddress.Text, textBoxUserName.Text, textBoxPassword.Text);
			string contextString = GetContextString();
			string dataServerXml = textBoxViewXML.Text;
			FVControl.Execute(client, contextString, dataServerXml);
		}

		private void gridFilter_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
		{
			// New filter rows start with "=", matching the operator CreateViewFilter assumes when
			// the cell is blank.
			e.Row.Cells[columnFilterOp.Index].Value = "=";
		}

		private void buttonGenerateFluig_Click(object sender, EventArgs e)
		{
			// Passes the current settings and context to the Fluig form; InitializeForm runs
			// before ShowDialog, and the form is disposed when the dialog closes.
			using (FormFluig form = new FormFluig())
			{
				form.ServerAddress = textBoxServerAddress.Text;
				form.DataServerName = comboBoxDataServer.Text;
				form.ContextString = GetContextString();
				form.UserName = textBoxUserName.Text;
				form.Password = textBoxPassword.Text;
				form.InitializeForm();
				form.ShowDialog();
			}
		}

		private void textBoxLibPath_TextChanged(object sender, EventArgs e)
		{
			// Keeps Utils.LibPath in step with the text box, which CurrentDomain_AssemblyResolve
			// reads.
			Utils.LibPath = textBoxLibPath.Text;
		}

		private void buttonRefreshConsSQL_Click(object sender, EventArgs e)
		{
			gridConsSQL.DataSource = null;
			try
			{
				System.Text.StringBuilder sqlParams = new StringBuilder();
				// Builds "NAME=value;NAME2=value2" from every parameter row, including rows with
				// empty values, unlike GetContextString.
				for (int i = 0; i < gridParamsSQL.Rows.Count; i++)
				{
					DataGridViewRow row = gridParamsSQL.Rows[i];
					if (sqlParams.Length > 0)
						sqlParams.Append(";");
					sqlParams.Append(row.Cells[0].Value);
					sqlParams.Append("=");
					sqlParams.Append(row.Cells[1].Value);
				}
				textBoxConsSQLParams.Text = sqlParams.ToString();

				ConsSQLClient client = new ConsSQLClient(textBoxServerAddress.Text, textBoxUserName.Text, textBoxPassword.Text);
				// A non-numeric coligada makes Convert.ToInt32 throw; the exception is caught
				// below and its message shown.
				string xml = client.Read(Convert.ToInt32(textBoxCodColigadaSQL.Text), textBoxCodSistemaSQL.Text, textBoxCodSentencaSQL.Text, sqlParams.ToString());
				DataSet dataset = Utils.LoadDataSet(xml);
				// An answer without tables clears both the grid and the XML text.
				if (dataset.Tables.Count == 0)
				{
					MessageBox.Show("Sua consulta não retornou nenhuma informação!");
					gridConsSQL.DataSource = null;
					textBoxXMLConsSQL.Clear();
				}
				else
				{
					gridConsSQL.DataSource = dataset.Tables[0];
					textBoxXMLConsSQL.Text = xml;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Same close logic as buttonCloseRecord_Click; the process tab control has one fixed page,
		/// so an execution tab has index 1 or more.
		/// </summary>
		private void buttonCloseProcess_Click(object sender, EventArgs e)
		{
			int pageIndex = tabControlProcess.SelectedIndex;
			tabControlProcess.SelectedIndex = pageIndex - 1;
			tabControlProcess.TabPages.RemoveAt(pageIndex);
		}

		private void tabControlProcess_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only execution tabs carry a Tag, so the close button stays hidden on the history
			// page.
			buttonCloseProcess.Visible = tabControlProcess.SelectedTab != null && tabControlProcess.SelectedTab.Tag != null;
		}

		private void gridFilter_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Removes the row when its "Remover" button is clicked; header clicks and the
			// uncommitted new row are skipped, since the grid refuses to remove that row.
			if (e.RowIndex >= 0)
				if (e.ColumnIndex == columnFilterRemove.Index)
					if (!gridFilter.Rows[e.RowIndex].IsNewRow)
						gridFilter.Rows.RemoveAt(e.RowIndex);
		}

		private void gridContext_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Keeps the summary label in step with each edited context value.
			labelContext.Text = GetContextString();
		}
	}
}
