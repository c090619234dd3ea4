using EvsaRel.FormulaVisual;

namespace EvsaRel
{
	/// <summary>
	///  Execução de Fórmulas Visuais pelo web service wsFormulaVisual
	/// </summary>
	public class FormulaVisualClient : ServiceClient<IwsFormulaVisual>
	{
		/// <summary>Construtor</summary>
		public FormulaVisualClient(string serverAddress, string userName, string password)
			: base(serverAddress, "wsFormulaVisual/IwsFormulaVisual", userName, password)
		{
		}

		/// <summary>Lê os parâmetros da fórmula (XML)</summary>
		public string GetParameters(string codColigada, string idFormula)
		{
			// The arguments go to the service unchanged, and the parameters come back as XML text.
			return Call(ws => ws.GetParameters(codColigada, idFormula));
		}

		/// <summary>Executa a fórmula sobre os dados</summary>
		public ConWSFormulaVisualResult Execute(string codColigada, string idFormula, string context, string dataSetXML, string parametersXML, string ownerData)
		{
			// The service result is returned as is, with both DataSetXML and Message left for the
			// caller.
			return Call(ws => ws.Execute(codColigada, idFormula, context, dataSetXML, parametersXML, ownerData));
		}
	}
}
