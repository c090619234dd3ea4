namespace EvsaRel.FormulaVisual {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valrelin.com/", ConfigurationName="FormulaVisual.IwsFormulaVisual")]
    public interface IwsFormulaVisual {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valrelin.com/IRMSServer/Implements", ReplyAction="http://www.valrelin.com/IRMSServer/ImplementsResponse")]
        bool Implements(System.Type type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valrelin.com/IRMSServer/CheckServiceActivity", ReplyAction="http://www.valrelin.com/IRMSServer/CheckServiceActivityResponse")]
        bool CheckServiceActivity();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valrelin.com/IwsFormulaVisual/GetParameters", ReplyAction="http://www.valrelin.com/IwsFormulaVisual/GetParametersResponse")]
        string GetParameters(string codColigada, string idFormula);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valrelin.com/IwsFormulaVisual/Execute", ReplyAction="http://www.valrelin.com/IwsFormulaVisual/ExecuteResponse")]
        EvsaRel.FormulaVisual.ConWSFormulaVisualResult Execute(string codColigada, string idFormula, string context, string dataSetXML, string parametersXML, string ownerData);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConWSFormulaVisualResult", Namespace="http://www.valrelin.com/")]
    public partial class ConWSFormulaVisualResult : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataSetXML { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message { get; set; }
    }
}
