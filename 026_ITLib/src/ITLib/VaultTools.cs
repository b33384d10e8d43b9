/*
 * Starts an iLogic download rule in Inventor and passes it a search string. This happens only when
 * the host is new enough and the Vault add-in is active.
 */
using System;
using System.IO;
using System.Reflection;

namespace ITLib
{
	public static class VaultTools
	{
		private static string nativeVaultRunModule;

		#region methods
		public static bool HasVaultAddIn(Inventor.Application invApp)
		{
			foreach (Inventor.ApplicationAddIn addIn in invApp.ApplicationAddIns)
			{
				// An add-in with this class id counts only when it is activated.
				if (addIn.ClassIdString == "{B00522F1-F026-44E3-9E63-48A7B31502FD}")
				{
					if (addIn.Activated)
					{
						return true;
					}
				}
			}
			return false;
		}

		public static void DownloadFiles(Inventor.Document document, string search)
		{
			Inventor.Application app = document.Application as Inventor.Application;
			if (app.SoftwareVersion.Major > 27)
			{
				if (!HasVaultAddIn(app))
					return;

				// InitVault must run before the path is built, since nativeVaultRunModule stays
				// null until it is set here.
				InitVault();

				string fileName = Path.Combine(nativeVaultRunModule, "DownloadFiles.iLogicVb");

				// The search text reaches the rule as a private event posted before the rule runs.
				app.CommandManager.PostPrivateEvent(Inventor.PrivateEventTypeEnum.kFileNameEvent, search);
				// Download Files
				ILogicTools.Run(document, fileName, true);
				Inventor.PrivateEventTypeEnum eventType = 0;
				object eventData = null;
				app.CommandManager.PeekPrivateEvent(out eventType, out eventData);

			}
		}
		private static void InitVault()
		{
			string libPath = Path.GetDirectoryName(
					new System.Uri(typeof(VaultTools).Assembly.CodeBase)
					.LocalPath);
			// The fixed folder wins when it exists. Otherwise the Macros\RunRules folder beside
			// this library's assembly is used.
			string path = @"C:\Vault_Macros\VAULT_RunMacroData\RunRules";
			string pathlib = Path.Combine(libPath, @"Macros\RunRules");

			if (Directory.Exists(path))
			{
				nativeVaultRunModule = path;
			}
			else
			{
				nativeVaultRunModule = pathlib;
			}
		}
		#endregion
	}
}
