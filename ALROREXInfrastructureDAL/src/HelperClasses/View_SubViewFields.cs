namespace ALROREX.Infrastructure.DAL.HelperClasses
{
	using ALROREX.Infrastructure.DAL.FactoryClasses;
	using ALROREX.Infrastructure.DAL.EntityClasses;
	using SD.LLBLGen.Pro.ORMSupportClasses;

	/// <summary>
	/// Metadata helper class for Entity View_SubView
	/// </summary>
	public class View_SubViewFields
	{
		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ID
		{
			// The getter calls the factory on every access and keeps no cached field. Callers that
			// need one shared instance must hold the result themselves.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_SubViewFieldIndex.ID);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 ParentViewID
		{
			// ParentViewID and SubViewID are both built from this entity's own index enum.
			// Comparing either one to View_ViewFields.ID is a cross-entity predicate.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_SubViewFieldIndex.ParentViewID);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 SubViewID
		{
			// Keep this separate from ParentViewID. Swapping the two reverses the direction of the
			// parent and sub-view link in any query.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_SubViewFieldIndex.SubViewID);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 Sequence
		{
			// Sequence here comes from View_SubViewFieldIndex, not from the column base enums. The
			// Sequence fields of other classes do not stand in for it.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_SubViewFieldIndex.Sequence);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 IsCollapsed
		{
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_SubViewFieldIndex.IsCollapsed);}
		}

		/// <summary>
		/// Returns the entity field object related to the field in the FieldIndex enum
		/// specified, so an object conform the IEntityField2 interface. 
		/// </summary>
		public static SD.LLBLGen.Pro.ORMSupportClasses.EntityField2 SubFKColumnID
		{
			// Every getter casts the factory result to EntityField2, and the cast throws if the
			// factory returns any other type.
			get { return (SD.LLBLGen.Pro.ORMSupportClasses.EntityField2)EntityFieldFactory.Create(View_SubViewFieldIndex.SubFKColumnID);}
		}

	}
}
