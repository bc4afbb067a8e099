#pragma warning disable 1591

namespace Solsarex.FACT.App2.Droid {
	
	
	/// <summary>
	///  Fichier de ressources compilé au moment de la compilation.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.0.99")]
	public partial class Resource {
		static Resource() {
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
	}
}
#pragma warning restore 1591
