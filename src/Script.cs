/*
 * Starts the Windows Forms front end and supplies it with raid tables and name lists. RaidData
 * imports every file in the event folder, relative to the working directory, on first use and
 * again on Reload. Area and den data come from SwShRNGLibrary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SwShRNGLibrary;

namespace SeedSearch {
	internal static class Program {
		/// <summary>
		///  The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm2());
		}
	}

	internal static class RaidData {
		static EventRaid eventRaid;

		static RaidData() {
			EventRaid raid = new();
			string[] files = Directory.GetFiles("event/");
			foreach (var file_name in files) {
				string json = File.ReadAllText(file_name);
				raid.Import(json);
			}
			eventRaid = raid;
		}
		/// <summary>
		/// Builds a fresh EventRaid and swaps it in only after every file imports, so a read or
		/// import failure keeps the previous data.
		/// </summary>
		public static void Reload() {
			EventRaid raid = new();
			string[] files = Directory.GetFiles("event/");
			foreach (var file_name in files) {
				string json = File.ReadAllText(file_name);
				raid.Import(json);
			}
			eventRaid = raid;
		}
		/// <summary>
		/// type 2 selects the event list at event_id; otherwise type 0 gives the den's normal table
		/// and any other value gives its rare one.
		/// </summary>
		public static IReadOnlyList<RaidTable> GetRaidTables(Rom game, int mapID, int denID, int type, int event_id = 0, Region region = Region.WildArea) {
			if (type == 2) {
				return eventRaid.GetEventList(game)[event_id];
			}
			Den den = MaxRaidArea.GetAreaList(game, region)[mapID].DenList[denID];
			return type != 0 ? den.Rare : den.Normal;
		}
		public static string[] GetEventLabels() {
			return eventRaid.GetEventLabelList().ToArray();
		}
		public static string[] GetAreaNames(Region region = Region.WildArea) {
			// Area names always come from the Sword list and are translated to the current
			// language.
			return MaxRaidArea.GetAreaList(Rom.Sword, region).Select(x => x.MapName.Translate(RaidDenHelper.currentLanguage)).ToArray();
		}
		public static string[] GetDenNames(int mapID, Region region = Region.WildArea) {
			return MaxRaidArea.GetAreaList(Rom.Sword, region).ToArray()[mapID].DenList.Select(x => x.Label).ToArray();
		}
	}
}
