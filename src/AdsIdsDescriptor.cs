using System.Collections.Generic;

namespace AppsDataList
{
	/// <summary>
	/// The remote ad-ids descriptor as AdsIds.parseResponse reads it: one entry per app of the
	/// platform's list.
	/// </summary>
	public class AdsIdsDescriptor
	{
		public int Version;
		public int AppsCount;
		public List<AdIdsObject> Items = new List<AdIdsObject>();
	}
}
