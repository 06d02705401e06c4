/// <summary>
/// Lists five prefab kinds, valued implicitly from zero in declaration order.
/// </summary>
public enum MPREFAB
{
    Ball,
    Block,
    BlockRed,
    ParticleDelta,
	ParticleDelta2,
}
