using System;
using System.Collections.Generic;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.Module.Utilities.Validation
{
    /// <summary>
    /// What an "already used" check needs: the entities already stored, how to read the checked
    /// field of one, whether a record is being added or edited, and, when editing, the record's own
    /// value (which is not a duplicate of itself).
    /// </summary>
    public class ExistFieldValidatorData<TEntity> where TEntity : EntityBase2
    {
        private readonly Func<TEntity, string> _GetField;

        public ExistFieldValidatorData(IList<TEntity> entities, Func<TEntity, string> getField)
        {
            Entities = entities;
            _GetField = getField;
        }

        public IList<TEntity> Entities { get; set; }

        public StateModify StateModify { get; set; }

        public string OldValue { get; set; }

        public string GetField(TEntity entity)
        {
            return _GetField(entity);
        }
    }
}
