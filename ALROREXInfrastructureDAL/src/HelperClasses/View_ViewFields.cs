namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	using System.ComponentModel;
	using ALROREX.Infrastructure.DAL.FactoryClasses;
	using ALROREX.Infrastructure.DAL.EntityClasses;
	using SD.LLBLGen.Pro.ORMSupportClasses;

	/// <summary>
	/// Metadata helper class for Entity View_View
	/// </summary>
	public class View_ViewFields
	{
		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID
		{
			// Each read calls EntityFieldFactory.Create again rather than returning a stored
			// field. Building one predicate therefore uses separate field objects.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_ViewFieldIndex.ID);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Name
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_ViewFieldIndex.Name);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Description
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_ViewFieldIndex.Description);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 TableID
		{
			// All fields here come from View_ViewFieldIndex. A field from another helper class
			// refers to a different entity, even when it has the same name.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_ViewFieldIndex.TableID);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 RowServerFilter
		{
			// RowServerFilter and RowClientFilter are separate members of View_ViewFieldIndex,
			// each with its own getter. They do not share one field object.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_ViewFieldIndex.RowServerFilter);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 RowClientFilter
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_ViewFieldIndex.RowClientFilter);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 PageSize
		{
			// PageSize and PagingMode each map to their own enum member. Renaming an enum member
			// breaks its getter at compile time.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_ViewFieldIndex.PageSize);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 PagingMode
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_ViewFieldIndex.PagingMode);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IsEditable
		{
			// The cast to EntityField2 throws InvalidCastException if the factory returns any
			// other type for this index.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_ViewFieldIndex.IsEditable);}
		}

	}
}
