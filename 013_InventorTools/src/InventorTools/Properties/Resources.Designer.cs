using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Diagnostics;

namespace InventorTools.Properties
{
    internal partial class Resources
    {

        internal static ResourceManager Manager => ResourceManager;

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
