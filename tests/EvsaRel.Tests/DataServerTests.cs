/*
 * Drives the client form against the shared server fixture to test the data server tab end to end:
 * loading the VenPedidoData schema, filtering the view, opening, editing, saving and deleting a
 * record, writing the help page, running visual formulas and generating Fluig files. Each test
 * opens its own form through LoadDataServer and disposes it. It then acts by setting controls
 * found by name and invoking handlers by name through UI, so renaming a control or handler breaks
 * these tests. Saves are checked by reading the record back from the server with ReadFromServer,
 * and the texts of message boxes are caught through UI.Dialogs and compared whole.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvsaRel.Tests
{
	/// <summary>
	/// The Server collection shares one ServerFixture across these classes, and xUnit runs tests of
	/// one collection one after another. That keeps the tests that write records, such as the added
	/// and deleted order 50, from racing each other.
	/// </summary>
	[Collection("Server")]
	public class DataServerTests
	{
		private readonly ServerFixture server;

		public DataServerTests(ServerFixture server)
		{
			this.server = server;
		}

		/// <summary>
		/// Puts the data server name into the combo box and clicks Carregar. The caller owns the
		/// returned form and disposes it with using.
		/// </summary>
		private FormClient LoadDataServer(string name)
		{
			FormClient form = UI.OpenClient(server);
			UI.Get<ComboBox>(form, "comboBoxDataServer").Text = name;
			UI.Click(form, "buttonLoadDataServer_Click");
			return form;
		}

		/// <summary>
		/// Adds one filter row as column, operator and value, then clicks Atualizar. The operator
		/// here is always equality.
		/// </summary>
		private static void ReadView(FormClient form, string column, string value)
		{
			DataGridView filter = UI.Get<DataGridView>(form, "gridFilter");
			filter.EditMode = DataGridViewEditMode.EditProgrammatically; // the values are set here, not typed into an editor
			filter.Rows.Add(column, "=", value);
			UI.Click(form, "buttonReadView_Click");
		}

		/// <summary>
		/// Reads the VenPedidoData record by its key straight from the server with a new
		/// DataClient, apart from the form, so saves and deletes are confirmed on the server side.
		/// The XML out value is discarded. For example, key (1, 2) is coligada 1 and order 2,
		/// matching the CODCOLIGADA; IDPEDIDO key of the relation.
		/// </summary>
		private DataSet ReadFromServer(params object[] key)
		{
			string xml;
			return new DataClient(server.Address, "VenPedidoData", "", "mestre", "x").ReadRecord(key, out xml);
		}

		[Fact]
		public void LoadReadsTheSchemaAndAlterarUndoesIt()
		{
			using (FormClient form = LoadDataServer("VenPedidoData"))
			{
				Assert.Contains("name=\"ITEMPEDIDO\"", UI.Get<TextBox>(form, "textBoxViewXSD").Text);
				Assert.Contains("CODCLIENTE", UI.Get<DataGridViewComboBoxColumn>(form, "columnFilterColumnName").Items.Cast<string>());
				Assert.Equal("Alterar", UI.Get<Button>(form, "buttonLoadDataServer").Text);

				// Once the schema is loaded the button reads Alterar. Clicking it again unloads
				// the schema, empties the XSD text and clears the filter's column list.
				UI.Click(form, "buttonLoadDataServer_Click");
				Assert.Equal("Carregar", UI.Get<Button>(form, "buttonLoadDataServer").Text);
				Assert.Equal("", UI.Get<TextBox>(form, "textBoxViewXSD").Text);
				Assert.Empty(UI.Get<DataGridViewComboBoxColumn>(form, "columnFilterColumnName").Items);

				// With the password emptied the load does not go through, and the button stays at
				// Carregar.
				UI.Get<TextBox>(form, "textBoxPassword").Text = "";
				UI.Click(form, "buttonLoadDataServer_Click");
				Assert.Equal("Carregar", UI.Get<Button>(form, "buttonLoadDataServer").Text);
			}
		}

		[Fact]
		public void AtualizarReadsTheViewWithTheFilterAndAsksForOne()
		{
			using (FormClient form = LoadDataServer("VenPedidoData"))
			{
				// Atualizar with no filter row is refused with a message before anything is sent.
				Assert.Equal(new[] { "O filtro deve ser informado!" }, UI.Dialogs(() => UI.Click(form, "buttonReadView_Click")));

				ReadView(form, "CODCLIENTE", "C001");
				// The filter row becomes a condition on the master table PEDIDO, wrapped in
				// parentheses.
				Assert.Equal("(PEDIDO.CODCLIENTE = 'C001')", UI.Get<TextBox>(form, "textBoxFilter").Text);
				DataTable view = (DataTable)UI.Get<DataGridView>(form, "gridView").DataSource;
				// Orders 1 and 3 belong to client C001. The IDs are sorted first because the order
				// of the returned rows is not part of the check.
				Assert.Equal(new[] { 1, 3 }, view.Rows.Cast<DataRow>().Select(row => (int)row["IDPEDIDO"]).OrderBy(id => id));
				Assert.Contains("<CODCLIENTE>C001</CODCLIENTE>", UI.Get<TextBox>(form, "textBoxViewXML").Text);
			}
		}

		[Fact]
		public void RecordOpensEditsSavesAndIsDeleted()
		{
			using (FormClient form = LoadDataServer("VenPedidoData"))
			{
				ReadView(form, "IDPEDIDO", "2");
				// Double-clicking the first view row opens the record in a new tab titled by its
				// key values joined with "; ", here coligada 1 and order 2. DoEvents lets the tab
				// be built before it is inspected.
				UI.Call(form, "gridView_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
				Application.DoEvents();
				TabPage page = UI.Get<TabControl>(form, "tabControlView").SelectedTab;
				Assert.Equal("1; 2", page.Text);
				RecordControl record = (RecordControl)page.Controls[0];

				TableLayoutPanel panel = UI.Get<TableLayoutPanel>(record, "panelRecord");
				// Editors are found by their cell in panelRecord, where column 1 holds each
				// field's editor. Row 2 is the date mask box, row 3 the status combo with its
				// value list, and row 4 another combo.
				ComboBox status = (ComboBox)panel.GetControlFromPosition(1, 3);
				Assert.Equal(new[] { "Aberto", "Faturado", "Cancelado" }, ((System.Collections.Generic.List<ListItem>)status.DataSource).Select(item => item.Text));
				// Order 2 has status F, which the list shows as Faturado.
				Assert.Equal("F", status.SelectedValue);
				Assert.IsType<ComboBox>(panel.GetControlFromPosition(1, 4));
				Assert.IsType<MaskedTextBox>(panel.GetControlFromPosition(1, 2));
				TabPage details = UI.Get<TabControl>(record, "tabControlDetail").TabPages[0];
				Assert.Equal("Itens do Pedido", details.Text);

				// Salvar the changes typed into the editors
				panel.GetControlFromPosition(1, 2).Text = "05/12/2026 09:30:00";
				panel.GetControlFromPosition(1, 6).Text = "Entregar na portaria";
				UI.Click(record, "buttonSaveRecord_Click");
				// Reading the record back confirms that the edited date and note reached the
				// server and that the single item row survived the save.
				DataSet saved = ReadFromServer(1, 2);
				Assert.Equal("Entregar na portaria", saved.Tables["PEDIDO"].Rows[0]["OBSERVACAO"]);
				Assert.Equal(new System.DateTime(2026, 12, 5, 9, 30, 0), saved.Tables["PEDIDO"].Rows[0]["DATAEMISSAO"]);
				Assert.Equal(1, saved.Tables["ITEMPEDIDO"].Rows.Count);

				// Atualizar reads the saved record
				UI.Click(record, "buttonRefreshRecord_Click");
				Assert.Equal("Entregar na portaria", UI.Get<DataSet>(record, "DataSet").Tables["PEDIDO"].Rows[0]["OBSERVACAO"]);

				// Novo: the date editor is empty; typed and saved without a date
				UI.Click(record, "buttonNewRecord_Click");
				// No mask position is filled, so the date is empty. The save then stores DBNull
				// for DATAEMISSAO, and the server keeps STATUS at A.
				Assert.Equal(0, ((MaskedTextBox)panel.GetControlFromPosition(1, 2)).MaskedTextProvider.AssignedEditPositionCount);
				// Rows 0 and 1 take the key: coligada 1 and the new order 50.
				panel.GetControlFromPosition(1, 0).Text = "1";
				panel.GetControlFromPosition(1, 1).Text = "50";
				panel.GetControlFromPosition(1, 5).Text = "C002";
				UI.Click(record, "buttonSaveRecord_Click");
				DataRow added = ReadFromServer(1, 50).Tables["PEDIDO"].Rows[0];
				Assert.Equal("C002", added["CODCLIENTE"]);
				Assert.Equal(DBNull.Value, added["DATAEMISSAO"]);
				Assert.Equal("A", added["STATUS"]);

				// Excluir straight after Salvar: the editor goes on to a new, empty record
				UI.Click(record, "buttonDeleteRecord_Click");
				// The deleted order can no longer be read, and the emptied key editor shows that
				// the editor moved on to a blank record.
				Assert.Equal(0, ReadFromServer(1, 50).Tables["PEDIDO"].Rows.Count);
				Assert.Equal("", panel.GetControlFromPosition(1, 1).Text);

				UI.Click(form, "buttonCloseRecord_Click");
				// Closing removes the tab, which is looked up by its key title.
				Assert.Null(UI.Get<TabControl>(form, "tabControlView").TabPages["1; 2"]);

				// The record cannot be read: the error is said and the empty editor is not used
				UI.Get<TextBox>(form, "textBoxServerAddress").Text = "http://localhost:1";
				// With an address where the server cannot be reached, opening the record shows
				// exactly one error dialog. The new tab's editor stays disabled.
				Assert.Single(UI.Dialogs(() => UI.Call(form, "gridView_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0))));
				Assert.False(UI.Get<TabControl>(form, "tabControlView").SelectedTab.Controls[0].Enabled);
			}
		}

		[Fact]
		public void SavingTheXmlWithAKeyLeftEmptyShowsTheServersMessage()
		{
			using (FormClient form = LoadDataServer("VenPedidoData"))
			{
				ReadView(form, "IDPEDIDO", "3");
				UI.Call(form, "gridView_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
				Application.DoEvents();
				RecordControl record = (RecordControl)UI.Get<TabControl>(form, "tabControlView").SelectedTab.Controls[0];
				TabControl tabs = UI.Get<TabControl>(record, "tabControlRecord");
				// Index 1 of tabControlRecord is the XML tab. DoEvents lets it show the record's
				// XML before the text is read.
				tabs.SelectedIndex = 1;
				Application.DoEvents();
				TextBox xml = UI.Get<TextBox>(record, "textBoxViewXML");
				Assert.Contains("<IDPEDIDO>3</IDPEDIDO>", xml.Text);

				// Removing the IDPEDIDO element leaves a key column empty, and the server rejects
				// the save. Only the first line of the shown message is compared, so any text
				// after it does not matter.
				xml.Text = xml.Text.Replace("<IDPEDIDO>3</IDPEDIDO>", "");
				Assert.Equal(new[] { "O campo IDPEDIDO da chave primária deve ser informado." }, UI.Dialogs(() => UI.Click(record, "buttonSaveRecord_Click")).Select(m => m.Split('\n')[0]));
			}
		}

		[Fact]
		public void HelpWritesTheDocumentationPageAndItsStyles()
		{
			using (FormClient form = LoadDataServer("VenPedidoData"))
			{
				TabControl tabs = UI.Get<TabControl>(form, "tabControlView");
				tabs.SelectedTab = UI.Get<TabPage>(form, "tabPageHelp");
				Application.DoEvents();
				// Selecting the help tab writes VenPedidoData.html and styles.css into
				// WebServiceDoc beside the executable. The page lists each column with its
				// HTML-encoded caption and type, names the lookup data server and each relation
				// with its key columns, and must hold no unreplaced [FIELD. placeholder.
				string folder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "WebServiceDoc");
				string page = File.ReadAllText(Path.Combine(folder, "VenPedidoData.html"));
				Assert.True(File.Exists(Path.Combine(folder, "styles.css")));
				Assert.Contains("<td>DATAEMISSAO</td><td>Data de Emiss&#227;o</td><td>System.DateTime</td>", page);
				Assert.Contains("Data Server: VenClienteData", page);
				Assert.Contains("<td>PEDIDO_ITEMPEDIDO</td><td>PEDIDO</td><td>ITEMPEDIDO</td><td>CODCOLIGADA; IDPEDIDO</td>", page);
				Assert.DoesNotContain("[FIELD.", page);
			}
		}

		/// <summary>Answers the Fórmula Visual dialog: coligada 1, the formula, a parameter's value; gives the message and the XML that came back</summary>
		private static string[] RunFormula(Action open, string idFormula, string parameter, string value)
		{
			// Holds the message and the result XML; it stays null if no dialog was answered.
			string[] result = null;
			List<string> messages = UI.Dialogs(open, dialog =>
			{
				// Only the first dialog is filled in. Later dialogs, such as a server message box,
				// are left to be collected, which is why result is set before anything else.
				if (result != null)
					return;
				result = new string[2];
				FVControl control = dialog.Controls.OfType<FVControl>().Single();
				UI.Get<TextBox>(control, "textBoxCodColigada").Text = "1";
				UI.Get<TextBox>(control, "textBoxIdFormula").Text = idFormula;
				UI.Click(control, "buttonLoadParameters_Click");
				DataGridView grid = UI.Get<DataGridView>(control, "gridParameters");
				// A null DataSource means the parameters did not load, as with an unknown formula,
				// so the dialog is closed without executing.
				if (grid.DataSource != null)
				{
					// The parameter row is found by its NOME cell and its VALOR is set. Single
					// throws if the name is missing or appears twice.
					grid.Rows.Cast<DataGridViewRow>().Single(row => parameter.Equals(row.Cells["NOME"].Value)).Cells["VALOR"].Value = value;
					UI.Click(control, "buttonExecute_Click");
					result[0] = UI.Get<TextBox>(control, "textBoxMessage").Text;
					result[1] = UI.Get<TextBox>(control, "textBoxResult").Text;
				}
				dialog.Close();
			});
			// Message boxes take priority, so the caller gets either their texts or the pair of
			// message and XML.
			return messages.Count > 0 ? messages.ToArray() : result;
		}

		[Fact]
		public void FormulaRunsOnTheViewAndOnARecord()
		{
			using (FormClient form = LoadDataServer("VenPedidoData"))
			{
				ReadView(form, "IDPEDIDO", "1");
				// From the view, formula 2 runs over order 1. It changes two values: STATUS
				// becomes C and OBSERVACAO takes the parameter value.
				string[] result = RunFormula(() => UI.Click(form, "buttonExecFormula_Click"), "2", "OBSERVACAO", "Via teste");
				Assert.Equal("Fórmula 2 (Cancelar pedido): 2 valor(es) alterado(s).", result[0]);
				Assert.Contains("<STATUS>C</STATUS>", result[1]);
				Assert.Contains("<OBSERVACAO>Via teste</OBSERVACAO>", result[1]);

				UI.Call(form, "gridView_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
				Application.DoEvents();
				RecordControl record = (RecordControl)UI.Get<TabControl>(form, "tabControlView").SelectedTab.Controls[0];
				// From the Dados tab the record's XML goes as it is, whatever the CDATA option says
				UI.Get<DataSet>(record, "DataSet").Tables[0].Rows[0]["OBSERVACAO"] = "Frete & seguro";
				// Checking the CDATA option must not change the XML sent from the record. The
				// result is a diffgram with the ampersand escaped once, as plain XML.
				UI.Get<CheckBox>(record, "checkBoxEncodeCDATA").Checked = true;
				result = RunFormula(() => UI.Click(record, "buttonExecFormula_Click"), "1", "URGENTE", "1");
				Assert.Equal("Fórmula 1 (Marcar como urgente): 1 valor(es) alterado(s).", result[0]);
				Assert.Contains("diffgr:diffgram", result[1]);
				Assert.Contains("<URGENTE>1</URGENTE>", result[1]);
				Assert.Contains("<OBSERVACAO>Frete &amp; seguro</OBSERVACAO>", result[1]);
			}
		}

		[Fact]
		public void UnknownFormulaShowsTheServersMessage()
		{
			using (FormClient form = LoadDataServer("VenPedidoData"))
			{
				// An unknown formula leaves no parameters to set, so the null name and value are
				// never used. Only the server's message comes back.
				string[] messages = RunFormula(() => UI.Click(form, "buttonExecFormula_Click"), "99", null, null);
				Assert.Equal("Fórmula Visual 99 não encontrada na coligada 1.", messages.Single());
			}
		}

		/// <summary>Answers the Fluig dialog: changes the options, generates into a new folder; gives the folder</summary>
		private static string GenerateFluig(FormClient form, Action<FluigGenerateOptions> change)
		{
			// A new folder under the temp path on each call keeps files from earlier runs from
			// passing the existence checks.
			string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fluig-" + Guid.NewGuid());
			bool done = false;
			List<string> messages = UI.Dialogs(() => UI.Click(form, "buttonGenerateFluig_Click"), dialog =>
			{
				// Only the first dialog is the options dialog. The completion message box that
				// follows is left for UI.Dialogs to collect.
				if (done)
					return;
				done = true;
				change(UI.Get<FluigGenerateOptions>(dialog, "Options"));
				UI.Get<TextBox>(dialog, "textBoxFolder").Text = folder;
				UI.Click(dialog, "buttonGenerate_Click");
				dialog.Close();
			});
			// Exactly one message, naming the folder, shows that generation ended without an
			// error.
			Assert.Equal(new[] { "Arquivos gerados em " + folder }, messages);
			return folder;
		}

		[Fact]
		public void FluigFormAndDataSetsFollowTheSchemaAndTheOptions()
		{
			using (FormClient form = LoadDataServer("VenPedidoData"))
			{
				string folder = GenerateFluig(form, options =>
				{
					// Hiding OBSERVACAO drops it from the page, and making IDPEDIDO not updatable
					// renders its input readonly.
					options.Fields.Find(field => field.FieldName == "OBSERVACAO").Visible = false;
					options.Fields.Find(field => field.FieldName == "IDPEDIDO").Updatable = false;
				});
				string page = File.ReadAllText(Path.Combine(folder, "VenPedidoData.html"));
				Assert.Contains("<label for=\"DATAEMISSAO\">Data de Emiss&#227;o</label>", page);
				Assert.Contains("name=\"IDPEDIDO\" id=\"IDPEDIDO\" readonly", page);
				// CODCLIENTE, linked to VenClienteData, becomes a zoom input bound to the
				// ds_VenClienteData dataset.
				Assert.Contains("<input type=\"zoom\" class=\"form-control\" name=\"CODCLIENTE\"", page);
				Assert.Contains("&#39;datasetId&#39;:&#39;ds_VenClienteData&#39;", page);
				Assert.DoesNotContain("OBSERVACAO", page);

				string dataSet = File.ReadAllText(Path.Combine(folder, "ds_VenPedidoData.js"));
				Assert.Contains("addColumn(\"STATUS\");", dataSet);
				Assert.Contains("factory.setNamespaceAware(true);", dataSet); // the reply is found by its local name
				// The dataset script calls the server's wsDataServer endpoint with the loaded data
				// server name, the login and the form's context string.
				Assert.Contains(server.Address + "/wsDataServer/IwsDataServer", dataSet);
				Assert.Contains("<ws:DataServerName>VenPedidoData</ws:DataServerName>", dataSet);
				Assert.Contains("\"mestre:valrelin\"", dataSet);
				Assert.Contains("xmlEscape(\"CodUsuario=mestre;CodColigada=1;CodSistema=G\")", dataSet);
				string lookup = File.ReadAllText(Path.Combine(folder, "ds_VenClienteData.js"));
				Assert.Contains("var columns = [\"CODCLIENTE\", \"NOME\"];", lookup);

				// With GenerateLookupDataSet off, only the main dataset script is written.
				folder = GenerateFluig(form, options => options.GenerateLookupDataSet = false);
				Assert.True(File.Exists(Path.Combine(folder, "ds_VenPedidoData.js")));
				Assert.False(File.Exists(Path.Combine(folder, "ds_VenClienteData.js")));
			}
		}
	}
}
