/*
 * Checks concurrency by reloading the video by Id and comparing its serialized bytes with the
 * stored _concurrencyArray.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.Data.SqlClient;
using System.IO;

using Debug = System.Diagnostics.Debug;

namespace DAOData
{
	public abstract partial class Video
	{

		protected bool IsDataEqual()
		{
			DAO.Video video2 = new DAO.Video(this.Id);
			byte[] valueArray = this._concurrencyArray;
			byte[] other = GetSerializedObject (video2);

			// Arrays of different lengths count as changed; equal lengths are compared byte by
			// byte.
			if(valueArray.Length != other.Length)
				return false;
			for(int i = 0; i < valueArray.Length; i++)
				if(valueArray[i] != other[i])
					return false;
			return true;

		}

		private byte[] ObjectToByteArray(object obj)
		{
			// A null object, such as a string loaded as NULL, is serialized as "".
			if (obj == null)
				obj = string.Empty;

			var bf = new BinaryFormatter();

			using (var ms = new MemoryStream())
			{
				bf.Serialize(ms, obj);
				return ms.ToArray();
			}

		}
	}
}
