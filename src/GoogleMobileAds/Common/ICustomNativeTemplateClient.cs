/*
 * Contract for a custom native ad: template id, text and image assets by key, click and impression
 * reporting.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Common {
	public interface ICustomNativeTemplateClient {
		string GetTemplateId();
		byte[] GetImageByteArray(string key);
		List<string> GetAvailableAssetNames();
		string GetText(string key);
		void PerformClick(string assetName);
		void RecordImpression();
	}
}
