/*
 * Holds Android resource IDs as integer constants grouped into nested classes, each of whose
 * static constructors calls ResourceIdManager.UpdateIdValues.
 */
#pragma warning disable 1591

namespace LorreNo {
	
	
	public partial class Resource {
		
		public partial class Style {
			
			static Style() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// The private constructor keeps these classes from being instantiated.
			/// </summary>
			private Style() {
			}
		}
		
		public partial class Xml {
			
			// aapt resource value: 0x7f080000
			public const int file_paths = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int xamarin_essentials_fileprovider_file_paths = 2131230721;
			
			static Xml() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
