using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace EvsaRel
{
	/// <summary>
	///  Arquivo do broker do RM (RMSBroker.xml), na pasta das bibliotecas do RM
	/// </summary>
	public static class RMSBrokerFile
	{
		/// <summary>Lê o arquivo do broker; null se não existe</summary>
		public static DataSet LoadBrokerData()
		{
			// Null means the broker file is missing; callers must check before use.
			string fileName = Path.Combine(Utils.LibPath, "RMSBroker.xml");
			if (!File.Exists(fileName))
				return null;
			DataSet dataSet = new DataSet();
			dataSet.ReadXml(fileName);
			return dataSet;
		}

		/// <summary>Nomes dos servidores do broker, em ordem</summary>
		public static string[] GetServerNames()
		{
			List<string> names = new List<string>();
			DataSet brokerData = LoadBrokerData();
			// Servers are rows of the first table with Type 'S', sorted by Id. Without a file or
			// tables, the result is empty.
			if (brokerData != null && brokerData.Tables.Count > 0)
				foreach (DataRow row in brokerData.Tables[0].Select("Type = 'S'", "Id"))
					names.Add(Convert.ToString(row["Id"]));
			return names.ToArray();
		}
	}
}
