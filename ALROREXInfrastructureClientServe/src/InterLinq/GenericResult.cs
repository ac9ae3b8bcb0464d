/*
 * A serializable success flag plus a typed result, both sent directly as data members rather than
 * as wrapped bytes, and exposed untyped through ICrudResult.
 */
using System.Runtime.Serialization;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq
{
    [DataContract]
    public class GenericResult<TResult>:ICrudResult
    {
        [DataMember]
        public bool bSuccess;
        [DataMember]
        public TResult result;


        bool ICrudResult.Success
        {
            get { return bSuccess; }
        }

        object ICrudResult.Result
        {
            get { return result; }
        }
    }
}
