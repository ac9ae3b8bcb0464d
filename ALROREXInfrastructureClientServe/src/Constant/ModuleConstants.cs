/*
 * Defines an empty class with only a public parameterless constructor and no other members.
 */
using ALROREX.Infrastructure.ClientServerLib.DACL.ServiceEntities;

namespace ALROREX.Infrastructure.ClientServerLib.Constant
{
	public class ModuleConstants
	{
		#region Public Constructors

		public ModuleConstants()
		{
		}
		#endregion
	}
}
