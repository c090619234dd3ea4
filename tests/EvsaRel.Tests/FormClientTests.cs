/*
 * Tests the client form's context grid, its settings across restarts, the job history and the
 * loading and running of SQL queries, against the shared server fixture. Each test fills named
 * controls and invokes click handlers through UI. The settings test clicks Carregar before closing
 * each form, then shows a new FormClient to see what was read back.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvsaRel.Tests
{
	[Collection("Server")]
	public class FormClientTests
	{
		private readonly ServerFixture server;

		public FormClientTests(ServerFixture server)
		{
			this.server = server;
		}

		[Fact]
		public void ContextFollowsTheGridAndSettingsAreReadBackAtTheNextStart()
		{
			string libPath;
			using (FormClient form = UI.OpenClient(server))
			{
				DataGridView context = UI.Get<DataGridView>(form, "gridContext");
				// Row 3 of the context grid holds the system date. Editing its value cell adds
				// that entry to the context string shown in the label, after the fixed entries.
				context.Rows[3].Cells[1].Value = "10/12/2026";
				Assert.Equal("CodUsuario=mestre;CodColigada=1;CodSistema=G;DataSistema=10/12/2026", UI.Get<Label>(form, "labelContext").Text);

				// While Salvar senha is checked the typed password comes back at the next start.
				// Once it is unchecked, the next start shows the default password instead.
				UI.Get<CheckBox>(form, "checkBoxSavePassword").Checked = true;
				UI.Get<TextBox>(form, "textBoxPassword").Text = "segredo";
				UI.Get<ComboBox>(form, "comboBoxDataServer").Text = "VenClienteData";
				libPath = UI.Get<TextBox>(form, "textBoxLibPath").Text;
				UI.Click(form, "buttonLoadDataServer_Click");
			}
			using (FormClient form = new FormClient())
			{
				form.Show();
				Application.DoEvents();
				Assert.Equal(server.Address, UI.Get<TextBox>(form, "textBoxServerAddress").Text);
				Assert.Equal("segredo", UI.Get<TextBox>(form, "textBoxPassword").Text);
				Assert.Equal("VenClienteData", UI.Get<ComboBox>(form, "comboBoxDataServer").Text);
				Assert.Equal(libPath, UI.Get<TextBox>(form, "textBoxLibPath").Text);
				// Reading the settings back also sets Utils.LibPath, the folder from which
				// RMSBrokerFile reads RMSBroker.xml.
				Assert.Equal(libPath, Utils.LibPath);

				UI.Get<CheckBox>(form, "checkBoxSavePassword").Checked = false;
				UI.Click(form, "buttonLoadDataServer_Click");
			}
			using (FormClient form = new FormClient())
			{
				form.Show();
				Application.DoEvents();
				Assert.Equal("valrelin", UI.Get<TextBox>(form, "textBoxPassword").Text);
			}
		}

		[Fact]
		public void JobHistoryLoadsByProcessOrJobId()
		{
			using (FormClient form = UI.OpenClient(server))
			{
				UI.Get<ComboBox>(form, "comboBoxProcess").Text = "VenFaturamentoProc";
				// An empty job ID lists the whole process history: at least two jobs, all of class
				// VenFaturamentoProc. After the load the button reads Alterar.
				UI.Get<TextBox>(form, "textBoxIDJob").Text = "";
				UI.Click(form, "buttonLoadProcess_Click");
				DataTable history = (DataTable)UI.Get<DataGridView>(form, "gridProcessHistory").DataSource;
				Assert.True(history.Rows.Count >= 2);
				Assert.All(history.Rows.Cast<DataRow>(), row => Assert.Equal("VenFaturamentoProc", row["CLASSEPROCESSO"]));
				Assert.Equal("Alterar", UI.Get<Button>(form, "buttonLoadProcess").Text);

				// The first click unlocks the inputs. With job 2 given, the next load returns only
				// that job's row.
				UI.Click(form, "buttonLoadProcess_Click");
				UI.Get<TextBox>(form, "textBoxIDJob").Text = "2";
				UI.Click(form, "buttonLoadProcess_Click");
				history = (DataTable)UI.Get<DataGridView>(form, "gridProcessHistory").DataSource;
				Assert.Equal(2, history.Rows.Cast<DataRow>().Single()["IDJOB"]);
			}
		}

		private FormClient LoadQuery(string codigo)
		{
			FormClient form = UI.OpenClient(server);
			UI.Get<TextBox>(form, "textBoxCodColigadaSQL").Text = "1";
			UI.Get<TextBox>(form, "textBoxCodSistemaSQL").Text = "G";
			UI.Get<TextBox>(form, "textBoxCodSentencaSQL").Text = codigo;
			return form;
		}

		[Fact]
		public void QueryParametersAreListedAndAnUnknownQueryIsSaid()
		{
			using (FormClient form = LoadQuery("VEN.001"))
			{
				UI.Click(form, "buttonLoadConsSQL_Click");
				DataGridView parameters = UI.Get<DataGridView>(form, "gridParamsSQL");
				// The new-row placeholder is skipped, leaving the two parameters that VEN.001
				// declares. Once loaded, the query code is locked until the button is clicked
				// again.
				Assert.Equal(new[] { "CODCOLIGADA", "STATUS" }, parameters.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow).Select(row => (string)row.Cells[0].Value));
				Assert.False(UI.Get<TextBox>(form, "textBoxCodSentencaSQL").Enabled);

				UI.Click(form, "buttonLoadConsSQL_Click");
				Assert.True(UI.Get<TextBox>(form, "textBoxCodSentencaSQL").Enabled);
				Assert.Equal("Carregar", UI.Get<Button>(form, "buttonLoadConsSQL").Text);

				UI.Get<TextBox>(form, "textBoxCodSentencaSQL").Text = "VEN.999";
				Assert.Equal(new[] { "Consulta SQL não encontrada!" }, UI.Dialogs(() => UI.Click(form, "buttonLoadConsSQL_Click")));

				// The server cannot be reached: its error is said, the query stays to be loaded
				UI.Get<TextBox>(form, "textBoxServerAddress").Text = "http://localhost:1";
				// When the server cannot be reached, one error dialog is shown and the query code
				// stays editable, because the load did not succeed.
				Assert.Single(UI.Dialogs(() => UI.Click(form, "buttonLoadConsSQL_Click")));
				Assert.True(UI.Get<TextBox>(form, "textBoxCodSentencaSQL").Enabled);
			}
		}

		[Fact]
		public void QueryRunsWithTheParameterValuesAndSaysWhenNoRowCameBack()
		{
			using (FormClient form = LoadQuery("VEN.001"))
			{
				UI.Click(form, "buttonLoadConsSQL_Click");
				DataGridView parameters = UI.Get<DataGridView>(form, "gridParamsSQL");
				parameters.Rows[0].Cells[1].Value = "1";
				parameters.Rows[1].Cells[1].Value = "F";
				UI.Click(form, "buttonRefreshConsSQL_Click");
				// The parameters are joined as NAME=value pairs separated by semicolons. Coligada
				// 1 with status F returns only order 2, of client C002.
				Assert.Equal("CODCOLIGADA=1;STATUS=F", UI.Get<TextBox>(form, "textBoxConsSQLParams").Text);
				DataTable result = (DataTable)UI.Get<DataGridView>(form, "gridConsSQL").DataSource;
				Assert.Equal("C002", result.Rows.Cast<DataRow>().Single()["CODCLIENTE"]);
				Assert.Contains("<IDPEDIDO>2</IDPEDIDO>", UI.Get<TextBox>(form, "textBoxXMLConsSQL").Text);

				parameters.Rows[1].Cells[1].Value = "X";
				// A status with no matching orders gives a message and clears the grid's
				// DataSource instead of showing an empty table.
				Assert.Equal(new[] { "Sua consulta não retornou nenhuma informação!" }, UI.Dialogs(() => UI.Click(form, "buttonRefreshConsSQL_Click")));
				Assert.Null(UI.Get<DataGridView>(form, "gridConsSQL").DataSource);
			}
		}
	}
}
