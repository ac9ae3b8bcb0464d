using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.EntityClasses;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Xunit;

namespace BackEnd.Tests
{
    public class ALROREXInfrastructureDALTests
    {
        /// <summary>
        /// Full BinaryFormatter round trip, so each entity's own serialization code runs in both
        /// directions.
        /// </summary>
        static T RoundTrip<T>(T graph)
        {
            using(var stream = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(stream, graph);
                // Rewind before reading; otherwise Deserialize would start at the end of the
                // stream.
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }

        [Fact]
        public void Every_entity_type_is_created_with_its_own_type_fields_and_collection()
        {
            foreach(EntityType type in Enum.GetValues(typeof(EntityType)))
            {
                string name = type.ToString();
                // Strips the "Entity" suffix, e.g. ACL_NodeEntity gives
                // ALROREX.Infrastructure.DAL.ACL_NodeFieldIndex. A missing enum makes GetType
                // return null, and Enum.GetNames then throws.
                Type fieldIndex = typeof(EntityType).Assembly.GetType("ALROREX.Infrastructure.DAL." + name.Substring(0, name.Length - "Entity".Length) + "FieldIndex");
                // AmountOfFields is dropped so that the name count can match Fields.Count.
                string[] fieldNames = Enum.GetNames(fieldIndex).Where(n => n != "AmountOfFields").ToArray();

                IEntity2 entity = GeneralEntityFactory.Create(type);

                Assert.Equal(name, entity.GetType().Name);
                Assert.Equal((int)type, entity.LLBLGenProEntityTypeValue);
                Assert.Equal(fieldNames.Length, entity.Fields.Count);
                for(int i = 0; i < fieldNames.Length; i++)
                {
                    // an inherited key is named after its supertype in the subtype's index enum (ID_Schema_ColumnBase)
                    Assert.StartsWith(entity.Fields[i].Name, fieldNames[i]);
                }
                IEntityFactory2 factory = EntityFactoryFactory.GetFactory(type);
                Assert.Equal(name, factory.ForEntityName);
                // The collection must be closed over the concrete entity type, not over a base
                // type.
                Assert.Equal(typeof(EntityCollection<>).MakeGenericType(entity.GetType()), factory.CreateEntityCollection().GetType());
            }
        }

        [Fact]
        public void Subtype_entity_holds_its_supertype_fields_and_its_own_key()
        {
            var column = new Schema_DEColumnEntity { ColumnName = "Price", DataType = 2 };
            // This sets the subtype's own key. The inherited ID_Schema_ColumnBase field stays
            // null.
            column.ID = 12;

            Assert.Equal("Price", column.ColumnName);
            Assert.True(column.IsDirty);
            Assert.Equal(12, column.GetPKID());
            Assert.Equal(12, ((IDataEntityBase)column).ID);
            Assert.Null(column.Fields[(int)Schema_DEColumnFieldIndex.ID_Schema_ColumnBase].CurrentValue);
            // The subtype check takes the EntityType number, and a sibling base type is refused.
            Assert.True(column.CheckIfIsSubTypeOf((int)EntityType.Schema_ColumnBaseEntity));
            Assert.False(column.CheckIfIsSubTypeOf((int)EntityType.Schema_TableBaseEntity));
        }

        [Fact]
        public void Subtype_factory_knows_the_relations_up_to_its_supertype()
        {
            // A subtype has exactly one hierarchy relation, from its own key to its supertype's
            // key.
            IRelationCollection relations = new View_WR_ColumnEntityFactory().CreateHierarchyRelations(null);

            var toSuper = (IEntityRelation)relations[0];
            Assert.Equal(1, relations.Count);
            Assert.True(toSuper.IsHierarchyRelation);
            Assert.Equal("Schema_WRColumnBaseEntity", toSuper.GetPKEntityFieldCore(0).ContainingObjectName);
            Assert.Equal("View_WR_ColumnEntity", toSuper.GetFKEntityFieldCore(0).ContainingObjectName);
            // An entity with no supertype has no hierarchy relations.
            Assert.Equal(0, new ACL_RoleEntityFactory().CreateHierarchyRelations(null).Count);
        }

        [Fact]
        public void Setting_the_table_of_a_row_adds_the_row_to_the_table()
        {
            var table = new Schema_DynTableEntity { ID = 3 };
            var row = new Data_DynRowEntity();

            // Setting the reference copies table ID 3 into TableID and adds the row to the table's
            // collection. Setting it to null removes the row again.
            row.TableID_To_Schema_DynTable = table;

            Assert.Same(row, table.Data_DynRow_CollectionVia_TableID.Single());
            Assert.Equal(3, row.TableID);

            row.TableID_To_Schema_DynTable = null;

            Assert.Empty(table.Data_DynRow_CollectionVia_TableID);
        }

        [Fact]
        public void Many_to_many_relations_join_through_the_aliased_link_entity()
        {
            // The many-to-many field needs two relations, joined through the link entity's alias.
            RelationCollection relations = ACL_RoleEntity.GetRelationsForField("DACL_Field_CollectionVia_DACL_AllowDenyField");
            var role = new ACL_RoleEntity { RoleId = 9 };

            // The filter is on the role's own alias and carries its key, 9.
            var filter = (FieldCompareValuePredicate)role.GetRelationInfoDACL_Field_CollectionVia_DACL_AllowDenyField().PredicateExpression[0].Contents;

            Assert.Equal(2, relations.Count);
            Assert.Equal("ACL_RoleEntity__", relations[0].AliasStartEntity);
            Assert.Equal(relations[0].AliasEndEntity, relations[1].AliasStartEntity);
            Assert.Equal("ACL_RoleEntity__", filter.ObjectAlias);
            Assert.Equal(9, filter.Value);
        }

        [Fact]
        public void Many_to_many_prefetch_path_fetches_through_the_link_relation()
        {
            // The path reaches Profile through the Profile_OrderByColumnSeq link, keyed by
            // ViewColumnID.
            IPrefetchPathElement2 path = View_WR_ColumnEntity.PrefetchPathProfile_Profile_CollectionVia_Profile_OrderByColumnSeq;

            Assert.Equal(RelationType.ManyToMany, path.TypeOfRelation);
            Assert.Equal((int)EntityType.Profile_ProfileEntity, path.ToFetchEntityType);
            Assert.Equal("Profile_OrderByColumnSeq_", path.Relation.AliasEndEntity);
            Assert.Equal("ViewColumnID", path.Relation.GetFKEntityFieldCore(0).Name);
            Assert.Equal(2, path.FilterRelations.Count);
        }

        [Fact]
        public void Predefined_value_comes_back_with_its_column_from_default_serialization()
        {
            // A non-ASCII value checks that the text survives serialization unchanged.
            var value = new Schema_PredefinedDataEntity { Nvarchar = "Hộp" };
            value.ColumnID_To_Schema_DEColumn = new Schema_DEColumnEntity { ColumnName = "Unit" };

            var copy = RoundTrip(value);

            Assert.Equal("Hộp", copy.Nvarchar);
            Assert.Equal("Unit", copy.ColumnID_To_Schema_DEColumn.ColumnName);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Extension_row_travels_with_its_entity_unless_the_entity_is_deleted(bool markedForDeletion)
        {
            var node = new ACL3_NodesEntity { Name = "Root" };
            node.Ext = new Data_ExtRowEntity();
            // An entity marked for deletion drops its Ext row when serialized.
            node.MarkedForDeletion = markedForDeletion;

            var copy = RoundTrip(node);

            Assert.Equal("Root", copy.Name);
            Assert.Equal(markedForDeletion, copy.Ext == null);
        }
    }
}
