using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Diagnostics;

namespace InventorTools.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {

        private static ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager Manager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager(StringResourceCache.GetString(36245), typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen
        ///   Threads für alle Ressourcenzuordnungen, die diese stark typisierte
        ///   Ressourcenklasse verwenden.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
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

        internal static Bitmap Icon01
        {
            get
            {
                return (Bitmap)Manager.GetObject(StringResourceCache.GetString(36278), resourceCulture);
            }
        }

        internal static Bitmap Icon02
        {
            get
            {
                return (Bitmap)Manager.GetObject(StringResourceCache.GetString(36286), resourceCulture);
            }
        }

        internal static Bitmap Icon03
        {
            get
            {
                return (Bitmap)Manager.GetObject(StringResourceCache.GetString(36301), resourceCulture);
            }
        }

        internal static Bitmap Icon04
        {
            get
            {
                return (Bitmap)Manager.GetObject(StringResourceCache.GetString(36317), resourceCulture);
            }
        }

        internal static Bitmap Icon05
        {
            get
            {
                return (Bitmap)Manager.GetObject(StringResourceCache.GetString(36322), resourceCulture);
            }
        }

        internal static Bitmap Icon06
        {
            get
            {
                return (Bitmap)Manager.GetObject(StringResourceCache.GetString(36335), resourceCulture);
            }
        }

        internal static Bitmap Icon07
        {
            get
            {
                return (Bitmap)Manager.GetObject(StringResourceCache.GetString(36348), resourceCulture);
            }
        }

        internal static Bitmap Icon08
        {
            get
            {
                return (Bitmap)Manager.GetObject(StringResourceCache.GetString(36106), resourceCulture);
            }
        }

        internal static Bitmap Icon09
        {
            get
            {
                return (Bitmap)Manager.GetObject(StringResourceCache.GetString(36114), resourceCulture);
            }
        }
    }
}
