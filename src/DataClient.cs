using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using EvsaRel.DataServer;

namespace EvsaRel
{
	/// <summary>
	///  Acesso a um DataServer pelo web service wsDataServer
	/// </summary>
	public class DataClient : ServiceClient<IwsDataServer>
	{
		/// <summary>Construtor</summary>
		/// <param name="serverAddress">Endereço do servidor</param>
		/// <param name="dataServerName">Nome do DataServer</param>
		/// <param name="context">Contexto (Propriedade=Valor;...)</param>
		/// <param name="userName">Usuário</param>
		/// <param name="password">Senha</param>
		public DataClient(string serverAddress, string dataServerName, string context, string userName, string password)
			: base(serverAddress, "wsDataServer/IwsDataServer", userName, password)
		{
			// Both values are fixed for the client's lifetime and sent with every call.
			DataServerName = dataServerName;
			Context = context;
		}

		/// <summary>Nome do DataServer</summary>
		public string DataServerName { get; private set; }
		/// <summary>Contexto</summary>
		public string Context { get; private set; }

		/// <summary>Lê o esquema (XSD) do DataServer</summary>
		public string ReadSchema()
		{
			return Call(ws => ws.GetSchema(DataServerName, Context));
		}

		/// <summary>Lê a visão do DataServer</summary>
		/// <param name="filter">Filtro</param>
		/// <param name="xml">XML retornado</param>
		public DataSet ReadView(string filter, out string xml)
		{
			xml = Call(ws => ws.ReadView(DataServerName, filter, Context));
			return Utils.LoadDataSet(xml);
		}

		/// <summary>Lê um registro; sem chave, retorna as tabelas vazias</summary>
		/// <param name="key">Valores da chave primária</param>
		/// <param name="errMsg">Mensagem de erro, se a leitura falhou</param>
		/// <returns>O registro, ou null se a leitura falhou</returns>
		public DataSet ReadRecord(object[] key, out string errMsg)
		{
			errMsg = null;
			try
			{
				DataSet dataSet = Utils.LoadDataSet(ReadSchema());
				// The server is asked only when at least one key value is non-empty. An all-empty
				// key returns the schema's empty tables, and a null key throws and comes back
				// through errMsg.
				if (Array.Exists(key, value => !string.IsNullOrEmpty(Convert.ToString(value))))
				{
					string result = Call(ws => ws.ReadRecord(DataServerName, JoinKey(key), Context));
					if (!string.IsNullOrEmpty(result))
						using (StringReader reader = new StringReader(result))
							dataSet.ReadXml(reader, XmlReadMode.IgnoreSchema);
					// Marks the loaded rows Unchanged, so a later save sends only the user's
					// edits.
					dataSet.AcceptChanges();
				}
				return dataSet;
			}
			catch (Exception ex)
			{
				errMsg = ex.Message;
				return null;
			}
		}

		/// <summary>Grava o registro do XML</summary>
		/// <returns>Valores da chave do registro gravado</returns>
		public string[] SaveRecord(string xml)
		{
			string result = Call(ws => ws.SaveRecord(DataServerName, xml, Context));
			// An empty reply gives null. Otherwise "1;ABC" splits into ["1", "ABC"].
			return string.IsNullOrEmpty(result) ? null : result.Split(';');
		}

		/// <summary>Grava o registro; se a linha mestre foi excluída, exclui o registro pela chave</summary>
		/// <returns>Valores da chave do registro gravado ou excluído</returns>
		public string[] SaveRecord(DataSet dataSet, bool includeSchema, bool removeExtendedProperties)
		{
			DataTable master = dataSet.Tables[0];
			// The key of a deleted row must be read from its Original version, because its Current
			// values can no longer be read.
			if (master.Rows.Count > 0 && master.Rows[0].RowState == DataRowState.Deleted)
			{
				List<string> key = new List<string>();
				foreach (DataColumn column in master.PrimaryKey)
					key.Add(Convert.ToString(master.Rows[0][column, DataRowVersion.Original]));
				Call(ws => ws.DeleteRecordByKey(DataServerName, JoinKey(key.ToArray()), Context));
				return key.ToArray();
			}
			string[] saved = SaveRecord(Utils.GetDataSetXML(dataSet, includeSchema, removeExtendedProperties, false));
			// Changes are accepted only when the server returned a key, so a save with an empty
			// reply stays pending.
			if (saved != null)
				dataSet.AcceptChanges();
			return saved;
		}

		/// <summary>
		/// Null values become empty strings. For example, [1, "ABC"] becomes "1;ABC".
		/// </summary>
		private static string JoinKey(object[] key)
		{
			return string.Join(";", Array.ConvertAll(key, value => Convert.ToString(value)));
		}
	}
}
