/*
 * Generates, from a DataServer schema, an HTML form and JavaScript dataset scripts into a chosen
 * folder. InitializeForm must be called after the connection properties are set and before
 * generating: it reads the schema's first table, turns each column into a field option and each
 * column marked as a lookup into a lookup option, and shows all options in a property grid for
 * editing. The generate button then writes the form and scripts according to the edited options.
 * Each script, when run, posts a SOAP ReadView request with the connection values captured at
 * generation time and turns the returned rows into a dataset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace EvsaRel
{
	/// <summary>
	///  Aceleradores Fluig: gera o formulário e os datasets Fluig de um DataServer
	/// </summary>
	public class FormFluig : Form
	{
		/// <summary>
		/// Must be filled by InitializeForm before the generate button is used; the generate
		/// handler reads it inside its try block.
		/// </summary>
		private FluigGenerateOptions Options = null;
		private PropertyGrid propertyGrid;
		private TableLayoutPanel panelFolder;
		private Label labelFolder;
		private TextBox textBoxFolder;
		private Button buttonSelectFolder;
		private Button buttonGenerate;

		public FormFluig()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Besides building the DataClient, ServerAddress, ContextString, UserName and Password are
		/// written literally into each generated dataset script.
		/// </summary>
		public string ServerAddress { get; set; }
		public string DataServerName { get; set; }
		public string ContextString { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }

		/// <summary>Lê o esquema do DataServer nas opções de geração</summary>
		public void InitializeForm()
		{
			DataClient client = new DataClient(ServerAddress, DataServerName, ContextString, UserName, Password);
			Options = new FluigGenerateOptions();
			Options.Title = DataServerName;
			Options.WorkflowName = DataServerName;
			Options.DataServerName = DataServerName;
			// The schema DataSet is disposed after the loop; only string and flag values copied
			// out of its columns remain in Options.
			using (DataSet schema = Utils.LoadDataSet(client.ReadSchema()))
			{
				foreach (DataColumn column in schema.Tables[0].Columns)
				{
					FluigGenerateField field = new FluigGenerateField();
					field.FieldName = column.ColumnName;
					field.FieldCaption = column.Caption;
					field.Visible = true;
					// Read-only columns become non-updatable fields, which the form renders with
					// the readonly attribute.
					field.Updatable = !column.ReadOnly;
					Options.Fields.Add(field);

					// Case-insensitive match; Convert.ToString turns a missing extended property
					// into an empty string, so unmarked columns simply get no lookup.
					if (string.Compare(Convert.ToString(column.ExtendedProperties["$ControlType"]), "Lookup", true) == 0)
					{
						FluigGenerateLookup lookup = new FluigGenerateLookup();
						lookup.LookupDataServer = Convert.ToString(column.ExtendedProperties["$LookupDataServer"]);
						lookup.LookupDisplayField = Convert.ToString(column.ExtendedProperties["$LookupDisplayField"]);
						// The display caption and the key field's origin start as plain field
						// names and can be changed in the property grid.
						lookup.LookupDisplayFieldCaption = lookup.LookupDisplayField;
						lookup.FormDisplayField = column.ColumnName;
						lookup.Caption = column.Caption;
						FluigGenerateLookupField key = new FluigGenerateLookupField();
						key.LookupField = Convert.ToString(column.ExtendedProperties["$LookupKeyField"]);
						key.LookupFieldOrigin = key.LookupField;
						key.Caption = column.Caption;
						// Pairs the lookup DataServer's key field with the form field named in the
						// column's lookup key property; GetZoom lists it before the display field.
						key.FormField = Convert.ToString(column.ExtendedProperties["$LookupKey"]);
						lookup.Fields.Add(key);
						Options.Lookups.Add(lookup);
					}
				}
			}
			propertyGrid.SelectedObject = Options;
		}

		private void buttonSelectFolder_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.SelectedPath = textBoxFolder.Text;
				if (dialog.ShowDialog() == DialogResult.OK)
					textBoxFolder.Text = dialog.SelectedPath;
			}
		}

		private void buttonGenerate_Click(object sender, EventArgs e)
		{
			// Checked before anything is created or written.
			if (string.IsNullOrEmpty(textBoxFolder.Text))
			{
				MessageBox.Show("A pasta deve ser informada!");
				return;
			}
			try
			{
				// Does nothing if the folder exists; files with the same names inside it are
				// overwritten by WriteAllText.
				Directory.CreateDirectory(textBoxFolder.Text);
				if (Options.GenerateForm)
					File.WriteAllText(Path.Combine(textBoxFolder.Text, Options.WorkflowName + ".html"), GetFormHtml());
				// One column per field in option order, hidden fields included.
				if (Options.GenerateDataSet)
				{
					List<string> columns = new List<string>();
					foreach (FluigGenerateField field in Options.Fields)
						columns.Add(field.FieldName);
					WriteDataSet(Options.DataServerName, columns);
				}
				// Each lookup script gets the lookup's key fields followed by its display field
				// and is named after the lookup DataServer, so two lookups on the same DataServer
				// write the same file and the later one wins.
				if (Options.GenerateLookupDataSet)
					foreach (FluigGenerateLookup lookup in Options.Lookups)
					{
						List<string> columns = new List<string>();
						foreach (FluigGenerateLookupField field in lookup.Fields)
							columns.Add(field.LookupField);
						columns.Add(lookup.LookupDisplayField);
						WriteDataSet(lookup.LookupDataServer, columns);
					}
				// Reached only when every write succeeded; an exception part way leaves the files
				// already written.
				MessageBox.Show("Arquivos gerados em " + textBoxFolder.Text);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>Formulário Fluig: um campo por campo visível, zoom para os lookups</summary>
		private string GetFormHtml()
		{
			StringBuilder html = new StringBuilder();
			html.AppendLine("<html>");
			html.AppendLine("<head>");
			html.AppendLine("<meta charset=\"utf-8\" />");
			html.AppendFormat("<title>{0}</title>", HttpUtility.HtmlEncode(Options.Title)).AppendLine();
			html.AppendLine("<link type=\"text/css\" rel=\"stylesheet\" href=\"/style-guide/css/fluig-style-guide.min.css\" />");
			html.AppendLine("<script type=\"text/javascript\" src=\"/portal/resources/js/jquery/jquery.js\"></script>");
			html.AppendLine("<script type=\"text/javascript\" src=\"/style-guide/js/fluig-style-guide.min.js\"></script>");
			html.AppendLine("</head>");
			html.AppendLine("<body>");
			html.AppendLine("<div class=\"fluig-style-guide\">");
			html.AppendLine("<form name=\"form\" role=\"form\">");
			html.AppendFormat("<h2>{0}</h2>", HttpUtility.HtmlEncode(Options.Title)).AppendLine();
			// Hidden fields are left out of the form but stay in the main dataset's columns.
			foreach (FluigGenerateField field in Options.Fields)
				if (field.Visible)
				{
					// Attribute-encoded because the name is used for both name and id.
					string name = HttpUtility.HtmlAttributeEncode(field.FieldName);
					html.AppendLine("<div class=\"form-group\">");
					html.AppendFormat("<label for=\"{0}\">{1}</label>", name, HttpUtility.HtmlEncode(field.FieldCaption)).AppendLine();
					// A field becomes a zoom when a lookup's FormDisplayField equals its name
					// exactly (case-sensitive); Find takes the first such lookup.
					FluigGenerateLookup lookup = Options.Lookups.Find(item => item.FormDisplayField == field.FieldName);
					if (lookup != null)
						html.AppendFormat("<input type=\"zoom\" class=\"form-control\" name=\"{0}\" id=\"{0}\" data-zoom=\"{1}\"{2} />", name, HttpUtility.HtmlAttributeEncode(GetZoom(lookup)), field.Updatable ? "" : " readonly").AppendLine();
					else
						html.AppendFormat("<input type=\"text\" class=\"form-control\" name=\"{0}\" id=\"{0}\"{1} />", name, field.Updatable ? "" : " readonly").AppendLine();
					html.AppendLine("</div>");
				}
			html.AppendLine("</form>");
			html.AppendLine("</div>");
			html.AppendLine("</body>");
			html.AppendLine("</html>");
			return html.ToString();
		}

		/// <summary>
		/// Builds the data-zoom value as single-quoted object text: one entry per key field, then
		/// the display field marked standard. Captions are JavaScript-encoded, names are inserted
		/// as they are. Example: key CODE, display NAME on DataServer X gives fields
		/// [{'field':'CODE',...},{'field':'NAME',...,'standard':true}] with datasetId 'ds_X', the
		/// same name WriteDataSet gives its file.
		/// </summary>
		private static string GetZoom(FluigGenerateLookup lookup)
		{
			StringBuilder fields = new StringBuilder();
			foreach (FluigGenerateLookupField field in lookup.Fields)
				fields.AppendFormat("{{'field':'{0}','label':'{1}'}},", field.LookupField, HttpUtility.JavaScriptStringEncode(field.Caption));
			fields.AppendFormat("{{'field':'{0}','label':'{1}','standard':true}}", lookup.LookupDisplayField, HttpUtility.JavaScriptStringEncode(lookup.LookupDisplayFieldCaption));
			return string.Format("{{'displayKey':'{0}','datasetId':'ds_{1}','maximumSelectionLength':'1','fields':[{2}]}}", lookup.LookupDisplayField, lookup.LookupDataServer, fields);
		}

		/// <summary>Dataset Fluig ds_DATASERVER.js: lê a visão do DataServer (ReadView) no web service do RM</summary>
		private void WriteDataSet(string dataServerName, List<string> columns)
		{
			// Quoted, comma-separated list for the script's columns array; columns A and B give
			// "A", "B". Names are not escaped.
			string list = "\"" + string.Join("\", \"", columns.ToArray()) + "\"";
			StringBuilder js = new StringBuilder();
			js.AppendLine("function defineStructure() {");
			foreach (string column in columns)
				js.AppendFormat("\taddColumn(\"{0}\");", column).AppendLine();
			js.AppendLine("}");
			js.AppendLine();
			js.AppendLine("function createDataset(fields, constraints, sortFields) {");
			js.AppendFormat("\tvar columns = [{0}];", list).AppendLine();
			js.AppendLine("\tvar dataset = DatasetBuilder.newDataset();");
			js.AppendLine("\tfor (var i = 0; i < columns.length; i++)");
			js.AppendLine("\t\tdataset.addColumn(columns[i]);");
			// Each constraint on a known column appends an equality clause with single quotes
			// doubled, so a value a'b on CODE gives 1 = 1 AND CODE = 'a''b'; constraints on other
			// columns are ignored.
			js.AppendLine("\tvar filter = \"1 = 1\";");
			js.AppendLine("\tif (constraints != null)");
			js.AppendLine("\t\tfor (var i = 0; i < constraints.length; i++)");
			js.AppendLine("\t\t\tif (columns.indexOf(String(constraints[i].fieldName)) >= 0)");
			js.AppendLine("\t\t\t\tfilter += \" AND \" + constraints[i].fieldName + \" = '\" + String(constraints[i].initialValue).replace(/'/g, \"''\") + \"'\";");
			js.AppendLine("\tvar envelope = '<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:ws=\"http://www.valrelin.com/\"><soapenv:Body><ws:ReadView>'");
			js.AppendFormat("\t\t+ '<ws:DataServerName>{0}</ws:DataServerName><ws:Filtro>' + xmlEscape(filter) + '</ws:Filtro>'", dataServerName).AppendLine();
			js.AppendFormat("\t\t+ '<ws:Contexto>' + xmlEscape(\"{0}\") + '</ws:Contexto></ws:ReadView></soapenv:Body></soapenv:Envelope>';", HttpUtility.JavaScriptStringEncode(ContextString)).AppendLine();
			// Trailing slashes are trimmed so the service path is joined with a single slash.
			js.AppendFormat("\tvar connection = new java.net.URL(\"{0}/wsDataServer/IwsDataServer\").openConnection();", HttpUtility.JavaScriptStringEncode(ServerAddress.TrimEnd('/'))).AppendLine();
			js.AppendLine("\tconnection.setRequestMethod(\"POST\");");
			js.AppendLine("\tconnection.setDoOutput(true);");
			js.AppendLine("\tconnection.setRequestProperty(\"Content-Type\", \"text/xml; charset=utf-8\");");
			js.AppendLine("\tconnection.setRequestProperty(\"SOAPAction\", \"http://www.valrelin.com/IwsDataServer/ReadView\");");
			// Sends HTTP Basic authentication built from the user name and password as they stood
			// when the script was generated.
			js.AppendFormat("\tconnection.setRequestProperty(\"Authorization\", \"Basic \" + java.util.Base64.getEncoder().encodeToString(new java.lang.String(\"{0}:{1}\").getBytes(\"UTF-8\")));",
				HttpUtility.JavaScriptStringEncode(UserName), HttpUtility.JavaScriptStringEncode(Password)).AppendLine();
			js.AppendLine("\tvar output = connection.getOutputStream();");
			js.AppendLine("\toutput.write(new java.lang.String(envelope).getBytes(\"UTF-8\"));");
			js.AppendLine("\toutput.close();");
			js.AppendLine("\tvar factory = javax.xml.parsers.DocumentBuilderFactory.newInstance();");
			js.AppendLine("\tfactory.setNamespaceAware(true);");
			js.AppendLine("\tvar builder = factory.newDocumentBuilder();");
			// The ReadView result is XML carried as text inside the SOAP response, so it is parsed
			// a second time; the first ReadViewResult element in any namespace is used.
			js.AppendLine("\tvar result = builder.parse(connection.getInputStream()).getElementsByTagNameNS(\"*\", \"ReadViewResult\").item(0).getTextContent();");
			js.AppendLine("\tvar rows = builder.parse(new org.xml.sax.InputSource(new java.io.StringReader(result))).getDocumentElement().getChildNodes();");
			js.AppendLine("\tfor (var i = 0; i < rows.getLength(); i++) {");
			js.AppendLine("\t\tvar row = rows.item(i);");
			// Only element children of the root count as rows; an inline schema element is
			// skipped.
			js.AppendLine("\t\tif (row.getNodeType() != 1 || row.getLocalName() == \"schema\")");
			js.AppendLine("\t\t\tcontinue;");
			js.AppendLine("\t\tvar values = [];");
			js.AppendLine("\t\tfor (var j = 0; j < columns.length; j++) {");
			// A column missing from a row yields an empty string, so every row has exactly one
			// value per column.
			js.AppendLine("\t\t\tvar value = row.getElementsByTagName(columns[j]);");
			js.AppendLine("\t\t\tvalues.push(value.getLength() > 0 ? String(value.item(0).getTextContent()) : \"\");");
			js.AppendLine("\t\t}");
			js.AppendLine("\t\tdataset.addRow(values);");
			js.AppendLine("\t}");
			js.AppendLine("\treturn dataset;");
			js.AppendLine("}");
			js.AppendLine();
			// Escapes &, < and > for the filter and context, which are concatenated into the
			// envelope as element text.
			js.AppendLine("function xmlEscape(text) {");
			js.AppendLine("\treturn String(text).replace(/&/g, \"&amp;\").replace(/</g, \"&lt;\").replace(/>/g, \"&gt;\");");
			js.AppendLine("}");
			// The ds_ prefix plus DataServer name is the dataset id that zoom fields reference.
			File.WriteAllText(Path.Combine(textBoxFolder.Text, "ds_" + dataServerName + ".js"), js.ToString());
		}

		private void InitializeComponent()
		{
			this.propertyGrid = new PropertyGrid();
			this.panelFolder = new TableLayoutPanel();
			this.labelFolder = new Label();
			this.textBoxFolder = new TextBox();
			this.buttonSelectFolder = new Button();
			this.buttonGenerate = new Button();
			this.panelFolder.SuspendLayout();
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.Dock = DockStyle.Fill;
			this.propertyGrid.Location = new Point(0, 0);
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.Size = new Size(484, 330);
			this.propertyGrid.TabIndex = 0;
			// 
			// panelFolder
			// 
			this.panelFolder.AutoSize = true;
			this.panelFolder.ColumnCount = 4;
			this.panelFolder.ColumnStyles.Add(new ColumnStyle());
			this.panelFolder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.panelFolder.ColumnStyles.Add(new ColumnStyle());
			this.panelFolder.ColumnStyles.Add(new ColumnStyle());
			this.panelFolder.Controls.Add(this.labelFolder, 0, 0);
			this.panelFolder.Controls.Add(this.textBoxFolder, 1, 0);
			this.panelFolder.Controls.Add(this.buttonSelectFolder, 2, 0);
			this.panelFolder.Controls.Add(this.buttonGenerate, 3, 0);
			this.panelFolder.Dock = DockStyle.Bottom;
			this.panelFolder.Location = new Point(0, 330);
			this.panelFolder.Name = "panelFolder";
			this.panelFolder.RowCount = 1;
			this.panelFolder.RowStyles.Add(new RowStyle());
			this.panelFolder.Size = new Size(484, 31);
			this.panelFolder.TabIndex = 1;
			// 
			// labelFolder
			// 
			this.labelFolder.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
			this.labelFolder.AutoSize = true;
			this.labelFolder.Name = "labelFolder";
			this.labelFolder.Text = "Pasta:";
			this.labelFolder.TextAlign = ContentAlignment.MiddleRight;
			// 
			// textBoxFolder
			// 
			this.textBoxFolder.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.textBoxFolder.Name = "textBoxFolder";
			this.textBoxFolder.TabIndex = 2;
			// 
			// buttonSelectFolder
			// 
			this.buttonSelectFolder.Name = "buttonSelectFolder";
			this.buttonSelectFolder.Size = new Size(26, 23);
			this.buttonSelectFolder.TabIndex = 3;
			this.buttonSelectFolder.Text = "...";
			this.buttonSelectFolder.UseVisualStyleBackColor = true;
			this.buttonSelectFolder.Click += new EventHandler(this.buttonSelectFolder_Click);
			// 
			// buttonGenerate
			// 
			this.buttonGenerate.Name = "buttonGenerate";
			this.buttonGenerate.TabIndex = 4;
			this.buttonGenerate.Text = "Gerar";
			this.buttonGenerate.UseVisualStyleBackColor = true;
			this.buttonGenerate.Click += new EventHandler(this.buttonGenerate_Click);
			// 
			// FormFluig
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(484, 361);
			this.Controls.Add(this.propertyGrid);
			this.Controls.Add(this.panelFolder);
			this.Name = "FormFluig";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Aceleradores Fluig";
			this.panelFolder.ResumeLayout(false);
			this.panelFolder.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
