namespace EvsaRel.Process {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valrelin.com/", ConfigurationName="Process.IwsProcess")]
    public interface IwsProcess {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valrelin.com/IwsProcess/ExecuteWithXmlParams", ReplyAction="http://www.valrelin.com/IwsProcess/ExecuteWithXmlParamsResponse")]
        string ExecuteWithXmlParams(string ProcessServerName, string strXmlParams);
    }
}
