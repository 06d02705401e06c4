/// <summary>
/// Sound effect identifiers numbered from zero; the closing SE_NUM member equals 5, the count
/// before it.
/// </summary>
public enum SE_NUM
{
    SE_100_Block01,
    SE_101_Block02,
    SE_200_Tiun,
    SE_600_fuafua,
    SE_610_chuin,

    SE_NUM
};
