/*
 * A plain bag of install-attribution strings with a ToString for logging. ToString writes every
 * field as "Name: value \n" in declaration order, using a literal "\n" with a space before it. A
 * null field formats as empty text, so MediaSource = null gives "MediaSource:  \n" and Campaign =
 * "c1" gives "Campaign: c1 \n". The stub service returns an instance with all fields left null.
 */
using System.Text;

namespace Solrivex.Common
{
	public class InstallationInfo
	{
		public string AfStatus;
		public string AfMessage;
		public string MediaSource;
		public string Campaign;
		public string ClickId;
		public string AfSiteid;
		public string AfSub1;
		public string AfSub2;
		public string AfSub3;
		public string AfSub4;
		public string AfSub5;
		public string ClickTime;
		public string InstallTime;
		public string Agency;
		public string IsFb;
		public string Adgroup;
		public string AdgroupId;
		public string CampaignId;
		public string Adset;
		public string AdsetId;
		public string AdId;

		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.AppendFormat ("AfStatus: {0} \n", AfStatus);
			sb.AppendFormat ("AfMessage: {0} \n", AfMessage);
			sb.AppendFormat ("MediaSource: {0} \n", MediaSource);
			sb.AppendFormat ("Campaign: {0} \n", Campaign);
			sb.AppendFormat ("ClickId: {0} \n", ClickId);
			sb.AppendFormat ("AfSiteid: {0} \n", AfSiteid);
			sb.AppendFormat ("AfSub1: {0} \n", AfSub1);
			sb.AppendFormat ("AfSub2: {0} \n", AfSub2);
			sb.AppendFormat ("AfSub3: {0} \n", AfSub3);
			sb.AppendFormat ("AfSub4: {0} \n", AfSub4);
			sb.AppendFormat ("AfSub5: {0} \n", AfSub5);
			sb.AppendFormat ("ClickTime: {0} \n", ClickTime);
			sb.AppendFormat ("InstallTime: {0} \n", InstallTime);
			sb.AppendFormat ("Agency: {0} \n", Agency);
			sb.AppendFormat ("IsFb: {0} \n", IsFb);
			sb.AppendFormat ("Adgroup: {0} \n", Adgroup);
			sb.AppendFormat ("AdgroupId: {0} \n", AdgroupId);
			sb.AppendFormat ("CampaignId: {0} \n", CampaignId);
			sb.AppendFormat ("Adset: {0} \n", Adset);
			sb.AppendFormat ("AdsetId: {0} \n", AdsetId);
			sb.AppendFormat ("AdId: {0} \n", AdId);
			return sb.ToString ();
		}
	}
}
