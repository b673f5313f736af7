/*
 * Defines the contract for running VSS commands. One overload takes a method name, up to six
 * string parameters and a ref string for returned data, and returns a short status; the other two
 * take VSSRequest objects, one at a time or as a batch.
 */
using System.Runtime.InteropServices;

namespace evteTia
{
    /// <summary>
    /// Interface for VSS services.
    /// </summary>
    public interface VSSProvider
    {
        /// <summary>
        /// The Optional and DefaultParameterValue attributes mark each parameter after MethodName
        /// as optional with a null default.
        /// </summary>
        short Execute(string MethodName, 
                        [Optional, DefaultParameterValue(null)] string ClientId,
                        [Optional, DefaultParameterValue(null)] string TransIdTemp,
                        [Optional, DefaultParameterValue(null)] string Param1,
                        [Optional, DefaultParameterValue(null)] string Param2,
                        [Optional, DefaultParameterValue(null)] string Param3,
                        [Optional, DefaultParameterValue(null)] string Param4,
                        [Optional, DefaultParameterValue(null)] string Param5,
                        [Optional, DefaultParameterValue(null)] string Param6,
                        [Optional, DefaultParameterValue(null)] ref string ReturnData);

        VSSResponse Execute(VSSRequest VssRequest);

        /// <summary>
        /// Takes an array of requests and returns an array of responses, one VSSResponse type per
        /// entry.
        /// </summary>
        VSSResponse[] ExecuteBatch(VSSRequest[] VssRequest);
    }
}
