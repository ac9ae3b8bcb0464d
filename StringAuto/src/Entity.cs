namespace StringAuto
{
	/// <summary>
	/// A row with a code, as Window1.SyncAutoCode reads it.
	/// </summary>
	public class Entity
	{
		public string Code { get; set; }
	}
}
