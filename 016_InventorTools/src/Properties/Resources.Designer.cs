using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace InventorTools.Properties
{
  internal partial class Resources
  {
    internal static Bitmap Image01 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmEingabeErhalten", resourceCulture);

    internal static Bitmap Image02 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmGAffenKopf", resourceCulture);

    internal static Bitmap Image03 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmGAnsicht", resourceCulture);

    internal static Bitmap Image04 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmGAnsichtLinks", resourceCulture);

    internal static Bitmap Image05 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmGAnsichtOben", resourceCulture);

    internal static Bitmap Image06 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmGAnsichtRechts", resourceCulture);

    internal static Bitmap Image07 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmGAnsichtUnten", resourceCulture);

    internal static Bitmap Image08 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmGBemassung", resourceCulture);

    internal static Bitmap Image09 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmGeometrischeToleranzen", resourceCulture);

    internal static Bitmap Image10 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmGLinksAbsteckung", resourceCulture);

    internal static Bitmap Image11 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmGLinksLänge", resourceCulture);

    internal static Bitmap Image12 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmGOben", resourceCulture);

    internal static Bitmap Image13 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmGOrientierung", resourceCulture);

    internal static Bitmap Image14 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmGRechts", resourceCulture);

    internal static Bitmap Image15 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmGross", resourceCulture);

    internal static Bitmap Image16 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmHell", resourceCulture);

    internal static Bitmap Image17 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmIso", resourceCulture);

    internal static Bitmap Image18 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmKlein", resourceCulture);

    internal static Bitmap Image19 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmKomma", resourceCulture);

    internal static Bitmap Image20 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmLinksAuf", resourceCulture);

    internal static Bitmap Image21 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmLinksAuswahl", resourceCulture);

    internal static Bitmap Image22 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmLinksAutomatisch", resourceCulture);

    internal static Bitmap Image23 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmLinksRand", resourceCulture);

    internal static Bitmap Image24 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmMassstab", resourceCulture);

    internal static Bitmap Image25 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmMetrisch", resourceCulture);

    internal static Bitmap Image26 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmMiddle", resourceCulture);

    internal static Bitmap Image27 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmNumbers", resourceCulture);

    internal static Bitmap Image28 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmSchnittAnsicht", resourceCulture);

    internal static Bitmap Image29 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmTrim", resourceCulture);

    internal static Bitmap Image30 => (Bitmap) Properties.Resources.ResourceManager.GetObject("btmUmGeklappt", resourceCulture);

    internal static Bitmap Image31 => (Bitmap) Properties.Resources.ResourceManager.GetObject("Image31", resourceCulture);

    internal static Bitmap Image32 => (Bitmap) Properties.Resources.ResourceManager.GetObject("Image32", resourceCulture);

    internal static Bitmap Image33 => (Bitmap) Properties.Resources.ResourceManager.GetObject("Image33", resourceCulture);

    internal static Bitmap Image34 => (Bitmap) Properties.Resources.ResourceManager.GetObject("Image34", resourceCulture);

    internal static Bitmap Image35 => (Bitmap) Properties.Resources.ResourceManager.GetObject("Image35", resourceCulture);

    internal static Bitmap Image36 => (Bitmap) Properties.Resources.ResourceManager.GetObject("Image36", resourceCulture);
  }
}
