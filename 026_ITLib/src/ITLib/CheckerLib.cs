using System.IO;

namespace ITLib
{
	/// <summary>
	/// Prüfungen, die die Dialoge vor dem Lesen einer Datei machen.
	/// </summary>
	public static class CheckerLib
	{
		public static bool exixstFile(string datei)
		{
			return File.Exists(datei);
		}
	}
}
