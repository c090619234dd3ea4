namespace EvsaRel.DataServer {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valrelin.com/", ConfigurationName="DataServer.IwsDataServer")]
    public interface IwsDataServer {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valrelin.com/IwsDataServer/GetSchema", ReplyAction="http://www.valrelin.com/IwsDataServer/GetSchemaResponse")]
        string GetSchema(string DataServerName, string Contexto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valrelin.com/IwsDataServer/ReadView", ReplyAction="http://www.valrelin.com/IwsDataServer/ReadViewResponse")]
        string ReadView(string DataServerName, string Filtro, string Contexto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valrelin.com/IwsDataServer/ReadRecord", ReplyAction="http://www.valrelin.com/IwsDataServer/ReadRecordResponse")]
        string ReadRecord(string DataServerName, string PrimaryKey, string Contexto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valrelin.com/IwsDataServer/SaveRecord", ReplyAction="http://www.valrelin.com/IwsDataServer/SaveRecordResponse")]
        string SaveRecord(string DataServerName, string XML, string Contexto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valrelin.com/IwsDataServer/DeleteRecordByKey", ReplyAction="http://www.valrelin.com/IwsDataServer/DeleteRecordByKeyResponse")]
        string DeleteRecordByKey(string DataServerName, string PrimaryKey, string Contexto);
    }
}
