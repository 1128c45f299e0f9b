namespace Core.Collision
{
    /// <summary>
    /// The groups set on a collider. Group n below 32 is the tag 1 &lt;&lt; n; from 32 on are
    /// composites of several tags.
    /// </summary>
    public enum CollisionGroups
    {
        Player,
        Enemy,
        Wall,
        PushBlock,
        IceBlock,
        LockedDoor,
        Crystal,
        Torch,
        Solid,
        TeleportTarget,
        Bomb,
        BombWall,
        Reserver,
        Door,
        Stair,
        FireBasin,
        Sand,
        EnemyOnlyReserver,

        zCharacters = 32,
        zSolidObjects,
        zSolidForEnemyAndBlocks
    }
}
