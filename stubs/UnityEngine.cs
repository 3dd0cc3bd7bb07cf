// Stand-in for the Unity engine and its Addressables package, not the engine itself: only what the
// costume scripts, their tests and the example call. JSON loading is handed to Newtonsoft.Json.
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
	public interface ISerializationCallbackReceiver
	{
		void OnBeforeSerialize();
		void OnAfterDeserialize();
	}

	public class ScriptableObject
	{
		/// <summary>
		/// What the editor's Create menu does for a [CreateAssetMenu] type.
		/// </summary>
		public static T CreateInstance<T>() where T : ScriptableObject, new()
		{
			return new T();
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class CreateAssetMenu : Attribute
	{
		public string menuName { get; set; }
	}

	public static class Debug
	{
		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class JsonUtility
	{
		/// <summary>
		/// Loads the public fields, and every field of [Serializable] types but the [NonSerialized]
		/// ones, then calls OnAfterDeserialize as the engine does after loading.
		/// </summary>
		public static void FromJsonOverwrite(string json, object objectToOverwrite)
		{
			var settings = new JsonSerializerSettings
			{
				ContractResolver = new DefaultContractResolver { IgnoreSerializableAttribute = false },
			};
			JsonConvert.PopulateObject(json, objectToOverwrite, settings);
			(objectToOverwrite as ISerializationCallbackReceiver)?.OnAfterDeserialize();
		}
	}
}

namespace UnityEngine.AddressableAssets
{
	[Serializable]
	public class AssetReference
	{
	}

	[Serializable]
	public class AssetReferenceSprite : AssetReference
	{
	}
}
