using System;
using System.Collections;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.LogDAL.HelperClasses
{
	/// <summary>Resultset of fields containing the values for the meta powered function with a specified set of entity models as return type</summary>
	[Serializable]
	public partial class ResultsetFields : SD.LLBLGen.Pro.ORMSupportClasses.EntityFields2, ISerializable
	{
		#region Methods

		/// <summary>CTor</summary>
		/// <param name="amountFields">Amount of fields to reserve in the resultset</param>
		public ResultsetFields(int amountFields) : base(amountFields, InheritanceInfoProviderSingleton.GetInstance(), null)
		{
		}

		#region Class Property Declarations
		/// <summary>Returns the actual amount of fields used in this resultset, if filled.</summary>
		public int UsedFields
		{
			get
			{
				int toReturn = 0;
				// Slots in the resultset are reserved up front and may still be null, so only
				// filled slots are counted. For example, 5 slots with 3 filled gives 3.
				for(int i = 0; i < base.Count; i++)
				{
					if(base[i] != null)
					{
						toReturn++;
					}
				}
				return toReturn;
			}
		}
		#endregion
		
		#endregion
		
        #region Serialization Code
        /// <summary>CTor, used during deserialization</summary>
        protected ResultsetFields(SerializationInfo info, StreamingContext context) : base(info.GetInt32("_amountFields"), InheritanceInfoProviderSingleton.GetInstance(), null)
        {
            // The fields list is read back in the same order it was written, so each field returns
            // to its original slot index.
            ArrayList fields = (ArrayList)info.GetValue("_fields", typeof(ArrayList));
            for(int i = 0; i < fields.Count; i++)
            {
                // Null entries are copied back as null, so slots that were empty before
                // serialization stay empty.
                base[i] = (IEntityField2)fields[i];
            }
        }
        
        /// <summary>Used during serialization. Writes the data of this instance to the serialization stream.</summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The reserved count is written before the fields, because the deserializing
            // constructor needs it to size the base collection.
            info.AddValue("_amountFields", base.Count);
            ArrayList fields = new ArrayList(base.Count);
            for(int i = 0; i < base.Count; i++)
            {
                // Null slots are added to the list too, which keeps positions aligned with the
                // reserved count.
                fields.Add(this[i]);
            }
            info.AddValue("_fields", fields, typeof(ArrayList));
        }
        #endregion
	}
}
