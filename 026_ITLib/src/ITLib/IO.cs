namespace ITLib
{
	public static class IO
	{
		/// <summary>
		/// Steht im erzeugten Namen für ein Feld, das noch nicht ausgefüllt ist. Ein Fragezeichen kann in keinem
		/// Dateinamen stehen.
		/// </summary>
		public const string ReplacedPlaceholder = "?";
	}
}
