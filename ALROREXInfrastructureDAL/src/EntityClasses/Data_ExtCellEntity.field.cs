using System;
using ALROREX.Infrastructure.DAL;
using ALROREX.Infrastructure.DAL.FactoryClasses;
using ALROREX.Infrastructure.DAL.HelperClasses;
using ALROREX.Infrastructure.DAL.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.DAL.EntityClasses 
{
	/// <summary>Field Creation Class for entity Data_ExtCellEntity</summary>
	public partial class Data_ExtCellEntity 
	{
		/// <summary>Returns a new Data_ExtCellRelations object, to use to traverse a relationship.</summary>
		public static Data_ExtCellRelations Relations
		{
			// Every read returns a new relations object, so callers should not rely on getting the
			// same instance back.
			get	{ return new Data_ExtCellRelations();}
		}

		/// <summary>Returns a new IPrefetchPathElement2 object which fetches the relation Data_ExtRowEntity over the m:1 relation they have.</summary>
		public static IPrefetchPathElement2 PrefetchPathRowID_To_Data_ExtRow
		{
			// This depends on GetRelationsForField returning exactly one relation for the name; if
			// the name no longer matches, reading index 0 throws.
			get { return new PrefetchPathElement2(new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(Data_ExtRowEntityFactory))), (IEntityRelation)GetRelationsForField("RowID_To_Data_ExtRow")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Data_ExtCellEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Data_ExtRowEntity, 0, null, null, null, null, "RowID_To_Data_ExtRow", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary>Returns a new IPrefetchPathElement2 object which fetches the relation Schema_DEColumnEntity over the m:1 relation they have.</summary>
		public static IPrefetchPathElement2 PrefetchPathColumnID_To_Schema_DEColumn
		{
			// This also reads index 0 from GetRelationsForField, with the same name dependency as
			// the row prefetch path.
			get { return new PrefetchPathElement2(new ALROREX.Infrastructure.DAL.HelperClasses.EntityCollection(SD.LLBLGen.Pro.ORMSupportClasses.EntityFactoryCache2.GetEntityFactory(typeof(Schema_DEColumnEntityFactory))), (IEntityRelation)GetRelationsForField("ColumnID_To_Schema_DEColumn")[0], (int)ALROREX.Infrastructure.DAL.EntityType.Data_ExtCellEntity, (int)ALROREX.Infrastructure.DAL.EntityType.Schema_DEColumnEntity, 0, null, null, null, null, "ColumnID_To_Schema_DEColumn", SD.LLBLGen.Pro.ORMSupportClasses.RelationType.ManyToOne); }
		}

		/// <summary> The ID property of the Entity Data_ExtCell</summary>
		public virtual System.Int32 ID
		{
			// The get asks for a value to be returned when the field is null, so a new entity
			// returns the Int32 default instead of throwing on the cast.
			get { return (System.Int32)GetValue((int)Data_ExtCellFieldIndex.ID, true); }
			set	{ SetValue((int)Data_ExtCellFieldIndex.ID, value); }
		}

		/// <summary> The RowID property of the Entity Data_ExtCell</summary>
		public virtual System.Int32 RowID
		{
			get { return (System.Int32)GetValue((int)Data_ExtCellFieldIndex.RowID, true); }
			set	{ SetValue((int)Data_ExtCellFieldIndex.RowID, value); }
		}

		/// <summary> The ColumnID property of the Entity Data_ExtCell</summary>
		public virtual System.Int32 ColumnID
		{
			get { return (System.Int32)GetValue((int)Data_ExtCellFieldIndex.ColumnID, true); }
			set	{ SetValue((int)Data_ExtCellFieldIndex.ColumnID, value); }
		}

		/// <summary> The NvarcharNoIndex property of the Entity Data_ExtCell</summary>
		public virtual System.String NvarcharNoIndex
		{
			get { return (System.String)GetValue((int)Data_ExtCellFieldIndex.NvarcharNoIndex, true); }
			set	{ SetValue((int)Data_ExtCellFieldIndex.NvarcharNoIndex, value); }
		}

		/// <summary> The NvarcharIndex property of the Entity Data_ExtCell</summary>
		public virtual System.String NvarcharIndex
		{
			get { return (System.String)GetValue((int)Data_ExtCellFieldIndex.NvarcharIndex, true); }
			set	{ SetValue((int)Data_ExtCellFieldIndex.NvarcharIndex, value); }
		}

		/// <summary> The Ntext property of the Entity Data_ExtCell</summary>
		public virtual System.String Ntext
		{
			get { return (System.String)GetValue((int)Data_ExtCellFieldIndex.Ntext, true); }
			set	{ SetValue((int)Data_ExtCellFieldIndex.Ntext, value); }
		}

		/// <summary> The IntNoIndex property of the Entity Data_ExtCell</summary>
		public virtual Nullable<System.Int32> IntNoIndex
		{
			// The get passes false, so a null field stays null; the value columns are nullable,
			// and unused ones are expected to stay unset.
			get { return (Nullable<System.Int32>)GetValue((int)Data_ExtCellFieldIndex.IntNoIndex, false); }
			set	{ SetValue((int)Data_ExtCellFieldIndex.IntNoIndex, value); }
		}

		/// <summary> The IntIndex property of the Entity Data_ExtCell</summary>
		public virtual Nullable<System.Int32> IntIndex
		{
			get { return (Nullable<System.Int32>)GetValue((int)Data_ExtCellFieldIndex.IntIndex, false); }
			set	{ SetValue((int)Data_ExtCellFieldIndex.IntIndex, value); }
		}

		/// <summary> The FloatNoIndex property of the Entity Data_ExtCell</summary>
		public virtual Nullable<System.Double> FloatNoIndex
		{
			get { return (Nullable<System.Double>)GetValue((int)Data_ExtCellFieldIndex.FloatNoIndex, false); }
			set	{ SetValue((int)Data_ExtCellFieldIndex.FloatNoIndex, value); }
		}

		/// <summary> The FloatIndex property of the Entity Data_ExtCell</summary>
		public virtual Nullable<System.Double> FloatIndex
		{
			get { return (Nullable<System.Double>)GetValue((int)Data_ExtCellFieldIndex.FloatIndex, false); }
			set	{ SetValue((int)Data_ExtCellFieldIndex.FloatIndex, value); }
		}

		/// <summary> The BitNoIndex property of the Entity Data_ExtCell</summary>
		public virtual Nullable<System.Boolean> BitNoIndex
		{
			get { return (Nullable<System.Boolean>)GetValue((int)Data_ExtCellFieldIndex.BitNoIndex, false); }
			set	{ SetValue((int)Data_ExtCellFieldIndex.BitNoIndex, value); }
		}

		/// <summary> The BitIndex property of the Entity Data_ExtCell</summary>
		public virtual Nullable<System.Boolean> BitIndex
		{
			get { return (Nullable<System.Boolean>)GetValue((int)Data_ExtCellFieldIndex.BitIndex, false); }
			set	{ SetValue((int)Data_ExtCellFieldIndex.BitIndex, value); }
		}

		/// <summary> The DatetimeNoIndex property of the Entity Data_ExtCell</summary>
		public virtual Nullable<System.DateTime> DatetimeNoIndex
		{
			get { return (Nullable<System.DateTime>)GetValue((int)Data_ExtCellFieldIndex.DatetimeNoIndex, false); }
			set	{ SetValue((int)Data_ExtCellFieldIndex.DatetimeNoIndex, value); }
		}

		/// <summary> The DatetimeIndex property of the Entity Data_ExtCell</summary>
		public virtual Nullable<System.DateTime> DatetimeIndex
		{
			get { return (Nullable<System.DateTime>)GetValue((int)Data_ExtCellFieldIndex.DatetimeIndex, false); }
			set	{ SetValue((int)Data_ExtCellFieldIndex.DatetimeIndex, value); }
		}

		/// <summary> The Varbinary property of the Entity Data_ExtCell</summary>
		public virtual System.Byte[] Varbinary
		{
			// A null binary field yields the type's default value through GetValue rather than an
			// empty array being created here.
			get { return (System.Byte[])GetValue((int)Data_ExtCellFieldIndex.Varbinary, true); }
			set	{ SetValue((int)Data_ExtCellFieldIndex.Varbinary, value); }
		}
	}
}
