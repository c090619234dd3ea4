// Stand-in for RM.Lib.dll, RM's client library, which these machines lack. It holds only what
// EvsaRel calls by reflection: the session context, the broker (its file RMSBroker.xml beside this
// library, its actions and the lookup dialog), the DataContract resolver, ParamsProcAttribute and
// the parameters of the sample process VenFaturamentoProc.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;

namespace RM.Lib.Client
{
	/// <summary>Sessão do cliente</summary>
	public static class RMSSession
	{
		private static readonly RMSContext context = new RMSContext();

		public static RMSContext Context
		{
			get { return context; }
		}
	}

	/// <summary>Contexto da sessão</summary>
	public class RMSContext
	{
		public string CodSistema { get; set; }
		public int CodColigada { get; set; }
	}
}

namespace RM.Lib.Communications
{
	/// <summary>Resolve os tipos pelo nome completo e o assembly</summary>
	public class RMSDataContractResolver : DataContractResolver
	{
		public override bool TryResolveType(Type type, Type declaredType, DataContractResolver knownTypeResolver, out XmlDictionaryString typeName, out XmlDictionaryString typeNamespace)
		{
			if (knownTypeResolver.TryResolveType(type, declaredType, null, out typeName, out typeNamespace))
				return true;
			XmlDictionary dictionary = new XmlDictionary();
			typeName = dictionary.Add(type.FullName);
			typeNamespace = dictionary.Add(type.Assembly.GetName().Name);
			return true;
		}

		public override Type ResolveName(string typeName, string typeNamespace, Type declaredType, DataContractResolver knownTypeResolver)
		{
			return knownTypeResolver.ResolveName(typeName, typeNamespace, declaredType, null) ?? Type.GetType(typeName + ", " + typeNamespace);
		}
	}
}

namespace RM.Lib
{
	/// <summary>Broker: os servidores e as ações do arquivo RMSBroker.xml</summary>
	public static class RMSBroker
	{
		private static readonly RMSBrokerParams brokerParams = new RMSBrokerParams();

		public static RMSBrokerParams Params
		{
			get { return brokerParams; }
		}

		public static object CreateAction(string id)
		{
			Type type = GetObjectType(id);
			return type == null ? null : Activator.CreateInstance(type);
		}

		public static Type GetObjectType(string id)
		{
			DataRow[] rows = Params.Entries.Select(string.Format("Id = '{0}'", id.Replace("'", "''")));
			return rows.Length == 0 ? null : typeof(RMSBroker).Assembly.GetType(Convert.ToString(rows[0]["Class"]));
		}
	}

	/// <summary>Configuração do broker</summary>
	public class RMSBrokerParams
	{
		private DataTable entries;

		/// <summary>Entradas do broker (Id, Type, SubType, Class)</summary>
		public DataTable Entries
		{
			get
			{
				if (entries == null)
					LoadConfig();
				return entries;
			}
		}

		public void LoadConfig()
		{
			DataSet dataSet = new DataSet();
			dataSet.ReadXml(Path.Combine(Path.GetDirectoryName(typeof(RMSBroker).Assembly.Location), "RMSBroker.xml"));
			entries = dataSet.Tables[0];
		}
	}

	/// <summary>Ação de execução de ações: a consulta (lookup) das ações do broker</summary>
	public class RMSActionExecutionAction
	{
		/// <summary>Mostra as ações do filtro e retorna o Id da escolhida, ou null</summary>
		public object ExecuteLookup(string filter, bool multiSelect)
		{
			DataView view = new DataView(RMSBroker.Params.Entries, filter, "Id", DataViewRowState.CurrentRows);
			using (Form form = new Form())
			{
				DataGridView grid = new DataGridView();
				grid.Dock = DockStyle.Fill;
				grid.ReadOnly = true;
				grid.AllowUserToAddRows = false;
				grid.MultiSelect = multiSelect;
				grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
				grid.DataSource = view;
				grid.CellDoubleClick += delegate { form.DialogResult = DialogResult.OK; };
				Button buttonOK = new Button();
				buttonOK.Text = "OK";
				buttonOK.Dock = DockStyle.Bottom;
				buttonOK.DialogResult = DialogResult.OK;
				form.Text = "Selecionar ação";
				form.Controls.Add(grid);
				form.Controls.Add(buttonOK);
				form.AcceptButton = buttonOK;
				if (form.ShowDialog() == DialogResult.OK && grid.CurrentRow != null)
					return ((DataRowView)grid.CurrentRow.DataBoundItem)["Id"];
			}
			return null;
		}
	}

	/// <summary>Atributos de um parâmetro de processo</summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class ParamsProcAttribute : Attribute
	{
		public ParamsProcAttribute()
		{
			Visible = true;
		}

		public bool Visible { get; set; }
	}
}

namespace RM.Lib.Sample
{
	/// <summary>Ação da visão de pedidos</summary>
	public class VenPedidoAction
	{
		public string DataServerName
		{
			get { return "VenPedidoData"; }
		}
	}

	/// <summary>Ação da visão de clientes</summary>
	public class VenClienteAction
	{
		public string DataServerName
		{
			get { return "VenClienteData"; }
		}
	}

	/// <summary>Ação do processo de faturamento</summary>
	public class VenFaturamentoAction
	{
		public string ServerName
		{
			get { return "VenFaturamentoProc"; }
		}
	}

	/// <summary>Parâmetros do processo de faturamento</summary>
	[DataContract]
	public class VenFaturamentoParamsProc
	{
		[DataMember, ParamsProc(Visible = false)]
		public string Context { get; set; }

		[DataMember, ParamsProc(Visible = false)]
		public List<string> PrimaryKeyList { get; set; }

		[DataMember, ParamsProc(Visible = false)]
		public List<string> PrimaryKeyNames { get; set; }

		[DataMember, ParamsProc(Visible = false)]
		public string UsuarioExecucao { get; set; }

		[DataMember]
		public DateTime DataFaturamento { get; set; }

		[DataMember]
		public string SerieNota { get; set; }

		[DataMember]
		public bool GerarFinanceiro { get; set; }
	}
}
