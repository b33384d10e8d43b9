using System.Collections.Generic;
using Inventor;
using System.Windows.Forms;
using ITLib;


namespace InventorTools
{
    public static class PropertiesHelper
    {
        private static TransientGeometry transientGeometry;

        /// <summary>
        /// Groups faces of revolution sharing one center axis, with their radius range, extent
        /// along the axis, length and envelope area.
        /// </summary>
        public class KoaxialeDrehflächen
		{
           public Line CenterLine;
           public double MinRadius;
           public double MaxRadius;
           /// <summary>
           /// Lower and upper extent of the faces along the center line.
           /// </summary>
           public double extendMin;
           public double extendMax;
           public List<Face> Drehflächen;
           public double Elementlänge;
           public double Hüllfläche;
        }
    }
}
