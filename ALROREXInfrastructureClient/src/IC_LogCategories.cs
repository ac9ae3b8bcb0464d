/*
 * Declares the client's log categories as static fields, each registered through the generic base
 * with a dotted name and a description when the class is initialized. Callers write entries
 * through these fields, for example with AddLog or AddLogBlock on WCFClient.
 */
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.Log;

namespace ALROREX.Infrastructure.Client
{
    public class IC_LogCategories : LogCategoriesBase<IC_LogCategories>
    {
        public static readonly LogCategory CRUD = Register("Infrastructure.Client.CRUD", "CRUD (InterLINQ) Category at Client");
        public static readonly LogCategory WCFClient = Register("Infrastructure.Client.WCFClient", "Client's Proxy to connect to server using WCF");
        public static readonly LogCategory WCFCall = Register("Infrastructure.Client.WCFCall", "Client's Proxy Call tracing");
        public static readonly LogCategory DataSync = Register("Infrastructure.Client.DataSync", "Client's DataSync Service infomation");
        public static readonly LogCategory NEDSPolar = Register("ALROREX.Infrastructure.Client.Services.NEDSPolar", "Client's Polar Service infomation");
    }
}
