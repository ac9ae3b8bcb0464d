/*
 * Declares an empty public class whose only member is a parameterless constructor that does
 * nothing.
 */
using System.ServiceModel;
using System.Windows;
using ALROREX.Infrastructure.Interface.Log;

namespace ALROREX.Infrastructure.Client.Services
{
    /// <summary>
    /// Summary description for ALROREX_WCF_GenericCallbackService
    /// </summary>
    public class ALROREX_WCF_GenericCallbackService
    {
        public ALROREX_WCF_GenericCallbackService()
        {
        }
    }
}
