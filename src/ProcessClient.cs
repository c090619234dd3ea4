using EvsaRel.Process;

namespace EvsaRel
{
	/// <summary>
	///  Execução de um processo pelo web service wsProcess
	/// </summary>
	public class ProcessClient : ServiceClient<IwsProcess>
	{
		/// <summary>Construtor</summary>
		public ProcessClient(string serverAddress, string processName, string userName, string password)
			: base(serverAddress, "wsProcess/IwsProcess", userName, password)
		{
			// The process name is fixed per client, and every Execute sends it as
			// ProcessServerName.
			ProcessName = processName;
		}

		/// <summary>Nome do processo (servidor)</summary>
		public string ProcessName { get; private set; }

		/// <summary>Executa o processo com os parâmetros em XML</summary>
		/// <returns>Resposta do servidor</returns>
		public string Execute(string xml)
		{
			// The XML is sent unchanged, and the server's reply string is returned.
			return Call(ws => ws.ExecuteWithXmlParams(ProcessName, xml));
		}
	}
}
