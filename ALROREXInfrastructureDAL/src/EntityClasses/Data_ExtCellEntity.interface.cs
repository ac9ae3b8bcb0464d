using System.ComponentModel;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;


namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary> Entity class which represents the entity 'Data_ExtCell'. </summary>
	public partial class Data_ExtCellEntity : IDataCellBase
	{
		#region Class Member Declarations
		/// <summary> Gets / sets related entity of type 'Data_ExtRowEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned.. <br/><br/>
		/// Represents the navigator which is mapped onto the association 'Data_ExtCell_Data_ExtRow'.<br/><br/>
		/// </summary>
		[Browsable(false)]
		public virtual Data_ExtRowEntity RowID_To_Data_ExtRow
		{
			get { return _rowID_To_Data_ExtRow; }
			// During deserialization it links directly; at other times the row is asked to link
			// back, so both sides always agree.
			set { if(this.IsDeserializing)
				{ 
					SetupSyncRowID_To_Data_ExtRow(value);
				}
				else
				{
					if(value==null)
					{
						if(_rowID_To_Data_ExtRow != null)
						{
							// Setting null when nothing is linked does nothing; setting null
							// leaves the link to be cleared by the row's unset.
							_rowID_To_Data_ExtRow.UnsetRelatedEntity(this, "Data_ExtCell_CollectionVia_RowID");
						}
					}
					else
					{
						if(_rowID_To_Data_ExtRow!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "Data_ExtCell_CollectionVia_RowID");
						}
					}
				}}
		}
		/// <summary> Gets / sets related entity of type 'Schema_DEColumnEntity' which has to be set using a fetch action earlier. If no related entity is set for this property, null is returned.. <br/><br/>
		/// Represents the navigator which is mapped onto the association 'Data_ExtCell_Schema_DEColumn'.<br/><br/>
		/// </summary>
		[Browsable(false)]
		public virtual Schema_DEColumnEntity ColumnID_To_Schema_DEColumn
		{
			// This follows the same sync rules as RowID_To_Data_ExtRow.
			get { return _columnID_To_Schema_DEColumn; }
			set { if(this.IsDeserializing)
				{ 
					SetupSyncColumnID_To_Schema_DEColumn(value);
				}
				else
				{
					if(value==null)
					{
						if(_columnID_To_Schema_DEColumn != null)
						{
							// The column unsets its link to this cell, and it reaches back to
							// clear this reference.
							_columnID_To_Schema_DEColumn.UnsetRelatedEntity(this, "Data_ExtCell_CollectionVia_ColumnID");
						}
					}
					else
					{
						if(_columnID_To_Schema_DEColumn!=value)
						{
							((IEntity2)value).SetRelatedEntity(this, "Data_ExtCell_CollectionVia_ColumnID");
						}
					}
				}}
		}
		#endregion
		#region IInheritanceInfoProviderCore Members

		/// <summary>Returns the type of inheritance hierarchy this entity is in.</summary>
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}

		/// <summary>Returns true if instances of this entity are involved in an IS-A inheritance hierarchy as a subtype. (so are actually a sub type).</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false; }
		}

		/// <summary>Returns the value tagging the type of this entity in an IS-A inheritance hierarchy as an integer</summary>
		[Browsable(false), XmlIgnore]
		public override int LLBLGenProEntityTypeValue
		{
			get { return (int)ALROREX.Infrastructure.DAL.EntityType.Data_ExtCellEntity; }
		}

		#endregion
		
		#region IDataCellBase Members
		/// <summary>Gets / sets  the 'Row' property, which is an interface type to access the 'RowID_To_Data_ExtRow' property.</summary>
		IDataRowBase IDataCellBase.Row
		{
			get { return this.RowID_To_Data_ExtRow; }
			// This cast throws InvalidCastException if the IDataRowBase passed in is not a
			// Data_ExtRowEntity.
			set { this.RowID_To_Data_ExtRow = (Data_ExtRowEntity)value; }
		}
		#endregion
	}
}
