// Stand-in for the RM application server, which these machines lack: a console program that hosts
// the four web services EvsaRel calls (wsDataServer, wsProcess, wsConsultaSQL, wsFormulaVisual) with
// WCF, on the program's own contracts. Its data lives in SQLite, created at the first start from the
// DataServer files in Data/ (one file a DataServer: its schema inline and a few rows).
// Usage: mono RMServer.exe [http://localhost:8051] [RMServer.db]
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Xml;
using EvsaRel.ConsultaSQL;
using EvsaRel.DataServer;
using EvsaRel.FormulaVisual;
using EvsaRel.Process;
using Mono.Data.Sqlite;

namespace RMServer
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			string address = args.Length > 0 ? args[0] : "http://localhost:8051";
			string dbPath = args.Length > 1 ? args[1] : Path.Combine(folder, "RMServer.db");
			Start(address, dbPath);
			Console.WriteLine("RMServer em " + address);
			Thread.Sleep(Timeout.Infinite);
		}

		/// <summary>Abre o banco (criado dos arquivos de Data/ se não existe) e os quatro serviços</summary>
		public static List<ServiceHost> Start(string address, string dbPath)
		{
			Database db = new Database(dbPath, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
			List<ServiceHost> hosts = new List<ServiceHost>();
			hosts.Add(Open(new DataServerService(db), typeof(IwsDataServer), address + "/wsDataServer"));
			hosts.Add(Open(new ProcessService(db), typeof(IwsProcess), address + "/wsProcess"));
			hosts.Add(Open(new ConsultaSQLService(db), typeof(IwsConsultaSQL), address + "/wsConsultaSQL"));
			hosts.Add(Open(new FormulaVisualService(db), typeof(IwsFormulaVisual), address + "/wsFormulaVisual"));
			return hosts;
		}

		private static ServiceHost Open(object service, Type contract, string address)
		{
			ServiceHost host = new ServiceHost(service, new Uri(address));
			BasicHttpBinding binding = new BasicHttpBinding();
			binding.MaxReceivedMessageSize = int.MaxValue;
			binding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
			host.AddServiceEndpoint(contract, binding, contract.Name);
			host.Open();
			return host;
		}
	}

	/// <summary>Os DataServers: esquemas dos arquivos de Data/ e tabelas no SQLite</summary>
	public class Database
	{
		private readonly SqliteConnection connection;
		private readonly Dictionary<string, DataSet> schemas = new Dictionary<string, DataSet>(StringComparer.OrdinalIgnoreCase);

		public Database(string dbPath, string dataFolder)
		{
			bool create = !File.Exists(dbPath);
			connection = new SqliteConnection("Data Source=" + dbPath);
			connection.Open();
			foreach (string file in Directory.GetFiles(dataFolder, "*.xml"))
			{
				DataSet dataSet = new DataSet();
				dataSet.ReadXml(file, XmlReadMode.ReadSchema);
				if (create)
					foreach (DataTable table in dataSet.Tables)
					{
						List<string> columns = new List<string>();
						foreach (DataColumn column in table.Columns)
							columns.Add(column.ColumnName + " " + SqlType(column.DataType));
						List<string> key = new List<string>();
						foreach (DataColumn column in table.PrimaryKey)
							key.Add(column.ColumnName);
						Execute(string.Format("CREATE TABLE IF NOT EXISTS {0} ({1}, PRIMARY KEY ({2}))", table.TableName, string.Join(", ", columns), string.Join(", ", key)));
						foreach (DataRow row in table.Rows)
							Insert(row);
					}
				schemas[Path.GetFileNameWithoutExtension(file)] = dataSet.Clone();
			}
		}

		private static string SqlType(Type type)
		{
			if (type == typeof(int) || type == typeof(short) || type == typeof(long) || type == typeof(bool))
				return "INTEGER";
			if (type == typeof(decimal) || type == typeof(double))
				return "NUMERIC";
			return type == typeof(DateTime) ? "DATETIME" : "TEXT";
		}

		/// <summary>Esquema do DataServer; falha se não existe</summary>
		public DataSet Schema(string dataServerName)
		{
			DataSet schema;
			if (!schemas.TryGetValue(dataServerName ?? string.Empty, out schema))
				throw new Exception(string.Format("DataServer {0} não encontrado.", dataServerName));
			return schema.Clone();
		}

		public SqliteCommand Command(string sql, params object[] values)
		{
			SqliteCommand command = new SqliteCommand(sql, connection);
			for (int i = 0; i < values.Length; i++)
				command.Parameters.AddWithValue("@p" + i, values[i]);
			return command;
		}

		public int Execute(string sql, params object[] values)
		{
			using (SqliteCommand command = Command(sql, values))
				return command.ExecuteNonQuery();
		}

		public object Scalar(string sql, params object[] values)
		{
			using (SqliteCommand command = Command(sql, values))
				return command.ExecuteScalar();
		}

		/// <summary>Lê as linhas do comando na tabela, nos tipos das colunas</summary>
		public static void Fill(DataTable table, SqliteCommand command)
		{
			using (command)
			using (SqliteDataReader reader = command.ExecuteReader())
				while (reader.Read())
				{
					DataRow row = table.NewRow();
					foreach (DataColumn column in table.Columns)
						row[column] = reader[column.ColumnName];
					table.Rows.Add(row);
				}
		}

		/// <summary>Inclui ou substitui a linha</summary>
		public void Insert(DataRow row)
		{
			List<string> names = new List<string>(), parameters = new List<string>();
			List<object> values = new List<object>();
			foreach (DataColumn column in row.Table.Columns)
			{
				names.Add(column.ColumnName);
				parameters.Add("@p" + values.Count);
				values.Add(row[column]);
			}
			Execute(string.Format("INSERT OR REPLACE INTO {0} ({1}) VALUES ({2})", row.Table.TableName, string.Join(", ", names), string.Join(", ", parameters)), values.ToArray());
		}

		/// <summary>Condição "COL1 = @p0 AND COL2 = @p1"</summary>
		public static string Where(DataColumn[] columns)
		{
			List<string> conditions = new List<string>();
			for (int i = 0; i < columns.Length; i++)
				conditions.Add(string.Format("{0} = @p{1}", columns[i].ColumnName, i));
			return string.Join(" AND ", conditions);
		}

		/// <summary>Lê as linhas da tabela com os valores nas colunas, e as suas linhas filhas</summary>
		public void ReadTree(DataTable table, DataColumn[] columns, object[] values)
		{
			int first = table.Rows.Count;
			Fill(table, Command(string.Format("SELECT * FROM {0} WHERE {1}", table.TableName, Where(columns)), values));
			for (int i = first; i < table.Rows.Count; i++)
				foreach (DataRelation relation in table.ChildRelations)
					ReadTree(relation.ChildTable, relation.ChildColumns, Values(table.Rows[i], relation.ParentColumns));
		}

		/// <summary>Exclui as linhas da tabela com os valores nas colunas, e as suas linhas filhas</summary>
		public void DeleteTree(DataTable table, DataColumn[] columns, object[] values)
		{
			DataTable rows = table.Clone();
			Fill(rows, Command(string.Format("SELECT * FROM {0} WHERE {1}", table.TableName, Where(columns)), values));
			foreach (DataRow row in rows.Rows)
				foreach (DataRelation relation in table.ChildRelations)
					DeleteTree(relation.ChildTable, relation.ChildColumns, Values(row, relation.ParentColumns));
			Execute(string.Format("DELETE FROM {0} WHERE {1}", table.TableName, Where(columns)), values);
		}

		public static object[] Values(DataRow row, DataColumn[] columns)
		{
			return Array.ConvertAll(columns, column => row[column.ColumnName]);
		}
	}

	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false, IncludeExceptionDetailInFaults = true)]
	public class DataServerService : IwsDataServer
	{
		private readonly Database db;

		public DataServerService(Database db)
		{
			this.db = db;
		}

		public string GetSchema(string DataServerName, string Contexto)
		{
			return db.Schema(DataServerName).GetXmlSchema();
		}

		public string ReadView(string DataServerName, string Filtro, string Contexto)
		{
			DataSet dataSet = db.Schema(DataServerName);
			DataTable master = dataSet.Tables[0];
			string sql = "SELECT * FROM " + master.TableName + (string.IsNullOrEmpty(Filtro) ? string.Empty : " WHERE " + Filtro);
			Database.Fill(master, db.Command(sql));
			return Xml(dataSet, XmlWriteMode.WriteSchema);
		}

		public string ReadRecord(string DataServerName, string PrimaryKey, string Contexto)
		{
			DataSet dataSet = db.Schema(DataServerName);
			DataTable master = dataSet.Tables[0];
			db.ReadTree(master, master.PrimaryKey, Key(master, PrimaryKey));
			return Xml(dataSet, XmlWriteMode.IgnoreSchema);
		}

		public string SaveRecord(string DataServerName, string XML, string Contexto)
		{
			DataSet dataSet = db.Schema(DataServerName);
			dataSet.EnforceConstraints = false;
			using (StringReader reader = new StringReader(XML))
				dataSet.ReadXml(reader, XmlReadMode.IgnoreSchema);
			DataTable master = dataSet.Tables[0];
			string key = null;
			foreach (DataRow row in master.Rows)
			{
				object[] values = Database.Values(row, master.PrimaryKey);
				key = string.Join(";", Key(master, string.Join(";", Array.ConvertAll(values, Convert.ToString))));
				db.DeleteTree(master, master.PrimaryKey, values);
				SaveTree(row);
			}
			return key;
		}

		private void SaveTree(DataRow row)
		{
			db.Insert(row);
			foreach (DataRelation relation in row.Table.ChildRelations)
				foreach (DataRow child in row.GetChildRows(relation))
					SaveTree(child);
		}

		public string DeleteRecordByKey(string DataServerName, string PrimaryKey, string Contexto)
		{
			DataTable master = db.Schema(DataServerName).Tables[0];
			db.DeleteTree(master, master.PrimaryKey, Key(master, PrimaryKey));
			return PrimaryKey;
		}

		/// <summary>Valores da chave "V1;V2"; falha se algum valor não foi informado</summary>
		private static string[] Key(DataTable master, string primaryKey)
		{
			string[] values = (primaryKey ?? string.Empty).Split(';');
			for (int i = 0; i < master.PrimaryKey.Length; i++)
				if (i >= values.Length || string.IsNullOrEmpty(values[i]))
					throw new Exception(string.Format("O campo {0} da chave primária deve ser informado.", master.PrimaryKey[i].ColumnName));
			return values;
		}

		public static string Xml(DataSet dataSet, XmlWriteMode mode)
		{
			using (StringWriter writer = new StringWriter())
			{
				dataSet.WriteXml(writer, mode);
				return writer.ToString();
			}
		}
	}

	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false, IncludeExceptionDetailInFaults = true)]
	public class ProcessService : IwsProcess
	{
		private readonly Database db;

		public ProcessService(Database db)
		{
			this.db = db;
		}

		/// <summary>
		/// This stub runs no process. It only adds a GJOBX row numbered one past the highest IDJOB,
		/// with status 'Concluído' and the parameters stored as Base64 XML, and returns that
		/// number. The real service carries out the named process.
		/// </summary>
		public string ExecuteWithXmlParams(string ProcessServerName, string strXmlParams)
		{
			object paramsClass = db.Scalar("SELECT CLASSEPARAMETROS FROM GJOBX WHERE CLASSEPROCESSO = @p0 ORDER BY IDJOB DESC LIMIT 1", ProcessServerName);
			if (paramsClass == null)
				throw new Exception(string.Format("O processo {0} não possui jobs.", ProcessServerName));
			XmlDocument document = new XmlDocument();
			document.LoadXml(strXmlParams);
			if (document.FirstChild is XmlDeclaration)
				document.RemoveChild(document.FirstChild);
			long idJob = Convert.ToInt64(db.Scalar("SELECT IFNULL(MAX(IDJOB), 0) + 1 FROM GJOBX"));
			db.Execute("INSERT INTO GJOBX (IDJOB, IDEXECUCAO, CLASSEPROCESSO, CLASSEPARAMETROS, VALORPARAMETROS, STATUS) VALUES (@p0, 1, @p1, @p2, @p3, 'Concluído')",
				idJob, ProcessServerName, paramsClass, Convert.ToBase64String(Encoding.UTF8.GetBytes(document.OuterXml)));
			return idJob.ToString();
		}
	}

	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false, IncludeExceptionDetailInFaults = true)]
	public class ConsultaSQLService : IwsConsultaSQL
	{
		private readonly Database db;

		public ConsultaSQLService(Database db)
		{
			this.db = db;
		}

		public string RealizarConsultaSQL(string codSentenca, int codColigada, string codSistema, string parameters)
		{
			object sql = db.Scalar("SELECT SENTENCA FROM GCONSSQL WHERE CODCOLIGADA = @p0 AND APLICACAO = @p1 AND CODSENTENCA = @p2", codColigada, codSistema, codSentenca);
			if (sql == null)
				throw new Exception(string.Format("Consulta SQL {0} não encontrada.", codSentenca));
			DataSet dataSet = new DataSet("NewDataSet");
			using (SqliteCommand command = db.Command(Convert.ToString(sql)))
			{
				foreach (string parameter in (parameters ?? string.Empty).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				{
					string name = ":" + parameter.Split('=')[0];
					if (!command.Parameters.Contains(name))
						command.Parameters.AddWithValue(name, parameter.Substring(parameter.IndexOf('=') + 1));
				}
				DataTable table = new DataTable("Resultado");
				using (SqliteDataReader reader = command.ExecuteReader())
					table.Load(reader);
				if (table.Rows.Count > 0)
					dataSet.Tables.Add(table);
			}
			return DataServerService.Xml(dataSet, XmlWriteMode.WriteSchema);
		}
	}

	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false, IncludeExceptionDetailInFaults = true)]
	public class FormulaVisualService : IwsFormulaVisual
	{
		private readonly Database db;

		public FormulaVisualService(Database db)
		{
			this.db = db;
		}

		public bool Implements(Type type)
		{
			return type != null && type.IsAssignableFrom(GetType());
		}

		public bool CheckServiceActivity()
		{
			return true;
		}

		/// <summary>Parâmetros da fórmula: tabela Parametro (NOME, VALOR)</summary>
		public string GetParameters(string codColigada, string idFormula)
		{
			DataTable table = new DataTable("Parametro");
			table.Columns.Add("NOME");
			table.Columns.Add("VALOR");
			foreach (string parameter in Convert.ToString(Formula(codColigada, idFormula)["PARAMETROS"]).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				table.Rows.Add(parameter.Split('=')[0], parameter.Substring(parameter.IndexOf('=') + 1));
			DataSet dataSet = new DataSet("Parametros");
			dataSet.Tables.Add(table);
			return dataSet.GetXml();
		}

		/// <summary>Atribui a cada campo com o nome de um parâmetro o valor do parâmetro</summary>
		public ConWSFormulaVisualResult Execute(string codColigada, string idFormula, string context, string dataSetXML, string parametersXML, string ownerData)
		{
			// This stub evaluates no formula. Each element named after a parameter that has no
			// child element and is not under a "before" section simply gets the parameter's value.
			// The real service runs the formula's own steps.
			DataRow formula = Formula(codColigada, idFormula);
			DataSet parameters = new DataSet();
			using (StringReader reader = new StringReader(string.IsNullOrEmpty(parametersXML) ? GetParameters(codColigada, idFormula) : parametersXML))
				parameters.ReadXml(reader);
			XmlDocument document = new XmlDocument();
			document.PreserveWhitespace = true;
			document.LoadXml(dataSetXML);
			int count = 0;
			foreach (DataRow parameter in parameters.Tables[0].Rows)
				foreach (XmlElement field in document.GetElementsByTagName(Convert.ToString(parameter["NOME"])))
					if (field.NamespaceURI == string.Empty && !(field.FirstChild is XmlElement) && field.ParentNode.ParentNode.LocalName != "before")
					{
						field.InnerText = Convert.ToString(parameter["VALOR"]);
						count++;
					}
			ConWSFormulaVisualResult result = new ConWSFormulaVisualResult();
			result.DataSetXML = document.OuterXml;
			result.Message = string.Format("Fórmula {0} ({1}): {2} valor(es) alterado(s).", idFormula, formula["NOME"], count);
			return result;
		}

		private DataRow Formula(string codColigada, string idFormula)
		{
			DataTable table = db.Schema("GlbFormulaVisualData").Tables[0];
			int coligada, id;
			int.TryParse(codColigada, out coligada);
			int.TryParse(idFormula, out id);
			Database.Fill(table, db.Command("SELECT * FROM GFORMULAVISUAL WHERE CODCOLIGADA = @p0 AND IDFORMULA = @p1", coligada, id));
			if (table.Rows.Count == 0)
				throw new Exception(string.Format("Fórmula Visual {0} não encontrada na coligada {1}.", idFormula, codColigada));
			return table.Rows[0];
		}
	}
}
