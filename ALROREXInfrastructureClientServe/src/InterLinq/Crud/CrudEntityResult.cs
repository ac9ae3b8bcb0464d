/*
 * Carries a success flag and one LLBLGen entity. The entity crosses the wire only as the
 * result_data bytes, which are wrapped with GenericWrap on serialization and rebuilt with
 * UnwrapEntity on deserialization. Both values are exposed untyped through ICrudResult.
 */
using System.Runtime.Serialization;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;
using ALROREX.Infrastructure.DAL.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud
{
    [DataContract]
    public class CrudEntityResult<TEntity>:ICrudResult where TEntity:EntityBase2, new()
    {
        [DataMember]
        public bool bSuccess;
        public TEntity result;

        [DataMember]
        private byte[] result_data {
            get
            {
                return InterLinqQueryPostProcessing.GenericWrap((object)result);
            }
            set
            {
                result = InterLinqQueryPostProcessing.UnwrapEntity<TEntity>(value);                
            }
        }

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
