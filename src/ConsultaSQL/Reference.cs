namespace EvsaRel.ConsultaSQL {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valrelin.com/", ConfigurationName="ConsultaSQL.IwsConsultaSQL")]
    public interface IwsConsultaSQL {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valrelin.com/IwsConsultaSQL/RealizarConsultaSQL", ReplyAction="http://www.valrelin.com/IwsConsultaSQL/RealizarConsultaSQLResponse")]
        string RealizarConsultaSQL(string codSentenca, int codColigada, string codSistema, string parameters);
    }
}
