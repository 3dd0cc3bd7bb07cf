/*
 * Looks up a platform's DLC id in a serialized list, reporting whether one is set and returning
 * it.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Undying.Costumes
{
	[Serializable]
	public class CosDlcData
	{
		[SerializeField]
		private CosDlcInfo[] cosDlcData;

		public bool CheckHasDlcId(CosPlatform cosPlatform)
		{
			CosDlcInfo info = cosDlcData.Where(s => s.platform == cosPlatform).FirstOrDefault();

			// A missing platform entry and an empty id both count as no id.
			if (info == null || string.IsNullOrEmpty(info.dlcId)) return false;

			return true;
		}

		public string GetDlcId(CosPlatform cosPlatform)
		{
			CosDlcInfo info = cosDlcData.Where(s => s.platform == cosPlatform).FirstOrDefault();
			return info?.dlcId;
		}
	}
}
