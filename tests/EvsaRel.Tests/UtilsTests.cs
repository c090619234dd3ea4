/*
 * Round-trips a one-row PEDIDO table through Utils's XML helpers. GetDataSetXML's flags, as
 * asserted here, add the schema, drop the extended properties and encode the output. LoadDataSet
 * either builds a new DataSet from the text or loads the text into an existing one.
 */
using System.Data;
using System.Web;
using Xunit;

namespace EvsaRel.Tests
{
	public class UtilsTests
	{
		private static DataSet CreateRecord()
		{
			// The value "<a & b>" carries XML special characters to test escaping, and
			// AcceptChanges leaves the row Unchanged so the later row state check means something.
			DataSet dataSet = new DataSet("NewDataSet");
			DataTable table = dataSet.Tables.Add("PEDIDO");
			DataColumn key = table.Columns.Add("IDPEDIDO", typeof(int));
			table.Columns.Add("OBSERVACAO", typeof(string)).ExtendedProperties["$Caption"] = "Observação";
			table.PrimaryKey = new[] { key };
			table.Rows.Add(1, "<a & b>");
			dataSet.AcceptChanges();
			return dataSet;
		}

		[Fact]
		public void SchemaAndExtendedPropertiesGoInAndOut()
		{
			DataSet record = CreateRecord();
			string withProps = Utils.GetDataSetXML(record, true, false, false);
			string withoutProps = Utils.GetDataSetXML(record, true, true, false);
			string noSchema = Utils.GetDataSetXML(record, false, false, false);

			// In the XML the '$' of "$Caption" is written as _x0024_ in the msprop attribute name.
			Assert.Contains("msprop:_x0024_Caption=\"Observação\"", withProps);
			Assert.Contains("xs:schema", withoutProps);
			Assert.DoesNotContain("msprop", withoutProps);
			Assert.DoesNotContain("xs:schema", noSchema);

			DataSet read = Utils.LoadDataSet(withProps);
			Assert.Equal("Observação", read.Tables["PEDIDO"].Columns["OBSERVACAO"].ExtendedProperties["$Caption"]);
			Assert.Equal(typeof(int), read.Tables["PEDIDO"].Columns["IDPEDIDO"].DataType);
			Assert.Equal("<a & b>", read.Tables["PEDIDO"].Rows[0]["OBSERVACAO"]);

			// A schema with no data gives an empty table that still keeps its key and caption.
			DataSet schemaOnly = Utils.LoadDataSet(record.GetXmlSchema());
			Assert.Equal(0, schemaOnly.Tables["PEDIDO"].Rows.Count);
			Assert.Equal("IDPEDIDO", schemaOnly.Tables["PEDIDO"].PrimaryKey[0].ColumnName);
			Assert.Equal("Observação", schemaOnly.Tables["PEDIDO"].Columns["OBSERVACAO"].ExtendedProperties["$Caption"]);
		}

		[Fact]
		public void EncodedXmlIsDecodedAndLoadedBack()
		{
			DataSet record = CreateRecord();
			string encoded = Utils.GetDataSetXML(record, false, true, true);
			Assert.DoesNotContain("<PEDIDO>", encoded);

			// HtmlDecode removes one level of escaping, leaving plain XML in which the value is
			// still escaped once as &lt;a &amp; b&gt;.
			string edited = HttpUtility.HtmlDecode(encoded).Replace("&lt;a &amp; b&gt;", "editado");
			Utils.LoadDataSet(record, edited);

			// Loading with the same key 1 overwrites the row instead of adding one, and leaves it
			// Unchanged.
			Assert.Equal(1, record.Tables["PEDIDO"].Rows.Count);
			Assert.Equal("editado", record.Tables["PEDIDO"].Rows[0]["OBSERVACAO"]);
			Assert.Equal(DataRowState.Unchanged, record.Tables["PEDIDO"].Rows[0].RowState);
		}
	}
}
