/// <summary>
/// Plain public fields with no validation, so any value range is up to whoever fills them.
/// </summary>
public class EnemyCampStageRank
{
    public string m_sMemberName;                 // 길드원 이름  
    public int m_nMemberLevel;                   // 길드원 레벨  
    public int m_nBattleCount;                   // 공격횟수  
    public float m_fDestroyRate;                 // 영지 파괴율  
    public int m_nBattlePoint;                   // 포인트  
}
