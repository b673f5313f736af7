#region

using System.ServiceModel;

#endregion

namespace evteTia
{
    /// <summary>
    /// The sales server's SOAP web service, as its messages are written with XmlSerializer.
    /// </summary>
    [ServiceContract(Namespace = "http://sales.example/webservices/wssalessrvr/"), XmlSerializerFormat]
    public interface VSSServiceSoap
    {
        [OperationContract(Action = "http://sales.example/webservices/wssalessrvr/Execute")]
        VSSResponse Execute(VSSRequest VssRequest);

        [OperationContract(Action = "http://sales.example/webservices/wssalessrvr/ExecuteBatch")]
        VSSResponse[] ExecuteBatch(VSSRequest[] VssRequest);
    }

    /// <summary>
    /// Talks to the sales server's web service at the URL it is given.
    /// </summary>
    public class VSSService : ClientBase<VSSServiceSoap>, VSSProvider
    {
        public VSSService(string url)
            : base(new BasicHttpBinding(), new EndpointAddress(url))
        {
        }

        /// <summary>
        /// Builds a request from the arguments, sends it, and hands back the reply text through
        /// ReturnData and its code as the result.
        /// </summary>
        public short Execute(string MethodName, string ClientId, string TransIdTemp, string Param1, string Param2,
                             string Param3, string Param4, string Param5, string Param6, ref string ReturnData)
        {
            var response = this.Execute(new VSSRequest
            {
                cmdname = MethodName,
                clientid = ClientId,
                transidtemp = TransIdTemp,
                param1 = Param1,
                param2 = Param2,
                param3 = Param3,
                param4 = Param4,
                param5 = Param5,
                param6 = Param6
            });
            ReturnData = response.returndata;
            return short.Parse(response.returncode);
        }

        public VSSResponse Execute(VSSRequest VssRequest)
        {
            return this.Channel.Execute(VssRequest);
        }

        public VSSResponse[] ExecuteBatch(VSSRequest[] VssRequest)
        {
            return this.Channel.ExecuteBatch(VssRequest);
        }
    }
}
