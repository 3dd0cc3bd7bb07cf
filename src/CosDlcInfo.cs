/*
 * Pairs one platform with the DLC id string used for it.
 */
using System;
using UnityEngine;

namespace Undying.Costumes
{ 
	[Serializable]
	public class CosDlcInfo
	{
		public CosPlatform platform;
		public string dlcId;
	}
}
