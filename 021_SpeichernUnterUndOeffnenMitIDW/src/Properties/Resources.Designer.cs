using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace SpeichernUnterUndOeffnenMitIDW.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[DebuggerNonUserCode]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager Manager
		{
			get
			{
				if (resourceMan == null)
				{
					ResourceManager temp = new ResourceManager(StringTable.LookupString(33002), Assembly.GetAssembly(typeof(Resources)));
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static Bitmap Image1
		{
			get
			{
				return (Bitmap)Resources.Manager.GetObject(StringTable.LookupString(32816), resourceCulture);
			}
		}

		internal static Bitmap Image2
		{
			get
			{
				return (Bitmap)Resources.Manager.GetObject(StringTable.LookupString(33232), resourceCulture);
			}
		}

		internal static Bitmap Image3
		{
			get
			{
				return (Bitmap)Resources.Manager.GetObject(StringTable.LookupString(33276), resourceCulture);
			}
		}

		internal static Bitmap Image4
		{
			get
			{
				return (Bitmap)Resources.Manager.GetObject(StringTable.LookupString(33069), resourceCulture);
			}
		}

		internal static Bitmap Image5
		{
			get
			{
				return (Bitmap)Resources.Manager.GetObject(StringTable.LookupString(33077), resourceCulture);
			}
		}

		internal static Bitmap Image6
		{
			get
			{
				return (Bitmap)Resources.Manager.GetObject(StringTable.LookupString(33142), resourceCulture);
			}
		}

		internal static Bitmap Image7
		{
			get
			{
				return (Bitmap)Resources.Manager.GetObject(StringTable.LookupString(33419), resourceCulture);
			}
		}

		internal Resources()
		{
		}
	}
}
