/*
 * Drives the main window through reflection against the server shared by the "Server" collection.
 * It checks four things: that both name lists are filled, that lookup dialogs put the chosen
 * action's server name in the combo box, that a wrong library path yields one message box, and
 * that job parameters survive the trip through the property grid, the XML tab and execution. Each
 * test opens and disposes its own FormClient, while ChooseAction and Property are helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvsaRel.Tests
{
	/// <summary>
	/// xUnit injects the one ServerFixture of this collection into the constructor, so every test
	/// here talks to the same server process and database.
	/// </summary>
	[Collection("Server")]
	public class RMLibTests
	{
		private readonly ServerFixture server;

		public RMLibTests(ServerFixture server)
		{
			this.server = server;
		}

		/// <summary>Answers the broker's lookup dialog with the action given; gives the actions it listed</summary>
		private static List<string> ChooseAction(Action open, string actionId)
		{
			// Collects every Id shown in the grid before a row is picked, so a test can assert the
			// full list.
			List<string> listed = new List<string>();
			UI.Dialogs(open, dialog =>
			{
				DataGridView grid = dialog.Controls.OfType<DataGridView>().Single();
				List<DataGridViewRow> rows = grid.Rows.Cast<DataGridViewRow>().ToList();
				listed.AddRange(rows.Select(row => (string)row.Cells["Id"].Value));
				// First throws if actionId is not listed; setting CurrentCell selects that row,
				// which is what the button then confirms.
				grid.CurrentCell = rows.First(row => actionId.Equals(row.Cells["Id"].Value)).Cells[0];
				dialog.Controls.OfType<Button>().Single().PerformClick();
			});
			return listed;
		}

		[Fact]
		public void NameListsComeFromTheBrokerFileAndLookupsPickAnAction()
		{
			using (FormClient form = UI.OpenClient(server))
			{
				string[] servers = { "GlbConsSqlData", "GlbFormulaVisualData", "RMSJobData", "VenClienteData", "VenFaturamentoProc", "VenPedidoData" };
				Assert.Equal(servers, UI.Get<ComboBox>(form, "comboBoxDataServer").Items.Cast<string>());
				Assert.Equal(servers, UI.Get<ComboBox>(form, "comboBoxProcess").Items.Cast<string>());

				// Picking VenClienteAction lists two actions, and the combo box then shows
				// VenClienteData, so the asserts tie the chosen action to the server name written
				// back.
				List<string> views = ChooseAction(() => UI.Click(form, "buttonSelectDataServer_Click"), "VenClienteAction");
				Assert.Equal(new[] { "VenClienteAction", "VenPedidoAction" }, views);
				Assert.Equal("VenClienteData", UI.Get<ComboBox>(form, "comboBoxDataServer").Text);

				List<string> processes = ChooseAction(() => UI.Click(form, "buttonSelectProcess_Click"), "VenFaturamentoAction");
				Assert.Equal(new[] { "VenFaturamentoAction" }, processes);
				Assert.Equal("VenFaturamentoProc", UI.Get<ComboBox>(form, "comboBoxProcess").Text);
			}
		}

		[Fact]
		public void LookupWithoutRMLibSaysSo()
		{
			using (FormClient form = UI.OpenClient(server))
			{
				// With the temp folder as library path, the lookup is expected to end in exactly
				// one message box with this text.
				UI.Get<TextBox>(form, "textBoxLibPath").Text = System.IO.Path.GetTempPath();
				Assert.Equal(new[] { "Não foi possível carregar o arquivo RM.Lib.dll." }, UI.Dialogs(() => UI.Click(form, "buttonSelectDataServer_Click")));
			}
		}

		/// <summary>
		/// Reads a public property by name, for objects whose type the test never references
		/// directly.
		/// </summary>
		private static object Property(object owner, string name)
		{
			return owner.GetType().GetProperty(name).GetValue(owner, null);
		}

		[Fact]
		public void JobParametersShowEditAsXmlAndExecute()
		{
			using (FormClient form = UI.OpenClient(server))
			{
				UI.Get<TabControl>(form, "tabControlMain").SelectedTab = UI.Get<TabPage>(form, "tabPageProcess");
				UI.Get<ComboBox>(form, "comboBoxProcess").Text = "VenFaturamentoProc";
				UI.Get<TextBox>(form, "textBoxIDJob").Text = "";
				UI.Click(form, "buttonLoadProcess_Click");
				// Double-clicking history row 0 opens a ProcessControl tab; DoEvents lets it
				// appear before the selected tab is read.
				UI.Call(form, "gridProcessHistory_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
				Application.DoEvents();
				ProcessControl control = (ProcessControl)UI.Get<TabControl>(form, "tabControlProcess").SelectedTab.Controls[0];
				object parameters = UI.Get<PropertyGrid>(control, "propertyGrid").SelectedObject;
				Assert.Equal("A", Property(parameters, "SerieNota"));
				Assert.Equal(new DateTime(2026, 11, 30), Property(parameters, "DataFaturamento"));

				TabControl tabs = UI.Get<TabControl>(control, "tabControlMain");
				TextBox xml = UI.Get<TextBox>(control, "textBoxXML");
				// Index 1 is the XML tab, whose text by default leaves out the invisible parameter
				// UsuarioExecucao.
				tabs.SelectedIndex = 1;
				Application.DoEvents();
				Assert.Contains("<SerieNota>A</SerieNota>", xml.Text);
				Assert.Contains("<Context>", xml.Text);
				Assert.DoesNotContain("UsuarioExecucao", xml.Text);

				// No DoEvents follows, so the XML text must refresh as soon as the box changes.
				UI.Get<CheckBox>(control, "checkRemoveInvisibleParams").Checked = false;
				Assert.Contains("<UsuarioExecucao>mestre</UsuarioExecucao>", xml.Text);
				UI.Get<CheckBox>(control, "checkBoxEncodeCDATA").Checked = true;
				Assert.Contains("&lt;SerieNota&gt;A&lt;/SerieNota&gt;", xml.Text);

				// Editing the escaped text and returning to tab 0 must parse it back into the
				// grid's object.
				xml.Text = xml.Text.Replace("&lt;SerieNota&gt;A&lt;", "&lt;SerieNota&gt;Z&lt;");
				tabs.SelectedIndex = 0;
				Application.DoEvents();
				Assert.Equal("Z", Property(UI.Get<PropertyGrid>(control, "propertyGrid").SelectedObject, "SerieNota"));

				// Execute shows one message box whose text is the new job's id.
				string idJob = UI.Dialogs(() => UI.Click(control, "buttonExecute_Click")).Single();
				string xmlData;
				DataRow job = new DataClient(server.Address, "RMSJobData", "", "mestre", "x").ReadView("IDJOB = " + idJob, out xmlData).Tables[0].Rows[0];
				Assert.Equal("VenFaturamentoProc", job["CLASSEPROCESSO"]);
				// VALORPARAMETROS holds the parameters as Base64; decoding them into the grid
				// object's type must give the edited value.
				object saved = Utils.BytesToObject(Convert.FromBase64String((string)job["VALORPARAMETROS"]), parameters.GetType());
				Assert.Equal("Z", Property(saved, "SerieNota"));
			}
		}
	}
}
