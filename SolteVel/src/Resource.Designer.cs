#pragma warning disable 1591

[assembly: global::System.Reflection.AssemblyTitleAttribute("Basic_Android_Xapp")]
[assembly: global::System.Reflection.AssemblyDescriptionAttribute("Basic_Android_Xapp")]
[assembly: global::System.Reflection.AssemblyCompanyAttribute("example.dev")]
[assembly: global::System.Reflection.AssemblyProductAttribute("Basic_Android_Xapp")]
[assembly: global::System.Reflection.AssemblyCopyrightAttribute("example.dev")]
[assembly: global::Android.Runtime.ResourceDesignerAttribute("SolteVel.Resource", IsApplication=false)]

namespace SolteVel
{
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		
		/// <summary>
		/// Runs once before any id is read, so library ids can be remapped to the values the
		/// consuming app assigns at build time.
		/// </summary>
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource()
		{
		}
		
		public partial class Attribute
		{
			
			/// <summary>
			/// Each nested id class carries its own static constructor, so touching only Attribute
			/// ids still triggers the remap.
			/// </summary>
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f020000
			public static int library_name = 2130837504;
			
			/// <summary>
			/// library_name may differ from its declared value after this runs; read it at runtime
			/// rather than copying the literal.
			/// </summary>
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591
