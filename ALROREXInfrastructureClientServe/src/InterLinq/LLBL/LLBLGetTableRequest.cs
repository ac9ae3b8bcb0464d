using System.Linq;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBLGen;
using ALROREX.Infrastructure.ClientServerLib.LLBL;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL
{
    /// <summary>
    /// Table request on LLBL entities: paging, filter and extension, plus the prefetch path and the
    /// fields to exclude or include. Both go over WCF by name.
    /// </summary>
    [DataContract]
    public class LLBLGetTableRequest<TEntity> : GetTableRequest<TEntity>, ILLBLGetTableRequest where TEntity : EntityBase2
    {
        /// <summary>
        /// These two fields are not data members. They travel as names through the private
        /// properties below.
        /// </summary>
        public PrefetchPath2<TEntity> PrefetchPath;

        public ExcludeIncludeFieldsList<TEntity> ExcludeIncludeFields;

        /// <summary>
        /// Holds the received flag until ExcludeIncludeFieldNames builds the list with it.
        /// </summary>
        private bool bExcludeContainedFields = true;

        [DataMember]
        private SerializablePrefetchPath2<TEntity> PrefetchPathData
        {
            get { return PrefetchPath == null ? null : PrefetchPath.ToSerializable(); }
            set { PrefetchPath = value == null ? null : value.ToPrefetchPath2(); }
        }

        /// <summary>
        /// Order 1 is read before Order 2, so the flag is set before the field list is created from
        /// it. Removing the Order values breaks that.
        /// </summary>
        [DataMember(Order = 1)]
        private bool ExcludeContainedFields
        {
            // Without a list this sends true. The receiver sees null names and so builds no list.
            get { return ExcludeIncludeFields == null || ExcludeIncludeFields.ExcludeContainedFields; }
            set { bExcludeContainedFields = value; }
        }

        [DataMember(Order = 2)]
        private string[] ExcludeIncludeFieldNames
        {
            get { return ExcludeIncludeFields == null ? null : ExcludeIncludeFields.Select(f => f.Name).ToArray(); }
            set
            {
                if (value == null)
                    ExcludeIncludeFields = null;
                else
                {
                    ExcludeIncludeFields = new ExcludeIncludeFieldsList<TEntity>(bExcludeContainedFields);
                    // Each name is looked up among TEntity's fields. The list keeps the order of
                    // the received names.
                    ExcludeIncludeFields.AddRange(value.Select(sName => (IEntityFieldCore)EntityType<TEntity>.Instance.GetFieldInfoU(sName)));
                }
            }
        }

        PrefetchPath2 ILLBLGetTableRequest.PrefetchPath
        {
            get { return PrefetchPath; }
        }

        ExcludeIncludeFieldsList ILLBLGetTableRequest.ExcludeIncludeFields
        {
            get { return ExcludeIncludeFields; }
        }
    }
}
