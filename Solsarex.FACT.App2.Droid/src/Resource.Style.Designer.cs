#pragma warning disable 1591

namespace Solsarex.FACT.App2.Droid
{
	
	
	/// <summary>Flat class holding references to all resources.</summary>
	public partial class Resource
	{
		
		public partial class Style
		{
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
