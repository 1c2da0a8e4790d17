/// <summary>
/// SuperPro 保護キーの環境確認
/// </summary>
public static class SentinelCheck
{
    public static bool Sp_Pro_Env()
    {
        return (ProtectValues.oSuperPro.RNBOsproFindFirstUnit() == 0);
    }
}
