/*
 * Defines costume entries and a config asset that, after Unity deserializes it, indexes entries by
 * id and splits them into head, body and suit lists. GetInfo looks up an entry through that index,
 * and each entry turns its Steam DLC id into a number, swapping one old id for a new one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace Undying.Costumes
{
	[Serializable]
	public struct CostumeInfo
	{
		public string Id;
		[SerializeField]
		private string DLCId;
		public CosDlcData DLCIds;
		public CostumeCharacterType CharType;
		public CostumeType Type;
		public AssetReference PrefabAsset;
		public AssetReferenceSprite IconSpriteAsset;
		public string NameTextKey;
		public bool Hide;
		public string RedemptionCode;
		/// <summary>
		/// Parses the Steam id from DLCIds; an id that is missing, empty or not a valid unsigned
		/// number gives 0.
		/// </summary>
		public UInt32 GetDLCId()
		{
			if (UInt32.TryParse(DLCIds.GetDlcId(CosPlatform.Steam), out UInt32 appId))
			{
				return MapDLCId(appId);
			}
			return 0;
		}
		public const UInt32 dlcID_Steam_Custom_Old = 1849330;
		public const UInt32 dlcID_Steam_Custom_New = 1850650;
		/// <summary>
		/// Only the old custom id is remapped; every other id passes through unchanged.
		/// </summary>
		private static UInt32 MapDLCId(UInt32 dlcId)
		{
			if (dlcId == dlcID_Steam_Custom_Old)
			{
				return dlcID_Steam_Custom_New;
			}
			return dlcId;
		}
	}

	[CreateAssetMenu(menuName = "Undying/CostumesConfig")]
	public class CostumesConfig : ScriptableObject, ISerializationCallbackReceiver
	{
		public CostumeInfo[] CostumeInfos;

		/// <summary>
		/// Maps each costume id to its index in CostumeInfos and is rebuilt on every deserialize.
		/// </summary>
		private Dictionary<string, Int32> _costumeInfoDic = new Dictionary<string, int>();

		[NonSerialized, HideInInspector]
		public List<CostumeInfo> HeadInfos = new List<CostumeInfo>();
		[NonSerialized, HideInInspector]
		public List<CostumeInfo> BodyInfos = new List<CostumeInfo>();
		[NonSerialized, HideInInspector]
		public List<CostumeInfo> SuitInfos = new List<CostumeInfo>();

		public void OnBeforeSerialize()
		{
		}

		public void OnAfterDeserialize()
		{
			_costumeInfoDic.Clear();
			for (int i = 0; i < CostumeInfos.Length; i++)
			{
				var info = CostumeInfos[i];
				// On a duplicate id the later entry's index wins, since the indexer overwrites.
				_costumeInfoDic[info.Id] = i;
			}

			ParseConfig();
		}

		private void ParseConfig()
		{
			HeadInfos.Clear();
			BodyInfos.Clear();
			SuitInfos.Clear();
			for (int i = 0; i < CostumeInfos.Length; i++)
			{
				var info = CostumeInfos[i];
				switch (info.Type)
				{
					case CostumeType.Head:
						HeadInfos.Add(info);
						break;
					case CostumeType.Body:
						BodyInfos.Add(info);
						break;
					case CostumeType.Suit:
						SuitInfos.Add(info);
						break;
				}
			}
		}

		public CostumeInfo GetInfo(string Id)
		{
			if (_costumeInfoDic.ContainsKey(Id))
			{
				int index = _costumeInfoDic[Id];
				return CostumeInfos[index];
			}
			else
			{
				Debug.LogError("Wrong costume id " + Id);
				// An unknown id yields a default entry with a null Id rather than throwing.
				return default;
			}
		}
	}

	public enum CosPlatform
	{ 
		Steam,
		Stove,
		Epic,
	}

	public enum CostumeCharacterType
	{
		Anling,
		Cody
	}

	public enum CostumeType
	{
		Head,
		Body,
		Suit
	}
}
