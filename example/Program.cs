using System;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Undying.Costumes.Example
{
	public static class Program
	{
		/// <summary>
		/// Plays the engine's part: creates the asset and loads it from the JSON file named first,
		/// then asks it for each costume id that follows.
		/// </summary>
		public static void Main(string[] args)
		{
			CostumesConfig config = ScriptableObject.CreateInstance<CostumesConfig>();
			JsonUtility.FromJsonOverwrite(File.ReadAllText(args[0]), config);
			Console.WriteLine($"Head: {config.HeadInfos.Count}, Body: {config.BodyInfos.Count}, Suit: {config.SuitInfos.Count}");

			foreach (string id in args.Skip(1))
			{
				CostumeInfo info = config.GetInfo(id);
				if (info.Id == null) continue;

				Console.WriteLine($"{info.Id}: {info.CharType} {info.Type}, name key {info.NameTextKey}, DLC id {info.GetDLCId()}");
				foreach (CosPlatform platform in Enum.GetValues<CosPlatform>())
				{
					string dlcId = info.DLCIds.CheckHasDlcId(platform) ? info.DLCIds.GetDlcId(platform) : "none";
					Console.WriteLine($"\t{platform}: {dlcId}");
				}
			}
		}
	}
}
