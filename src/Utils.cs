using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Web;

namespace EvsaRel
{
	/// <summary>
	///  Funções de apoio
	/// </summary>
	public static class Utils
	{
		/// <summary>
		/// By default this is the folder of this assembly. LibPath can be set to point at another
		/// folder.
		/// </summary>
		private static string libPath = Path.GetDirectoryName(typeof(Utils).Assembly.Location);

		/// <summary>Pasta das bibliotecas do RM (RM.Lib.dll)</summary>
		public static string LibPath
		{
			get { return libPath; }
			set { libPath = value; }
		}

		/// <summary>Carrega NOME.dll da pasta do RM</summary>
		/// <returns>O assembly, ou null se o arquivo não existe</returns>
		public static Assembly LoadAssembly(string name)
		{
			string fileName = Path.Combine(LibPath, name.Trim() + ".dll");
			// A missing file gives null instead of an exception.
			return File.Exists(fileName) ? Assembly.LoadFrom(fileName) : null;
		}

		/// <summary>Lê um objeto serializado em XML (DataContract)</summary>
		public static object BytesToObject(byte[] bytes, Type type)
		{
			using (MemoryStream stream = new MemoryStream(bytes))
				return new DataContractSerializer(type).ReadObject(stream);
		}

		/// <summary>Converte o valor para o tipo da coluna</summary>
		public static object ConvertToType(object value, Type type)
		{
			// Null and DBNull both become DBNull, so the result can go straight into a DataRow.
			if (value == null || value == DBNull.Value)
				return DBNull.Value;
			// Invariant culture, so "1.5" reads the same on any machine. Text that does not fit
			// the type throws.
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		/// <summary>Cria um DataSet a partir de um XML de dados ou de um esquema (XSD)</summary>
		public static DataSet LoadDataSet(string xml)
		{
			DataSet dataSet = new DataSet();
			// Null or empty text gives an empty DataSet.
			if (!string.IsNullOrEmpty(xml))
				using (StringReader reader = new StringReader(xml))
				{
					// This must match from the first character: an optional XML declaration, then
					// a schema element with any prefix, as in "<xs:schema ...".
					if (Regex.IsMatch(xml, @"^(<\?xml[^>]*\?>)?\s*<(\w+:)?schema[\s>]"))
						dataSet.ReadXmlSchema(reader);
					else
						dataSet.ReadXml(reader);
				}
			return dataSet;
		}

		/// <summary>Carrega o XML editado no DataSet</summary>
		public static void LoadDataSet(DataSet dataSet, string xml)
		{
			// The tables are kept and only their rows are replaced. AcceptChanges marks the loaded
			// rows Unchanged, not Added.
			dataSet.Clear();
			using (StringReader reader = new StringReader(xml))
				dataSet.ReadXml(reader, XmlReadMode.IgnoreSchema);
			dataSet.AcceptChanges();
		}

		/// <summary>XML do DataSet</summary>
		/// <param name="includeSchema">Inclui o esquema</param>
		/// <param name="removeExtendedProperties">Remove as propriedades extendidas (msprop) do esquema</param>
		/// <param name="encodeCDATA">Codifica o XML para uso como CDATA</param>
		public static string GetDataSetXML(DataSet dataSet, bool includeSchema, bool removeExtendedProperties, bool encodeCDATA)
		{
			string xml;
			using (StringWriter writer = new StringWriter())
			{
				dataSet.WriteXml(writer, includeSchema ? XmlWriteMode.WriteSchema : XmlWriteMode.IgnoreSchema);
				xml = writer.ToString();
			}
			if (removeExtendedProperties)
				xml = Regex.Replace(xml, "\\s+(xmlns:msprop|msprop:[^\\s=]+)=\"[^\"]*\"", string.Empty);
			return encodeCDATA ? HttpUtility.HtmlEncode(xml) : xml;
		}
	}
}
