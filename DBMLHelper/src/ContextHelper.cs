/*
 * Holds a table name with its key field name, and an event argument that pairs a save type with
 * the entity objects from before and after the save.
 */
using System;
using DBMLHelper.Support;

namespace DBMLHelper
{
	public class TableDef
	{
		public string TableName;
		public string PKFieldName;
	}

	public class EntitySavedEventArgs : EventArgs 
	{
		public Enum_SaveType SaveType { get; internal set; }
		public object OldEntity { get; internal set; }
		public object NewEntity { get; internal set; }
		public EntitySavedEventArgs(Enum_SaveType savetype, object oldEntity, object newEntity)
		{
			SaveType = savetype;
			OldEntity = oldEntity;
			NewEntity = newEntity;
		}
		/// <summary>
		/// A Delete and every other save type return OldEntity; only Insert returns NewEntity.
		/// </summary>
		public object Entity
		{
			get
			{
				switch (SaveType)
				{
					case Enum_SaveType.Delete:
						return OldEntity;
					case Enum_SaveType.Insert:
						return NewEntity;
					default:
						return OldEntity;
				}
			}
		}
	}
}
