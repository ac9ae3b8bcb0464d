using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using ALROREX.Infrastructure.LogDAL;
using ALROREX.Infrastructure.LogDAL.EntityClasses;
using ALROREX.Infrastructure.LogDAL.FactoryClasses;
using ALROREX.Infrastructure.LogDAL.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Xunit;

namespace BackEnd.Tests
{
    public class ALROREXInfrastructureLogDALTests
    {
        /// <summary>
        /// Refuses only a null or empty Title; every other field and value passes.
        /// </summary>
        class RefuseEmptyTitle : IValidator
        {
            public bool ValidateFieldValue(IEntity2 involvedEntity, int fieldIndex, object value)
            {
                return fieldIndex != (int)LogEntryFieldIndex.Title || !string.IsNullOrEmpty((string)value);
            }
        }

        /// <summary>
        /// Marked as not new so the category stands for an already stored row whose key is id.
        /// </summary>
        static LogCategoryEntity SavedCategory(int id)
        {
            var category = new LogCategoryEntity(id) { Name = "Sync" };
            category.IsNew = false;
            return category;
        }

        [Fact]
        public void Entity_keeps_its_field_values_and_tracks_which_changed()
        {
            var entry = new LogEntryEntity();
            Assert.True(entry.IsNew);
            Assert.False(entry.IsDirty);

            entry.Title = "Started";
            entry.Priority = 3;

            Assert.Equal("Started", entry.Title);
            Assert.Equal(3, entry.Priority);
            Assert.True(entry.IsDirty);
            // Only the field that was assigned is flagged as changed; Details was never set.
            Assert.True(entry.Fields[(int)LogEntryFieldIndex.Title].IsChanged);
            Assert.False(entry.Fields[(int)LogEntryFieldIndex.Details].IsChanged);
            // unset fields read as their type's default, a nullable one as null
            Assert.Equal(0, entry.UserPriority);
            Assert.Null(entry.ParentLogEntryID);
            // UserPriority reads 0 yet still tests as null, so the 0 cannot tell an unset value
            // from a set one.
            Assert.True(entry.TestCurrentFieldValueForNull(LogEntryFieldIndex.UserPriority));
        }

        [Fact]
        public void Validator_refuses_a_value_and_the_field_keeps_the_old_one()
        {
            var entry = new LogEntryEntity(new RefuseEmptyTitle()) { Title = "Kept" };

            // The refused value is dropped without an exception and the field keeps "Kept".
            entry.Title = "";

            Assert.Equal("Kept", entry.Title);
        }

        [Fact]
        public void Setting_the_category_adds_the_entry_to_it_and_copies_its_key()
        {
            var category = SavedCategory(5);
            var entry = new LogEntryEntity();

            entry.LogCategory = category;

            Assert.Same(entry, category.LogEntry.Single());
            Assert.Equal(5, entry.LogCategoryID);
        }

        [Fact]
        public void Changing_the_foreign_key_drops_the_related_category()
        {
            var category = SavedCategory(5);
            var entry = new LogEntryEntity { LogCategory = category };

            // A different key value detaches both sides: the entry loses its category and the
            // category loses the entry.
            entry.LogCategoryID = 7;

            Assert.Null(entry.LogCategory);
            Assert.Empty(category.LogEntry);
            Assert.Equal(7, entry.LogCategoryID);
        }

        [Fact]
        public void Moving_an_entry_to_another_parent_leaves_the_old_parents_children()
        {
            var first = new LogEntryEntity(1);
            var second = new LogEntryEntity(2);
            var child = new LogEntryEntity();

            child.ParentLogEntry = first;
            // The second assignment removes the child from the first parent's collection, and the
            // key follows the new parent (2).
            child.ParentLogEntry = second;

            Assert.Empty(first.ChildLogEntries);
            Assert.Same(child, second.ChildLogEntries.Single());
            Assert.Equal(2, child.ParentLogEntryID);
        }

        [Fact]
        public void Prefetch_path_and_relation_info_follow_the_parent_child_relation()
        {
            var path = LogEntryEntity.PrefetchPathChildLogEntries;
            var relation = path.Relation;

            Assert.Equal("ChildLogEntries", path.PropertyName);
            Assert.Equal(RelationType.OneToMany, path.TypeOfRelation);
            Assert.Equal("ID", relation.GetPKEntityFieldCore(0).Name);
            Assert.Equal("ParentLogEntryID", relation.GetFKEntityFieldCore(0).Name);
            Assert.Equal(RelationType.ManyToOne, LogEntryEntity.PrefetchPathParentLogEntry.TypeOfRelation);

            var entry = new LogEntryEntity { LogCategoryID = 4 };
            // The filter is built from the entry's current LogCategoryID, 4, against the category
            // entity.
            var filter = (FieldCompareValuePredicate)entry.GetRelationInfoLogCategory().PredicateExpression[0].Contents;
            Assert.Equal("LogCategoryEntity", filter.Field.ContainingObjectName);
            Assert.Equal(4, filter.Value);
        }

        [Fact]
        public void Unique_name_filter_compares_with_the_current_name()
        {
            var category = new LogCategoryEntity { Name = "Sync" };

            // The unique-constraint filter takes the name held at call time.
            var filter = (FieldCompareValuePredicate)category.ConstructFilterForUCName()[0].Contents;

            Assert.Equal("Name", filter.Field.Name);
            Assert.Equal("Sync", filter.Value);
        }

        [Fact]
        public void Factories_create_the_entity_of_each_type()
        {
            Assert.IsType<LogEntryEntity>(GeneralEntityFactory.Create(EntityType.LogEntryEntity));
            Assert.IsType<LogCategoryEntity>(EntityFactoryFactory.GetFactory(typeof(LogCategoryEntity)).Create());
            Assert.IsType<EntityCollection<LogEntryEntity>>(new LogEntryEntityFactory().CreateEntityCollection());
            Assert.IsType<LogCategoryEntity>(new ElementCreator().GetFactory((int)EntityType.LogCategoryEntity).Create());
            // LogEntry has nine fields; this count moves with the entity's field list.
            Assert.Equal(9, EntityFieldsFactory.CreateEntityFieldsObject(EntityType.LogEntryEntity).Count);
        }

        [Fact]
        public void Serialized_category_comes_back_with_its_values_and_entries()
        {
            var category = SavedCategory(5);
            category.LogEntry.Add(new LogEntryEntity { Title = "First" });

            LogCategoryEntity copy;
            using(var stream = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(stream, category);
                // Rewind before reading, or Deserialize starts at the end of what was just
                // written.
                stream.Position = 0;
                copy = (LogCategoryEntity)formatter.Deserialize(stream);
            }

            Assert.Equal("Sync", copy.Name);
            Assert.Equal(5, copy.ID);
            // The not-new state and the related entries survive the round trip.
            Assert.False(copy.IsNew);
            Assert.Equal("First", copy.LogEntry.Single().Title);
        }
    }
}
