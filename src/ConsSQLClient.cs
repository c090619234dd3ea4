using EvsaRel.ConsultaSQL;

namespace EvsaRel
{
	/// <summary>
	///  Execução de consultas SQL pelo web service wsConsultaSQL
	/// </summary>
	public class ConsSQLClient : ServiceClient<IwsConsultaSQL>
	{
		/// <summary>Construtor</summary>
		public ConsSQLClient(string serverAddress, string userName, string password)
			: base(serverAddress, "wsConsultaSQL/IwsConsultaSQL", userName, password)
		{
		}

		/// <summary>Executa a consulta SQL</summary>
		/// <param name="parameters">Parâmetros (NOME=Valor;...)</param>
		/// <returns>XML com o resultado</returns>
		public string Read(int codColigada, string codSistema, string codSentenca, string parameters)
		{
			// The service takes the sentence code before the coligada, the reverse of this
			// method's order, so keep the arguments as mapped here.
			return Call(ws => ws.RealizarConsultaSQL(codSentenca, codColigada, codSistema, parameters));
		}
	}
}
