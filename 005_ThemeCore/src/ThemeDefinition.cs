namespace ThemeCore {
	using System;
	using System.Reflection;
	using System.Windows;

	/// <summary>
	/// Base class for a theme package. Metadata comes from the assembly of the concrete subclass,
	/// not from this base assembly.
	/// </summary>
	public abstract class ThemeDefinition {
		#region Private Fields

		//Will contains the name of the assembly defining the theme.
		private string asmName;

		//Will contain the loaded theme resources.
		private ResourceDictionary dic;
		#endregion

		//Constructor.
		public ThemeDefinition() {
			// Uses the assembly of the derived type. The pack URI in OnLoadResourceDictionary
			// therefore points into the theme package that subclasses this.
			asmName = GetCurrentAssembly().GetName().Name;
		}

		#region Public Properties
		public virtual string Name {
			get {
				return GetCurrentAssemblyAttribute<AssemblyTitleAttribute, string>( e => e.Title );
			}
		}
		public virtual string Description {
			get {
				return GetCurrentAssemblyAttribute<AssemblyDescriptionAttribute, string>( e => e.Description );
			}
		}
		public virtual string Author {
			get {
				return GetCurrentAssemblyAttribute<AssemblyCompanyAttribute, string>( e => e.Company );
			}
		}

		public virtual System.Version Version {
			get {
				return GetCurrentAssembly().GetName().Version;
			}
		}

		//Will contain the namee of the resources dictionary file (on the form : folder/file.xaml ). 
		public virtual string ResourceDictionaryName {
			get {
				return "Themes/Generic.xaml";
			}
		}
		#endregion

		#region Private Methods
		private Assembly GetCurrentAssembly() {
			return GetType().Assembly;
		}

		//Read a value from the given attribute if it is defined in the current assembly.
		private TRes GetCurrentAssemblyAttribute<TAttr, TRes>( Func<TAttr, TRes> func ) where TAttr : Attribute {
			// Returns an attribute only when it is present. Otherwise Name, Description and Author
			// are null rather than an empty string.
			object[] atts = GetCurrentAssembly().GetCustomAttributes( typeof( TAttr ), true );

			if ( atts.Length > 0 ) {
				// Only the first matching attribute is read. These assembly attributes allow just
				// one per assembly.
				return func( atts[0] as TAttr );
			}

			return default( TRes );
		}
		#endregion

		#region Protected Methods

		//Create the ressource dictionary to be loaded or throw an exception.
		protected virtual ResourceDictionary OnLoadResourceDictionary() {
			// The dictionary's Source assignment loads immediately. A missing assembly or path
			// fails here, and the exception reaches the caller.
			return new ResourceDictionary() {
				Source = new Uri( string.Format( "pack://application:,,,/{0};component/{1}", asmName, ResourceDictionaryName ) )
			};
		}
		#endregion

		#region Public Methods

		//Load the ressource dictionary.
		public ResourceDictionary LoadResourceDictionary() {
			// Caches the first successful load. Later calls return the same instance. If the load
			// throws, nothing is cached and the next call tries again.
			return dic ?? ( dic = OnLoadResourceDictionary() );
		}
		#endregion
	}
}
