using UnityEngine;

/// <summary>
/// Every getter returns string.Empty unless a subclass overrides it, so an unoverridden value
/// arrives empty rather than null.
/// </summary>
public class BaseGameChannelInfo {

	/// <summary>
	/// 所有SDK 使用共通标准　9
	/// </summary>
	public virtual string AppKey()
	{
		return  string.Empty;
	}

	 /// <summary>
	 /// 需要游戏填
	 /// </summary>
	public virtual string ChannelId()
	{
		return string.Empty;
	}

	/// <summary>
	/// 需要游戏填
	/// </summary>
	public  virtual string SdkVersionCode()
	{
		return string.Empty;
	}

	/// <summary>
	/// 游戏版本号
	/// </summary>
	public virtual string AppVersionCode()
	{
		return string.Empty;
	}

	/// <summary>
	/// OS类型  Android等
	/// </summary>
	public virtual string OS()
	{
		return string.Empty;
	}

	/// <summary>
	/// 设备ID
	/// </summary>
	public virtual string DeviceId()
	{
		return string.Empty;
	}

	/// <summary>
	/// BaseCMBI 渠道参数
	/// </summary>
	public  virtual string CmbiChannelId()
	{
		return string.Empty;
	}
}
