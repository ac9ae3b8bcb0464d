///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
using System;

namespace ALROREX.Infrastructure.LogDAL
{
	/// <summary>
	/// Enum definition for Entity. Used by the entity factory to produce entity objects.
	/// </summary>
	public enum EntityType
	{
		/// <summary>
		/// These values are cast to int for LLBLGenProEntityTypeValue and for the prefetch paths,
		/// so reordering them changes those numbers.
		/// </summary>
		LogCategoryEntity,
		LogEntryEntity,
	}
}
namespace ALROREX.Infrastructure.LogDAL
{
	/// <summary>Field Index enum for LogCategoryEntity</summary>
	public enum LogCategoryFieldIndex
	{
		///<summary>ID. </summary>
		ID,
		///<summary>Name. </summary>
		Name,
		///<summary>Description. </summary>
		Description,
		/// <summary>
		/// AmountOfFields is the count of the fields before it, 3 here, and must stay last.
		/// </summary>
		AmountOfFields
	};
}
namespace ALROREX.Infrastructure.LogDAL
{
	/// <summary>Field Index enum for LogEntryEntity</summary>
	public enum LogEntryFieldIndex
	{
		///<summary>ID. </summary>
		ID,
		///<summary>LogCategoryID. </summary>
		LogCategoryID,
		///<summary>Priority. </summary>
		Priority,
		///<summary>UserPriority. </summary>
		UserPriority,
		///<summary>Time. </summary>
		Time,
		///<summary>Session. </summary>
		Session,
		///<summary>ParentLogEntryID. </summary>
		ParentLogEntryID,
		///<summary>Title. </summary>
		Title,
		///<summary>Details. </summary>
		Details,
		/// <summary>
		/// AmountOfFields stays last so that its value, 9, equals the number of LogEntry fields.
		/// </summary>
		AmountOfFields
	};
}
