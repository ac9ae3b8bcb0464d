/*
 * Carries a success flag and an LLBLGen entity collection. The collection itself is not a data
 * member: the result_data property wraps it into bytes through GenericWrap when the result is
 * serialized, and unwraps it into a collection when the result is deserialized. Both values are
 * exposed untyped through ICrudResult.
 */
using System.Runtime.Serialization;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud;
using ALROREX.Infrastructure.DAL.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud
{
    [DataContract]
    public class CrudEntityListResult<TEntity>: ICrudResult where TEntity : EntityBase2, new()
    {
        [DataMember]
        public bool bSuccess;
        public EntityCollection<TEntity> result;

        [DataMember]
        private byte[] result_data {
            get
            {
                return InterLinqQueryPostProcessing.GenericWrap(result);
            }
            set
            {
                result = InterLinqQueryPostProcessing.UnwrapEntityCollection<TEntity>(value);                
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
