using Cyberen.CSV;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Bribelia.Hardwarecheckliste
{
	internal static class Settings
	{
		public static DirectoryInfo DataPath { get; set; } = null;
		public static List<Artikel> Artikelliste { get; private set; } = null;

		static Settings()
		{
		}

		public static void Reload()
		{
			// This default data folder is kept unless Settings.xml supplies a DataPath element.
			DataPath = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PC Seriennummern"));

			var appData = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Bribelia Hardwarecheckliste"));

			var csvFile = new FileInfo(Path.Combine(appData.FullName, "Artikelnummern.csv"));

			// The list is replaced on every reload and stays empty when no CSV is found.
			Artikelliste = new List<Artikel>();

			// The folder must exist before the shared CSV is copied into it below.
			if (!appData.Exists)
				appData.Create();
			
			var settings = new FileInfo(Path.Combine(appData.FullName, "Settings.xml"));

			if (settings.Exists)
			{
				var doc = new XmlDocument();
				doc.Load(settings.FullName);

				// If the element is missing, the default folder set above stays in force.
				var pathNode = doc.DocumentElement.SelectSingleNode("/Settings/DataPath");
				if (pathNode != null)
				{
					DataPath = new DirectoryInfo(pathNode.InnerText);
				}
			}

			// The data folder in force, the one from Settings.xml too, is created here.
			if (!DataPath.Exists)
				DataPath.Create();

			// The data folder from Settings.xml, a shared folder for example, holds the master copy.
			var csvServer = new FileInfo(Path.Combine(DataPath.FullName, "Artikelnummern.csv"));

			if (csvServer.Exists)
			{
				// The local copy is replaced only when it is absent or older, and the copy
				// overwrites it.
				if (!csvFile.Exists || csvFile.LastWriteTime < csvServer.LastWriteTime)
					csvFile = csvServer.CopyTo(csvFile.FullName, true);
			}

			if (csvFile.Exists)
			{
				var table = CSVTable.Load(csvFile, ';', false);
				int i = 2;
				while (true)
				{
					try
					{
						// Past the last row the article number is null and ends the list; an empty
						// last field, such as a missing model, is left unset by Load and reads as "".
						var nr = table.GetCell(i, 1).ToString();
						// Missing cells after the article number become empty strings rather than
						// ending the list.
						var kat = table.GetCell(i, 2)?.ToString() ?? "";
						var her = table.GetCell(i, 3)?.ToString() ?? "";
						var mod = table.GetCell(i, 4)?.ToString() ?? "";
						Artikelliste.Add(new Artikel { ArtikelNr = nr, Kategorie = kat, Hersteller = her, Modell = mod });
						i++;
					}
					catch (NullReferenceException)
					{
						break;
					}
				}
			}		
		}
	}
}
