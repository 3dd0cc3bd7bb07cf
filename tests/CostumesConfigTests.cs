/*
 * Checks through xUnit that loading costume JSON fills a CostumesConfig's id lookup and per-type
 * lists, and that per-platform DLC ids resolve as expected. Each test builds its config through
 * Load, which runs the JSON overwrite and the after-load callback; Costume wraps one costume with
 * id 'a' around given DLC entries.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Undying.Costumes.Tests
{
	public class CostumesConfigTests
	{
		private static CostumesConfig Load(string json, CostumesConfig config = null)
		{
			config = config ?? ScriptableObject.CreateInstance<CostumesConfig>();
			JsonUtility.FromJsonOverwrite(json, config);
			return config;
		}

		private static CostumeInfo Costume(string dlcIds)
		{
			return Load("{'CostumeInfos':[{'Id':'a','DLCIds':{'cosDlcData':[" + dlcIds + "]}}]}").GetInfo("a");
		}

		[Fact]
		public void LoadsCostumesIntoIndexAndTypeLists()
		{
			const string json = "{'CostumeInfos':[{'Id':'a','Type':0,'NameTextKey':'first'},{'Id':'b','Type':1},"
				+ "{'Id':'a','Type':2,'NameTextKey':'later'},{'Id':'c','Type':3}]}";
			// Loading the same JSON twice into one config checks that reloading rebuilds the
			// lists: Single would throw if they kept the first load's entries.
			CostumesConfig config = Load(json, Load(json));

			Assert.Equal("b", config.GetInfo("b").Id);
			// Of the two 'a' entries, the later wins the lookup while the earlier stays the head;
			// Type 3 joins no list.
			Assert.Equal("later", config.GetInfo("a").NameTextKey);
			Assert.Equal("first", config.HeadInfos.Single().NameTextKey);
			Assert.Equal("b", config.BodyInfos.Single().Id);
			Assert.Equal("later", config.SuitInfos.Single().NameTextKey);
			// An unknown id yields a costume whose Id is null.
			Assert.Null(config.GetInfo("unknown").Id);
		}

		[Fact]
		public void DlcIdsUseOnlyFirstEntryOfPlatform()
		{
			// The first entry per platform counts, so Stove's empty first id hides '30'.
			CosDlcData ids = Costume("{'platform':0,'dlcId':'10'},{'platform':0,'dlcId':'20'},"
				+ "{'platform':1,'dlcId':''},{'platform':1,'dlcId':'30'}").DLCIds;

			Assert.True(ids.CheckHasDlcId(CosPlatform.Steam));
			Assert.Equal("10", ids.GetDlcId(CosPlatform.Steam));
			Assert.False(ids.CheckHasDlcId(CosPlatform.Stove));
			Assert.False(ids.CheckHasDlcId(CosPlatform.Epic));
			Assert.Null(ids.GetDlcId(CosPlatform.Epic));
		}

		[Fact]
		public void GetDLCIdParsesAndMapsSteamId()
		{
			Assert.Equal(42u, Costume("{'platform':0,'dlcId':'42'}").GetDLCId());
			// This Steam id is mapped to another number; unparsable ids, or entries only on
			// platform 2, give 0.
			Assert.Equal(1850650u, Costume("{'platform':0,'dlcId':'1849330'}").GetDLCId());
			Assert.Equal(0u, Costume("{'platform':0,'dlcId':'abc'}").GetDLCId());
			Assert.Equal(0u, Costume("{'platform':2,'dlcId':'42'}").GetDLCId());
		}
	}
}
