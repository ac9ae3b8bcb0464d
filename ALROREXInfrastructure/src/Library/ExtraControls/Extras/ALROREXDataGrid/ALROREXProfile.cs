/*
 * Holds per-field configuration for LLBLGen entities. ConfigProfile keeps an observable list of
 * field configs, and each EntityFieldConfig pairs one IEntityFieldCore with a ValidatorConfig. A
 * field can be set directly or picked from a lambda on the entity type, which
 * ExcludeIncludeFieldsList turns into field objects.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ALROREX.Infrastructure.ClientServerLib.LLBL;
using Entity = SD.LLBLGen.Pro.ORMSupportClasses.EntityBase2;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    public class ConfigProfile : IProfileConfig<IEntityFieldCore>
    {
        private ObservableCollection<IEntityFieldConfig<IEntityFieldCore>> _ConfigFields;
        public ObservableCollection<IEntityFieldConfig<IEntityFieldCore>> ConfigFields
        {
            get { return _ConfigFields; }
            protected set { _ConfigFields = value; }
        }

        public ConfigProfile()
        {
            // The list starts empty, so readers need no null check. Only subclasses can replace
            // it, through the protected setter.
            this.ConfigFields = new ObservableCollection<IEntityFieldConfig<IEntityFieldCore>>();
        }
    }
    public class EntityFieldConfig<TEntity> : IEntityFieldConfig<IEntityFieldCore>
        where TEntity : Entity
    {
        private IEntityFieldCore _Field;
        public IEntityFieldCore Field
        {
            get { return _Field; }
            set { _Field = value; }
        }

        private ValidatorConfig _ValidatorConfig;
        public ValidatorConfig ValidatorConfig
        {
            get { return _ValidatorConfig; }
            set { _ValidatorConfig = value; }
        }

        public EntityFieldConfig() : base() { }
        public EntityFieldConfig(System.Linq.Expressions.Expression<Func<TEntity, object>> expressionFieldSelect) : this()
        {
            this.Field = ToIEntityFieldCore(expressionFieldSelect);
        }

        public static IEntityFieldCore ToIEntityFieldCore(System.Linq.Expressions.Expression<Func<TEntity, object>> expressionFieldSelect)
        {
            // Takes the first field the expression resolves to. An expression that yields no field
            // gives null, and any further fields are dropped.
            return ExcludeIncludeFieldsList<TEntity>.ToIEntityFieldCoreList(expressionFieldSelect).FirstOrDefault();
        }
    }
}
