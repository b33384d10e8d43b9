namespace InventorTools.Properties
{
	internal partial class Resources
	{
		internal static global::System.Drawing.Bitmap ImageResource001 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20143), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource002 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20100), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource003 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(23956), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource004 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(23953), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource005 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(23954), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource006 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(23933), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource007 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(23757), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource008 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(23750), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource009 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(23700), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource010 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(23684), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource011 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(23680), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource012 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(23668), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource013 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(23656), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource014 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(23630), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource015 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(23581), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource016 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(23557), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource017 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24568), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource018 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24564), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource019 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24547), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource020 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24526), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource021 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24508), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource022 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24498), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource023 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24481), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource024 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24468), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource025 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24459), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource026 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24440), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource027 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24421), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource028 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24413), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource029 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24407), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource030 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24397), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource031 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24395), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource032 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24379), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource033 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24363), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource034 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24349), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource035 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24345), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource036 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24337), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource037 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24328), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource038 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24320), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource039 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24318), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource040 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24308), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource041 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24303), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource042 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24294), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource043 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24282), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource044 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24264), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource045 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24254), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource046 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24236), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource047 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24220), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource048 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24199), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource049 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24174), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource050 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24144), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource051 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24116), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource052 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24089), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource053 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(24066), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource054 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20991), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource055 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20987), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource056 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20976), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource057 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20969), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource058 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20950), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource059 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20917), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource060 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20908), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource061 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20874), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource062 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20803), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource063 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20717), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource064 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20707), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource065 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20698), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource066 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20678), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource067 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20660), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource068 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20591), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource069 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20580), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource070 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20577), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource071 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20558), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource072 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20527), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource073 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(20493), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource074 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21467), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource075 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21459), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource076 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21451), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource077 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21443), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource078 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21429), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource079 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21421), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource080 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21413), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource081 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21405), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource082 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21397), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource083 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21389), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource084 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21381), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource085 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21373), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource086 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21365), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource087 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21347), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource088 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21321), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource089 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21311), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource090 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21281), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource091 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21267), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource092 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21245), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource093 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21229), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource094 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21213), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource095 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21177), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource096 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21155), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource097 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21128), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource098 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21081), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource099 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21045), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource100 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21046), resourceCulture);

		internal static global::System.Drawing.Bitmap ImageResource101 => (global::System.Drawing.Bitmap)global::ResourceObjectProvider.GetObject(ResourceManager, global::EmbeddedStringTable.Lookup(21043), resourceCulture);
	}
}
