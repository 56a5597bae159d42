/*
 * Supplies the admin menu's channels from Admin_Channel, split on ChannelParent: 0 marks a
 * top-level channel and any other value a child, with each set ordered by ChannelId.
 */
namespace WebClassOne
{
	using System;
	using System.Data;

	/// <summary>
	///		AboutManage 的摘要说明：后台菜单的频道。
	/// </summary>
	public class AboutManage
	{
		//一级频道
		public DataSet ChannelRepeaterP(string table)
		{
			return DbHelper.Fill(table,"select * from Admin_Channel where ChannelParent=0 order by ChannelId");
		}

		//二级频道
		public DataSet ChannelRepeaterC(string table)
		{
			return DbHelper.Fill(table,"select * from Admin_Channel where ChannelParent<>0 order by ChannelId");
		}
	}
}
