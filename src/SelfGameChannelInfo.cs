/*
 * Supplies the channel and device values that BaseGameChannelInfo asks for: each override returns
 * a fixed literal string, OS always reports Android, and only DeviceId reads the running device,
 * through Unity's SystemInfo.
 */
using UnityEngine;

public class SelfGameChannelInfo : BaseGameChannelInfo
{
    public SelfGameChannelInfo()
    {

    }

    public override string AppKey()
    {
        return "app_key";
    }

    public override string ChannelId()
    {
        return "channel_id";
    }

    public override string SdkVersionCode()
    {
        return "sdk_version";
    }

    public override string AppVersionCode()
    {
        return "client_version";
    }

    public override string OS()
    {
        return "Android";
    }

    public override string DeviceId()
    {
        return SystemInfo.deviceUniqueIdentifier;
    }

    public override string CmbiChannelId()
    {
        return "cmbi_channel_id";
    }
}
